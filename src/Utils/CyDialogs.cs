/*
 * Shows the given text in a modal box titled Error when CyValidator.IsError accepts the status,
 * and in one titled Warning when IsWarning accepts it.
 */
using System.Windows.Forms;

namespace pelnetec.Utils
{
    public static class CyDialogs
    {
        public static void ShowStatus(int status, string error)
        {
            if (CyValidator.IsError(status))
            {
                MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (CyValidator.IsWarning(status))
            {
                MessageBox.Show(error, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
