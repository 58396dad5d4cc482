using System.Drawing;
using System.IO;
using taldario.PDFArchitect;
using Xunit;

namespace PDFArchitect.Tests
{
    public class EditTests
    {
        [Fact]
        public void copyAndPasteAfterThenUndo()
        {
            string folder = TestFiles.folder();
            string a = TestFiles.makePdf(folder, "a.pdf", 4);
            MainForm mainForm = TestFiles.startMainForm(folder);
            mainForm.openFiles(new string[] { a });
            PDFDocumentTabPage document = mainForm.tabControl.pdfDocumentList[0];

            // Page 1 is copied, not cut. Pasting with 2 puts the copy after the marked page 4, so
            // it becomes the fifth page and is numbered 5.
            TestFiles.mark(document, 1);
            mainForm.putMarkedPagesIntoBuffer(false);
            TestFiles.mark(document, 4);
            mainForm.pastePagesIntoDocument(2);
            Assert.Equal(5, document.shownPPs.Count);
            Assert.Equal(5, document.shownPPs[4].pageNumber);
            ToolStripButtonState undo = new ToolStripButtonState(mainForm);
            Assert.Equal("Undo pasting 1 page(s)", undo.toolTip);

            // Undoing the only action leaves nothing to undo, so the button turns off, and the
            // saved file is unchanged.
            mainForm.undoLastAction();
            Assert.Equal(4, document.shownPPs.Count);
            Assert.False(new ToolStripButtonState(mainForm).enabled);
            Assert.Equal(0, mainForm.saveDocument(document, null));
            Assert.Equal("1234", TestFiles.pageOrder(a));
            mainForm.Close();
        }

        [Fact]
        public void cutPagesMoveToAnotherDocumentAndUndoBringsThemBack()
        {
            string folder = TestFiles.folder();
            string a = TestFiles.makePdf(folder, "a.pdf", 4);
            string b = TestFiles.makePdf(folder, "b.pdf", 2);
            MainForm mainForm = TestFiles.startMainForm(folder);
            mainForm.openFiles(new string[] { a, b });
            PDFDocumentTabPage documentA = mainForm.tabControl.pdfDocumentList[0];
            PDFDocumentTabPage documentB = mainForm.tabControl.pdfDocumentList[1];

            mainForm.tabControl.SelectedTab = documentA;
            TestFiles.mark(documentA, 2, 3);
            mainForm.putMarkedPagesIntoBuffer(true);
            // A cut page stays shown in its document until it is pasted, but its picture box no
            // longer shows the page image itself.
            Assert.NotSame(documentA.shownPPs[1].pdfPage.PageImage, ((System.Windows.Forms.PictureBox)TestFiles.getField(documentA.shownPPs[1], "pageImageBox")).Image);
            mainForm.tabControl.SelectedTab = documentB;
            TestFiles.mark(documentB, 1);
            // Pasting with 1 puts the pages before the marked page. B then holds A's pages 2 and
            // 3, then its own 1 and 2, which read back as 2312.
            mainForm.pastePagesIntoDocument(1);

            Assert.Equal(4, documentB.shownPPs.Count);
            Assert.Equal(2, documentA.shownPPs.Count);
            // Pasting a cut empties the buffer, and A keeps only its pages 1 and 4.
            Assert.Equal(0, mainForm.tabControl.buffer.getElementCount());
            Assert.Equal(0, mainForm.saveDocument(documentB, null));
            Assert.Equal("2312", TestFiles.pageOrder(b));

            // With A selected, the undo button offers A's cut.
            mainForm.tabControl.SelectedTab = documentA;
            Assert.Equal("Undo cutting 2 page(s)", new ToolStripButtonState(mainForm).toolTip);
            mainForm.undoLastAction();
            Assert.Equal(4, documentA.shownPPs.Count);
            Assert.Equal(0f, documentA.shownPPs[1].pdfPage.imageOpacity);
            Assert.Equal(0, mainForm.saveDocument(documentA, null));
            Assert.Equal("1234", TestFiles.pageOrder(a));
            mainForm.Close();
        }

        [Fact]
        public void deleteNeedsMoreThanOnePageShown()
        {
            string folder = TestFiles.folder();
            string a = TestFiles.makePdf(folder, "a.pdf", 2);
            MainForm mainForm = TestFiles.startMainForm(folder);
            mainForm.openFiles(new string[] { a });
            PDFDocumentTabPage document = mainForm.tabControl.pdfDocumentList[0];

            TestFiles.mark(document, 1);
            mainForm.deleteMarkedPages();
            Assert.Equal("Undo deleting 1 page(s)", new ToolStripButtonState(mainForm).toolTip);
            // With one page left, a second delete is refused and the page stays.
            TestFiles.mark(document, 1);
            mainForm.deleteMarkedPages();
            Assert.Single(document.shownPPs);
            Assert.Equal(0, mainForm.saveDocument(document, null));
            Assert.Equal("2", TestFiles.pageOrder(a));
            mainForm.Close();
        }

        [Fact]
        public void rotatedAndSwappedPagesAreSavedSo()
        {
            string folder = TestFiles.folder();
            string a = TestFiles.makePdf(folder, "a.pdf", 3);
            MainForm mainForm = TestFiles.startMainForm(folder);
            mainForm.openFiles(new string[] { a });
            PDFDocumentTabPage document = mainForm.tabControl.pdfDocumentList[0];

            TestFiles.mark(document, 1);
            mainForm.rotatePages(RotateFlipType.Rotate90FlipNone);
            // Page 1 is 101 by 300 points, so after a turn of 90 degrees its preview is 300 wide.
            Assert.Equal(300, document.shownPPs[0].pdfPage.PageImage.Width);
            // The swap exchanges what the first and third places show, while page numbers stay
            // with the places: the third place is still page 3.
            document.swapPreviewPictureImageData(document.shownPPs[0], document.shownPPs[2], true);
            Assert.Equal(3, document.shownPPs[2].pdfPage.pageNumber);
            Assert.Equal(0, mainForm.saveDocument(document, null));
            mainForm.Close();

            // The swap saves as 321, and the turn moves with the old page 1 to the third place.
            Assert.Equal("321", TestFiles.pageOrder(a));
            Assert.Contains("Page    3 rot:   90", TestFiles.pdfinfo("-f 1 -l 3 \"" + a + "\""));
        }

        [Fact]
        public void exportWritesThePageAsAPictureOfTheChosenType()
        {
            // Mono's file dialog opens in the folder it last used and complains when that folder is gone.
            File.Delete(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), ".mono", "mwf_config"));
            string folder = TestFiles.folder();
            MainForm mainForm = TestFiles.startMainForm(folder);
            mainForm.openFiles(new string[] { TestFiles.makePdf(folder, "a.pdf", 2) });
            string picture = Path.Combine(folder, "page.png");
            // In the save dialog the second file type, PNG, is chosen, the name typed and Save clicked.
            using (DialogAnswerer answerer = new DialogAnswerer(new string[0], new System.Windows.Forms.DialogResult[0], delegate (System.Windows.Forms.Form form)
            {
                object dialog = TestFiles.getField(form, "owner");
                ((System.Windows.Forms.ComboBox)TestFiles.getField(dialog, "fileTypeComboBox")).SelectedIndex = 1;
                ((System.Windows.Forms.ComboBox)TestFiles.getField(dialog, "fileNameComboBox")).Text = picture;
                ((System.Windows.Forms.Button)TestFiles.getField(dialog, "openSaveButton")).PerformClick();
            }))
            {
                ((System.Windows.Forms.ToolStripMenuItem)TestFiles.getField(mainForm.tabControl.pdfDocumentList[0].shownPPs[1], "cmPreviewPictureExport")).PerformClick();
                // An empty string means no message box was shown.
                Assert.Equal("", answerer.messages);
            }
            mainForm.Close();

            using (Bitmap image = new Bitmap(picture))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, image.RawFormat);
                // Page 2 is 102 by 300 points and comes out at one pixel per point.
                Assert.Equal(new Size(102, 300), image.Size);
            }
        }
    }

    /// <summary>
    /// The main window's undo button, as the user sees it.
    /// </summary>
    class ToolStripButtonState
    {
        public bool enabled;
        public string toolTip;

        /// <summary>
        /// The state is read once, so a new object is needed after each action.
        /// </summary>
        public ToolStripButtonState(MainForm mainForm)
        {
            System.Windows.Forms.ToolStripButton button = (System.Windows.Forms.ToolStripButton)TestFiles.getField(mainForm, "tsbUndo");
            enabled = button.Enabled;
            toolTip = button.ToolTipText;
        }
    }
}
