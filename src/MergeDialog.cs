/*
 * Lets the user pick and order open documents for merging. The constructor fills a checked list
 * with the given tab pages. The user checks entries and moves the selected one up or down. After
 * the dialog closes with OK, the caller reads the choice through getCheckedDocuments. The Merge
 * button stays disabled until at least two entries are checked, and while it is disabled the form
 * shows a hint whose text is read from the translator stored by Translate.
 */
using System;
using System.Collections.Generic;
using taldario.DynamicTranslator;
using System.Windows.Forms;

namespace taldario.PDFArchitect
{
    public partial class MergeDialog : Form
    {
        Translator translator;
        List<PDFDocumentTabPage> documentList;
        bool toolTipIsShown = false;

        public MergeDialog(List<PDFDocumentTabPage> documentList)
        {
            InitializeComponent();
            this.documentList = documentList;
            foreach (PDFDocumentTabPage document in documentList)
            {
                clbDocuments.Items.Add(document);
            }
        } 

        public void Translate(Translator translator)
        {
            if (translator != null)
            {
                this.translator = translator;
                translator.Translate(this);
            }
        }

        /// <summary>
        /// Returns the checked documents in the list's current display order, so moves made with
        /// the arrow buttons decide the merge order.
        /// </summary>
        public List<PDFDocumentTabPage> getCheckedDocuments()
        {
            List<PDFDocumentTabPage> checkedPDFDocuments = new List<PDFDocumentTabPage>();
            for (int i = 0; i < clbDocuments.CheckedItems.Count; i++)
            {
                checkedPDFDocuments.Add((PDFDocumentTabPage)clbDocuments.CheckedItems[i]);
            }

            return checkedPDFDocuments;
        }

        /// <summary>
        /// Swaps the selected entry and its check state with its neighbour (above for ascent, below
        /// otherwise), then moves the selection along. For example, selected index 2 with ascent
        /// swaps items 2 and 1 and selects 1. The neighbour must exist, which the button states set
        /// in clbDocuments_SelectedIndexChanged ensure.
        /// </summary>
        private void shiftSelectedListBoxEntry(bool ascent)
        {
            int direction;
            if (ascent) direction = -1; else direction = 1;
            
            int newPositionIndex = clbDocuments.SelectedIndex + direction;
            
            PDFDocumentTabPage documentTmp = (PDFDocumentTabPage)clbDocuments.SelectedItem;
            bool checkedStatusTmp = clbDocuments.GetItemChecked(clbDocuments.SelectedIndex);

            clbDocuments.Items[clbDocuments.SelectedIndex] = clbDocuments.Items[newPositionIndex];
            clbDocuments.SetItemChecked(clbDocuments.SelectedIndex, clbDocuments.GetItemChecked(newPositionIndex));

            clbDocuments.Items[newPositionIndex] = documentTmp;
            clbDocuments.SetItemChecked(newPositionIndex, checkedStatusTmp);

            clbDocuments.SelectedIndex = newPositionIndex;
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so CheckedItems.Count and GetItemChecked still
        /// show the old state. The three cases are the ones that leave fewer than two checked:
        /// unchecking from 2 or from 1, or checking the first item. For example, with one item
        /// checked, checking another gives 2 and keeps Merge enabled.
        /// </summary>
        private void clbDocuments_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            btnMerge.Enabled = true;
            if ((clbDocuments.CheckedItems.Count == 2 && clbDocuments.GetItemChecked(e.Index))
                || (clbDocuments.CheckedItems.Count == 1 && clbDocuments.GetItemChecked(e.Index))
                || (clbDocuments.CheckedItems.Count == 0 && !clbDocuments.GetItemChecked(e.Index)))
            {
                btnMerge.Enabled = false;
            }
        }

        /// <summary>
        /// At the top of the list the up button is off, and at the bottom the down button is off;
        /// with no selection both are off.
        /// </summary>
        private void clbDocuments_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnDescent.Enabled = true;
            btnAscent.Enabled = true;
            if (clbDocuments.SelectedIndex < 0)
            {
                btnDescent.Enabled = false;
                btnAscent.Enabled = false;
            }
            if (clbDocuments.SelectedIndex == (clbDocuments.Items.Count - 1)) btnDescent.Enabled = false;
            if (clbDocuments.SelectedIndex == 0) btnAscent.Enabled = false;
        }

        /// <summary>
        /// A disabled button raises no mouse events, so hovering the disabled Merge button reaches
        /// this handler, which shows the hint once per entry. The hint is hidden only when the
        /// pointer is over no child control, so moving onto the group box keeps it.
        /// </summary>
        private void MergeDialog_MouseMove(object sender, MouseEventArgs e)
        {
            Control ctrl = GetChildAtPoint(e.Location);
            if (ctrl != null)
            {
                if (ctrl == btnMerge && !toolTipIsShown)
                {
                    toolTipOkButton.Show(translator.getRawTranslation(/*LOKALISIERUNG*/"taldario.PDFArchitect.MergeDialog.Text", "btnMerge.OfflineToolTip"), btnMerge, btnMerge.Width / 2, btnMerge.Height / 2);
                    toolTipIsShown = true;
                }
            }
            else
            {
                toolTipOkButton.Hide(btnMerge);
                toolTipIsShown = false;
            }
        }

        /// <summary>
        /// Each SetItemChecked call raises ItemCheck, so the Merge button state follows the new
        /// checks.
        /// </summary>
        private void cbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            bool item_check = cbSelectAll.Checked;
            for (int i = 0; i < clbDocuments.Items.Count; i++)
            {
                clbDocuments.SetItemChecked(i, item_check);
            }
        }

        private void btnDescent_Click(object sender, EventArgs e)
        {
            shiftSelectedListBoxEntry(false);
        }

        private void btnAscent_Click(object sender, EventArgs e)
        {
            shiftSelectedListBoxEntry(true);
        }

        /// <summary>
        /// Shows each tab page by its Text instead of the object's default string.
        /// </summary>
        private void clbDocuments_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = ((PDFDocumentTabPage)e.ListItem).Text;
        }
    }
}
