/*
 * Presents one drop-down for picking the interface language and maps it to and from a settings
 * object by language file name. The caller fills the list with AddLanguage, then passes settings
 * to SetMiscellaneousSettings, which selects the matching entry. GetMiscellaneousSettings writes
 * the chosen name back into that same stored object and returns it, so it needs
 * SetMiscellaneousSettings to have run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using taldario.DynamicTranslator;

namespace taldario.PDFArchitect
{
    public class MiscellaneousSettingsControl : UserControl
    {
        public List<Language> languages = new List<Language>();
        private IContainer components;
        private Translator translator;
        private PDFArchitectSettingsData pdfArchitectSettingsData;
        private GroupBox gbLanguage;
        private ComboBox cmbLanguage;

        public MiscellaneousSettingsControl()
        {
            InitializeComponent();
        }

        public void Translate(Translator translator)
        {
            // A null translator leaves the stored translator and the current texts unchanged.
            if (translator != null)
            {
                this.translator = translator;
                translator.Translate(this);
            }
        }

        public void ClearLanguages()
        {
            cmbLanguage.Items.Clear();
        }

        public void AddLanguage(Language language)
        {
            cmbLanguage.Items.Add(language);
        }

        /// <summary>
        /// Matches on the file name without extension, ignoring case: an item with file
        /// "lang\German.xml" yields "German" and matches a stored "german". If nothing matches, it
        /// falls back to "english"; if that is absent too, the selection stays as it was.
        /// </summary>
        private void SetLanguage()
        {
            for (int i = 0; i < cmbLanguage.Items.Count; i++)
            {
                Language v = (Language)cmbLanguage.Items[i];
                string fileName = System.IO.Path.GetFileNameWithoutExtension(v.FileName);
                if (String.Compare(fileName, pdfArchitectSettingsData.miscellaneous.language, true) == 0)
                {
                    cmbLanguage.SelectedItem = cmbLanguage.Items[i];
                    return;
                }
            }
            for (int i = 0; i < cmbLanguage.Items.Count; i++)
            {
                Language v = (Language)cmbLanguage.Items[i];
                string fileName = System.IO.Path.GetFileNameWithoutExtension(v.FileName);
                if (String.Compare(fileName, "english", true) == 0)
                {
                    cmbLanguage.SelectedItem = cmbLanguage.Items[i];
                    return;
                }
            }
        }

        public void SetMiscellaneousSettings(PDFArchitectSettingsData pdfArchitectSettingsData)
        {
            this.pdfArchitectSettingsData = pdfArchitectSettingsData;
            SetLanguage();
        }

        public PDFArchitectSettingsData GetMiscellaneousSettings()
        {
            // With nothing selected, the stored language is kept unchanged.
            if (cmbLanguage.SelectedItem != null)
            {
                Language v = (Language)cmbLanguage.SelectedItem;
                pdfArchitectSettingsData.miscellaneous.language = System.IO.Path.GetFileNameWithoutExtension(v.FileName);
            }
            return pdfArchitectSettingsData;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The drop-down uses the DropDownList style, so the user can only choose from the items
        /// that were added.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbLanguage = new System.Windows.Forms.GroupBox();
            this.cmbLanguage = new System.Windows.Forms.ComboBox();
            this.gbLanguage.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbLanguage
            // 
            this.gbLanguage.Controls.Add(this.cmbLanguage);
            this.gbLanguage.Location = new System.Drawing.Point(0, 0);
            this.gbLanguage.Name = "gbLanguage";
            this.gbLanguage.Size = new System.Drawing.Size(236, 55);
            this.gbLanguage.TabIndex = 1;
            this.gbLanguage.TabStop = false;
            this.gbLanguage.Text = "Language";
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Location = new System.Drawing.Point(6, 23);
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Size = new System.Drawing.Size(224, 21);
            this.cmbLanguage.TabIndex = 0;
            // 
            // MiscellaneousSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbLanguage);
            this.Name = "MiscellaneousSettingsControl";
            this.Size = new System.Drawing.Size(239, 55);
            this.gbLanguage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
