/*
 * Holds copied or cut pages between a copy and a paste. fillBuffer stores the caller's list
 * together with its source key and cut flag. write clones those pages into a new temporary PDF,
 * hands that file to documentCache, and returns clones bound to it, so each paste gets pages
 * independent of their source document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using taldario.DynamicTranslator;
using Gnostice.PDFOne;

namespace taldario.PDFArchitect
{
    public class PageBuffer
    {
        private List<PDFPage> pdfPageList = new List<PDFPage>();
        public PDFDocumentCache documentCache = new PDFDocumentCache();

        public int fromDocumentKey = 0;
        public bool cutOut = false;

        public PageBuffer()
        {
        }

        public void fillBuffer(List<PDFPage> pdfPageList, bool cutOut, int documentKey)
        {
            // The caller's list object is kept, not copied, so clear also empties that same list.
            this.pdfPageList = pdfPageList;
            this.fromDocumentKey = documentKey;
            this.cutOut = cutOut;
        }

        public List<PDFPage> getOriginalPages()
        {
            return pdfPageList;
        }

        /// <summary>
        /// The hash codes of the page objects serve as their IDs.
        /// </summary>
        public List<int> getOriginalPageIDs()
        {
            List<int> pageIDs = new List<int>();
            foreach (PDFPage pdfPage in pdfPageList)
            {
                pageIDs.Add(pdfPage.GetHashCode());
            }
            return pageIDs;
        }

        public List<PDFPage> write(Translator translator)
        {
            List<PDFPage> copyPageList = new List<PDFPage>();

            // A new GUID-named file per call keeps the pages of separate pastes in separate files.
            string bufferFileName = Path.GetTempPath() + Guid.NewGuid().ToString() + ".pdf";
            PDF pdf = new PDF(bufferFileName, translator);

            for (int i = 0; i < pdfPageList.Count; i++)
            {
                PDFPage tmpPdfPage = pdfPageList[i].getClone();
                copyPageList.Add(tmpPdfPage);
            }

            pdf.saveAs(copyPageList, bufferFileName);
            pdf.close();
            // The file is loaded after pdf.close, and this cached instance is the one the returned
            // pages read from; the cache deletes the file when it removes the entry.
            documentCache.createAndAddDocument(bufferFileName);

            for (int i = 0; i < copyPageList.Count; i++)
            {
                copyPageList[i].fileName = bufferFileName;
                // Pages are numbered 1..n, matching the order saveAs wrote them.
                copyPageList[i].refDocPageNumber = i + 1;
                PDFDocument tmpDoc = documentCache.getDocument(bufferFileName);
                copyPageList[i].setRefDocument(ref tmpDoc);
            }

            return copyPageList;
        }

        public int getElementCount()
        {
            return pdfPageList.Count;
        }

        public void clear()
        {
            pdfPageList.Clear();
        }
    }
}
