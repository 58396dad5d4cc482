using System;
using System.Xml;

namespace taldario.DynamicTranslator
{
    /// <summary>
    /// A language file; shown by the name its root element gives.
    /// </summary>
    public class Language
    {
        public string FileName;
        public string Name;

        public Language(string fileName)
        {
            this.FileName = fileName;
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            this.Name = document.DocumentElement.GetAttribute("name");
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
