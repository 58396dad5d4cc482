using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using taldario.PDFArchitect;
using Xunit;

namespace PDFArchitect.Tests
{
    /// <summary>
    /// Makes test PDFs (page n of a file is 100 + n points wide, so its order can be read back),
    /// starts the main window and answers the dialogs the program opens.
    /// </summary>
    static class TestFiles
    {
        public static string folder()
        {
            // A fresh folder per test keeps files and settings.xml apart when xUnit runs test
            // classes in parallel.
            string path = Path.Combine(Path.GetTempPath(), "pdfarchitect-tests-" + Guid.NewGuid().ToString());
            Directory.CreateDirectory(path);
            return path;
        }

        public static string makePdf(string folder, string name, int pageCount, string userPassword = null, string ownerPassword = null)
        {
            PdfDocument document = new PdfDocument();
            for (int i = 1; i <= pageCount; i++)
            {
                PdfPage page = document.AddPage();
                // Widths 101, 102, and so on mark pages 1, 2, and so on; all heights are 300.
                page.Width = PdfSharp.Drawing.XUnit.FromPoint(100 + i);
                page.Height = PdfSharp.Drawing.XUnit.FromPoint(300);
            }
            // Encryption is set only when an owner password is given; a user password on its own
            // is ignored.
            if (ownerPassword != null)
            {
                document.SecuritySettings.UserPassword = userPassword;
                document.SecuritySettings.OwnerPassword = ownerPassword;
            }
            string fileName = Path.Combine(folder, name);
            document.Save(fileName);
            return fileName;
        }

        /// <summary>
        /// The original page numbers of a saved file, read from the page widths.
        /// </summary>
        public static string pageOrder(string fileName, string password = null)
        {
            PdfDocument document = PdfReader.Open(fileName, password, PdfDocumentOpenMode.Import);
            string order = "";
            foreach (PdfPage page in document.Pages)
            {
                // Each page gives its width less 100, rounded in case the width is not a whole
                // number, so three pages read 123. Page numbers from 10 on run together.
                order += ((int)Math.Round(page.Width.Point) - 100).ToString();
            }
            return order;
        }

        public static string pdfinfo(string arguments)
        {
            return run("pdfinfo", arguments);
        }

        public static string run(string program, string arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(program, arguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            using (Process process = Process.Start(startInfo))
            {
                // Standard error is kept too, because pdfinfo reports a wrong password there.
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// A non-public field of the owner's class or of a class it derives from.
        /// </summary>
        public static object getField(object owner, string name)
        {
            System.Reflection.FieldInfo field = null;
            // The walk climbs through base classes until the field turns up. A name that no class
            // has runs past object and throws.
            for (Type type = owner.GetType(); field == null; type = type.BaseType) field = type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field.GetValue(owner);
        }

        public static object call(object owner, string name, params object[] arguments)
        {
            // Unlike getField, this searches only the owner's own class.
            return owner.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(owner, arguments);
        }

        /// <summary>
        /// Marks exactly the given pages (numbered from 1) of the current document.
        /// </summary>
        public static void mark(PDFDocumentTabPage document, params int[] pageNumbers)
        {
            // Earlier marks are cleared, so only the given pages end up marked.
            document.deleteAllMarkings();
            foreach (int pageNumber in pageNumbers)
            {
                document.getPreviewPictureOnControl(pageNumber).enableMarking();
            }
        }

        public static MainForm startMainForm(string folder)
        {
            MainForm mainForm = new MainForm();
            // Each test reads and writes settings.xml in its own folder.
            mainForm.settingsFileName = Path.Combine(folder, "settings.xml");
            Assert.True(mainForm.CheckLanguageFile());
            mainForm.Show();
            return mainForm;
        }
    }

    /// <summary>
    /// Answers the modal dialogs the program opens, whichever thread shows them: a password dialog
    /// gets the next password (null: Cancel), a message box is noted and closed with the next
    /// answer, any other dialog is given to edit and closed with OK.
    /// </summary>
    class DialogAnswerer : IDisposable
    {
        public string messages = "";
        private string[] passwords;
        private DialogResult[] answers;
        private int passwordIndex = 0;
        private int answerIndex = 0;
        private System.Action<Form> edit;
        private System.Threading.Timer timer;

        public DialogAnswerer(string[] passwords, DialogResult[] answers, System.Action<Form> edit = null)
        {
            this.passwords = passwords;
            this.answers = answers;
            this.edit = edit;
            // The timer runs on a pool thread, first after 200 ms and then every 200 ms, until
            // Dispose.
            timer = new System.Threading.Timer(answer, null, 200, 200);
        }

        private void answer(object state)
        {
            Form[] forms;
            // Ticks can overlap when one runs long; the lock keeps two ticks from answering the
            // same dialog.
            lock (this)
            {
                try
                {
                    // OpenForms may change while another thread opens or closes a form. Copying it
                    // then throws, and this tick is skipped in favour of the next.
                    forms = new Form[Application.OpenForms.Count];
                    for (int i = 0; i < forms.Length; i++) forms[i] = Application.OpenForms[i];
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                foreach (Form form in forms)
                {
                    // A tagged dialog is waiting for its close to run on its own thread. Without
                    // the tag, the next tick would answer it a second time.
                    if (!form.Visible || form.Tag as string == "answered") continue;
                    if (form is PasswordDialog)
                    {
                        // Past the end of the list the password is null, which cancels.
                        string password = passwordIndex < passwords.Length ? passwords[passwordIndex] : null;
                        passwordIndex++;
                        close(form, password == null ? DialogResult.Cancel : DialogResult.OK, password);
                    }
                    else if (form.GetType().Name == "MessageBoxForm")
                    {
                        // A message box that has no controls yet is closed but not noted.
                        messages += form.Controls.Count > 0 ? getText(form) + "\n" : "";
                        // Past the end of the answers, a message box gets OK.
                        DialogResult result = answerIndex < answers.Length ? answers[answerIndex] : DialogResult.OK;
                        answerIndex++;
                        close(form, result, null);
                    }
                    else if (edit != null && form.Modal && form.Name != "LoadPDF")
                    {
                        // Edited dialogs keep the tag, so each one is edited only once.
                        form.Tag = "answered";
                        // The edit and the close run on the form's own thread through BeginInvoke.
                        form.BeginInvoke((MethodInvoker)delegate
                        {
                            edit(form);
                            form.DialogResult = DialogResult.OK;
                        });
                    }
                }
            }
        }

        private static string getText(Form form)
        {
            System.Reflection.FieldInfo field = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return field == null ? form.Text : (string)field.GetValue(form);
        }

        private static void close(Form form, DialogResult result, string password)
        {
            // A dialog shown again (the password dialog on a retry) is answered again.
            form.Tag = "answered";
            form.VisibleChanged += delegate { if (!form.Visible) form.Tag = null; };
            form.BeginInvoke((MethodInvoker)delegate
            {
                if (password != null) ((PasswordDialog)form).password = password;
                form.DialogResult = result;
            });
        }

        public void Dispose()
        {
            // Dialogs opened after Dispose are no longer answered.
            timer.Dispose();
        }
    }
}
