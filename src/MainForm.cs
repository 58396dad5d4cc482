/*
 * Runs the main window: it keeps the settings and the translator, opens PDF files into tabs of the
 * tab control, and routes menu and toolbar clicks to methods that copy, cut, paste, delete,
 * rotate, save, merge and undo. These methods act on the selected tab, then call
 * adjustNavigationElements and setUserControlStates so the page label and the enabled commands
 * follow the new state. Paste and delete push an Action onto the document's actions list, and a
 * paste of cut pages pushes one onto the source tab too, so undoLastAction can take each back.
 * Copy and cut go through the tab control's shared buffer, which keeps the pages and the key of
 * their document, so pages can move between tabs. Until CheckLanguageFile loads a language, the
 * translator holds no texts and getTranslation returns the keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using taldario.DataStorage;
using taldario.DynamicTranslator;

namespace taldario.PDFArchitect
{
    /// <summary>
    /// The main window: menus, the navigation bar and the tab control with one tab per document.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Files to open once the form is first shown; MainForm_Shown reads it, so it must be set
        /// before then.
        /// </summary>
        public string[] args;
        public Translator translator = new Translator();
        public List<Language> languages = new List<Language>();
        /// <summary>
        /// Read and written at settingsFileName by CheckLanguageFile and miSettings_Click.
        /// </summary>
        public PDFArchitectSettings settings = new PDFArchitectSettings(new DataReader(), new DataWriter());
        /// <summary>
        /// A per-user file in a PDFArchitect folder under the application data folder.
        /// </summary>
        public string settingsFileName = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PDFArchitect"), "settings.xml");
        /// <summary>
        /// Language files are looked for in a Languages folder beside the running assembly.
        /// </summary>
        public string languageFolder = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Languages");

        /// <summary>
        /// Holds the tab pages, the pdfDocumentList kept alongside them, the key counter oldKey and
        /// the copy and cut buffer that all tabs share.
        /// </summary>
        public PDFDocumentTabControl tabControl;
        private MenuStrip menuStrip;
        private ToolStripMenuItem miFile;
        private ToolStripMenuItem miOpen;
        private ToolStripMenuItem miSave;
        private ToolStripMenuItem miSaveAs;
        private ToolStripMenuItem miClose;
        private ToolStripSeparator miFileSeparator1;
        private ToolStripMenuItem miProperties;
        private ToolStripMenuItem miMerge;
        private ToolStripMenuItem miSettings;
        private ToolStripSeparator miFileSeparator2;
        private ToolStripMenuItem miExit;
        private ToolStripMenuItem miEdit;
        private ToolStripMenuItem miUndo;
        private ToolStripSeparator miEditSeparator1;
        private ToolStripMenuItem miCopy;
        private ToolStripMenuItem miCut;
        private ToolStripMenuItem miPasteBefore;
        private ToolStripMenuItem miPasteAfter;
        private ToolStripMenuItem miDelete;
        private ToolStripSeparator miEditSeparator2;
        private ToolStripMenuItem miRotate;
        private ToolStripMenuItem miRotate90;
        private ToolStripMenuItem miRotate180;
        private ToolStripMenuItem miRotate270;
        private ToolStrip toolStrip;
        private ToolStripButton tsbUndo;
        private ToolStripSeparator tsSeparator;
        private ToolStripButton tsbPreviousPage;
        private ToolStripLabel tslPageNumber;
        private ToolStripButton tsbNextPage;
        private System.ComponentModel.IContainer components = null;

        public MainForm()
        {
            InitializeComponent();
            // No tab is open yet, so this turns off the commands that need a document.
            setUserControlStates();
        }

        /// <summary>
        /// Loads the settings, lists the language files and loads the one the settings name. False
        /// when there is none.
        /// </summary>
        public bool CheckLanguageFile()
        {
            // Settings load first so that loadLanguage can read the language they name; they load
            // even when the checks below return false.
            settings.loadData(settingsFileName);
            // A missing folder or a folder without .xml files leaves the language list as it was.
            if (!Directory.Exists(languageFolder)) return false;
            string[] fileNames = Directory.GetFiles(languageFolder, "*.xml");
            if (fileNames.Length == 0) return false;
            // Clearing first lets a repeated call rebuild the list instead of adding each file
            // twice.
            languages.Clear();
            foreach (string fileName in fileNames)
            {
                // Each Language loads its file to read the name attribute of the root, so a file
                // that is not well-formed XML throws here.
                languages.Add(new Language(fileName));
            }
            loadLanguage();
            return true;
        }

        /// <summary>
        /// Loads the language of the settings, english where its file is missing, and translates
        /// the open windows.
        /// </summary>
        private void loadLanguage()
        {
            // A setting of "french" looks for Languages\french.xml; when that is missing
            // english.xml is used, and if that is missing too the load throws.
            string fileName = Path.Combine(languageFolder, settings.pdfArchitectSettingsData.miscellaneous.language + ".xml");
            if (!File.Exists(fileName)) fileName = Path.Combine(languageFolder, "english.xml");
            translator.loadLanguage(fileName);
            // Translate sets the form's own text and those of the menu items, buttons and controls
            // held in its fields; the property dialogs are separate windows, so each open tab's
            // dialog is translated as well.
            translator.Translate(this);
            foreach (PDFDocumentTabPage document in tabControl.pdfDocumentList)
            {
                document.propertyDialog.translate(translator);
            }
            // The page label is built from a translated text, so it is rebuilt with the new
            // language.
            adjustNavigationElements();
            setUserControlStates();
        }

        /// <summary>
        /// Null when no tab is selected.
        /// </summary>
        private PDFDocumentTabPage getCurrentDocument()
        {
            return (PDFDocumentTabPage)tabControl.SelectedTab;
        }

        /// <summary>
        /// Opens each file in a tab of its own; a damaged file gets a message and no tab.
        /// </summary>
        public void openFiles(string[] fileNames)
        {
            PDFDocumentTabPage[] documents = new PDFDocumentTabPage[fileNames.Length];
            for (int i = 0; i < fileNames.Length; i++)
            {
                // Each document gets the next value of oldKey as its key; the buffer later finds
                // the source tab of a cut by this key.
                tabControl.oldKey++;
                documents[i] = new PDFDocumentTabPage(fileNames[i], tabControl.oldKey, translator);
                int error = documents[i].loadDocument();
                // loadDocument gives 0 on success; -1, -2 and -3 bring the damaged-file message.
                // Every document, loaded or not, is still passed to addDocuments below.
                if (error == -1 || error == -2 || error == -3)
                {
                    MessageBox.Show(translator.getFormattedTranslation("Messages", "MsgDocumentCorrupt", Path.GetFileName(fileNames[i])), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (error == 0)
                {
                    // The dialog takes the metadata of the PDF before initDialogValues runs, so
                    // its fields start from the file's values.
                    setPropertyDialogValues(documents[i]);
                    documents[i].propertyDialog.initDialogValues();
                    documents[i].propertyDialog.translate(translator);
                }
            }
            tabControl.addDocuments(documents);
            // The last successfully loaded document ends up selected; when none loaded, the
            // selection stays as it was.
            foreach (PDFDocumentTabPage document in documents)
            {
                if (document.successfulLoaded) tabControl.SelectedTab = document;
            }
            adjustNavigationElements();
            setUserControlStates();
        }

        private void setPropertyDialogValues(PDFDocumentTabPage document)
        {
            document.propertyDialog.author = document.pdf.author;
            document.propertyDialog.title = document.pdf.title;
            document.propertyDialog.subject = document.pdf.subject;
            document.propertyDialog.keywords = document.pdf.keywords;
            document.propertyDialog.creator = document.pdf.creator;
            document.propertyDialog.producer = document.pdf.producer;
            document.propertyDialog.creationDate = document.pdf.creationDate;
            document.propertyDialog.modificationDate = document.pdf.modificationDate;
        }

        /// <summary>
        /// Both buttons start off and the label empty, so a missing tab or selected page leaves
        /// them that way. With page 3 of 5 shown the label is MsgPageOf formatted with 3 and 5 and
        /// both buttons are on; on page 5 only the previous button is on.
        /// </summary>
        public void adjustNavigationElements()
        {
            PDFDocumentTabPage document = getCurrentDocument();
            tsbPreviousPage.Enabled = false;
            tsbNextPage.Enabled = false;
            tslPageNumber.Text = "";
            if (document == null || document.selectedPage == null) return;
            int pageNumber = document.selectedPage.pageNumber;
            tslPageNumber.Text = translator.getFormattedTranslation("Messages", "MsgPageOf", pageNumber, document.shownPPs.Count);
            tsbPreviousPage.Enabled = pageNumber > 1;
            tsbNextPage.Enabled = pageNumber < document.shownPPs.Count;
        }

        /// <summary>
        /// Enables each command only where it can act on the current document.
        /// </summary>
        public void setUserControlStates()
        {
            // With no tab open markedPages stays 0, which turns off every command below that needs
            // marked pages.
            PDFDocumentTabPage document = getCurrentDocument();
            bool documentOpen = document != null;
            int markedPages = 0;
            if (documentOpen) markedPages = document.getMarkedPageCount();
            miSave.Enabled = documentOpen;
            miSaveAs.Enabled = documentOpen;
            miClose.Enabled = documentOpen;
            miProperties.Enabled = documentOpen;
            miMerge.Enabled = tabControl.pdfDocumentList.Count >= 2;
            miCopy.Enabled = markedPages > 0;
            // Cut and delete need more than one shown page; with one shown page they stay off even
            // when it is marked.
            miCut.Enabled = markedPages > 0 && document.shownPPs.Count > 1;
            miDelete.Enabled = miCut.Enabled;
            // Paste needs a marked page, which gives the position, and a buffer that is not empty,
            // which may have been filled in any tab.
            miPasteBefore.Enabled = markedPages > 0 && tabControl.buffer.getElementCount() > 0;
            miPasteAfter.Enabled = miPasteBefore.Enabled;
            miRotate.Enabled = markedPages > 0;
            miUndo.Enabled = documentOpen && document.actions.Count > 0;
            tsbUndo.Enabled = miUndo.Enabled;
            // Cleared first so no old text stays when Undo is off; otherwise it names the last
            // action of this document, the one Undo takes back.
            tsbUndo.ToolTipText = "";
            if (miUndo.Enabled) tsbUndo.ToolTipText = document.actions[document.actions.Count - 1].getToolTip(translator);
        }

        /// <summary>
        /// Fills the buffer with the marked pages. Cut pages show faded until they are pasted or
        /// another copy or cut replaces them.
        /// </summary>
        public void putMarkedPagesIntoBuffer(bool cut)
        {
            PDFDocumentTabPage document = getCurrentDocument();
            List<PDFPage> pages = document.getMarkedPages();
            // With nothing marked the buffer and any earlier cut stay as they were.
            if (pages.Count == 0) return;
            // endCut runs before fillBuffer, while the buffer still lists the pages of an earlier
            // cut, so those pages are set back before the buffer is replaced.
            endCut();
            tabControl.buffer.fillBuffer(pages, cut, document.documentKey);
            if (cut)
            {
                foreach (PDFPage page in pages)
                {
                    // Cut pages show at 0.5 until endCut sets them to 0f.
                    page.imageOpacity = 0.5f;
                }
            }
            document.refreshPreviewPictures();
            setUserControlStates();
        }

        /// <summary>
        /// Only after a cut: sets back the opacity of the buffer's original pages and refreshes
        /// every tab, as those pages may belong to a tab other than the current one.
        /// </summary>
        private void endCut()
        {
            if (!tabControl.buffer.cutOut) return;
            foreach (PDFPage page in tabControl.buffer.getOriginalPages())
            {
                page.imageOpacity = 0f;
            }
            foreach (PDFDocumentTabPage document in tabControl.pdfDocumentList)
            {
                document.refreshPreviewPictures();
            }
        }

        /// <summary>
        /// Pastes copies of the buffer before (1) or after (2) the marked pages. Cut pages leave
        /// their source document, which can take that back with Undo, and the buffer is emptied.
        /// </summary>
        public void pastePagesIntoDocument(int pasteTyp)
        {
            PDFDocumentTabPage document = getCurrentDocument();
            List<PDFPage> markedPages = document.getMarkedPages();
            // Nothing happens without a marked page or with an empty buffer.
            if (markedPages.Count == 0 || tabControl.buffer.getElementCount() == 0) return;
            // Before (1) uses the index of the first marked page, after (2) the index past the
            // last one; any other value acts like 1. With the pages at indices 1 and 3 marked,
            // before gives 1 and after gives 4.
            int pasteIndex = document.pdfPageList.IndexOf(markedPages[0]);
            if (pasteTyp == 2) pasteIndex = document.pdfPageList.IndexOf(markedPages[markedPages.Count - 1]) + 1;

            // The hash codes of the written pages serve as their IDs, so undo can find these pages
            // through getPagesByIDs.
            List<PDFPage> pages = tabControl.buffer.write(translator);
            List<int> pageIDs = new List<int>();
            foreach (PDFPage page in pages)
            {
                pageIDs.Add(page.GetHashCode());
            }
            document.insertPages(pasteIndex, pages);
            document.actions.Add(new UndoPasteAction(pasteIndex, pasteTyp, pageIDs));

            // The source tab is looked up by the buffer's key; a negative index skips hiding.
            // clear comes last because hidePages and the new UndoDeleteAction read the original
            // pages and their IDs from the buffer.
            if (tabControl.buffer.cutOut)
            {
                int sourceIndex = tabControl.getDocumentIndex(tabControl.buffer.fromDocumentKey);
                endCut();
                if (sourceIndex >= 0)
                {
                    PDFDocumentTabPage source = tabControl.pdfDocumentList[sourceIndex];
                    source.hidePages(tabControl.buffer.getOriginalPages());
                    // The hide is recorded on the source tab's own list, so taking back a cut and
                    // paste needs Undo in both tabs.
                    source.actions.Add(new UndoDeleteAction(tabControl.buffer.getOriginalPageIDs(), true));
                }
                tabControl.buffer.clear();
            }
            adjustNavigationElements();
            setUserControlStates();
        }

        public void deleteMarkedPages()
        {
            PDFDocumentTabPage document = getCurrentDocument();
            List<PDFPage> pages = document.getMarkedPages();
            // Refuses when at most one page is shown or nothing is marked. Pages are hidden, not
            // removed, so Undo can show them again by their IDs until a save drops them.
            if (document.shownPPs.Count <= 1 || pages.Count == 0) return;
            List<int> pageIDs = new List<int>();
            foreach (PDFPage page in pages)
            {
                pageIDs.Add(page.GetHashCode());
            }
            document.hidePages(pages);
            document.actions.Add(new UndoDeleteAction(pageIDs, false));
            adjustNavigationElements();
            setUserControlStates();
        }

        /// <summary>
        /// Rotates the preview of each marked shown page and shows the selected page again to pick
        /// up the change; no Action is recorded, so Undo does not take a rotation back.
        /// </summary>
        public void rotatePages(RotateFlipType rotateFlipType)
        {
            PDFDocumentTabPage document = getCurrentDocument();
            foreach (PreviewPicture pp in document.shownPPs)
            {
                if (pp.pdfPage.marked) pp.rotate(rotateFlipType);
            }
            if (document.selectedPage != null) document.showNewPage(document.selectedPage.pageNumber);
        }

        /// <summary>
        /// Takes back the last paste, delete or cut of the current document.
        /// </summary>
        public void undoLastAction()
        {
            // The last action is removed before it is applied, so each Undo takes back one step,
            // the newest first.
            PDFDocumentTabPage document = getCurrentDocument();
            if (document == null || document.actions.Count == 0) return;
            Action action = document.actions[document.actions.Count - 1];
            document.actions.RemoveAt(document.actions.Count - 1);
            if (action is UndoPasteAction)
            {
                // A paste is taken back by removing the pasted pages, a delete or the source side
                // of a cut by showing the hidden pages again.
                document.removePages(document.getPagesByIDs(((UndoPasteAction)action).pagesObjectIDs));
            }
            else if (action is UndoDeleteAction)
            {
                document.showPages(document.getPagesByIDs(((UndoDeleteAction)action).deletedPagesObjectIDs));
            }
            adjustNavigationElements();
            setUserControlStates();
        }

        /// <summary>
        /// Saves the shown pages in their order, to fileName or, when it is null, over the file.
        /// </summary>
        public int saveDocument(PDFDocumentTabPage document, string fileName)
        {
            // A negative result shows a message and returns that code with the hidden pages and
            // the dialog left as they were; on success the hidden pages are dropped and the tab
            // title and property dialog are refreshed.
            int error;
            if (fileName == null) error = document.pdf.save(document.getShownPages());
            else error = document.pdf.saveAs(document.getShownPages(), fileName);
            if (error < 0)
            {
                MessageBox.Show(translator.getTranslation("Messages", "MsgSaveError"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return error;
            }
            document.dropHiddenPages();
            document.Text = Path.GetFileName(document.pdf.fileName);
            setPropertyDialogValues(document);
            document.propertyDialog.setDialogValuesAfterSave();
            setUserControlStates();
            return 0;
        }

        /// <summary>
        /// Writes the shown pages of the documents, in list order, to fileName and opens it.
        /// </summary>
        public void mergeDocuments(List<PDFDocumentTabPage> documents, string fileName)
        {
            // The shown pages of each chosen document are cloned in list order. A failed write
            // shows a message and opens nothing; on success the new PDF is closed and then opened
            // as a tab of its own.
            List<PDFPage> pages = new List<PDFPage>();
            foreach (PDFDocumentTabPage document in documents)
            {
                foreach (PDFPage page in document.getShownPages())
                {
                    pages.Add(page.getClone());
                }
            }
            PDF pdf = new PDF(fileName, translator);
            if (pdf.saveAs(pages, fileName) < 0)
            {
                MessageBox.Show(translator.getTranslation("Messages", "MsgSaveError"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            pdf.close();
            openFiles(new string[] { fileName });
        }

        public void closeDocument(PDFDocumentTabPage document)
        {
            // The page leaves both the list and TabPages so the two stay in step; its PDF is
            // closed before the tab is disposed.
            tabControl.pdfDocumentList.Remove(document);
            tabControl.TabPages.Remove(document);
            // Mono leaves the page that becomes selected hidden when the selected page is removed.
            if (tabControl.SelectedTab != null) tabControl.SelectedTab.Show();
            document.pdf.close();
            document.Dispose();
            adjustNavigationElements();
            setUserControlStates();
        }

        private SaveFileDialog createSaveFileDialog()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The filter string comes from the language file; DefaultExt adds .pdf where the user
            // types no extension.
            saveFileDialog.Filter = translator.getTranslation("Messages", "MsgPDFFilter");
            saveFileDialog.DefaultExt = "pdf";
            return saveFileDialog;
        }

        /// <summary>
        /// Runs when the form is first shown; args left null or empty open nothing.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (args != null && args.Length > 0) openFiles(args);
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = translator.getTranslation("Messages", "MsgPDFFilter");
            openFileDialog.Multiselect = true;
            if (openFileDialog.ShowDialog() == DialogResult.OK) openFiles(openFileDialog.FileNames);
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            saveDocument(getCurrentDocument(), null);
        }

        private void miSaveAs_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = createSaveFileDialog();
            if (saveFileDialog.ShowDialog() == DialogResult.OK) saveDocument(getCurrentDocument(), saveFileDialog.FileName);
        }

        private void miClose_Click(object sender, EventArgs e)
        {
            closeDocument(getCurrentDocument());
        }

        private void miProperties_Click(object sender, EventArgs e)
        {
            PDFDocumentTabPage document = getCurrentDocument();
            // OK writes back only author, title, subject and keywords to the PDF; creator,
            // producer and the dates stay as read. Any other result calls resetDialogValues.
            if (document.propertyDialog.ShowDialog() == DialogResult.OK)
            {
                document.propertyDialog.setValues();
                document.pdf.author = document.propertyDialog.author;
                document.pdf.title = document.propertyDialog.title;
                document.pdf.subject = document.propertyDialog.subject;
                document.pdf.keywords = document.propertyDialog.keywords;
            }
            else
            {
                document.propertyDialog.resetDialogValues();
            }
        }

        private void miMerge_Click(object sender, EventArgs e)
        {
            // The dialog lists every open tab; the checked documents are merged in the order
            // getCheckedDocuments returns them.
            MergeDialog mergeDialog = new MergeDialog(tabControl.pdfDocumentList);
            mergeDialog.Translate(translator);
            if (mergeDialog.ShowDialog() != DialogResult.OK) return;
            SaveFileDialog saveFileDialog = createSaveFileDialog();
            if (saveFileDialog.ShowDialog() == DialogResult.OK) mergeDocuments(mergeDialog.getCheckedDocuments(), saveFileDialog.FileName);
        }

        private void miSettings_Click(object sender, EventArgs e)
        {
            // The dialog gets a Clone of the settings data; only OK replaces the settings, saves
            // them and reloads the language, which translates the form and the open dialogs again.
            SettingsDialog settingsDialog = new SettingsDialog(settings.pdfArchitectSettingsData.Clone(), languages);
            settingsDialog.Translate(translator);
            if (settingsDialog.ShowDialog() == DialogResult.OK)
            {
                settings.pdfArchitectSettingsData = settingsDialog.GetSettings();
                settings.saveData(settingsFileName);
                loadLanguage();
            }
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void miUndo_Click(object sender, EventArgs e)
        {
            undoLastAction();
        }

        private void miCopy_Click(object sender, EventArgs e)
        {
            putMarkedPagesIntoBuffer(false);
        }

        private void miCut_Click(object sender, EventArgs e)
        {
            putMarkedPagesIntoBuffer(true);
        }

        private void miPasteBefore_Click(object sender, EventArgs e)
        {
            pastePagesIntoDocument(1);
        }

        private void miPasteAfter_Click(object sender, EventArgs e)
        {
            pastePagesIntoDocument(2);
        }

        private void miDelete_Click(object sender, EventArgs e)
        {
            deleteMarkedPages();
        }

        private void miRotate90_Click(object sender, EventArgs e)
        {
            rotatePages(RotateFlipType.Rotate90FlipNone);
        }

        private void miRotate180_Click(object sender, EventArgs e)
        {
            rotatePages(RotateFlipType.Rotate180FlipNone);
        }

        private void miRotate270_Click(object sender, EventArgs e)
        {
            rotatePages(RotateFlipType.Rotate270FlipNone);
        }

        private void tsbPreviousPage_Click(object sender, EventArgs e)
        {
            PDFDocumentTabPage document = getCurrentDocument();
            // The button is on only when adjustNavigationElements found a page before the selected
            // one.
            document.showNewPage(document.selectedPage.pageNumber - 1);
            adjustNavigationElements();
        }

        private void tsbNextPage_Click(object sender, EventArgs e)
        {
            PDFDocumentTabPage document = getCurrentDocument();
            // The button is on only when the selected page is not the last shown one.
            document.showNewPage(document.selectedPage.pageNumber + 1);
            adjustNavigationElements();
        }

        /// <summary>
        /// Switching tabs changes the document that the page label and the commands refer to.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            adjustNavigationElements();
            setUserControlStates();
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
        /// Builds the menus and the toolbar; the English texts set here stay only where the
        /// language file has no text for the field. The toolbar Undo button shares miUndo_Click.
        /// The tab control is added before the two strips, so the menu and the toolbar dock at the
        /// top and the tab control fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new PDFDocumentTabControl();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.miClose = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.miMerge = new System.Windows.Forms.ToolStripMenuItem();
            this.miSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.miFileSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.miUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.miCut = new System.Windows.Forms.ToolStripMenuItem();
            this.miPasteBefore = new System.Windows.Forms.ToolStripMenuItem();
            this.miPasteAfter = new System.Windows.Forms.ToolStripMenuItem();
            this.miDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.miEditSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miRotate = new System.Windows.Forms.ToolStripMenuItem();
            this.miRotate90 = new System.Windows.Forms.ToolStripMenuItem();
            this.miRotate180 = new System.Windows.Forms.ToolStripMenuItem();
            this.miRotate270 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbUndo = new System.Windows.Forms.ToolStripButton();
            this.tsSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPreviousPage = new System.Windows.Forms.ToolStripButton();
            this.tslPageNumber = new System.Windows.Forms.ToolStripLabel();
            this.tsbNextPage = new System.Windows.Forms.ToolStripButton();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpen, this.miSave, this.miSaveAs, this.miClose, this.miFileSeparator1,
            this.miProperties, this.miMerge, this.miSettings, this.miFileSeparator2, this.miExit});
            this.miRotate.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRotate90, this.miRotate180, this.miRotate270});
            this.miEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miUndo, this.miEditSeparator1, this.miCopy, this.miCut, this.miPasteBefore,
            this.miPasteAfter, this.miDelete, this.miEditSeparator2, this.miRotate});
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile, this.miEdit});
            this.menuStrip.Name = "menuStrip";
            // 
            // miFile
            // 
            this.miFile.Name = "miFile";
            this.miFile.Text = "&File";
            // 
            // miOpen
            // 
            this.miOpen.Name = "miOpen";
            this.miOpen.Text = "&Open...";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // miSave
            // 
            this.miSave.Name = "miSave";
            this.miSave.Text = "&Save";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miSaveAs
            // 
            this.miSaveAs.Name = "miSaveAs";
            this.miSaveAs.Text = "Save &as...";
            this.miSaveAs.Click += new System.EventHandler(this.miSaveAs_Click);
            // 
            // miClose
            // 
            this.miClose.Name = "miClose";
            this.miClose.Text = "&Close";
            this.miClose.Click += new System.EventHandler(this.miClose_Click);
            // 
            // miProperties
            // 
            this.miProperties.Name = "miProperties";
            this.miProperties.Text = "&Properties...";
            this.miProperties.Click += new System.EventHandler(this.miProperties_Click);
            // 
            // miMerge
            // 
            this.miMerge.Name = "miMerge";
            this.miMerge.Text = "&Merge...";
            this.miMerge.Click += new System.EventHandler(this.miMerge_Click);
            // 
            // miSettings
            // 
            this.miSettings.Name = "miSettings";
            this.miSettings.Text = "S&ettings...";
            this.miSettings.Click += new System.EventHandler(this.miSettings_Click);
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.Text = "E&xit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miEdit
            // 
            this.miEdit.Name = "miEdit";
            this.miEdit.Text = "&Edit";
            // 
            // miUndo
            // 
            this.miUndo.Name = "miUndo";
            this.miUndo.Text = "&Undo";
            this.miUndo.Click += new System.EventHandler(this.miUndo_Click);
            // 
            // miCopy
            // 
            this.miCopy.Name = "miCopy";
            this.miCopy.Text = "&Copy";
            this.miCopy.Click += new System.EventHandler(this.miCopy_Click);
            // 
            // miCut
            // 
            this.miCut.Name = "miCut";
            this.miCut.Text = "Cu&t";
            this.miCut.Click += new System.EventHandler(this.miCut_Click);
            // 
            // miPasteBefore
            // 
            this.miPasteBefore.Name = "miPasteBefore";
            this.miPasteBefore.Text = "Paste &before";
            this.miPasteBefore.Click += new System.EventHandler(this.miPasteBefore_Click);
            // 
            // miPasteAfter
            // 
            this.miPasteAfter.Name = "miPasteAfter";
            this.miPasteAfter.Text = "Paste &after";
            this.miPasteAfter.Click += new System.EventHandler(this.miPasteAfter_Click);
            // 
            // miDelete
            // 
            this.miDelete.Name = "miDelete";
            this.miDelete.Text = "&Delete";
            this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
            // 
            // miRotate
            // 
            this.miRotate.Name = "miRotate";
            this.miRotate.Text = "&Rotate";
            // 
            // miRotate90
            // 
            this.miRotate90.Name = "miRotate90";
            this.miRotate90.Text = "90 degrees";
            this.miRotate90.Click += new System.EventHandler(this.miRotate90_Click);
            // 
            // miRotate180
            // 
            this.miRotate180.Name = "miRotate180";
            this.miRotate180.Text = "180 degrees";
            this.miRotate180.Click += new System.EventHandler(this.miRotate180_Click);
            // 
            // miRotate270
            // 
            this.miRotate270.Name = "miRotate270";
            this.miRotate270.Text = "270 degrees";
            this.miRotate270.Click += new System.EventHandler(this.miRotate270_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbUndo, this.tsSeparator, this.tsbPreviousPage, this.tslPageNumber, this.tsbNextPage});
            this.toolStrip.Name = "toolStrip";
            this.tsbUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbUndo.Name = "tsbUndo";
            this.tsbUndo.Text = "Undo";
            this.tsbUndo.Click += new System.EventHandler(this.miUndo_Click);
            this.tsbPreviousPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbPreviousPage.Name = "tsbPreviousPage";
            this.tsbPreviousPage.Text = "<";
            this.tsbPreviousPage.Click += new System.EventHandler(this.tsbPreviousPage_Click);
            this.tslPageNumber.Name = "tslPageNumber";
            this.tsbNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbNextPage.Name = "tsbNextPage";
            this.tsbNextPage.Text = ">";
            this.tsbNextPage.Click += new System.EventHandler(this.tsbNextPage_Click);
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "PDFArchitect";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
