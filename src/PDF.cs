/*
 * Wraps one PDF file and its PDFOne document. load opens the file through a progress dialog,
 * readMetaData copies the info fields, and page objects built by getPage point back to a file name
 * and page number in it. For an encrypted file the code works on an unencrypted temporary copy and
 * keeps the passwords to reapply on save. save rebuilds the pages inside the loaded document and
 * overwrites the file, while saveAs builds a new document. Both finish with
 * reloadDocumentAfterSave, which rebinds every page in the list to the freshly loaded document and
 * numbers them 1..n, and fileNameDecryptedOld remembers the previous temporary copy so each save
 * can delete it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Gnostice.PDFOne;
using taldario.DynamicTranslator;

namespace taldario.PDFArchitect
{
    public class PDF
    {
        private Translator translator;

        public string fileName;
        public bool encrypted = false;
        public string ownerPassword;
        public string userPassword;
        /// <summary>
        /// Path of the unencrypted temporary copy; it stays empty until an encrypted file is
        /// loaded.
        /// </summary>
        public string fileNameDecrypted = "";
        private string fileNameDecryptedOld = "";

        public string author;
        public string title;
        public string subject;
        public string keywords;
        public string creator;
        public string producer;
        public string creationDate;
        public string modificationDate;

        public PDFDocument document = new PDFDocument();
        
        public PDF(string filename, Translator translator)
        {
            this.fileName = filename;
            this.translator = translator;
        }

        /// <summary>
        /// Only an encrypted document has a temporary copy to remove; a delete that fails with
        /// IOException leaves the file behind without error.
        /// </summary>
        ~PDF()
        {
            if (encrypted)
            {
                document.Close();
                document.Dispose();

                FileInfo tmpFile = new FileInfo(fileNameDecrypted);
                try
                {
                    tmpFile.Delete();
                }
                catch (IOException)
                { }
            }
        }

        /// <summary>
        /// Returns the negative error code from the progress dialog unchanged, or 0 once the
        /// document, encryption state and metadata have been taken over.
        /// </summary>
        public int load(PDFDocumentTabPage tabPage)
        {
            int error;
            LoadPDFProgressBar pdfFile = new LoadPDFProgressBar(tabPage, this);
            pdfFile.ShowStatus = true;
            pdfFile.Text = translator.getFormattedTranslation(/*LOKALISIERUNG*/"Messages", "MsgLoadBarText", Path.GetFileName(fileName));
            pdfFile.FileName = fileName;
            pdfFile.ShowDialog(translator);
            error = pdfFile.errorCode;

            // On failure the current document, file names and metadata stay as they were.
            if (error < 0) return error;

            document = pdfFile.document;
            if (pdfFile.encrypted)
            {
                fileNameDecrypted = pdfFile.fileNameDecrypted;
                fileNameDecryptedOld = pdfFile.fileNameDecrypted;
                ownerPassword = pdfFile.security.OwnerPassword;
                userPassword = pdfFile.security.UserPassword;
                encrypted = true;
            }

            readMetaData();
            return 0;
        }

        public void close()
        {
            document.Close();
        }

        public PDFDocument getGnosticeDocument()
        {
            return document;
        }

        public void insertPages(string fName, int pageNum, int insertAfterPage)
        {
            // pageNum becomes a one-page range string, and the page lands after page
            // insertAfterPage.
            document.InsertPagesFrom(fName, pageNum.ToString(), insertAfterPage);
        }

        public int getPageCount()
        {
            return document.GetPageCount();
        }

        public PDFPage getPage(int pageNumber)
        {
            // Pages of an encrypted file read from the temporary copy, which opens without a
            // password.
            if (encrypted) return new PDFPage(this.fileNameDecrypted, ref document, pageNumber);
            else return new PDFPage(this.fileName, ref document, pageNumber);
        }

        private void readMetaData()
        {
            author = document.DocInfo.Author;
            title = document.DocInfo.Title;
            subject = document.DocInfo.Subject;
            keywords = document.DocInfo.Keywords;
            creator = document.DocInfo.Creator;
            producer = document.DocInfo.Producer;

            // The date properties can throw FormatException while parsing; an empty string then
            // stands for an unreadable date.
            try
            {
                creationDate = document.DocInfo.CreationDate;
            }
            catch (System.FormatException)
            {
                creationDate = "";
            }

            try
            {
                modificationDate = document.DocInfo.ModifiedDate;
            }
            catch (System.FormatException)
            {
                modificationDate = "";
            }
        }

        /// <summary>
        /// Only author, title, subject and keywords carry over; Creator is always overwritten, and
        /// the producer and dates are not written.
        /// </summary>
        private void updateDocumentMetaData(PDFDocument doc)
        {
            doc.DocInfo.Author = this.author;
            doc.DocInfo.Title = this.title;
            doc.DocInfo.Subject = this.subject;
            doc.DocInfo.Keywords = this.keywords;
            doc.DocInfo.Creator = "PDFArchitect";
        }

        /// <summary>
        /// Places each list page at its list position in front of the old pages, then deletes the
        /// old ones. Example on a two-page file with list [own 1, foreign, own 2]: i=0 adds a clone
        /// of page 1 at position 1, so own 2 now refers to page 3. i=1 inserts the foreign page at
        /// 2, so own 2 now refers to 4. i=2 adds a clone of page 4 at 3, and pages 4-5 are then
        /// deleted.
        /// </summary>
        public int save(List<PDFPage> pageList)
        {
            string currentFileName;
            if (encrypted) currentFileName = fileNameDecrypted; else currentFileName = fileName;

            updateDocumentMetaData(document);
            for (int i = 0; i < pageList.Count; i++)
            {
                // Pages are matched to this document by file name, which for an encrypted file is
                // the temporary copy.
                if (string.Equals(currentFileName, pageList[i].fileName)) // page of this document
                {
                    document.AddPage(document.GetPage(pageList[i].refDocPageNumber).Clone(), i + 1);
                }
                else // from another document
                {
                    document.InsertPagesFrom(pageList[i].fileName, pageList[i].refDocPageNumber.ToString(), i);
                }

                // Rotation is set on the page at its target position i+1, after it has been
                // placed.
                document.GetPage(i + 1).RotationAngle = pageList[i].getRotationAngle();

                // Each placement pushes every remaining old page one place down, which is why
                // later entries from this file are raised below.
                pageList[i].refDocPageNumber = i + 1;
                for (int j = i + 1; j < pageList.Count; j++)
                {
                    if (string.Equals(currentFileName, pageList[j].fileName)) pageList[j].refDocPageNumber++; //falls danach von dieser Datei noch Seiten folgen z.B. ursprünglich neue seite
                }
            }

            // Removes the old pages left behind the new ones; for example, 3 list pages in a
            // 5-page document deletes the range "4-5".
            if (pageList.Count < document.GetPageCount())
            {
                document.DeletePages((pageList.Count + 1).ToString() + "-" + document.GetPageCount().ToString());
            }
            // Security is set again because the document was loaded from the unencrypted copy.
            if (encrypted) setSecurity(ref document, userPassword, ownerPassword);
            try
            {
                // Writes to the original file name, not to the temporary copy.
                document.SaveWithSameName(fileName);
            }
            catch (PDFException)
            {
                // The document now holds every page at its place in the list, so the next save
                // takes them all from it. A failed save returns -2, and saveAs returns -1.
                for (int i = 0; i < pageList.Count; i++) pageList[i].fileName = currentFileName;
                return -2;
            }

            // Writes the unencrypted copy only after the protected file is saved, then closes the
            // document, deletes the previous copy and makes the new copy current.
            if (encrypted)
            {
                saveDecryptedDocument(document);
                deleteOldDecryptedDocument(document);
            }
            reloadDocumentAfterSave(fileName, ref pageList);
            return 0;     
        }

        /// <summary>
        /// Builds a fresh document from each page's file and page number and, once it is saved,
        /// closes the current one. Pages come out numbered 1..n in list order. PageBuffer.write
        /// uses this on an unencrypted PDF.
        /// </summary>
        public int saveAs(List<PDFPage> pageList, string destinationFilename)
        {
            PDFDocument tmpDocument = new PDFDocument();
            // Security is set before the pages go in, so an encrypted source yields a file with
            // the same passwords.
            if (encrypted) setSecurity(ref tmpDocument, userPassword, ownerPassword);
            updateDocumentMetaData(tmpDocument);
            for (int i = 0; i < pageList.Count; i++)
            {
                // Inserting after page i places the page at i+1, so list order becomes page order.
                tmpDocument.InsertPagesFrom(pageList[i].fileName, pageList[i].refDocPageNumber.ToString(), i);
                tmpDocument.GetPage(i + 1).RotationAngle = pageList[i].getRotationAngle();
            }

            try
            {
                tmpDocument.Save(destinationFilename);
            }
            catch (PDFException)
            {
                // On failure the new document is discarded and the current one stays loaded
                // untouched; -1 tells the caller.
                tmpDocument.Close();
                tmpDocument.Dispose();
                return -1;
            }
            // The current document stays usable until the new file is saved.
            document.Close();
            document.Dispose();

            if (encrypted)
            {
                saveDecryptedDocument(tmpDocument);
                deleteOldDecryptedDocument(tmpDocument);
            }

            reloadDocumentAfterSave(destinationFilename, ref pageList);
            return 0;
        }

        /// <summary>
        /// Turns security off on the document just saved and writes it to a new GUID-named file in
        /// the temp folder, so each save gets a fresh copy path.
        /// </summary>
        private void saveDecryptedDocument(PDFDocument decryptedDocument)
        { 
            decryptedDocument.Security.Enabled = false;
            fileNameDecrypted = Path.GetTempPath() + Guid.NewGuid().ToString() + ".pdf";
            decryptedDocument.Save(fileNameDecrypted);
        }

        /// <summary>
        /// Closes the given document and deletes the previous temporary copy, ignoring IOException;
        /// the new copy then becomes the one deleted on the next save.
        /// </summary>
        private void deleteOldDecryptedDocument(PDFDocument decryptedDocument)
        {
            decryptedDocument.Close();
            decryptedDocument.Dispose();

            FileInfo tmpFile = new FileInfo(fileNameDecryptedOld);
            try
            {
                tmpFile.Delete();
            }
            catch (IOException)
            { }
            fileNameDecryptedOld = fileNameDecrypted;
        }

        private void setSecurity(ref PDFDocument document, string userPassword, string ownerPassword)
        {
            document.Security.Enabled = true;
            document.Security.UserPassword = userPassword;
            document.Security.OwnerPassword = ownerPassword;
        }

        /// <summary>
        /// Loads the saved result once and points every list page at that single instance,
        /// renumbered 1..n in list order. For an encrypted file it loads the temporary copy, since
        /// the saved file needs a password.
        /// </summary>
        private void reloadDocumentAfterSave(string fName, ref List<PDFPage> pageList)
        {
            // reloading the new document into all pdfpages from the pagelist
            PDFDocument tmpDocument = new PDFDocument();
            if (encrypted) tmpDocument.Load(fileNameDecrypted);
            else tmpDocument.Load(fName);

            for (int i = 0; i < pageList.Count; i++)
            {
                pageList[i].setRefDocument(ref tmpDocument);
                pageList[i].refDocPageNumber = i + 1;
                if (encrypted) pageList[i].fileName = this.fileNameDecrypted;
                else pageList[i].fileName = fName;
            }

            // The document and file name are replaced only after all pages are rebound, then the
            // metadata is refreshed from the saved file.
            this.document = tmpDocument;
            this.fileName = fName;
            readMetaData();
        }
    }
}
