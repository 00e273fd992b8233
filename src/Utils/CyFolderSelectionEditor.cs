using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace pelnetec.Utils
{
    /// <summary>
    /// Property grid editor for folder paths, built on CyFolderSelectDialog.
    /// </summary>
    public class CyFolderSelectionEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            // Create folder selection dialog
            CyFolderSelectDialog dialog = new CyFolderSelectDialog();

            if (value != null)
            {
                // Set initial directory to the folder the property holds, or to the user folder
                // while it holds none
                dialog.InitialDirectory = value.ToString() == string.Empty ? CyPathUtil.USER_FOLDER : value.ToString();
            }

            // Show folder selection dialog
            if (dialog.Show())
            {
                return dialog.FileName;
            }

            // On cancel the original value is returned, so the grid records no change.
            return value;
        }
    }
}
