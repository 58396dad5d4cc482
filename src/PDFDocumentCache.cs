/*
 * Keeps loaded PDFOne documents by file name and owns the files behind them. deleteDocument closes
 * and disposes a document, drops it from the dictionary and deletes the file from disk, and the
 * finalizer does this for every entry left.
 */
using System.Collections.Generic;
using System.IO;
using Gnostice.PDFOne;

namespace taldario.PDFArchitect
{
    public class PDFDocumentCache
    {
        private Dictionary<string, PDFDocument> documentCache = new Dictionary<string, PDFDocument>();

        public void createAndAddDocument(string fileName)
        {
            PDFDocument doc = new PDFDocument();
            doc.Load(fileName);
            // Dictionary.Add throws ArgumentException if the file name is already cached.
            documentCache.Add(fileName, doc);
        }

        ~PDFDocumentCache()
        {
            // The keys are copied first because deleteDocument removes entries while the loop
            // runs.
            List<string> filenames = new List<string>(documentCache.Keys);
            for (int i = 0; i < filenames.Count; i++)
            { 
                deleteDocument(filenames[i]);
            }
        }

        /// <summary>
        /// Returns null for a name that is not in the cache.
        /// </summary>
        public PDFDocument getDocument(string fileName)
        {
            if (documentCache.ContainsKey(fileName)) return documentCache[fileName];
            else return null;
        }

        public int getCount()
        {
            return documentCache.Count;
        }

        public void deleteDocument(string fileName)
        {
            if (documentCache.ContainsKey(fileName))
            {
                documentCache[fileName].Close();
                documentCache[fileName].Dispose();
                documentCache.Remove(fileName);
                    
                FileInfo file = new FileInfo(fileName);
                try
                {
                    file.Delete();
                }
                catch (IOException)
                { }
            }
        }
    }
}
