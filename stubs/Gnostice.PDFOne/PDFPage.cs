// Replacement for the Gnostice PDFOne library, which no registry serves: a page of a PDFDocument,
// handed on to PDFsharp 6.2.4.
namespace Gnostice.PDFOne
{
    public class PDFPage
    {
        internal PdfSharp.Pdf.PdfPage page;

        internal PDFPage(PdfSharp.Pdf.PdfPage page)
        {
            this.page = page;
        }

        /// <summary>
        /// The page's rotation in degrees, a multiple of 90.
        /// </summary>
        public int RotationAngle
        {
            get { return page.Rotate; }
            set { page.Rotate = value; }
        }

        /// <summary>
        /// A copy of the page in the same document that PDFDocument.AddPage inserts.
        /// </summary>
        public PDFPage Clone()
        {
            return new PDFPage((PdfSharp.Pdf.PdfPage)page.Clone());
        }
    }
}
