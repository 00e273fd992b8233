/*
 * Drives the main window's slot grid through its editing controls. Checks that each edit reaches
 * the slots and the memory tab, and that read-only states and error texts follow.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using pelnetec.Tabs;
using Xunit;

namespace pelnetec.Tests
{
    /// <summary>
    /// The slot grid as the main window builds it, edited through its editing controls as a user
    /// edits it.
    /// </summary>
    public class CySlotGridTests
    {
        static Control Edit(DataGridView grid, int row, string column)
        {
            // Makes the cell current and opens its editor unless it is already open, then returns
            // the control a user would type or choose in.
            grid.CurrentCell = grid[column, row];
            if (!grid.IsCurrentCellInEditMode)
            {
                grid.BeginEdit(true);
            }
            return grid.EditingControl;
        }

        static void Choose(DataGridView grid, int row, string column, string text)
        {
            var combo = (ComboBox)Edit(grid, row, column);
            // FindStringExact gives -1 for text not in the list, and that clears the selection.
            combo.SelectedIndex = combo.FindStringExact(text);
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so it is
            // raised by reflection, as a user's choice would raise it.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo, new object[] { EventArgs.Empty });
        }

        static void Click(DataGridView grid, int row, string column)
        {
            Edit(grid, row, column);
            var cell = (IDataGridViewEditingCell)grid.CurrentCell;
            // Works only for check box cells, since the cast fails otherwise. The value is flipped
            // in the editor, and the content click is raised as a mouse click raises it.
            cell.EditingCellFormattedValue = !(bool)cell.EditingCellFormattedValue;
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
        }

        [Fact]
        public void EditsOfTheSlotsRunTheirRules()
        {
            using (var form = new CyMainForm(string.Empty))
            {
                form.Show();
                var grid = CyTestUtil.Field<DataGridView>(CyTestUtil.Field<ZalreTiaSlotConfigTab>(form, "m_zalreTiaSlotConfigTab"), "m_dgvSlotsConfig");
                var memoryTab = CyTestUtil.Field<ZalreTiaMemoryConfigTab>(form, "m_zalreTiaMemoryConfigTab");
                var slots = CyTestUtil.Parameters(form).SlotsConfiguration.Slots;

                Choose(grid, 1, "PartNumber", "QSPI_NOR_16MB");
                Assert.Equal("QSPI_NOR_16MB", slots[1].PartNumber);
                Assert.Equal("QSPI_NOR_16MB", memoryTab.MemoryConfiguration.PartNumber);
                // A slot that is not memory mapped has no editable start address.
                Assert.True(grid[0, 1].OwningRow.Cells["StartAddress"].ReadOnly);

                Click(grid, 1, "MemoryMapped");
                Assert.True(slots[1].MemoryMapped);
                Assert.False(grid["StartAddress", 1].ReadOnly);
                // Once mapped, the supported QSPI_NOR_16MB needs a quad data select, so DataSelect
                // shows an error until one is chosen.
                Assert.NotEmpty(grid["DataSelect", 1].ErrorText);

                Choose(grid, 1, "DataSelect", "Quad SPI-Data[0:3]");
                Assert.Equal(Utils.ZalreTiaDataSelectEnum.QUAD_SPI_DATA_0_3, slots[1].DataSelect);
                Assert.Empty(grid["DataSelect", 1].ErrorText);

                Edit(grid, 1, "StartAddress").Text = "0x18100000";
                Edit(grid, 1, "Size").Text = "0x100000";
                Assert.Equal("0x18100000", slots[1].StartAddress);
                // End = start + size − 1 = 0x18100000 + 0x100000 − 1.
                Assert.Equal("0x181FFFFF", slots[1].EndAddress);

                Edit(grid, 1, "Size").Text = string.Empty;
                // An empty size leaves the end address as it was.
                Assert.Equal("0x181FFFFF", slots[1].EndAddress);

                Choose(grid, 0, "PartNumber", "Auto_detect_SFDP");
                Choose(grid, 0, "DualQuad", "1");
                // Pairing slot 0 with 1 sets the partner's pair to 0 and copies slot 0's part
                // number to it.
                Assert.Equal("0", slots[1].DualQuad);
                Assert.Equal("Auto_detect_SFDP", slots[1].PartNumber);

                Click(grid, 0, "WriteEnable");
                // An edit of slot 0 also reaches its partner.
                Assert.True(slots[1].WriteEnable);

                // A partner beyond the four slots, as a hand-edited project may hold: PairSlots
                // refuses the pairing and slot 1 keeps its pair.
                slots[3].DualQuad = "7";
                CyTestUtil.Answering(() => Choose(grid, 1, "DualQuad", "3"), null, DialogResult.Yes);
                Assert.Equal("0", slots[1].DualQuad);
                Assert.Equal("7", slots[3].DualQuad);
            }
        }
    }
}
