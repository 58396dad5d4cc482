using System.IO;
using System.Windows.Forms;
using taldario.PDFArchitect;
using Xunit;

namespace PDFArchitect.Tests
{
    public class SettingsTests
    {
        private static string menuText(MainForm mainForm)
        {
            return ((ToolStripMenuItem)TestFiles.getField(mainForm, "miFile")).Text;
        }

        [Fact]
        public void chosenLanguageIsSavedAndKeptAcrossStarts()
        {
            string folder = TestFiles.folder();
            MainForm mainForm = TestFiles.startMainForm(folder);
            mainForm.openFiles(new string[] { TestFiles.makePdf(folder, "a.pdf", 3) });
            Assert.Equal("&File", menuText(mainForm));
            using (DialogAnswerer answerer = new DialogAnswerer(new string[0], new DialogResult[0], delegate (Form form)
            {
                ComboBox languages = (ComboBox)TestFiles.getField(TestFiles.getField(form, "miscellaneousSettingsControl"), "cmbLanguage");
                languages.SelectedIndex = languages.FindStringExact("Deutsch");
            }))
            {
                ((ToolStripMenuItem)TestFiles.getField(mainForm, "miSettings")).PerformClick();
            }
            Assert.Equal("&Datei", menuText(mainForm));
            PreviewPicture pp = mainForm.tabControl.pdfDocumentList[0].shownPPs[2];
            // The menu texts are set when the context menu opens, so the handler is called
            // directly. shownPPs[2] is page 3.
            TestFiles.call(pp, "contextMenuPreviewPicture_Opening", pp, new System.ComponentModel.CancelEventArgs());
            Assert.Equal("Vor Seite 3 einfügen", ((ToolStripMenuItem)TestFiles.getField(pp, "cmPreviewPicturePasteBefore")).Text);
            mainForm.Close();

            // Closing writes settings.xml, and a new window started on the same folder reads
            // German back.
            string settings = File.ReadAllText(Path.Combine(folder, "settings.xml"));
            Assert.Contains("<language>german</language>", settings);
            Assert.Contains("<createDate>", settings);
            Assert.Equal("&Datei", menuText(TestFiles.startMainForm(folder)));
        }

        [Fact]
        public void damagedSettingsFileStartsInEnglish()
        {
            string folder = TestFiles.folder();
            // The XML is cut off and cannot be read, yet the window still starts, in English.
            File.WriteAllText(Path.Combine(folder, "settings.xml"), "<PDFArchitectSettings><PDFArchitectSettingsData><Miscellaneous><language>german");
            Assert.Equal("&File", menuText(TestFiles.startMainForm(folder)));
        }
    }
}
