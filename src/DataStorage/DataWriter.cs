/*
 * Turns the values of the Data given by setData into nested XML elements and saves them to a file.
 * Each key is split at backslashes: the first name makes the root, and each further name is looked
 * up or appended under the element before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace taldario.DataStorage
{
    /// <summary>
    /// Writes a Data as an XML file whose nested elements follow the backslash paths.
    /// </summary>
    public class DataWriter
    {
        private Data data;

        public void setData(Data data)
        {
            this.data = data;
        }

        public void writeData(string path)
        {
            XmlDocument document = new XmlDocument();
            foreach (KeyValuePair<string, string> entry in data.values)
            {
                string[] names = entry.Key.Split('\\');
                if (document.DocumentElement == null) document.AppendChild(document.CreateElement(names[0]));
                XmlElement element = document.DocumentElement;
                for (int i = 1; i < names.Length; i++)
                {
                    // Keys "A\B\C" and "A\B\D" both find the one B element, which then gets the
                    // children C and D.
                    XmlElement child = element[names[i]];
                    if (child == null) child = (XmlElement)element.AppendChild(document.CreateElement(names[i]));
                    element = child;
                }
                element.InnerText = entry.Value;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            document.Save(path);
        }
    }
}
