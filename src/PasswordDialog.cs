/*
 * Shows the name of the encrypted file and a masked text box. OK copies the typed text into
 * password and closes with DialogResult.OK; Cancel closes with DialogResult.Cancel and leaves
 * password as it was.
 */
using System;
using System.IO;
using System.Windows.Forms;
using taldario.DynamicTranslator;

namespace taldario.PDFArchitect
{
    /// <summary>
    /// Asks for the password of an encrypted file. password holds what was typed on OK.
    /// </summary>
    public class PasswordDialog : Form
    {
        public string password = "";

        private Label labelFileName;
        private Label labelPassword;
        private TextBox tbPassword;
        private Button btnOk;
        private Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public PasswordDialog(string fileName, Translator translator)
        {
            InitializeComponent();
            translator.Translate(this);
            labelFileName.Text = Path.GetFileName(fileName);
        }

        public void resetEmptyPassword()
        {
            // Clears both the stored value and the box, so the next showing starts with nothing
            // typed.
            password = "";
            tbPassword.Text = "";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Enter reaches this handler too, through AcceptButton. It runs before ShowDialog
            // returns OK, so callers can read password afterwards.
            password = tbPassword.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelFileName = new System.Windows.Forms.Label();
            this.labelPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFileName
            // 
            this.labelFileName.AutoEllipsis = true;
            this.labelFileName.Location = new System.Drawing.Point(12, 12);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(290, 17);
            this.labelFileName.TabIndex = 0;
            // 
            // labelPassword
            // 
            this.labelPassword.Location = new System.Drawing.Point(12, 42);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(90, 17);
            this.labelPassword.TabIndex = 1;
            this.labelPassword.Text = "Password:";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(108, 39);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(194, 20);
            this.tbPassword.TabIndex = 2;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(116, 74);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(212, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PasswordDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 116);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Password";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
