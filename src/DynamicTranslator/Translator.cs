using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace taldario.DynamicTranslator
{
    /// <summary>
    /// Texts of one language file, by section and key:
    /// &lt;language name="..."&gt;&lt;section name="..."&gt;&lt;text key="..."&gt;...&lt;/text&gt;.
    /// A control's texts stand in the section named after its type, under "Text" for the control
    /// itself and "field.Text" for the controls and menu items in its fields.
    /// </summary>
    public class Translator
    {
        private Dictionary<string, string> texts = new Dictionary<string, string>();

        public void loadLanguage(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            texts.Clear();
            foreach (XmlElement section in document.DocumentElement.GetElementsByTagName("section"))
            {
                foreach (XmlElement text in section.GetElementsByTagName("text"))
                {
                    texts[section.GetAttribute("name") + "|" + text.GetAttribute("key")] = text.InnerText;
                }
            }
        }

        public void Translate(Control control)
        {
            string section = control.GetType().FullName;
            string text = getRawTranslation(section, "Text");
            if (text != null) control.Text = text;
            foreach (FieldInfo field in control.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                text = getRawTranslation(section, field.Name + ".Text");
                if (text == null) continue;
                object item = field.GetValue(control);
                if (item is Control) ((Control)item).Text = text;
                else if (item is ToolStripItem) ((ToolStripItem)item).Text = text;
            }
        }

        /// <summary>
        /// The stored text, or null where the language file has none.
        /// </summary>
        public string getRawTranslation(string section, string key)
        {
            string text;
            if (texts.TryGetValue(section + "|" + key, out text)) return text;
            return null;
        }

        /// <summary>
        /// The stored text, or the key where the language file has none, so a missing text shows.
        /// </summary>
        public string getTranslation(string section, string key)
        {
            string text = getRawTranslation(section, key);
            if (text == null) return key;
            return text;
        }

        public string getFormattedTranslation(string section, string key, params object[] args)
        {
            return String.Format(getTranslation(section, key), args);
        }
    }
}
