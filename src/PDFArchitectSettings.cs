/*
 * Loads and saves application settings through one Data store, which a reader fills from a path
 * and a writer flushes to a path. PDFArchitectSettings owns the store and delegates to two parts.
 * The header records creation time and platform, runtime and assembly versions, and the data part
 * holds the Miscellaneous settings. Loading clears the store, lets the reader fill it, then has
 * each part pull its values by key. Saving clears it, has each part push its values, then lets the
 * writer write it, and both report failure as false rather than throwing.
 */
using System;
using System.Reflection;

using taldario.DataStorage;

namespace taldario.PDFArchitect
{
    public class PDFArchitectSettings
    {
        /// <summary>
        /// Every load and save clears and reuses this instance, handing it to the reader or writer
        /// through setData.
        /// </summary>
        private Data data = Data.createDataStorage();

        /// <summary>
        /// Used by the path-only loadData and saveData overloads; set by the constructor and
        /// replaceable through the two setters.
        /// </summary>
        private DataReader dataReader = null;
        private DataWriter dataWriter = null;

        public PDFArchitectSettingsHeader pdfArchitectSettingsHeader = new PDFArchitectSettingsHeader();
        public PDFArchitectSettingsData pdfArchitectSettingsData = new PDFArchitectSettingsData();

        public PDFArchitectSettings(DataReader dataReader, DataWriter dataWriter)
        {
            this.dataReader = dataReader;
            this.dataWriter = dataWriter;

            data = Data.createDataStorage();
        }

        public void setDataReader(DataReader dataReader)
        {
            this.dataReader = dataReader;
        }

        public void setDataWriter(DataWriter dataWriter)
        {
            this.dataWriter = dataWriter;
        }

        /// <summary>
        /// Clearing first drops keys left over from an earlier load or save. Any exception from
        /// reading or from readValues returns false, while parse errors the header catches itself
        /// fall back to defaults instead.
        /// </summary>
        public Boolean loadData(DataReader dataReader, String path)
        {
            try
            {
                this.data.clear();
                dataReader.setData(this.data);
                dataReader.readData(path);
                this.readValues(this.data);
                return true;
            }
            catch
            {
                return false;
            }
        }
        public Boolean loadData(String path)
        {
            return this.loadData(this.dataReader, path);
        }
        /// <summary>
        /// Values are stored before the writer gets the store, so the output holds the current
        /// field values; a failure midway returns false.
        /// </summary>
        public Boolean saveData(DataWriter dataWriter, String path)
        {
            try
            {
                this.data.clear();
                this.storeValues(this.data);
                dataWriter.setData(this.data);
                dataWriter.writeData(path);

                return true;
            }
            catch
            {
                return false;
            }
        }
        public Boolean saveData(String path)
        {
            return this.saveData(this.dataWriter, path);
        }

        public void readValues(taldario.DataStorage.Data data)
        {
            this.pdfArchitectSettingsHeader.readValues(data);
            this.pdfArchitectSettingsData.readValues(data);
        }
        public void storeValues(taldario.DataStorage.Data data)
        {
            this.pdfArchitectSettingsHeader.storeValues(data);
            this.pdfArchitectSettingsData.storeValues(data);
        }

    }

    public class PDFArchitectSettingsData
    {
            public Miscellaneous miscellaneous = new Miscellaneous();

            /// <summary>
            /// Replaces the Miscellaneous made by the field initializer, so each instance starts
            /// with its own empty language.
            /// </summary>
            public PDFArchitectSettingsData()
            {
                this.miscellaneous = new Miscellaneous();
            }

            public PDFArchitectSettingsData Clone()
            {
                PDFArchitectSettingsData pdfArchitectSettingsDataClone = new PDFArchitectSettingsData();
                pdfArchitectSettingsDataClone.miscellaneous = this.miscellaneous.Clone();
                return pdfArchitectSettingsDataClone;
            }

            public void readValues(taldario.DataStorage.Data data)
            {
                this.miscellaneous.readValues(data);
            }
            public void storeValues(taldario.DataStorage.Data data)
            {
                this.miscellaneous.storeValues(data);
            }
    }

    public class PDFArchitectSettingsHeader
    {
        public DateTime createDate = DateTime.Now;
        public Version settingsVersion = new Version("0.0.0.0");
        public  PlatformID platformID = Environment.OSVersion.Platform;
        public Version operatingSystemVersion = new Version("0.0.0.0");
        public String servicePack = "";
        public Version commonLanguageRuntimeVersion = new Version("0.0.0.0");
        public Version assemblyVersion = new Version("0.0.0.0");

        public PDFArchitectSettingsHeader()
        {
                this.createDate = DateTime.Now;
                this.platformID = Environment.OSVersion.Platform;
                this.operatingSystemVersion = Environment.OSVersion.Version;
                this.servicePack = Environment.OSVersion.ServicePack;
                this.commonLanguageRuntimeVersion = Environment.Version;
                this.assemblyVersion = Assembly.GetEntryAssembly().GetName().Version;
        }
        /// <summary>
        /// Each field falls back on its own when missing or unparsable: createDate to now,
        /// platformID to the running platform, versions to 0.0.0.0. A stored "1.2" becomes Version
        /// 1.2, while "abc" makes the Version constructor throw and gives 0.0.0.0.
        /// </summary>
        public void readValues(taldario.DataStorage.Data data)
        {
            try { this.createDate = DateTime.Parse(data.getValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\createDate")); }
            catch { this.createDate = DateTime.Now; }

            try { this.settingsVersion = new Version(data.getValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\settingsVersion")); }
            catch { this.settingsVersion = new Version("0.0.0.0"); }

            try { this.platformID = (PlatformID)Enum.Parse(typeof(PlatformID), data.getValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\platformID")); }
            catch { this.platformID = Environment.OSVersion.Platform; }

            try { this.operatingSystemVersion = new Version(data.getValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\operatingSystemVersion")); }
            catch { this.operatingSystemVersion = new Version("0.0.0.0"); }

            // Taken as read, with no fallback, unlike the other header fields.
            this.servicePack = data.getValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\servicePack");

            try { this.commonLanguageRuntimeVersion = new Version(data.getValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\commonLanguageRuntimeVersion")); }
            catch { this.commonLanguageRuntimeVersion = new Version("0.0.0.0"); }

            try { this.assemblyVersion = new Version(data.getValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\assemblyVersion")); }
            catch { this.assemblyVersion = new Version("0.0.0.0"); }
        }

        /// <summary>
        /// ToString output matches the parsers in readValues, and PlatformID is stored by enum
        /// name. The date text follows the current culture, so it reads back only under the same
        /// culture and loses fractions of a second.
        /// </summary>
        public void storeValues(taldario.DataStorage.Data data)
        {
            data.setValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\createDate", this.createDate.ToString());
            data.setValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\settingsVersion", this.settingsVersion.ToString());
            data.setValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\platformID", this.platformID.ToString());
            data.setValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\operatingSystemVersion", this.operatingSystemVersion.ToString());
            data.setValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\servicePack", this.servicePack);
            data.setValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\commonLanguageRuntimeVersion", this.commonLanguageRuntimeVersion.ToString());
            data.setValue("PDFArchitectSettings\\PDFArchitectSettingsHeader\\assemblyVersion", this.assemblyVersion.ToString());
        }
    }
}
