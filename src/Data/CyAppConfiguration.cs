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
        [DisplayName("Default *.zalretia file")]
        [Editor(typeof(CyFileLocationEditor), typeof(UITypeEditor))]
        [Description("This *.zalretia file will be loaded as a default project file.")]
        [System.Xml.Serialization.XmlElement("ZalretiaFile")]
        [Category("Files")]
        public string ZalretiaFile { get; set; }

        /// <summary>
        /// Folder to save output *.c and *.h files.
        /// </summary>
        [System.Xml.Serialization.XmlElement("OutputFolder")]
        [DisplayName("Output folder")]
        [Description("Generated files will be put in this folder.")]
        [Category("Folders")]
        [Editor(typeof(CyFolderSelectionEditor), typeof(UITypeEditor))]
        public string OutputFolder { get; set; }

        /// <summary>
        /// Folder with user memories.
        /// </summary>
        [Category("Folders")]
        [Description("Memories from this folder will be added to the list of memories in the application.")]
        [System.Xml.Serialization.XmlElement("MemoryFolder")]
        [Editor(typeof(CyFolderSelectionEditor), typeof(UITypeEditor))]
        [DisplayName("User memory folder")]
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
