/*
 * A modal form that edits a PDF's metadata: author, title, subject and keywords are edited in text
 * boxes, while creator, producer and both dates are shown in read-only labels. The public
 * properties hold the values. initDialogValues copies them into the controls. setValues copies the
 * four edited boxes back into the properties. resetDialogValues throws away edits by refilling the
 * boxes. Any typing sets valueChanged through TextChangedEvent. The OK and Cancel buttons close
 * the form with the matching DialogResult and are also the Accept and Cancel buttons, so Enter and
 * Escape do the same.
 */
using taldario.DynamicTranslator;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace taldario.PDFArchitect
{
    /// <summary>
    /// Summary description for PDFPropertyDialog.
    /// </summary>
    public class PDFPropertyDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stored only when translate receives a non-null translator.
        /// </summary>
        private Translator translator;

        private string _author;
        private string _title;
        private string _subject;
        private string _keywords;
        private string _creationDate;
        private string _modificationDate;
        private string _creator;
        private string _producer;

        /// <summary>
        /// Set by any TextChanged event on the four text boxes. Cleared only by initDialogValues
        /// and resetDialogValues.
        /// </summary>
        public bool valueChanged;

        private System.Windows.Forms.Label labelAuthor;
        private System.Windows.Forms.Label labelCreator;
        private System.Windows.Forms.Label labelProducer;
        private System.Windows.Forms.GroupBox gbMetaData;
        private System.Windows.Forms.Label labelModificationDate;
        private System.Windows.Forms.Label labelCreationDate;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.Label labelKeywords;
        private System.Windows.Forms.TextBox tbAuthor;
        private System.Windows.Forms.TextBox tbKeywords;
        private System.Windows.Forms.TextBox tbSubject;
        private System.Windows.Forms.TextBox tbTitle;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labelProducerText;
        private System.Windows.Forms.Label labelCreatorText;
        private System.Windows.Forms.Label labelModificationDateText;
        private System.Windows.Forms.Label labelCreationDateText;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public string author
        {
            get { return _author; }
            set { _author = value; }
        }
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        public string subject
        {
            get { return _subject; }
            set { _subject = value; }
        }
        public string keywords
        {
            get { return _keywords; }
            set { _keywords = value; }
        }
        public string creationDate
        {
            get { return _creationDate; }
            set { _creationDate = value; }
        }
        public string modificationDate
        {
            get { return _modificationDate; }
            set { _modificationDate = value; }
        }
        public string creator
        {
            get { return _creator; }
            set { _creator = value; }
        }
        public string producer
        {
            get { return _producer; }
            set { _producer = value; }
        }

        public PDFPropertyDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null translator is ignored, which leaves the form's texts and any translator stored
        /// earlier unchanged.
        /// </summary>
        public void translate(Translator translator)
        {
            if (translator != null)
            {
                this.translator = translator;
                translator.Translate(this);
            }
        }

        /// <summary>
        /// Only the four text boxes are read back. Creator, producer and the dates cannot be edited
        /// here, so their properties are never taken from the form.
        /// </summary>
        public void setValues()
        {
            author = tbAuthor.Text;
            title = tbTitle.Text;
            subject = tbSubject.Text;
            keywords = tbKeywords.Text;
        }

        /// <summary>
        /// Unlike initDialogValues, this leaves the read-only labels as they are.
        /// </summary>
        public void resetDialogValues()
        {
            tbAuthor.Text = author;
            tbTitle.Text = title;
            tbSubject.Text = subject;
            tbKeywords.Text = keywords;

            // The flag is cleared after the Text assignments because each assignment that changes
            // a box raises TextChanged, which would set the flag to true again.
            valueChanged = false;
        }

        /// <summary>
        /// Fills all eight displays from the properties, so these must be set before the call.
        /// </summary>
        public void initDialogValues()
        {
            tbAuthor.Text = author;
            tbTitle.Text = title;
            tbSubject.Text = subject;
            tbKeywords.Text = keywords;

            labelCreatorText.Text = creator;
            labelProducerText.Text = producer;
            labelCreationDateText.Text = creationDate;
            labelModificationDateText.Text = modificationDate;

            // Cleared last for the same reason as in resetDialogValues.
            valueChanged = false;
        }

        /// <summary>
        /// Refreshes only the read-only labels. The text boxes and valueChanged are untouched, so
        /// edits still in the boxes remain.
        /// </summary>
        public void setDialogValuesAfterSave()
        {
            labelCreationDateText.Text = creationDate;
            labelModificationDateText.Text = modificationDate;
            labelCreatorText.Text = creator;
            labelProducerText.Text = producer;
        }

        /// <summary>
        /// Shared handler that InitializeComponent attaches to TextChanged of tbAuthor, tbTitle,
        /// tbSubject and tbKeywords.
        /// </summary>
        private void TextChangedEvent(object sender, System.EventArgs e)
        {
            valueChanged = true;
        }

        #region Vom Designer generierter Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit Dispose, not from a finalizer.
            // The base Form then releases its own resources.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAuthor = new System.Windows.Forms.Label();
            this.labelCreator = new System.Windows.Forms.Label();
            this.labelProducer = new System.Windows.Forms.Label();
            this.gbMetaData = new System.Windows.Forms.GroupBox();
            this.labelProducerText = new System.Windows.Forms.Label();
            this.labelCreatorText = new System.Windows.Forms.Label();
            this.labelModificationDateText = new System.Windows.Forms.Label();
            this.labelCreationDateText = new System.Windows.Forms.Label();
            this.tbKeywords = new System.Windows.Forms.TextBox();
            this.labelModificationDate = new System.Windows.Forms.Label();
            this.labelKeywords = new System.Windows.Forms.Label();
            this.tbSubject = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.tbTitle = new System.Windows.Forms.TextBox();
            this.labelCreationDate = new System.Windows.Forms.Label();
            this.tbAuthor = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbMetaData.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelAuthor
            // 
            this.labelAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.labelAuthor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAuthor.Location = new System.Drawing.Point(17, 22);
            this.labelAuthor.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelAuthor.Name = "labelAuthor";
            this.labelAuthor.Size = new System.Drawing.Size(155, 17);
            this.labelAuthor.TabIndex = 0;
            this.labelAuthor.Text = "Author:";
            this.labelAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelCreator
            // 
            this.labelCreator.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCreator.Location = new System.Drawing.Point(11, 289);
            this.labelCreator.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelCreator.Name = "labelCreator";
            this.labelCreator.Size = new System.Drawing.Size(160, 17);
            this.labelCreator.TabIndex = 1;
            this.labelCreator.Text = "Creator:";
            this.labelCreator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelProducer
            // 
            this.labelProducer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProducer.Location = new System.Drawing.Point(8, 314);
            this.labelProducer.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelProducer.Name = "labelProducer";
            this.labelProducer.Size = new System.Drawing.Size(163, 17);
            this.labelProducer.TabIndex = 3;
            this.labelProducer.Text = "Producer:";
            this.labelProducer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbMetaData
            // 
            this.gbMetaData.Controls.Add(this.labelProducerText);
            this.gbMetaData.Controls.Add(this.labelCreatorText);
            this.gbMetaData.Controls.Add(this.labelModificationDateText);
            this.gbMetaData.Controls.Add(this.labelCreationDateText);
            this.gbMetaData.Controls.Add(this.tbKeywords);
            this.gbMetaData.Controls.Add(this.labelModificationDate);
            this.gbMetaData.Controls.Add(this.labelKeywords);
            this.gbMetaData.Controls.Add(this.tbSubject);
            this.gbMetaData.Controls.Add(this.labelSubject);
            this.gbMetaData.Controls.Add(this.tbTitle);
            this.gbMetaData.Controls.Add(this.labelCreationDate);
            this.gbMetaData.Controls.Add(this.tbAuthor);
            this.gbMetaData.Controls.Add(this.labelTitle);
            this.gbMetaData.Controls.Add(this.labelAuthor);
            this.gbMetaData.Controls.Add(this.labelProducer);
            this.gbMetaData.Controls.Add(this.labelCreator);
            this.gbMetaData.Location = new System.Drawing.Point(12, 19);
            this.gbMetaData.Margin = new System.Windows.Forms.Padding(3, 10, 3, 10);
            this.gbMetaData.Name = "gbMetaData";
            this.gbMetaData.Size = new System.Drawing.Size(574, 356);
            this.gbMetaData.TabIndex = 4;
            this.gbMetaData.TabStop = false;
            this.gbMetaData.Text = "MetaData";
            // 
            // labelProducerText
            // 
            this.labelProducerText.AutoSize = true;
            this.labelProducerText.Location = new System.Drawing.Point(179, 318);
            this.labelProducerText.Name = "labelProducerText";
            this.labelProducerText.Size = new System.Drawing.Size(0, 13);
            this.labelProducerText.TabIndex = 10;
            // 
            // labelCreatorText
            // 
            this.labelCreatorText.AutoSize = true;
            this.labelCreatorText.Location = new System.Drawing.Point(179, 293);
            this.labelCreatorText.Name = "labelCreatorText";
            this.labelCreatorText.Size = new System.Drawing.Size(0, 13);
            this.labelCreatorText.TabIndex = 9;
            // 
            // labelModificationDateText
            // 
            this.labelModificationDateText.AutoSize = true;
            this.labelModificationDateText.Location = new System.Drawing.Point(179, 266);
            this.labelModificationDateText.Name = "labelModificationDateText";
            this.labelModificationDateText.Size = new System.Drawing.Size(0, 13);
            this.labelModificationDateText.TabIndex = 8;
            // 
            // labelCreationDateText
            // 
            this.labelCreationDateText.AutoSize = true;
            this.labelCreationDateText.Location = new System.Drawing.Point(179, 237);
            this.labelCreationDateText.Name = "labelCreationDateText";
            this.labelCreationDateText.Size = new System.Drawing.Size(0, 13);
            this.labelCreationDateText.TabIndex = 7;
            // 
            // tbKeywords
            // 
            this.tbKeywords.Location = new System.Drawing.Point(182, 108);
            this.tbKeywords.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.tbKeywords.Multiline = true;
            this.tbKeywords.Name = "tbKeywords";
            this.tbKeywords.Size = new System.Drawing.Size(384, 99);
            this.tbKeywords.TabIndex = 6;
            this.tbKeywords.TextChanged += new System.EventHandler(this.TextChangedEvent);
            // 
            // labelModificationDate
            // 
            this.labelModificationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelModificationDate.Location = new System.Drawing.Point(8, 262);
            this.labelModificationDate.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelModificationDate.Name = "labelModificationDate";
            this.labelModificationDate.Size = new System.Drawing.Size(163, 17);
            this.labelModificationDate.TabIndex = 1;
            this.labelModificationDate.Text = "Modification Date:";
            this.labelModificationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelKeywords
            // 
            this.labelKeywords.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelKeywords.Location = new System.Drawing.Point(14, 106);
            this.labelKeywords.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelKeywords.Name = "labelKeywords";
            this.labelKeywords.Size = new System.Drawing.Size(158, 17);
            this.labelKeywords.TabIndex = 2;
            this.labelKeywords.Text = "Keywords:";
            this.labelKeywords.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSubject
            // 
            this.tbSubject.Location = new System.Drawing.Point(182, 78);
            this.tbSubject.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.tbSubject.Name = "tbSubject";
            this.tbSubject.Size = new System.Drawing.Size(384, 20);
            this.tbSubject.TabIndex = 5;
            this.tbSubject.TextChanged += new System.EventHandler(this.TextChangedEvent);
            // 
            // labelSubject
            // 
            this.labelSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubject.Location = new System.Drawing.Point(14, 79);
            this.labelSubject.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.Size = new System.Drawing.Size(158, 17);
            this.labelSubject.TabIndex = 1;
            this.labelSubject.Text = "Subject:";
            this.labelSubject.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(182, 48);
            this.tbTitle.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(384, 20);
            this.tbTitle.TabIndex = 4;
            this.tbTitle.TextChanged += new System.EventHandler(this.TextChangedEvent);
            // 
            // labelCreationDate
            // 
            this.labelCreationDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCreationDate.Location = new System.Drawing.Point(11, 235);
            this.labelCreationDate.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelCreationDate.Name = "labelCreationDate";
            this.labelCreationDate.Size = new System.Drawing.Size(160, 17);
            this.labelCreationDate.TabIndex = 0;
            this.labelCreationDate.Text = "Creation Date:";
            this.labelCreationDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbAuthor
            // 
            this.tbAuthor.Location = new System.Drawing.Point(182, 21);
            this.tbAuthor.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.tbAuthor.Name = "tbAuthor";
            this.tbAuthor.Size = new System.Drawing.Size(384, 20);
            this.tbAuthor.TabIndex = 3;
            this.tbAuthor.TextChanged += new System.EventHandler(this.TextChangedEvent);
            // 
            // labelTitle
            // 
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.Location = new System.Drawing.Point(14, 49);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(158, 17);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "Title:";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(356, 386);
            this.btnOk.Margin = new System.Windows.Forms.Padding(13, 3, 10, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(105, 36);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(481, 386);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(10, 3, 13, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 36);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PDFPropertyDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(598, 429);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbMetaData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PDFPropertyDialog";
            this.ShowInTaskbar = false;
            this.Text = "Document properties";
            this.gbMetaData.ResumeLayout(false);
            this.gbMetaData.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
        #endregion
    }
}
