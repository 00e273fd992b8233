using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace pelnetec.Utils
{
    /// <summary>
    /// Property grid editor that opens a save dialog for a *.zalretia file. It returns the chosen
    /// path, or the old value when the dialog is cancelled.
    /// </summary>
    public class CyFileLocationEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {  
            using (SaveFileDialog sfd = new SaveFileDialog())
            {   
                sfd.Title = Properties.Resources.SelectDialogTitleZalretia;
                sfd.Filter = Properties.Resources.SaveDialogFilterZalretia; 

                // The start folder is set only when the property already has a value; otherwise
                // the dialog uses its own default.
                if (value != null)
                {
                    sfd.InitialDirectory = CyPathUtil.USER_FOLDER;
                }

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    return sfd.FileName;
                }
            }
            return value;
        }
    }
}
