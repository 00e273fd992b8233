using System;
using System.Windows.Forms;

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
            // With no arguments the form starts with an empty project path.
            if (args.Length > 0)
            {
                // Only the exact form "-input <path>" is accepted; the switch is matched without
                // regard to case.
                if ( args.Length != 2 || !string.Equals(args[0], "-input", StringComparison.OrdinalIgnoreCase))
                {
                    throw new Exception("expected APP call: SMIFConfigurationTool.exe -input <path to *.zalretia>");
                }
                path = args[1];
            }


            Application.Run(new CyMainForm(path));
        }      
    }
}
