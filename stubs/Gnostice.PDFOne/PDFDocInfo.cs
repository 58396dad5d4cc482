// Replacement for the Gnostice PDFOne library, which no registry serves: the document information
// dictionary, handed on to PDFsharp 6.2.4.
using System;
using System.Globalization;
using PdfSharp.Pdf;

namespace Gnostice.PDFOne
{
    public class PDFDocInfo
    {
        private PdfDocumentInformation info;

        internal PDFDocInfo(PdfDocumentInformation info)
        {
            this.info = info;
        }

        public string Author { get { return info.Author; } set { info.Author = value; } }
        public string Title { get { return info.Title; } set { info.Title = value; } }
        public string Subject { get { return info.Subject; } set { info.Subject = value; } }
        public string Keywords { get { return info.Keywords; } set { info.Keywords = value; } }
        public string Creator { get { return info.Creator; } set { info.Creator = value; } }
        public string Producer { get { return info.Producer; } }

        /// <summary>
        /// Empty when the file has no creation date; FormatException when it cannot be read.
        /// </summary>
        public string CreationDate
        {
            get { return readDate("/CreationDate"); }
        }

        public string ModifiedDate
        {
            get { return readDate("/ModDate"); }
        }

        /// <summary>
        /// A PDF date reads "D:YYYYMMDDHHmmSS" followed by an optional time zone; PDFsharp keeps
        /// the dates it writes itself as PdfDate.
        /// </summary>
        private string readDate(string key)
        {
            PdfItem item = info.Elements[key];
            if (item == null) return "";
            if (item is PdfDate) return ((PdfDate)item).Value.ToString();
            if (!(item is PdfString)) throw new FormatException("Invalid date: " + item);
            string value = ((PdfString)item).Value;
            if (value.StartsWith("D:")) value = value.Substring(2);
            if (value.Length < 14) throw new FormatException("Invalid date: " + value);
            return DateTime.ParseExact(value.Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture).ToString();
        }
    }
}
