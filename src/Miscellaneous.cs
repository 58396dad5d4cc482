/*
 * Keeps the language setting, copying it to and from a Data store; Clone returns a new object
 * holding the same string.
 */
using System;

namespace taldario.PDFArchitect
{
    public class Miscellaneous
    {
        public String language = "";

        public void readValues(taldario.DataStorage.Data data)
        {
            this.language = data.getValue("PDFArchitectSettings\\PDFArchitectSettingsData\\Miscellaneous\\language");
        }
        public void storeValues(taldario.DataStorage.Data data)
        {
            // Uses the same key as readValues; the two must match for a stored language to be read
            // back.
            data.setValue("PDFArchitectSettings\\PDFArchitectSettingsData\\Miscellaneous\\language", language);
        }
        public Miscellaneous Clone()
        {
            Miscellaneous miscellaneousClone = new Miscellaneous();
            miscellaneousClone.language = this.language;
            return miscellaneousClone;
        }

    }
}
