using System;
using System.Drawing;
using Gnostice.PDFOne;

namespace taldario.PDFArchitect
{
    /// <summary>
    /// A page as the program shows it: page refDocPageNumber of the file fileName (read through
    /// the document given), its place pageNumber in the view, its marking, picture and rotation.
    /// </summary>
    public class PDFPage
    {
        public string fileName;
        public int refDocPageNumber;
        public int pageNumber = 0;
        public bool marked = false;
        /// <summary>
        /// Above 0 the picture shows faded (a cut page); 0 shows it normal.
        /// </summary>
        public float imageOpacity = 0f;
        public bool imageLoaded = false;
        public Image PageImage;

        private PDFDocument refDocument;
        /// <summary>
        /// The rotation the page had in its file plus the user's turns, in degrees.
        /// </summary>
        private int rotationAngle;

        public PDFPage(string fileName, ref PDFDocument refDocument, int refDocPageNumber)
        {
            this.fileName = fileName;
            this.refDocument = refDocument;
            this.refDocPageNumber = refDocPageNumber;
            this.rotationAngle = refDocument.GetPage(refDocPageNumber).RotationAngle;
        }

        public void createPageImage()
        {
            PageImage = refDocument.GetPageImage(refDocPageNumber);
            imageLoaded = true;
        }

        public void rotate(RotateFlipType rotateFlipType)
        {
            if (PageImage != null) PageImage.RotateFlip(rotateFlipType);
            if (rotateFlipType == RotateFlipType.Rotate90FlipNone) rotationAngle += 90;
            else if (rotateFlipType == RotateFlipType.Rotate180FlipNone) rotationAngle += 180;
            else if (rotateFlipType == RotateFlipType.Rotate270FlipNone) rotationAngle += 270;
            rotationAngle = rotationAngle % 360;
        }

        public int getRotationAngle()
        {
            return rotationAngle;
        }

        public void setRefDocument(ref PDFDocument refDocument)
        {
            this.refDocument = refDocument;
        }

        /// <summary>
        /// A copy with its own picture, neither marked nor faded.
        /// </summary>
        public PDFPage getClone()
        {
            PDFPage clone = (PDFPage)this.MemberwiseClone();
            if (PageImage != null) clone.PageImage = new Bitmap(PageImage);
            clone.marked = false;
            clone.imageOpacity = 0f;
            return clone;
        }
    }
}
