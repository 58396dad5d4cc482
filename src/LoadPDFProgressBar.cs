using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using taldario.DynamicTranslator;
using Gnostice.PDFOne;

namespace taldario.PDFArchitect
{
    public class LoadPDFProgressBar
    {
        public bool encrypted=false;
        public PDFDocument document = new PDFDocument();
        public string FileName;
        public string fileNameDecrypted;

        public bool ShowStatus = true;
        public int MarqueeAnimationSpeed = 20; // 20 default
        public Cursor Cursor = Cursors.WaitCursor;
        public int Width = 400;
        public int Height = 100;
        public FormBorderStyle FormBorderStyle = FormBorderStyle.FixedToolWindow;
        public Icon Icon;
        public Color BackColor = SystemColors.Control;
        public string Text = "";
        public string Name = "LoadPDF";
        public FormStartPosition StartPosition = FormStartPosition.CenterParent;
        public Point Location = new Point(0, 0);

        private int progressBarPadding = 10;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel tsslDuration;
        private ToolStripStatusLabel tsslFileName;
        private Timer timer1 = new Timer();
        private Stopwatch stopwatch;
        private Form form;
        private ProgressBar progressBar;
        private BackgroundWorker bgwLoad;
        private TimeSpan duration;
        private string password;
        private Translator translator;
        private PDFDocumentTabPage tabPage;
        private PDF pdfDocument;
        public PDFSecurity security;
        public TimeSpan Duration
        {
            get { return duration; }
        }

        public int errorCode = 0;
        public LoadPDFProgressBar(PDFDocumentTabPage tabPage, PDF pdfDocument)
        {
            this.tabPage = tabPage;
            this.pdfDocument = pdfDocument;
        }

        public void ShowDialog(Translator translator)
        {
            this.translator = translator;
            // Init Windows-Form with ProgressBar, Status Strip and a Timer
            form = new Form();
            form.Load += new EventHandler(form_Load);
            //
            // form
            //
            form.SuspendLayout();
            form.Name = this.Name;
            form.ControlBox = false;
            form.Cursor = Cursors.WaitCursor;
            form.FormBorderStyle = FormBorderStyle;
            form.Icon = Icon;
            form.Location = Location;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ShowIcon = false;
            form.ShowInTaskbar = false;
            form.Size = new System.Drawing.Size(Width, Height);
            form.StartPosition = StartPosition;
            form.Text = Text;

            //
            // progressBar
            //
            progressBar = new ProgressBar();
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.MarqueeAnimationSpeed = MarqueeAnimationSpeed;
            form.Controls.Add(progressBar);

            //
            // statusStrip
            //
            if (ShowStatus)
            {
                statusStrip = new StatusStrip();
                statusStrip.SizingGrip = false;
                //
                // tsslDuration
                //
                tsslDuration = new ToolStripStatusLabel();
                tsslDuration.Text = "00:00";
                //
                // tsslFileName
                //
                tsslFileName = new ToolStripStatusLabel();
                tsslFileName.Text = Path.GetFileName(FileName);

                statusStrip.Items.Add(tsslDuration);
                statusStrip.Items.Add(tsslFileName);
                form.Controls.Add(statusStrip);
            }
            else // if status strip isn't used, adjust window size
                form.Height = progressBar.Height + 40;

            //
            // bgwLoad
            //
            bgwLoad = new BackgroundWorker();
            bgwLoad.DoWork += new DoWorkEventHandler(bgwLoad_DoWork);
            bgwLoad.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgwLoad_RunWorkerCompleted);
            bgwLoad.ProgressChanged += new ProgressChangedEventHandler(this.bgwLoad_ReportProgress);
            bgwLoad.WorkerReportsProgress = true;
            //
            // stopwatch
            //
            stopwatch = new Stopwatch();
            //
            // timer1
            //
            timer1 = new Timer();
            timer1.Interval = 1000; // 1 sec
            timer1.Tick += new EventHandler(this.timer1_Tick);

            form.ResumeLayout();
            form.PerformLayout();

            // Modal: this call blocks until bgwLoad_RunWorkerCompleted closes the form.
            form.ShowDialog();
            form.Dispose();
            timer1.Dispose();
        }

        /// <summary>
        /// Layout is done here because ClientSize is known only once the form loads. Loading starts
        /// only after the dialog is showing.
        /// </summary>
        private void form_Load(Object sender, EventArgs e)
        {
            // set progressbar size and location
            progressBar.Width = form.ClientSize.Width - 2 * progressBarPadding;
            progressBar.Left = progressBarPadding;
            if (ShowStatus)
                progressBar.Top = (form.ClientSize.Height - progressBar.Height - statusStrip.Height) / 2;
            else
                progressBar.Top = (form.ClientSize.Height - progressBar.Height) / 2;

            // Prepare parameters for BackgroundWorker
            LoadParameters parameters = new LoadParameters();
            parameters.FileName = FileName;
            // Loading file will probably take some time; show the wait cursor
            form.Cursor = Cursors.WaitCursor;
            // Start timer1
            timer1.Start();
            // Start stopwatch
            stopwatch.Start();
            // Asynchronously call the BackgroundWorker
            bgwLoad.RunWorkerAsync(parameters);
        }

        private void timer1_Tick(Object sender, EventArgs e)
        {
            if (ShowStatus)
                tsslDuration.Text = System.Math.Floor(stopwatch.Elapsed.TotalSeconds / 60).ToString("00") + ":" + stopwatch.Elapsed.Seconds.ToString("00");
        }

        private void bgwLoad_ReportProgress(object sender, ProgressChangedEventArgs e)
        {
            // The first progress report switches the bar from marquee to continuous, so
            // percentages show once pages are being added.
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Value = e.ProgressPercentage;
            if (ShowStatus)
                tsslFileName.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Runs on the worker thread; it has the progress form show the password dialog and message
        /// boxes. The loop repeats only while errorCode is -4 and the user has not cancelled.
        /// </summary>
        private void bgwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            bool passwordDialogDenied = false;
            // Argument[0] is given on RunWorkerAsync() and contains the parameters list
            LoadParameters parameters = (LoadParameters)e.Argument;

            // Try to load the pdf
            PasswordDialog passwordDialog = new PasswordDialog(parameters.FileName, translator);
            // If file is encrypted
            if (PdfIsEncrypted(parameters.FileName))
            {
                // Sets both the parameter flag and the public field so the caller can tell later
                // that a temporary decrypted copy was used.
                parameters.Encryted = encrypted = true;
                do
                {
                    // The dialogs show on the progress form's thread: X11 under Mono is not safe
                    // to draw from two threads.
                    if ((DialogResult)form.Invoke(new Func<DialogResult>(passwordDialog.ShowDialog)) == DialogResult.OK)
                    {
                        password = passwordDialog.password;
                        try
                        {
                            // load pdf
                            errorCode = 0; // no errors yet?!
                            parameters.PdfDocument = new PDFDocument();
                            // The library asks for the password through this event while Load
                            // runs, and passwordRequired supplies the password the user typed.
                            parameters.PdfDocument.PasswordRequired += new PasswordRequiredEventHandler(passwordRequired);
                            parameters.PdfDocument.Load(parameters.FileName);
                        }
                        catch (PDFException exception)
                        {
                            // deal with errors while loading
                            // set errorCodes
                            if (String.Equals(exception.Message, "Invalid Password."))
                            {
                                errorCode = -4;
                                if ((DialogResult)form.Invoke(new Func<DialogResult>(delegate { return MessageBox.Show(translator.getTranslation("Messages", "MsgPasswordError1"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Error); })) != DialogResult.OK)
                                {
                                    passwordDialogDenied = true;
                                } // "no" -  user doesnt want to try it again
                                else // user wants to try it again
                                {
                                    // Before another attempt the failed document is closed and
                                    // disposed, and the next pass builds a new one.
                                    passwordDialog.resetEmptyPassword();
                                    parameters.PdfDocument.Close();
                                    parameters.PdfDocument.Dispose();
                                }
                            }
                            else if (String.Equals(exception.Message, "Catalog is not a dictionary object."))
                            {
                                errorCode = -2; // pdf is corrupt
                            }
                            else if (String.Equals(exception.Message, "Startxref not found."))
                            {
                                errorCode = -3; // pdf is corrupt
                            }
                            else errorCode = -1; // any other library error
                          // errorCode = 0 means no errors while loading
                        }
                        // A successful load is not enough on its own: the typed password must
                        // equal the owner password, so a user password alone is rejected and the
                        // user is asked again.
                        if (errorCode == 0 && !String.Equals(this.password, parameters.PdfDocument.Security.OwnerPassword))
                        {
                            errorCode = -4;
                            if ((DialogResult)form.Invoke(new Func<DialogResult>(delegate { return MessageBox.Show(translator.getTranslation("Messages", "MsgPasswordError2"), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Error); })) != DialogResult.OK)
                            {
                                passwordDialogDenied = true;
                            } // "no" -  user doesnt want to try it again
                            else // user wants to try it again
                            {
                                passwordDialog.resetEmptyPassword();
                                parameters.PdfDocument.Close();
                                parameters.PdfDocument.Dispose();
                            }
                        }
                    }
                    else // user doesnt want to try it again
                    {
                        passwordDialogDenied = true;
                        errorCode = -4;
                    }

                    // save the document without password to a temp folder  >> make it possible to work with this document in PDF Architect
                    if (errorCode == 0)
                    {
                        // deactivate security
                        this.security = new PDFSecurity();
                        this.security.Enabled = parameters.PdfDocument.Security.Enabled;
                        this.security.UserPassword = parameters.PdfDocument.Security.UserPassword;
                        this.security.OwnerPassword = parameters.PdfDocument.Security.OwnerPassword;
                        // Security is turned off before saving, so the temporary copy opens
                        // without a password. The original settings are kept in this.security
                        // first.
                        parameters.PdfDocument.Security.Enabled = false;
                        // create temporary file
                        parameters.FileNameDecrypted = Path.GetTempPath() + Guid.NewGuid().ToString() + ".pdf";
                        // save doc
                        parameters.PdfDocument.Save(parameters.FileNameDecrypted);
                        // close file; doc will be loaded again afterwards
                        parameters.PdfDocument.Close();
                        parameters.PdfDocument.Dispose();
                        // load temp file >> use this temp file; where there are no passwords/ no security >> all functions are possible
                        document.Load(parameters.FileNameDecrypted);
                        this.fileNameDecrypted = parameters.FileNameDecrypted;
                    }
                }
                while ((errorCode == -4) && passwordDialogDenied == false);
             }
            // if file is not encrypted
            else
            {
                parameters.Encryted = false;
                try
                {
                      parameters.PdfDocument = new PDFDocument();
                      parameters.PdfDocument.Load(parameters.FileName);
                      this.errorCode = 0;
                      this.document = parameters.PdfDocument;
                }
                catch (PDFException exception)   // load 
                {// deal with errors while loading
                    // set errorCodes
                    if (String.Equals(exception.Message, "Catalog is not a dictionary object."))
                    {
                        errorCode = -2;
                    }
                    else if (String.Equals(exception.Message, "Invalid Password."))
                    {
                        errorCode = -4;
                    }
                    else if (String.Equals(exception.Message, "Startxref not found."))
                    {
                        errorCode = -3;
                    }
                    else errorCode = -1;
                }
            }

            // Now that the document was loaded, it is time to display it
            if (errorCode==0)
            {
            string filename = Path.GetFileName(FileName);
            // Hands the loaded document to the viewer before the pages are counted. getPageCount
            // reads from it, and getPage names the decrypted copy of an encrypted file.
            pdfDocument.document = document;
            pdfDocument.encrypted = encrypted;
            pdfDocument.fileNameDecrypted = fileNameDecrypted;
            // Prepare Information for ProgressBar ; 1. the form status information ; 2. the info in the content
            BackgroundWorker worker = (BackgroundWorker)sender;
            // Add each page to the page list of the tab page
            for (int i = 0; i < pdfDocument.getPageCount(); ++i)
            {
                // Page numbers here start at 1, while the loop index starts at 0.
                PDFPage page = pdfDocument.getPage(i + 1);
                page.pageNumber = i + 1;
                tabPage.pdfPageList.Add(page);
                // The percentage uses i before the increment. For example, with 4 pages it reports
                // 0, 25, 50 and 75, and never reaches 100.
                worker.ReportProgress(100 * i / pdfDocument.getPageCount(), filename + " - " + (i + 1).ToString() + " / " + pdfDocument.getPageCount());
            }
            } // if (errorCode)==0
        }

        /// <summary>
        /// Runs on the UI thread. Duration is only valid after this runs.
        /// </summary>
        private void bgwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Stop timer
            timer1.Stop();
            timer1.Enabled = false;
            // Stop stopwatch
            stopwatch.Stop();
            // Save duration
            duration = stopwatch.Elapsed;
            // An exception the worker did not catch is a failed load.
            if (e.Error != null) errorCode = -1;
            // Close BackgroundWorker
            bgwLoad.Dispose();
            // Close form
            form.Close();
        }

        /// <summary>
        /// Called by the library during Load and hands over the password entered last.
        /// </summary>
        public void passwordRequired(object d, ref string str, ref bool b)
        {
            str = password;
        }

        /// <summary>
        /// Returns true only when a plain load fails with "Invalid Password.". Corrupt files and
        /// successful loads both return false.
        /// </summary>
        public bool PdfIsEncrypted(string fileName)
        {
            PDFDocument checkPdfDocument = new PDFDocument();
            try
            {
                checkPdfDocument.Load(fileName);
            }
            catch (PDFException exception)   // load 
            {
                if (String.Equals(exception.Message, "Invalid Password.")) return true; else return false;
            }
            finally
            {
                // Runs on every path, so the probe document never stays open, whatever the result.
                checkPdfDocument.Close();
                checkPdfDocument.Dispose();
                checkPdfDocument = null;
            }
            return false;
        }
    }

    /// <summary>
    /// Carries the file names and the document between form_Load and the worker.
    /// </summary>
    internal class LoadParameters
    {
        private PDFDocument pdfDocument;
        public PDFDocument PdfDocument
        {
            get { return pdfDocument; }
            set { pdfDocument = value; }
        }

        private string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        private string fileNameDecrypted;
        public string FileNameDecrypted
        {
            get { return fileNameDecrypted; }
            set { fileNameDecrypted = value; }
        }

        private bool encrypted;
        public bool Encryted
        {
            get { return encrypted; }
            set { encrypted = value; }
        }
        public void setOwnerPassword(string ownerPassword)
        {
          this.pdfDocument.Security.OwnerPassword = ownerPassword;
        }
    }
}
