/*
 * Checks that a project file chosen as ZalretiaFile in the Configurations dialog is loaded by the
 * next main window that starts with no path.
 */
using System.IO;
using System.Windows.Forms;
using pelnetec.Data;
using pelnetec.Utils;
using Xunit;

namespace pelnetec.Tests
{
    public class CyConfigurationTests
    {
        [Fact]
        public void TheDefaultProjectSetInConfigurationsLoadsAtTheNextStart()
        {
            var project = Path.Combine(CyTestUtil.NewFolder(), "default.zalretia");
            var saved = new ZalreTiaConfiguration(true) { DevicePath = "MCU_DEVICE_A.xml" };
            saved.Slots[3].Description = "from the default project";
            // The project is on disk before either window opens, and one slot description lets the
            // test recognise it.
            CySerializer.SerializeToFile(saved, project);
            try
            {
                using (var form = new CyMainForm(string.Empty))
                {
                    form.Show();
                    CyTestUtil.Answering(() => CyTestUtil.Click(form, "Configurations..."), dialog =>
                    {
                        ((CyAppConfiguration)CyTestUtil.Field<PropertyGrid>(dialog, "m_propertyGrid").SelectedObject).ZalretiaFile = project;
                        CyTestUtil.Field<Button>(dialog, "m_buttonClose").PerformClick();
                    });
                }

                // A second window, never shown, must already hold the project, so the loading
                // happens in its constructor.
                using (var form = new CyMainForm(string.Empty))
                {
                    Assert.Equal(project, CyTestUtil.Parameters(form).ZalretiaFile);
                    Assert.Equal("from the default project", CyTestUtil.Parameters(form).SlotsConfiguration.Slots[3].Description);
                }
            }
            finally
            {
                // Deleting the saved application configuration keeps this default project from
                // loading in other tests that start a window with no path.
                File.Delete(CyPathUtil.APP_CONFIG_FILE);
            }
        }
    }
}
