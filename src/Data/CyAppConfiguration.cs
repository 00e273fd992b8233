using pelnetec.Properties;
using pelnetec.Utils;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace pelnetec.Data
{
    /// <summary>
    /// Defines the application configuration file.
    /// This configuration file adds default memories to the list and applies default input/output files.
    /// </summary>
    [Serializable]
    public class CyAppConfiguration
    {
        /// <summary>
        /// Path to *.zalretia file.
        /// </summary>
        [DisplayName(CyConst.C_ZALRETIA_FILE)]
        [Editor(typeof(CyFileLocationEditor), typeof(UITypeEditor))]
        [Description(CyConst.C_DESCRIPTION_ZALRETIA_FILE)]
        [System.Xml.Serialization.XmlElement("ZalretiaFile")]
        [Category(CyConst.CATEGORY_FILES)]
        public string ZalretiaFile { get; set; }

        /// <summary>
        /// Folder to save output *.c and *.h files.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OutputFolder")]
        [DisplayName(CyConst.C_OUTPUT_FOLDER)]
        [Description(CyConst.C_DESCRIPTION_OUTPUT_FOLDER)]
        [Category(CyConst.CATEGORY_FOLDERS)]
        [Editor(typeof(CyFolderSelectionEditor), typeof(UITypeEditor))]
        public string OutputFolder { get; set; }

        /// <summary>
        /// Folder with user memories.
        /// </summary>
        [Category(CyConst.CATEGORY_FOLDERS)]
        [Description(CyConst.C_DESCRIPTION_MEMORY_FOLDERS)]
        [System.Xml.Serialization.XmlElement("MemoryFolder")]
        [Editor(typeof(CyFolderSelectionEditor), typeof(UITypeEditor))]
        [DisplayName(CyConst.C_MEMORY_FOLDERS)]
        public string MemoryFolder { get; set; }

        /// <summary>
        /// Empty strings rather than nulls, so ZalretiaFile and the folder checks never see null from
        /// a newly created configuration.
        /// </summary>
        public CyAppConfiguration()
        {
            ZalretiaFile = "";
            OutputFolder = "";
            MemoryFolder = "";
        }

    }
}
