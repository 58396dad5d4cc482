/*
 * Shows one PDF page as a thumbnail tile inside a panel of a document tab, with the page number in
 * a label below the image, and turns mouse and context-menu input on the tile into page selection,
 * reordering and page commands. The owner calls draw to add the tile to the panel and place it in
 * a grid cell computed from pageNumber, then setNewContent to refit the image and apply marking,
 * fading and the selected-page frame from the shared PDFPage. A left press released before a 200
 * ms timer ticks marks pages; a longer hold lifts the picture box into the panel so it can be
 * dropped on another tile, whose data are then swapped. Menu commands go to the main window, found
 * by walking up the parent chain, so the tile must sit three levels below a PDFDocumentTabPage
 * whose parent's parent is the MainForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using taldario.DynamicTranslator;
using Gnostice.PDFOne;
using taldario.PDFArchitect.Properties;


namespace taldario.PDFArchitect
{
    public partial class PreviewPicture : UserControl
    {
        // members
        public Label labelPageNumber = new Label();
        /// <summary>
        /// Shared page model: its marked flag, imageOpacity and PageImage drive how this tile is
        /// drawn, and most methods dereference it, so it must be set through setRefPDFPage before
        /// setNewContent, marking or any menu use.
        /// </summary>
        public PDFPage pdfPage;
        public int borderDist = 5;
        /// <summary>
        /// One-based position in the document; it selects the grid cell and the number shown, and
        /// values below 1 leave the tile unplaced.
        /// </summary>
        public int pageNumber = 0;
        /// <summary>
        /// Painted as the whole tile's BackColor while its page is marked; unmarked tiles go back
        /// to Transparent.
        /// </summary>
        public Color markingColor = Color.LemonChiffon; // basic color to mark

        /// <summary>
        /// Point inside the picture box where the left button went down, kept so a dragged box
        /// moves with the cursor at the same grab point.
        /// </summary>
        private int xOffset;
        private int yOffset;
        /// <summary>
        /// Separates a click, which marks, from a hold of 200 ms or more, which starts a drag.
        /// </summary>
        private Timer dragEventTimer = new Timer();
        /// <summary>
        /// True only from the timer tick until the next left-button release.
        /// </summary>
        private bool dragging = false;
        public Translator translator;

        // constructor
        public PreviewPicture(int pageNumber, Translator translator)
        {   
            InitializeComponent();
            this.translator = translator;
            // Transparent lets the parent panel show through until enableMarking paints the
            // marking colour.
            BackColor = System.Drawing.Color.Transparent;
            this.pageNumber = pageNumber;
            // The menu is attached to the picture box only, so right-clicking the tile's margins
            // or the label opens no menu.
            pageImageBox.ContextMenuStrip = cmPreviewPicture;

            dragEventTimer.Enabled = false;
            dragEventTimer.Interval = 200;
            // Wired once here; each left press starts the timer, and either the tick itself or the
            // release stops it.
            dragEventTimer.Tick += new EventHandler(dragEventTimer_Tick);
        }

        // set the containing page
        public void setRefPDFPage(ref PDFPage page)
        {
            this.pdfPage = page;
        }

        public void setPageNumber(int pageNumber)
        {
            this.pageNumber = pageNumber;
            // Keeps the label in step with the number; adjustPreviewPicture rewrites it again when
            // the tile is placed.
            this.labelPageNumber.Text = pageNumber.ToString();
        }

        // set the content: the preview image
        public void setImage(Image img)
        {
            this.pageImageBox.Image = img;
        }

        public Point getPreviewLocation()
        {
            return pageImageBox.Location;
        }

        public Size getPreviewSize()
        {
            return pageImageBox.Size;
        }
     
        public void draw(Panel contrPanel, int negativeDist)
        {
            // The label spans the picture's width and starts where the bottom margin begins, e.g.
            // 180 - 25 = 155 for a 180 pixel high tile, so it sits in the strip below the image.
            labelPageNumber.Width = pageImageBox.Width;
            labelPageNumber.Top = this.Height - pageImageBox.Margin.Bottom;
            labelPageNumber.Left = pageImageBox.Left;
            labelPageNumber.TextAlign = ContentAlignment.MiddleCenter;
            labelPageNumber.Font = new Font(FontFamily.GenericSansSerif, 10.5f, FontStyle.Regular);
            labelPageNumber.ForeColor = System.Drawing.Color.Black;
            // Each call adds the label and the tile again and creates a new Font, then positions
            // the tile in the grid.
            this.Controls.Add(labelPageNumber);
            contrPanel.Controls.Add(this);
            adjustPreviewPicture(contrPanel, negativeDist);
        }

        public void setNewContent(bool selectedPage)
        {
            // The marking colour is re-derived from the model, so a flag changed elsewhere shows
            // up here.
            if (pdfPage.marked == true)
            {
                enableMarking();
            }
            else
            {
                disableMarking();
            }
            // Fitting the box puts the page's own image back, so it comes before the fading.
            adjustPageImagePictureBox();
            // A positive opacity fades the image and turns the number red; zero restores a black
            // number, and a negative value leaves the colour as it was.
            if (pdfPage.imageOpacity > 0f)
            {
                setPageOpacity(pdfPage.imageOpacity);
                labelPageNumber.ForeColor = Color.Red;
            }
            else if (pdfPage.imageOpacity == 0f)
            {
                labelPageNumber.ForeColor = Color.Black;
            }
            // Only the currently selected page gets a single-line frame around the whole tile.
            if (selectedPage == true)
            {
                this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            }
            else
            {
                this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
        }

        public void loadPDFImage()
        {
            // Renders the page image at most once: when imageLoaded is already true, or pdfPage is
            // null, nothing happens.
            if (pdfPage != null)
            {
                if (!pdfPage.imageLoaded)
                {
                    pdfPage.createPageImage();
                }
            }
        }

        public void adjustPageImagePictureBox()
        {
            // Without a page image the box keeps its current size and position.
            if (pdfPage.PageImage != null)
            {
                int imageWidth = pdfPage.PageImage.Width;
                int imageHeight = pdfPage.PageImage.Height;
                float imageRatio = (float)imageWidth / imageHeight;
                // Landscape pages fill the width between the side margins and are centred
                // vertically; portrait and square pages fill the height between top and bottom
                // margins and are centred horizontally. With a 180×180 tile and margins
                // 20/5/20/25, a 1000×700 image gives width 140, height 98 and top 41; a 700×1000
                // image gives height 150, width 105 and left 37.
                if (imageRatio > 1)
                {
                    pageImageBox.Width = this.Width - 2 * pageImageBox.Margin.Left;
                    pageImageBox.Height = (int)(pageImageBox.Width / imageRatio);
                    pageImageBox.Left = pageImageBox.Margin.Left;
                    pageImageBox.Top = (this.Height - pageImageBox.Height) / 2;
                }
                else
                {
                    pageImageBox.Height = this.Height - pageImageBox.Margin.Top - pageImageBox.Margin.Bottom;
                    pageImageBox.Width = (int)(pageImageBox.Height * imageRatio);
                    pageImageBox.Top = pageImageBox.Margin.Top;
                    pageImageBox.Left = (this.Width - pageImageBox.Width) / 2;
                }

                // Assigning PageImage here also undoes any fading left by setPageOpacity.
                pageImageBox.Image = pdfPage.PageImage;
                if (pageImageBox.Image == pageImageBox.ErrorImage)
                {
                    pageImageBox.Image = pdfPage.PageImage;
                }
            }
        }

        public void adjustPreviewPicture(Panel contrPanel, int negativeDist)
        {
            if (pageNumber < 1) // problem
            {
                return;
            }

            int border = 5;
            int dist = 5;

            int maxPages = getMaxPagesPerLine(ref contrPanel, border, dist);
            // A panel narrower than one tile yields 0; treating it as 1 avoids dividing by zero
            // below and stacks the tiles in one column.
            if (maxPages == 0)
            {
                maxPages = 1;
            }            
            // horizontCount ends up as the one-based row and vertikalCount as the column. With 3
            // tiles per line, page 4 gives 4/3+1 = 2 and 4%3 = 1, so row 2 column 1; page 3 gives
            // 2 and 0, which the correction below turns into row 1 column 3.
            int horizontCount = pageNumber / maxPages + 1;
            int vertikalCount = pageNumber % maxPages;
            if (vertikalCount == 0)
            {
                horizontCount = horizontCount - 1;
                vertikalCount = maxPages;
            }

            // Rows and columns step by the tile size plus dist, so with 180 pixel tiles column 3
            // starts at 5 + 2 × 185 = 375; negativeDist is subtracted from every tile's top,
            // moving the whole grid up by that many pixels.
            this.Top = border + ((horizontCount - 1) * (this.Height + dist)) - negativeDist;
            this.Left = border + ((vertikalCount - 1) * (this.Width + dist));

            labelPageNumber.Text = pageNumber.ToString();
        }

        private int getMaxPagesPerLine(ref Panel contrPanel, int border, int dist)
        {
            // The integer division truncates. n tiles need n * (Width + dist) - dist pixels, which
            // is why dist is added once: a 600 panel with 180 tiles gives (600 - 10 + 5) / 185 = 3.
            return (contrPanel.Width - 2 * border + dist) / (this.Width + dist);
        }

        public void setPageOpacity(float opacity)
        {
            // Both bitmaps take the size of the image currently in the box, so pageImageBox.Image
            // must not be null here or a NullReferenceException is thrown.
            Bitmap fadedImage = new Bitmap(pageImageBox.Image.Width, pageImageBox.Image.Height);
            using (Bitmap bmp = new Bitmap(pageImageBox.Image.Width, pageImageBox.Image.Height))
            {
                using (Graphics gfx = Graphics.FromImage(bmp))
                {
                    // The source is always the page's own PageImage, not the image shown in the
                    // box, so opacity is absolute: calling twice with 0.5 gives 0.5, not 0.25.
                    gfx.DrawImage(pdfPage.PageImage, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, pageImageBox.Image.Width, pageImageBox.Image.Height, GraphicsUnit.Pixel);
                }
                using (Graphics gfx = Graphics.FromImage(fadedImage))
                {
                    // create color matrix
                    float[][] matrixItems ={   
                                                  new float[] {1, 0, 0, 0, 0},      
                                                  new float[] {0, 1, 0, 0, 0},      
                                                  new float[] {0, 0, 1, 0, 0},     
                                                  new float[] {0, 0, 0, opacity, 0},     
                                                  new float[] {0, 0, 0, 0, 1}    
                                              }; 
                    // The matrix keeps red, green and blue and multiplies only alpha by opacity;
                    // at 0.3 a fully opaque pixel's alpha of 255 drops to about 77.
                    ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
                    // create image attributes      
                    ImageAttributes imageAtt = new ImageAttributes();
                    imageAtt.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);  
                    gfx.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, pageImageBox.Image.Width, pageImageBox.Image.Height, GraphicsUnit.Pixel, imageAtt);
                    imageAtt.Dispose();
                }              
            }
            pageImageBox.Image = fadedImage;
        } //setPageOpacity

        public void setPageImage()
        {
            try
            {
                // Any exception, for example from a null pdfPage, is swallowed so the number
                // colour is still reset to black.
                pageImageBox.Image = pdfPage.PageImage;                
            }
            catch { }
            labelPageNumber.ForeColor = System.Drawing.Color.Black;
        }

        public void updatePageImage()
        {
            // Fills the box only when it is empty; an image already shown, faded or not, is kept.
            if (pageImageBox.Image == null)
                setPageImage();
        }

        // drag+drop

        private void dragEventTimer_Tick(object sender, EventArgs e)
        {
            // Once the hold time has passed the press becomes a drag; the timer stops itself so
            // this runs once per press.
            dragging = true;
            dragEventTimer.Enabled = false;
            // Moving the picture box into the tile's parent panel lets it travel over neighbouring
            // tiles instead of being clipped to this one, and BringToFront keeps it above them.
            pageImageBox.Parent = this.Parent;
            pageImageBox.BringToFront();
        }

        private void previewPageImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            // Releasing before this timer ticks leaves dragging false, so the release is handled
            // as a marking click.
            dragEventTimer.Enabled = true;
            xOffset = e.X;
            yOffset = e.Y;
        }

        private void previewPageImage_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (dragging == true))
            {
                Control pb = (Control)sender;
                // e is relative to the box, so shifting its location by e minus the grab offset
                // keeps the pressed point under the cursor.
                pb.SetBounds(pb.Location.X + e.X - xOffset, pb.Location.Y + e.Y - yOffset, pb.Width, pb.Height);
            }
        }

        private void previewPageImage_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;

            dragEventTimer.Enabled = false;
            // These casts only succeed when this tile sits three levels below a PDFDocumentTabPage
            // whose parent's parent is the MainForm; any other nesting makes them throw.
            PDFDocumentTabPage document = (PDFDocumentTabPage)this.Parent.Parent.Parent; //this-this-panel-tabpage
            MainForm mf = (MainForm)(document.Parent.Parent);
           
            if (dragging == true)
            {
                Control control = (Control)sender;
                // While dragging, the box is a child of the panel, so its location plus e gives
                // the release point in panel coordinates, the same space as this tile's Location.
                int mousePosX = control.Location.X + e.X;
                int mousePosY = control.Location.Y + e.Y;
                // A drop inside the tile's own bounds is treated as no move; outside it, the tile
                // under the cursor, if any, swaps its image data with this one.
                if ((mousePosX > (this.Location.X + this.Width)) || (mousePosX < this.Location.X) || (mousePosY > (this.Location.Y + this.Height)) || (mousePosY < this.Location.Y))
                {
                    PreviewPicture targetPP = document.getPreviewPictureOnMousePosition(mousePosX, mousePosY, this);                    
                    if (targetPP != null)
                    {
                        document.swapPreviewPictureImageData(this, targetPP, true);
                    }                    
                }
                // The box is handed back to this tile and refitted to its margins after being
                // moved around the panel.
                control.Parent = this; //whatever it was before
                adjustPageImagePictureBox();
            }
            else // marking
            {
                // ModifierKeys is read at release time, so the keys held when letting go decide
                // the kind of marking.
                Keys modKey = System.Windows.Forms.Control.ModifierKeys;
                markingOperation(ref document, modKey);
            } //else dragging == false
            
            // Navigation and control states are refreshed after a drop and after a click alike,
            // and the drag flag is cleared last.
            mf.adjustNavigationElements();
            mf.setUserControlStates();
            dragging = false;
        }

        private void markingOperation(ref PDFDocumentTabPage document, Keys modKey)
        {
            // Modifiers are compared for equality, so Ctrl together with Shift matches neither
            // branch and is handled like a plain click.
            if (modKey == Keys.Control)
            {
                if (pdfPage.marked == true)
                {
                    disableMarking();
                }
                else
                {
                    enableMarking();
                }
            }
            else if (modKey == Keys.Shift)
            {
                // The range runs from the document's selected page to the clicked page, both
                // included, in either order: with page 5 selected and a click on page 2, pages 2
                // to 5 are taken. It is gathered from pdfPageList, so pages without a shown tile
                // take part too.
                int firstSelectedPageNumber = document.selectedPage.pageNumber;
                bool forward = false;
                bool pagesAreMarked = true;
                List<PDFPage> selection = new List<PDFPage>();

                if (firstSelectedPageNumber >= this.pageNumber)
                {
                    forward = true;
                }

                foreach (PDFPage page in document.pdfPageList)
                {
                    if (forward == true)
                    {
                        if ((page.pageNumber >= pdfPage.pageNumber) && (page.pageNumber <= firstSelectedPageNumber))
                        {
                            selection.Add(page);
                        }
                    }
                    else // backwards
                    {
                        if ((page.pageNumber >= firstSelectedPageNumber) && (page.pageNumber <= pdfPage.pageNumber))
                        {
                            selection.Add(page);
                        }
                    }
                }

                // If every page in the range is already marked, the Shift click unmarks them all;
                // otherwise only the unmarked ones get marked.
                for (int i = 0; i < selection.Count; i++)
                {
                    if (selection[i].marked == false)
                    {
                        pagesAreMarked = false;
                        break;
                    }
                }

                for (int i = 0; i < selection.Count; i++)
                {
                    if (pagesAreMarked == true)
                    {
                        // Pages with a tile go through disableMarking or enableMarking so the tile
                        // colour follows; pages without one only have their flag changed.
                        PreviewPicture pp = document.getPreviewPictureOnControl(selection[i].pageNumber);
                        if (pp != null)
                            pp.disableMarking();
                        else
                            selection[i].marked = false;
                    }
                    else
                    {
                        if (selection[i].marked == false)
                        {
                            PreviewPicture pp = document.getPreviewPictureOnControl(selection[i].pageNumber);
                            if (pp != null)
                                pp.enableMarking();
                            else
                                selection[i].marked = true;
                        }
                    }
                }
            } //end shift
            else
            {
                // A plain click replaces the whole selection with this page.
                document.deleteAllMarkings();
                enableMarking();
            }
            // Whatever the modifier, the clicked page becomes the shown page.
            document.showNewPage(this.pageNumber);
        }

        public void enableMarking()
        {
            // Flag and colour change together; setting pdfPage.marked directly leaves the tile
            // colour stale until setNewContent runs.
            pdfPage.marked = true;
            this.BackColor = markingColor;
        }
        public void disableMarking()
        {
            pdfPage.marked = false;
            this.BackColor = System.Drawing.Color.Transparent;
        }

        // context menu
        private void contextMenuPreviewPicture_Opening(object sender, CancelEventArgs e)        
        {
            PDFDocumentTabPage document = (PDFDocumentTabPage)this.Parent.Parent.Parent; //this-this-panel-tabpage
            PDFDocumentTabControl dtc = (PDFDocumentTabControl)document.Parent;
            if (translator != null)
            {
                // Translation runs on every opening, and both paste captions are formatted with
                // this tile's page number.
                translator.Translate(this);
                cmPreviewPicturePasteBefore.Text = translator.getFormattedTranslation("taldario.PDFArchitect.PreviewPicture", "cmPreviewPicturePasteBefore.Text", pageNumber);
                cmPreviewPicturePasteAfter.Text = translator.getFormattedTranslation("taldario.PDFArchitect.PreviewPicture", "cmPreviewPicturePasteAfter.Text", pageNumber);
            }
            // Both paste items are enabled first and switched off again just below when the buffer
            // is empty.
            cmPreviewPicturePasteBefore.Enabled = true;
            cmPreviewPicturePasteAfter.Enabled = true;

            // Right-clicking an unmarked page makes it the only marked page, while right-clicking
            // a marked one keeps the existing selection for the command that follows.
            if (!pdfPage.marked)
            {
                document.deleteAllMarkings();
                enableMarking();
            }

            if (dtc.buffer.getElementCount() == 0) //nothing in buffer
            {
                cmPreviewPicturePasteBefore.Enabled = false;
                cmPreviewPicturePasteAfter.Enabled = false;
            }
            // Cut and Delete are unavailable while one tile or none is shown, and enabled again on
            // any opening with more.
            if (document.shownPPs.Count <= 1) //last page in document
            {
                cmPreviewPictureCut.Enabled = false;
                cmPreviewPictureDelete.Enabled = false;
            }
            else
            {
                cmPreviewPictureCut.Enabled = true;
                cmPreviewPictureDelete.Enabled = true;
            }
        }

        private void contextMenuPreviewPicture_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            PDFDocumentTabPage document = (PDFDocumentTabPage)this.Parent.Parent.Parent; //this-this-panel-tabpage          
            if (document != null)
            {
                // When this is the only marked page and the menu closes without an item being
                // chosen, for example by Escape or a click elsewhere, its mark is removed; an item
                // click or a switch to another application keeps it.
                if ((document.getMarkedPageCount() == 1) && (pdfPage.marked == true))
                {
                    if ((e.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
                        && (e.CloseReason != ToolStripDropDownCloseReason.AppFocusChange))
                    {
                        disableMarking();
                    }
                }
            }
        }

        private MainForm getMainWindow()
        {
            // Same parent chain as the mouse handlers; every menu command below reaches the
            // MainForm through it.
            PDFDocumentTabPage document = (PDFDocumentTabPage)this.Parent.Parent.Parent; //this-this-panel-tabpage;
            MainForm mf = (MainForm)(document.Parent.Parent);
            return mf;
        }

        private void copyContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm mf = getMainWindow();
            // Copy passes false and Cut passes true to the same main-window call.
            mf.putMarkedPagesIntoBuffer(false);
        }

        private void cutContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm mf = getMainWindow();
            mf.putMarkedPagesIntoBuffer(true);
        }

        private void deleteContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm mf = getMainWindow();
            mf.deleteMarkedPages();
        }

        private void pasteBeforeContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm mf = getMainWindow();
            // Paste before passes 1 and Paste after passes 2 to the same main-window method.
            mf.pastePagesIntoDocument(1);
        }

        private void pasteAfterContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm mf = getMainWindow();
            mf.pastePagesIntoDocument(2);
        }

        private void rotate90ContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm mf = getMainWindow();
            mf.rotatePages(RotateFlipType.Rotate90FlipNone);
        }

        private void rotate180ContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm mf = getMainWindow();
            mf.rotatePages(RotateFlipType.Rotate180FlipNone);
        }
        private void rotate270ContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm mf = getMainWindow();
            mf.rotatePages(RotateFlipType.Rotate270FlipNone);
        }

        public void rotate(RotateFlipType rotateFlipType)
        {
            // The model is rotated first and the box refitted after, because a 90 or 270 degree
            // turn swaps width and height and can move the image between the landscape and
            // portrait layouts.
            pdfPage.rotate(rotateFlipType);
            adjustPageImagePictureBox();
        }

        private void cmPreviewPictureExport_Click(object sender, EventArgs e)
        {
            // Any failure, from the dialog or from saving, ends in a message box with the
            // exception text instead of propagating.
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.Title = translator.getTranslation("Messages", "MsgExportTitle");
                saveFileDialog.Filter = translator.getTranslation("Messages", "MsgExportFilter");
                PDFDocumentTabPage document = (PDFDocumentTabPage)this.Parent.Parent.Parent; //this-this-panel-tabpage;
                // The suggested file name is the tab's text, a space and the page number, e.g.
                // "Report 3".
                saveFileDialog.FileName = document.Text + " " + pageNumber.ToString();
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // FilterIndex is one-based: 1 saves JPEG, 2 PNG and any other choice TIFF, so
                    // the translated filter string must list its entries in that order.
                    if (saveFileDialog.FilterIndex == 1) // jpeg
                    {
                        // The page's own PageImage is written, so a faded preview still exports
                        // without fading.
                        pdfPage.PageImage.Save(saveFileDialog.FileName, ImageFormat.Jpeg);
                    }
                    else if (saveFileDialog.FilterIndex == 2) // png
                    {
                        pdfPage.PageImage.Save(saveFileDialog.FileName, ImageFormat.Png);
                    }
                    else // tiff
                    {
                        pdfPage.PageImage.Save(saveFileDialog.FileName, ImageFormat.Tiff);
                    }
                }
                saveFileDialog.Dispose();
            }
            catch (Exception err)
            { MessageBox.Show(err.Message); }
        }
    } //class PreviewPicture
} //namespace taldario.PDFArchitect
