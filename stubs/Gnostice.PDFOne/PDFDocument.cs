// Replacement for the Gnostice PDFOne library, which no registry serves. It holds only the members
// that PDFArchitect calls and hands the work on to PDFsharp 6.2.4, for page pictures to pdftoppm, and
// to qpdf for keeping the encryption of a file whose user password cannot be read back.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using PdfSharp.Pdf.IO;

namespace Gnostice.PDFOne
{
    public delegate void PasswordRequiredEventHandler(object sender, ref string password, ref bool cancel);

    public class PDFException : Exception
    {
        public PDFException(string message) : base(message)
        {
        }
    }

    public class PDFDocument : IDisposable
    {
        public event PasswordRequiredEventHandler PasswordRequired;
        public PDFSecurity Security = new PDFSecurity();

        private PdfSharp.Pdf.PdfDocument document = new PdfSharp.Pdf.PdfDocument();
        private string fileName;

        public PDFDocInfo DocInfo
        {
            get { return new PDFDocInfo(document.Info); }
        }

        /// <summary>
        /// An encrypted file asks PasswordRequired once. The owner password opens it for editing,
        /// the user password only for reading. The document is kept unencrypted in memory; Security
        /// says how Save protects it.
        /// </summary>
        public void Load(string fileName)
        {
            string password = null;
            try
            {
                if (Encoding.ASCII.GetString(File.ReadAllBytes(fileName)).IndexOf("startxref") < 0)
                    throw new PDFException("Startxref not found.");
                document = PdfReader.Open(fileName, PdfDocumentOpenMode.Modify);
                Security = new PDFSecurity();
            }
            catch (PdfReaderException)
            {
                bool cancel = false;
                if (PasswordRequired != null) PasswordRequired(this, ref password, ref cancel);
                if (cancel || password == null) throw new PDFException("Invalid Password.");
                Security = new PDFSecurity();
                Security.Enabled = true;
                try
                {
                    document = PdfReader.Open(fileName, password, PdfDocumentOpenMode.Modify);
                    Security.OwnerPassword = password;
                    Security.UserPassword = PDFSecurity.recoverUserPassword(document.SecurityHandler.Elements, password);
                    if (Security.UserPassword == null) Security.encryptedFile = fileName;
                    document.SecurityHandler.SetEncryptionToNoneAndResetPasswords();
                }
                catch (PdfReaderException)
                {
                    try
                    {
                        document = PdfReader.Open(fileName, password, PdfDocumentOpenMode.Import);
                        Security.UserPassword = password;
                    }
                    catch (PdfReaderException)
                    {
                        throw new PDFException("Invalid Password.");
                    }
                }
            }
            catch (PDFException)
            {
                throw;
            }
            catch (Exception)
            {
                throw new PDFException("Catalog is not a dictionary object.");
            }
            // Opening for editing stamps the modification date with the current time; the file's
            // own date is taken from a read-only copy.
            PdfSharp.Pdf.PdfItem modifiedDate = PdfReader.Open(fileName, password, PdfDocumentOpenMode.Import).Info.Elements["/ModDate"];
            document.Info.Elements.Remove("/ModDate");
            if (modifiedDate != null) document.Info.Elements["/ModDate"] = modifiedDate;
            this.fileName = fileName;
            keepEncryptionOf(fileName);
        }

        /// <summary>
        /// PDFsharp reads the whole file on Load and keeps none open, so there is nothing to release.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }

        public int GetPageCount()
        {
            return document.PageCount;
        }

        /// <summary>
        /// pageNumber counts from 1.
        /// </summary>
        public PDFPage GetPage(int pageNumber)
        {
            return new PDFPage(document.Pages[pageNumber - 1]);
        }

        public void AddPage(PDFPage page, int position)
        {
            document.Pages.Insert(position - 1, page.page);
        }

        /// <summary>
        /// Imports page "n" or pages "a-b" of another file behind page afterPage (0: at the front).
        /// </summary>
        public void InsertPagesFrom(string fileName, string pageRange, int afterPage)
        {
            int first, last;
            readPageRange(pageRange, out first, out last);
            PdfSharp.Pdf.PdfDocument source = PdfReader.Open(fileName, PdfDocumentOpenMode.Import);
            keepEncryptionOf(fileName);
            for (int pageNumber = first; pageNumber <= last; pageNumber++)
            {
                document.Pages.Insert(afterPage + pageNumber - first, source.Pages[pageNumber - 1]);
            }
        }

        public void DeletePages(string pageRange)
        {
            int first, last;
            readPageRange(pageRange, out first, out last);
            for (int pageNumber = last; pageNumber >= first; pageNumber--)
            {
                document.Pages.RemoveAt(pageNumber - 1);
            }
        }

        /// <summary>
        /// PDFsharp writes a document only once, so the document is written to memory and read
        /// back for further work. When Security is enabled, the file gets a protected copy: with
        /// both passwords, or, where the user password is unknown (revisions 5 and 6), with the
        /// encryption of the file the document came from.
        /// </summary>
        public void Save(string fileName)
        {
            try
            {
                MemoryStream stream = new MemoryStream();
                document.Save(stream, false);
                byte[] bytes = stream.ToArray();
                document = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
                bool keepsEncryption = Security.Enabled && Security.UserPassword == null;
                if (keepsEncryption)
                {
                    bytes = copyEncryption(bytes);
                }
                else if (Security.Enabled)
                {
                    PdfSharp.Pdf.PdfDocument output = PdfReader.Open(new MemoryStream(bytes), PdfDocumentOpenMode.Modify);
                    output.SecuritySettings.UserPassword = Security.UserPassword;
                    output.SecuritySettings.OwnerPassword = Security.OwnerPassword;
                    stream = new MemoryStream();
                    output.Save(stream, false);
                    bytes = stream.ToArray();
                }
                // The whole output is made before the file is written, so a failed save leaves it as it was.
                File.WriteAllBytes(fileName, bytes);
                // Later saves take the encryption from the newest file; an unprotected copy hands it on.
                if (keepsEncryption) Security.encryptedFile = fileName;
                else if (Security.encryptedFile != null) PDFSecurity.encryptedFiles[fileName] = Security.encryptedFile;
            }
            catch (Exception exception)
            {
                throw new PDFException(exception.Message);
            }
        }

        public void SaveWithSameName(string fileName)
        {
            Save(fileName);
        }

        /// <summary>
        /// Renders page pageNumber (from 1) of the file the document was loaded from, at 72 dpi.
        /// </summary>
        public Bitmap GetPageImage(int pageNumber)
        {
            string prefix = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            runTool("pdftoppm", "-png -r 72 -singlefile -f " + pageNumber + " -l " + pageNumber + " \"" + fileName + "\" \"" + prefix + "\"");
            Bitmap image;
            using (Bitmap rendered = new Bitmap(prefix + ".png"))
            {
                image = new Bitmap(rendered);
            }
            File.Delete(prefix + ".png");
            return image;
        }

        /// <summary>
        /// Gives unprotected PDF bytes the encryption of Security.encryptedFile, which the owner
        /// password opens, through qpdf; both passwords of that file open the result.
        /// </summary>
        private byte[] copyEncryption(byte[] bytes)
        {
            string plainFile = Path.GetTempFileName();
            string encryptedOutput = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(plainFile, bytes);
                // qpdf ends with 3 when it succeeded with warnings.
                int exitCode = runTool("qpdf", "\"--copy-encryption=" + Security.encryptedFile + "\" \"--encryption-file-password=" + Security.OwnerPassword + "\" \"" + plainFile + "\" \"" + encryptedOutput + "\"");
                if (exitCode != 0 && exitCode != 3) throw new PDFException("The encryption could not be copied.");
                return File.ReadAllBytes(encryptedOutput);
            }
            finally
            {
                File.Delete(plainFile);
                File.Delete(encryptedOutput);
            }
        }

        /// <summary>
        /// A document loaded from, or given pages of, an unprotected copy of a revision 5 or 6 file
        /// keeps that file's encryption, unless it already has one.
        /// </summary>
        private void keepEncryptionOf(string fileName)
        {
            string encryptedFile;
            if (Security.encryptedFile == null && PDFSecurity.encryptedFiles.TryGetValue(fileName, out encryptedFile)) Security.encryptedFile = encryptedFile;
        }

        private static int runTool(string program, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(program, arguments);
            startInfo.UseShellExecute = false;
            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private static void readPageRange(string pageRange, out int first, out int last)
        {
            string[] parts = pageRange.Split('-');
            first = int.Parse(parts[0]);
            last = int.Parse(parts[parts.Length - 1]);
        }
    }
}
