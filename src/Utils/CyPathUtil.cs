/*
 * Builds absolute paths from the names in CyConst. Program files, templates and the devices and
 * memory folders sit under the application base directory, the app configuration sits under
 * per-user application data, and the user folder is the product name inside Documents. The static
 * fields are computed once, on first use.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace pelnetec.Utils
{
    public static class CyPathUtil
    {
        public static readonly string HELP_FILE_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CyConst.HELP_FILE);
        public static readonly string EXE_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory , CyConst.C_CY_HEADER_GENERATOR_FILE_NAME);
        public static readonly string CY_DEVICES_FOLDER = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CyConst.C_CY_DEVICES_FOLDER);
        public static readonly string CY_SUPPORTED_MEMORY_FOLDER = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CyConst.C_CY_SUPPORTED_MEMORY_FOLDER);

        public static readonly string CY_DEFAULT_MEMORY_FILE_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CyConst.TEMPLATE_FOLDER, CyConst.DEFAULT_MEMORY_FILE);

        public static readonly string APP_CONFIG_FILE = Path.Combine(Application.UserAppDataPath, CyConst.C_CY_APP_CONFIGURATION_NAME);

        public static readonly string USER_FOLDER = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Application.ProductName);

        /// <summary>
        /// Removes the tools\win\smif_config text from the base directory so the doc folder is
        /// looked up above it; when that text is absent, Replace leaves the directory unchanged.
        /// </summary>
        public static readonly string UserGuideFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace(CyConst.PDL_PATH, String.Empty), CyConst.C_DOC_FOLDER, CyConst.C_CY_USER_GUIDE_FILE);
                
        /// <summary>
        /// For example, XML_SCHEMA_MEMORY_FILE gives the base directory, then templates, then
        /// xsdMemory.xsd.
        /// </summary>
        public static string GetXMLSchemaFilePath(string xmlSchemaFileName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, CyConst.TEMPLATE_FOLDER, xmlSchemaFileName);
        }
    }
}
