/*
 * Starts the configuration form, optionally with a project path from the command line. When any
 * arguments are given, their count and the key argument (compared case-insensitively) must match
 * the CyConst values, otherwise startup throws.
 */
using System;
using System.Windows.Forms;
using pelnetec.Utils;

namespace pelnetec
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string path = string.Empty;
            if (args.Length > 0)
            {
                if ( args.Length != CyConst.INPUT_ARGS_LEN || !string.Equals(args[CyConst.INPUT_KEY_INDEX], CyConst.INPUT_KEY, StringComparison.OrdinalIgnoreCase))
                {
                    throw new Exception("expected APP call: SMIFConfigurationTool.exe -input <path to *.zalretia>");
                }
                // Without arguments the path stays empty, and the form starts with no project
                // file.
                path = args[CyConst.INPUT_FILE_INDEX];
            }


            Application.Run(new CyMainForm(path));
        }      
    }
}
