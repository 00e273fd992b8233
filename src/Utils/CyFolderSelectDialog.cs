using System.Windows.Forms;

namespace pelnetec.Utils
{
    /// <summary>
    /// Folder chooser over the framework's FolderBrowserDialog. The chosen folder is returned in
    /// FileName, so callers treat it like the path of a file dialog.
    /// </summary>
    public class CyFolderSelectDialog
    {
        /// <summary>
        /// Text shown above the folder tree.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Folder selected when the dialog opens.
        /// </summary>
        public string InitialDirectory { get; set; }

        /// <summary>
        /// Folder the user chose; set only when Show returns true.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Shows the dialog and returns true when a folder was chosen.
        /// </summary>
        public bool Show()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.Description = Title;
                dialog.SelectedPath = InitialDirectory;
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
