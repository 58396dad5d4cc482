/*
 * Keeps a document's page list and its tiles in step. pdf.load gets the tab page itself, and the
 * tiles are then built from pdfPageList. showPages and insertPages add tiles, and hidePages and
 * removePages take them away; each of these ends in arrangePreviewPictures, which reorders
 * shownPPs after pdfPageList and renumbers the pages. A page's pageNumber is its 1-based place
 * among the tiles, or 0 once hidden, and the lookups by number rely on this. selectedPage decides
 * which tile is framed whenever refreshPreviewPictures runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using taldario.DynamicTranslator;

namespace taldario.PDFArchitect
{
    /// <summary>
    /// One open document: a tile (PreviewPicture) for every shown page in the left panel and the
    /// selected page in the view beside it. pdfPageList holds the pages in document order, those
    /// deleted from view included, so that Undo can show them again where they were.
    /// </summary>
    public class PDFDocumentTabPage : TabPage
    {
        public PDF pdf;
        public List<PDFPage> pdfPageList = new List<PDFPage>();
        /// <summary>
        /// Tiles in view, kept in pdfPageList order by arrangePreviewPictures, so index i holds
        /// page number i + 1.
        /// </summary>
        public List<PreviewPicture> shownPPs = new List<PreviewPicture>();
        /// <summary>
        /// The page in the view; hidePages sets it to null when it hides this page, until
        /// showNewPage picks another.
        /// </summary>
        public PDFPage selectedPage;
        public bool successfulLoaded = false;
        public int documentKey;
        /// <summary>
        /// Emptied by dropHiddenPages together with the hidden pages.
        /// </summary>
        public List<Action> actions = new List<Action>();
        public PDFPropertyDialog propertyDialog = new PDFPropertyDialog();

        private Translator translator;
        private SplitContainer splitContainer;
        private PictureBox pageView;

        public PDFDocumentTabPage(string fileName, int documentKey, Translator translator)
        {
            InitializeComponent();
            this.documentKey = documentKey;
            this.translator = translator;
            this.Text = Path.GetFileName(fileName);
            pdf = new PDF(fileName, translator);
        }

        /// <summary>
        /// Returns the loader's error code; on 0 every page has its tile and the first is shown.
        /// </summary>
        public int loadDocument()
        {
            // A negative code is passed back unchanged, leaving successfulLoaded false and no
            // tiles built.
            int error = pdf.load(this);
            if (error < 0) return error;
            successfulLoaded = true;
            showPages(pdfPageList);
            // With no tiles there is no page 1, and showNewPage returns without touching the view.
            showNewPage(1);
            return 0;
        }

        public PreviewPicture getPreviewPictureOnMousePosition(int x, int y, PreviewPicture except)
        {
            // The first tile whose Bounds, relative to its parent panel, contains the point is
            // returned; except is skipped, and null means no tile is hit.
            foreach (PreviewPicture pp in shownPPs)
            {
                if (pp != except && pp.Bounds.Contains(x, y)) return pp;
            }
            return null;
        }

        public PreviewPicture getPreviewPictureOnControl(int pageNumber)
        {
            // Hidden pages carry 0 and have no tile, so 0 or a number past the tile count gives
            // null.
            foreach (PreviewPicture pp in shownPPs)
            {
                if (pp.pageNumber == pageNumber) return pp;
            }
            return null;
        }

        /// <summary>
        /// The two tiles exchange their pages; with swapPageList the pages change places in
        /// pdfPageList too, so that a save writes the new order.
        /// </summary>
        public void swapPreviewPictureImageData(PreviewPicture first, PreviewPicture second, bool swapPageList)
        {
            PDFPage firstPage = first.pdfPage;
            PDFPage secondPage = second.pdfPage;
            first.setRefPDFPage(ref secondPage);
            second.setRefPDFPage(ref firstPage);
            // Numbers follow the tile, not the page: if the pages of tiles 2 and 5 swap, the page
            // that was 5 becomes 2.
            secondPage.pageNumber = first.pageNumber;
            firstPage.pageNumber = second.pageNumber;
            // Without swapPageList only the view changes, and the next arrangePreviewPictures puts
            // the tiles back in pdfPageList order.
            if (swapPageList)
            {
                // PDFPage does not override Equals, so IndexOf matches by reference; both pages
                // must be in pdfPageList, since -1 would make the indexer throw.
                int firstIndex = pdfPageList.IndexOf(firstPage);
                int secondIndex = pdfPageList.IndexOf(secondPage);
                pdfPageList[firstIndex] = secondPage;
                pdfPageList[secondIndex] = firstPage;
            }
            first.setNewContent(secondPage == selectedPage);
            second.setNewContent(firstPage == selectedPage);
        }

        public void deleteAllMarkings()
        {
            foreach (PreviewPicture pp in shownPPs)
            {
                pp.disableMarking();
            }
        }

        public int getMarkedPageCount()
        {
            return getMarkedPages().Count;
        }

        public List<PDFPage> getMarkedPages()
        {
            List<PDFPage> markedPages = new List<PDFPage>();
            foreach (PreviewPicture pp in shownPPs)
            {
                // Only tiles are checked, which is enough because hidePages clears marked on every
                // page it hides; the result is in tile order.
                if (pp.pdfPage.marked) markedPages.Add(pp.pdfPage);
            }
            return markedPages;
        }

        public List<PDFPage> getShownPages()
        {
            List<PDFPage> shownPages = new List<PDFPage>();
            foreach (PreviewPicture pp in shownPPs)
            {
                shownPages.Add(pp.pdfPage);
            }
            return shownPages;
        }

        public List<PDFPage> getPagesByIDs(List<int> pageIDs)
        {
            List<PDFPage> pages = new List<PDFPage>();
            foreach (PDFPage page in pdfPageList)
            {
                // PDFPage does not override GetHashCode, so the IDs are object hash codes; the
                // result keeps pdfPageList order and may include hidden pages.
                if (pageIDs.Contains(page.GetHashCode())) pages.Add(page);
            }
            return pages;
        }

        /// <summary>
        /// Shows the page in the view and frames its tile.
        /// </summary>
        public void showNewPage(int pageNumber)
        {
            PreviewPicture shownPP = getPreviewPictureOnControl(pageNumber);
            if (shownPP == null) return;
            selectedPage = shownPP.pdfPage;
            // The picture is rendered only on first selection; imageLoaded keeps later selections
            // from rendering it again.
            if (!selectedPage.imageLoaded) selectedPage.createPageImage();
            pageView.Image = selectedPage.PageImage;
            pageView.Invalidate();
            refreshPreviewPictures();
        }

        public void refreshPreviewPictures()
        {
            foreach (PreviewPicture pp in shownPPs)
            {
                pp.setNewContent(pp.pdfPage == selectedPage);
            }
        }

        public void insertPages(int index, List<PDFPage> pages)
        {
            // index counts in pdfPageList, hidden pages included, so it differs from a shown page
            // number whenever hidden pages lie before it.
            pdfPageList.InsertRange(index, pages);
            showPages(pages);
        }

        /// <summary>
        /// Gives each of the pages, which are in pdfPageList and have no tile yet, a tile.
        /// </summary>
        public void showPages(List<PDFPage> pages)
        {
            foreach (PDFPage page in pages)
            {
                // A local copy is needed because setRefPDFPage takes a ref parameter and a foreach
                // variable cannot be passed by ref.
                PDFPage shownPage = page;
                // Starts with number 0; arrangePreviewPictures gives the real one.
                PreviewPicture pp = new PreviewPicture(0, translator);
                pp.setRefPDFPage(ref shownPage);
                pp.loadPDFImage();
                shownPPs.Add(pp);
            }
            // Arranging before drawing gives the new tiles their numbers first.
            arrangePreviewPictures();
            foreach (PreviewPicture pp in shownPPs)
            {
                // Tiles without a parent are the new ones. AutoScrollPosition.Y is zero or
                // negative, so its negation is how far the panel is scrolled down.
                if (pp.Parent == null) pp.draw(splitContainer.Panel1, -splitContainer.Panel1.AutoScrollPosition.Y);
            }
            refreshPreviewPictures();
        }

        /// <summary>
        /// Takes the pages out of view; they stay in pdfPageList for Undo.
        /// </summary>
        public void hidePages(List<PDFPage> pages)
        {
            // Loops over a copy because shownPPs changes inside the loop.
            foreach (PreviewPicture pp in shownPPs.ToArray())
            {
                if (!pages.Contains(pp.pdfPage)) continue;
                pp.pdfPage.marked = false;
                // 0 marks the page as hidden; the selection check below relies on it.
                pp.pdfPage.pageNumber = 0;
                shownPPs.Remove(pp);
                splitContainer.Panel1.Controls.Remove(pp);
                pp.Dispose();
            }
            arrangePreviewPictures();
            // A hidden selection falls back to page 1; with no tiles left, showNewPage finds none
            // and selectedPage stays null.
            if (selectedPage != null && selectedPage.pageNumber == 0) selectedPage = null;
            if (selectedPage == null) showNewPage(1);
        }

        public void removePages(List<PDFPage> pages)
        {
            // Unlike hidePages, the pages also leave pdfPageList, so nothing can show them again
            // in place.
            hidePages(pages);
            foreach (PDFPage page in pages)
            {
                pdfPageList.Remove(page);
            }
        }

        /// <summary>
        /// After a save the file holds the shown pages only, so the hidden ones are dropped.
        /// </summary>
        public void dropHiddenPages()
        {
            // Tile order equals pdfPageList order without the hidden pages, so the saved order is
            // kept.
            pdfPageList = getShownPages();
            actions.Clear();
        }

        /// <summary>
        /// Orders the tiles as pdfPageList, numbers them 1..n and places them on the panel.
        /// </summary>
        private void arrangePreviewPictures()
        {
            // For each page every tile is checked, so the work grows with the square of the page
            // count. Example: pdfPageList A, B, C with B hidden gives tiles A and C, numbered 1
            // and 2.
            List<PreviewPicture> arranged = new List<PreviewPicture>();
            foreach (PDFPage page in pdfPageList)
            {
                foreach (PreviewPicture pp in shownPPs)
                {
                    if (pp.pdfPage == page) arranged.Add(pp);
                }
            }
            shownPPs = arranged;
            for (int i = 0; i < shownPPs.Count; i++)
            {
                shownPPs[i].pdfPage.pageNumber = i + 1;
                shownPPs[i].setPageNumber(i + 1);
                shownPPs[i].adjustPreviewPicture(splitContainer.Panel1, -splitContainer.Panel1.AutoScrollPosition.Y);
            }
        }

        private void panelPreview_Resize(object sender, EventArgs e)
        {
            // Any resize of the left panel reruns the ordering, numbering and placing of all
            // tiles.
            arrangePreviewPictures();
        }

        private void InitializeComponent()
        {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.pageView = new System.Windows.Forms.PictureBox();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.AutoScroll = true;
            this.splitContainer.Panel1.Resize += new System.EventHandler(this.panelPreview_Resize);
            this.splitContainer.Panel2.Controls.Add(this.pageView);
            this.splitContainer.Size = new System.Drawing.Size(800, 500);
            this.splitContainer.SplitterDistance = 400;
            // 
            // pageView
            // 
            this.pageView.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pageView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageView.Name = "pageView";
            this.pageView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // PDFDocumentTabPage
            // 
            this.Controls.Add(this.splitContainer);
            this.Size = new System.Drawing.Size(800, 500);
            this.UseVisualStyleBackColor = true;
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
