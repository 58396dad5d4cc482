/*
 * Keeps the tab pages of loaded documents in a list that runs alongside the control's own Controls
 * collection, and finds a page's position in that list by its documentKey. addDocument admits only
 * pages whose successfulLoaded flag is set and adds each one to both Controls and pdfDocumentList;
 * it disposes any other page. addDocuments feeds an array through that same path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace taldario.PDFArchitect
{
    /// <summary>
    /// Summary description for PDFDocumentTabControl.
    /// </summary>
    public class PDFDocumentTabControl : System.Windows.Forms.TabControl
    {
        /// <summary>
        /// Filled only by addDocument, in the same order as pages are added to Controls, so
        /// getDocumentIndex returns a position in this list.
        /// </summary>
        public List<PDFDocumentTabPage> pdfDocumentList = new List<PDFDocumentTabPage>();

        public PageBuffer buffer = new PageBuffer();
        public int oldKey = 0;

        private System.ComponentModel.IContainer components = null;


        public PDFDocumentTabControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// A page whose load failed is disposed here instead of being added, so the caller must not
        /// keep using a rejected page.
        /// </summary>
        public void addDocument(PDFDocumentTabPage document)
        {
            if(document.successfulLoaded)
            {
                this.Controls.Add(document);
                pdfDocumentList.Add(document);
            }
            else
                document.Dispose();
        }

        public void addDocuments(PDFDocumentTabPage[] documents)
        {

            for (int i = 0; i < documents.Length; i++)
            {
                // Null entries are skipped, because addDocument reads document.successfulLoaded
                // without checking for null.
                if (documents[i] == null)
                    continue;
                
                addDocument(documents[i]);
            }

        }

        public int getDocumentIndex(int documentKey)
        {
            PDFDocumentTabPage docItem = pdfDocumentList.Find(
                delegate(PDFDocumentTabPage doc)
                {
                    return doc.documentKey == documentKey;
                });

            // When no page has the key, Find returns null and IndexOf(null) gives -1; when keys
            // repeat, the first matching page wins.
            return pdfDocumentList.IndexOf(docItem);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
        }
    }
}
