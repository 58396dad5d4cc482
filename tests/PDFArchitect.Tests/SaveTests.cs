using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using taldario.PDFArchitect;
using Xunit;

namespace PDFArchitect.Tests
{
    public class SaveTests
    {
        [Fact]
        public void editedPropertiesAreWrittenOnSave()
        {
            string folder = TestFiles.folder();
            string a = TestFiles.makePdf(folder, "a.pdf", 1);
            MainForm mainForm = TestFiles.startMainForm(folder);
            mainForm.openFiles(new string[] { a });
            PDFDocumentTabPage document = mainForm.tabControl.pdfDocumentList[0];

            // The properties dialog is modal; the answerer types the title and closes it with OK.
            using (DialogAnswerer answerer = new DialogAnswerer(new string[0], new DialogResult[0], delegate (Form form) { ((TextBox)TestFiles.getField(form, "tbTitle")).Text = "New title"; }))
            {
                ((ToolStripMenuItem)TestFiles.getField(mainForm, "miProperties")).PerformClick();
            }
            // Saving also sets the creator to PDFArchitect, both in the file and in the open
            // properties dialog.
            Assert.Equal(0, mainForm.saveDocument(document, null));
            string info = TestFiles.pdfinfo("\"" + a + "\"");
            Assert.Contains("Title:           New title", info);
            Assert.Contains("Creator:         PDFArchitect", info);
            Assert.Equal("PDFArchitect", ((Label)TestFiles.getField(document.propertyDialog, "labelCreatorText")).Text);
            mainForm.Close();
        }

        [Fact]
        public void saveAsWritesASecondFileAndRenamesTheTab()
        {
            string folder = TestFiles.folder();
            string a = TestFiles.makePdf(folder, "a.pdf", 3);
            MainForm mainForm = TestFiles.startMainForm(folder);
            mainForm.openFiles(new string[] { a });
            PDFDocumentTabPage document = mainForm.tabControl.pdfDocumentList[0];
            // Page 1 of 3 is deleted before the Save As, while the original file keeps all three
            // pages.
            TestFiles.mark(document, 1);
            mainForm.deleteMarkedPages();

            string copy = Path.Combine(folder, "copy.pdf");
            Assert.Equal(0, mainForm.saveDocument(document, copy));
            Assert.Equal("copy.pdf", document.Text);
            Assert.Equal("23", TestFiles.pageOrder(copy));
            Assert.Equal("123", TestFiles.pageOrder(a));
            TestFiles.mark(document, 1);
            mainForm.deleteMarkedPages();
            using (DialogAnswerer answerer = new DialogAnswerer(new string[0], new DialogResult[0]))
            {
                // A folder that does not exist makes the Save As fail with -1 and one message. The
                // tab still points at copy.pdf.
                Assert.Equal(-1, mainForm.saveDocument(document, Path.Combine(folder, "missing", "x.pdf")));
                Assert.Equal("The document could not be saved.\n", answerer.messages);
            }
            // The failed Save As leaves the pages as they were.
            Assert.Equal(0, mainForm.saveDocument(document, null));
            // The plain save goes to copy.pdf, the file the tab was renamed to. Of pages 2 and 3,
            // page 2 was deleted after the first save.
            Assert.Equal("3", TestFiles.pageOrder(copy));
            mainForm.Close();
        }

        [Fact]
        public void aFailedSaveLeavesThePagesForTheNextSave()
        {
            string folder = TestFiles.folder();
            string file = TestFiles.makePdf(folder, "secret.pdf", 3, "u", "o");
            string b = TestFiles.makePdf(folder, "b.pdf", 5);
            MainForm mainForm = TestFiles.startMainForm(folder);
            using (DialogAnswerer answerer = new DialogAnswerer(new string[] { "o" }, new DialogResult[0]))
            {
                mainForm.openFiles(new string[] { file, b });
            }
            PDFDocumentTabPage document = mainForm.tabControl.pdfDocumentList[0];
            // Page 5 of b is pasted after page 3 of the protected document, and then page 1 is
            // deleted, leaving 2, 3 and b's page 5.
            TestFiles.mark(mainForm.tabControl.pdfDocumentList[1], 5);
            mainForm.putMarkedPagesIntoBuffer(false);
            mainForm.tabControl.SelectedTab = document;
            TestFiles.mark(document, 3);
            mainForm.pastePagesIntoDocument(2);
            TestFiles.mark(document, 1);
            mainForm.deleteMarkedPages();

            // A folder in the file's place makes the write fail with -2; any message box is closed
            // with OK.
            File.Delete(file);
            Directory.CreateDirectory(file);
            using (DialogAnswerer answerer = new DialogAnswerer(new string[0], new DialogResult[0]))
            {
                Assert.Equal(-2, mainForm.saveDocument(document, null));
            }
            Directory.Delete(file);
            // The source file is gone, so this save cannot read pages back from it.
            Assert.Equal(0, mainForm.saveDocument(document, null));
            // b's page 5 is 105 points wide and reads as 5; the file opens with the owner password
            // o.
            Assert.Equal("235", TestFiles.pageOrder(file, "o"));
            mainForm.Close();
        }

        [Fact]
        public void mergeWritesTheCheckedDocumentsInTheDialogsOrder()
        {
            string folder = TestFiles.folder();
            string b = TestFiles.makePdf(folder, "b.pdf", 2);
            string c = TestFiles.makePdf(folder, "c.pdf", 3);
            MainForm mainForm = TestFiles.startMainForm(folder);
            mainForm.openFiles(new string[] { b, c });

            MergeDialog mergeDialog = new MergeDialog(mainForm.tabControl.pdfDocumentList);
            mergeDialog.Translate(mainForm.translator);
            CheckedListBox documents = (CheckedListBox)TestFiles.getField(mergeDialog, "clbDocuments");
            Button merge = (Button)TestFiles.getField(mergeDialog, "btnMerge");
            // One checked document keeps Merge disabled; it takes two.
            documents.SetItemChecked(0, true);
            Assert.False(merge.Enabled);
            documents.SetItemChecked(1, true);
            Assert.True(merge.Enabled);
            // Moving c up puts its pages first: 1, 2 and 3 from c, then 1 and 2 from b.
            documents.SelectedIndex = 1;
            TestFiles.call(mergeDialog, "btnAscent_Click", null, System.EventArgs.Empty);

            string merged = Path.Combine(folder, "merged.pdf");
            mainForm.mergeDocuments(mergeDialog.getCheckedDocuments(), merged);
            Assert.Equal("12312", TestFiles.pageOrder(merged));
            // The merged file opens as a third tab, and the source files stay unchanged.
            Assert.Equal(3, mainForm.tabControl.TabPages.Count);
            Assert.Equal(5, mainForm.tabControl.pdfDocumentList[2].shownPPs.Count);
            Assert.Equal("12", TestFiles.pageOrder(b));
            mainForm.Close();
        }
    }
}
