using System;
using System.Collections.Generic;

namespace taldario.DataStorage
{
    /// <summary>
    /// Values kept under backslash paths such as "PDFArchitectSettings\PDFArchitectSettingsHeader\createDate".
    /// </summary>
    public class Data
    {
        public Dictionary<string, string> values = new Dictionary<string, string>();

        public static Data createDataStorage()
        {
            return new Data();
        }

        public void clear()
        {
            values.Clear();
        }

        /// <summary>
        /// Returns null for a path that holds no value.
        /// </summary>
        public string getValue(string path)
        {
            string value;
            if (values.TryGetValue(path, out value)) return value;
            return null;
        }

        public void setValue(string path, string value)
        {
            values[path] = value;
        }
    }
}
