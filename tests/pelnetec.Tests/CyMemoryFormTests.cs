/*
 * Tests the memory dialog. A memory created from the main window joins the slot grid's part list
 * and holds every command. An opened memory keeps its erase time through Save. An empty part
 * number is refused and no file is written.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using pelnetec.Data;
using pelnetec.Tabs;
using pelnetec.Utils;
using Xunit;

namespace pelnetec.Tests
{
    public class CyMemoryFormTests
    {
        /// <summary>
        /// Fills the part number of a new memory, gives it a location and presses Save.
        /// </summary>
        static DialogResult SaveNew(string partNumber, string path, out string[] shown)
        {
            using (var form = new CyCreateMemoryForm(string.Empty))
            {
                form.Show();
                var tab = form.Controls.OfType<ZalreTiaMemoryConfigTab>().Single();
                tab.Controls.Find("m_tbUserPartNumber", true).Single().Text = partNumber;
                tab.Controls.Find("m_tbSizeOfMemory", true).Single().Text = "0x1000000";
                // Giving a location up front keeps the Save handler from asking for one.
                tab.SetLocation(path);
                // Each message the Save click shows comes back through shown; the result is OK
                // only when the memory was written.
                shown = CyTestUtil.Answering(() => CyTestUtil.Field<Button>(form, "m_buttonSave").PerformClick()).ToArray();
                return form.DialogResult;
            }
        }

        [Fact]
        public void CreateSavesANewMemoryThatJoinsThePartList()
        {
            var folder = CyTestUtil.NewFolder();
            var path = Path.Combine(folder, "mine.cymem");
            using (var form = new CyMainForm(string.Empty))
            {
                form.Show();
                // The new file is saved into this memory folder, which lets it show up in the part
                // list.
                CyTestUtil.Parameters(form).AppConfiguration.MemoryFolder = folder;
                var grid = CyTestUtil.Field<DataGridView>(CyTestUtil.Field<ZalreTiaSlotConfigTab>(form, "m_zalreTiaSlotConfigTab"), "m_dgvSlotsConfig");
                grid.CurrentCell = grid.Rows[2].Cells["PartNumber"];
                // An edit of slot 2's part number is already open when the memory is created.
                grid.BeginEdit(false);
                CyTestUtil.Answering(() => CyTestUtil.Click(form, "Create *.cymem File..."), dialog =>
                {
                    var tab = dialog.Controls.OfType<ZalreTiaMemoryConfigTab>().Single();
                    tab.Controls.Find("m_tbUserPartNumber", true).Single().Text = "MY_MEMORY";
                    tab.Controls.Find("m_tbSizeOfMemory", true).Single().Text = "0x1000000";
                    tab.SetLocation(path);
                    CyTestUtil.Field<Button>(dialog, "m_buttonSave").PerformClick();
                });

                // Beginning the edit again brings up the combo with the list as it stands after
                // the save.
                grid.BeginEdit(false);
                // The list names the memory by its file name, mine, not by its part number
                // MY_MEMORY.
                Assert.Contains("mine", ((ComboBox)grid.EditingControl).Items.Cast<string>());
            }

            int status;
            string message;
            var memory = CySerializer.DeserializeFromFile<CyMemoryConfiguration>(path,
                CyPathUtil.GetXMLSchemaFilePath(CyConst.XML_SCHEMA_MEMORY_FILE), out status, out message);
            Assert.Equal(CyConst.SUCCESS, status);
            Assert.Equal("MY_MEMORY", memory.PartNumber);
            Assert.Equal("0x1000000", memory.SizeOfMemory);
            // A new memory holds each command of CyConst.COMMANDS, in the order of its keys.
            Assert.Equal(CyConst.COMMANDS.Keys, memory.Commands.Select(c => c.CommandName));
        }

        [Fact]
        public void OpenAndSaveKeepAnEraseTimeOfPartSeconds()
        {
            var path = Path.Combine(CyTestUtil.NewFolder(), "user_mem.cymem");
            File.WriteAllText(path, File.ReadAllText(Path.Combine(CyPathUtil.CY_SUPPORTED_MEMORY_FOLDER, "QSPI_NOR_16MB.cymem"))
                .Replace("QSPI_NOR_16MB", "USER_MEM").Replace("<EraseTime>1000<", "<EraseTime>1500<"));
            using (var form = new CyCreateMemoryForm(path))
            {
                form.Show();
                // Saving with no edit at all must write the file and close the dialog with OK.
                CyTestUtil.Field<Button>(form, "m_buttonSave").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            int status;
            string message;
            var memory = CySerializer.DeserializeFromFile<CyMemoryConfiguration>(path,
                CyPathUtil.GetXMLSchemaFilePath(CyConst.XML_SCHEMA_MEMORY_FILE), out status, out message);
            Assert.Equal(1500u, memory.EraseTime);
        }

        [Fact]
        public void SaveRefusesAnEmptyPartNumber()
        {
            var path = Path.Combine(CyTestUtil.NewFolder(), "empty.cymem");
            string[] shown;

            Assert.NotEqual(DialogResult.OK, SaveNew(string.Empty, path, out shown));

            // One message appears, the first of a numbered list, and no file is on disk.
            Assert.StartsWith("1. ", Assert.Single(shown));
            Assert.False(File.Exists(path));
        }
    }
}
