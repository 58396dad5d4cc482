using System;
using System.Xml;

namespace taldario.DataStorage
{
    /// <summary>
    /// Reads an XML file into a Data: every element without child elements is a value, its path
    /// the names of the elements down to it, joined by backslashes.
    /// </summary>
    public class DataReader
    {
        private Data data;

        public void setData(Data data)
        {
            this.data = data;
        }

        public void readData(string path)
        {
            XmlDocument document = new XmlDocument();
            document.Load(path);
            readElement(document.DocumentElement, document.DocumentElement.Name);
        }

        private void readElement(XmlElement element, string path)
        {
            bool hasChildElements = false;
            foreach (XmlNode child in element.ChildNodes)
            {
                if (child is XmlElement)
                {
                    hasChildElements = true;
                    readElement((XmlElement)child, path + "\\" + child.Name);
                }
            }
            if (!hasChildElements) data.setValue(path, element.InnerText);
        }
    }
}
