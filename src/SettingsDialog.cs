/*
 * Edits program settings. The constructor passes the languages and the current settings data into
 * the embedded settings control, and GetSettings reads the control's values back after the dialog
 * closes. Translate translates the form and then hands the same translator to the control.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using taldario.DynamicTranslator;

namespace taldario.PDFArchitect
{
    public partial class SettingsDialog : Form
    {
        private Translator translator;
        private List<Language> languages = new List<Language>();
        private PDFArchitectSettingsData pdfArchitectSettingsData;

        public string saveAsFileName = "";

        public SettingsDialog(PDFArchitectSettingsData pdfArchitectSettingsData, List<Language> languages)
        {
            InitializeComponent();
            // The given list replaces the empty one created with the field.
            this.languages = languages;
            this.pdfArchitectSettingsData = pdfArchitectSettingsData;
            SetSettings();
        }

        public void Translate(Translator translator)
        {
            if (translator != null)
            {
                this.translator = translator;
                translator.Translate(this);
                miscellaneousSettingsControl.Translate(translator);
            }
        }

        private void SetSettings()
        {
            SetMiscellaneousSettings();
        }

        /// <summary>
        /// Clearing the language list first means a repeated call does not add the languages twice.
        /// </summary>
        private void SetMiscellaneousSettings()
        {
            miscellaneousSettingsControl.ClearLanguages();
            foreach (Language language in languages)
                miscellaneousSettingsControl.AddLanguage(language);

            miscellaneousSettingsControl.SetMiscellaneousSettings(pdfArchitectSettingsData);
        }

        /// <summary>
        /// Returns whatever the control builds from its current state; the settings object passed
        /// to the constructor is not changed here.
        /// </summary>
        public PDFArchitectSettingsData GetSettings()
        {
            PDFArchitectSettingsData pdfArchitectSettingsData;
            pdfArchitectSettingsData = miscellaneousSettingsControl.GetMiscellaneousSettings();

            return pdfArchitectSettingsData;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSave_Click(object sender, EventArgs e)        
        {
            // Setting DialogResult to OK before Close lets ShowDialog report OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SettingsDialog_Load(object sender, EventArgs e)
        {
        }
    }
}
