namespace taldario.PDFArchitect
{
    partial class MergeDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeDialog));
            this.gbDocumentsList = new System.Windows.Forms.GroupBox();
            this.btnDescent = new System.Windows.Forms.Button();
            this.btnAscent = new System.Windows.Forms.Button();
            this.cbSelectAll = new System.Windows.Forms.CheckBox();
            this.clbDocuments = new System.Windows.Forms.CheckedListBox();
            this.btnMerge = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolTipOkButton = new System.Windows.Forms.ToolTip(this.components);
            this.gbDocumentsList.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbDocumentsList
            // 
            this.gbDocumentsList.Controls.Add(this.btnDescent);
            this.gbDocumentsList.Controls.Add(this.btnAscent);
            this.gbDocumentsList.Controls.Add(this.cbSelectAll);
            this.gbDocumentsList.Controls.Add(this.clbDocuments);
            this.gbDocumentsList.Location = new System.Drawing.Point(12, 12);
            this.gbDocumentsList.Name = "gbDocumentsList";
            this.gbDocumentsList.Size = new System.Drawing.Size(310, 270);
            this.gbDocumentsList.TabIndex = 0;
            this.gbDocumentsList.TabStop = false;
            this.gbDocumentsList.Text = "Document choice";
            // 
            // btnDescent
            // 
            this.btnDescent.Enabled = false;
            this.btnDescent.Image = ((System.Drawing.Image)(resources.GetObject("btnDescent.Image")));
            this.btnDescent.Location = new System.Drawing.Point(228, 224);
            this.btnDescent.Margin = new System.Windows.Forms.Padding(5);
            this.btnDescent.Name = "btnDescent";
            this.btnDescent.Size = new System.Drawing.Size(32, 32);
            this.btnDescent.TabIndex = 3;
            this.btnDescent.UseVisualStyleBackColor = true;
            this.btnDescent.Click += new System.EventHandler(this.btnDescent_Click);
            // 
            // btnAscent
            // 
            this.btnAscent.Enabled = false;
            this.btnAscent.Image = ((System.Drawing.Image)(resources.GetObject("btnAscent.Image")));
            this.btnAscent.Location = new System.Drawing.Point(270, 224);
            this.btnAscent.Margin = new System.Windows.Forms.Padding(5);
            this.btnAscent.Name = "btnAscent";
            this.btnAscent.Size = new System.Drawing.Size(32, 32);
            this.btnAscent.TabIndex = 2;
            this.btnAscent.UseVisualStyleBackColor = true;
            this.btnAscent.Click += new System.EventHandler(this.btnAscent_Click);
            // 
            // cbSelectAll
            // 
            this.cbSelectAll.AutoSize = true;
            this.cbSelectAll.Location = new System.Drawing.Point(8, 224);
            this.cbSelectAll.Margin = new System.Windows.Forms.Padding(5);
            this.cbSelectAll.Name = "cbSelectAll";
            this.cbSelectAll.Size = new System.Drawing.Size(112, 17);
            this.cbSelectAll.TabIndex = 1;
            this.cbSelectAll.Text = "select/deselect all";
            this.cbSelectAll.UseVisualStyleBackColor = true;
            this.cbSelectAll.CheckedChanged += new System.EventHandler(this.cbSelectAll_CheckedChanged);
            // 
            // clbDocuments
            // 
            this.clbDocuments.FormattingEnabled = true;
            this.clbDocuments.Location = new System.Drawing.Point(8, 30);
            this.clbDocuments.Margin = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.clbDocuments.Name = "clbDocuments";
            this.clbDocuments.Size = new System.Drawing.Size(294, 184);
            this.clbDocuments.TabIndex = 0;
            this.clbDocuments.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbDocuments_ItemCheck);
            this.clbDocuments.SelectedIndexChanged += new System.EventHandler(this.clbDocuments_SelectedIndexChanged);
            this.clbDocuments.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.clbDocuments_Format);
            // 
            // btnMerge
            // 
            this.btnMerge.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnMerge.Enabled = false;
            this.btnMerge.Location = new System.Drawing.Point(108, 290);
            this.btnMerge.Margin = new System.Windows.Forms.Padding(3, 15, 10, 10);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(100, 36);
            this.btnMerge.TabIndex = 1;
            this.btnMerge.Text = "Merge";
            this.btnMerge.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(221, 290);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 15, 3, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(106, 36);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // MergeDialog
            // 
            this.AcceptButton = this.btnMerge;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 331);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnMerge);
            this.Controls.Add(this.gbDocumentsList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MergeDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Merge documents";
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MergeDialog_MouseMove);
            this.gbDocumentsList.ResumeLayout(false);
            this.gbDocumentsList.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox gbDocumentsList;
        private System.Windows.Forms.CheckedListBox clbDocuments;
        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDescent;
        private System.Windows.Forms.Button btnAscent;
        private System.Windows.Forms.CheckBox cbSelectAll;
        private System.Windows.Forms.ToolTip toolTipOkButton;
    }
}
