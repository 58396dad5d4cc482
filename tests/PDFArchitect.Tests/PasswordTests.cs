using System.Windows.Forms;
using taldario.PDFArchitect;
using Xunit;

namespace PDFArchitect.Tests
{
    public class PasswordTests
    {
        [Fact]
        public void onlyTheOwnerPasswordOpensAndTheSaveProtectsAgain()
        {
            string folder = TestFiles.folder();
            string file = TestFiles.makePdf(folder, "secret.pdf", 3, "u", "o");
            MainForm mainForm = TestFiles.startMainForm(folder);
            // Opening asks three times: u is the user password and only allows reading, x is
            // wrong, and null cancels. Each message box is answered OK, which means try again.
            using (DialogAnswerer answerer = new DialogAnswerer(new string[] { "u", "x", null }, new DialogResult[] { DialogResult.OK, DialogResult.OK }))
            {
                mainForm.openFiles(new string[] { file });
                Assert.Equal("This password only allows reading the document. Editing it needs the owner password. Try again?\nThe password is wrong. Try again?\n", answerer.messages);
            }
            // Cancelling the password dialog opens no tab.
            Assert.Equal(0, mainForm.tabControl.TabPages.Count);

            using (DialogAnswerer answerer = new DialogAnswerer(new string[] { "o" }, new DialogResult[0]))
            {
                mainForm.openFiles(new string[] { file });
            }
            PDFDocumentTabPage document = mainForm.tabControl.pdfDocumentList[0];
            Assert.Equal(3, document.shownPPs.Count);
            TestFiles.mark(document, 2);
            mainForm.deleteMarkedPages();
            Assert.Equal(0, mainForm.saveDocument(document, null));
            mainForm.Close();

            // The save encrypts again: the user password u reads the two pages left, and opening
            // with no password is refused. pdfinfo reports that refusal on standard error, which
            // run keeps.
            string info = TestFiles.pdfinfo("-upw u \"" + file + "\"");
            Assert.Contains("Encrypted:       yes", info);
            Assert.Contains("Pages:           2", info);
            Assert.Contains("Incorrect password", TestFiles.pdfinfo("\"" + file + "\""));
            Assert.Equal("13", TestFiles.pageOrder(file, "o"));
        }

        [Fact]
        public void aes256FileKeepsItsEncryptionOnSaveAndSaveAs()
        {
            string folder = TestFiles.folder();
            string file = System.IO.Path.Combine(folder, "aes256.pdf");
            // qpdf with 256 encrypts with AES-256 under user password upw and owner password opw.
            TestFiles.run("qpdf", "--encrypt upw opw 256 -- \"" + TestFiles.makePdf(folder, "plain.pdf", 3) + "\" \"" + file + "\"");
            MainForm mainForm = TestFiles.startMainForm(folder);
            string copy = System.IO.Path.Combine(folder, "copy.pdf");
            // Only the owner password is typed, so upw never reaches the program. Both saved files
            // must still open with it, which needs the source file's encryption to be kept.
            using (DialogAnswerer answerer = new DialogAnswerer(new string[] { "opw" }, new DialogResult[0]))
            {
                mainForm.openFiles(new string[] { file });
                PDFDocumentTabPage document = mainForm.tabControl.pdfDocumentList[0];
                TestFiles.mark(document, 2);
                mainForm.deleteMarkedPages();
                Assert.Equal(0, mainForm.saveDocument(document, null));
                Assert.Equal(0, mainForm.saveDocument(document, copy));
            }
            mainForm.Close();

            foreach (string saved in new string[] { file, copy })
            {
                string info = TestFiles.pdfinfo("-upw upw \"" + saved + "\"");
                Assert.Contains("Pages:           2", info);
                Assert.Contains("algorithm:AES-256", info);
                Assert.Equal("13", TestFiles.pageOrder(saved, "opw"));
            }
        }

        [Fact]
        public void fortyBitFileIsSavedAsAgainWithItsUserPassword()
        {
            string folder = TestFiles.folder();
            PdfSharp.Pdf.PdfDocument source = PdfSharp.Pdf.IO.PdfReader.Open(TestFiles.makePdf(folder, "plain.pdf", 2), PdfSharp.Pdf.IO.PdfDocumentOpenMode.Modify);
            // Version 1 encryption is 40-bit RC4, whose user password can be recovered from /O
            // with the owner password.
            source.SecurityHandler.SetEncryptionToV1();
            source.SecuritySettings.UserPassword = "user";
            source.SecuritySettings.OwnerPassword = "owner";
            string file = System.IO.Path.Combine(folder, "rc4.pdf");
            source.Save(file);

            MainForm mainForm = TestFiles.startMainForm(folder);
            using (DialogAnswerer answerer = new DialogAnswerer(new string[] { "owner" }, new DialogResult[0]))
            {
                mainForm.openFiles(new string[] { file });
            }
            string copy = System.IO.Path.Combine(folder, "copy.pdf");
            Assert.Equal(0, mainForm.saveDocument(mainForm.tabControl.pdfDocumentList[0], copy));
            mainForm.Close();
            // Only owner was typed, so a copy that opens with user shows the user password was
            // recovered.
            Assert.Equal("12", TestFiles.pageOrder(copy, "user"));
        }
    }
}
