/*
 * Runs the program's entry point as the user would: with no arguments, with "-input" and a saved
 * project, and with "-input" alone. CyTestUtil.Start hands the main window to a callback and then
 * closes it, so each test copies what it needs into locals inside that callback and asserts only
 * after Start returns. The project test writes an extra device file, saves a project that names
 * it, and removes the file afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using pelnetec.Data;
using pelnetec.Tabs;
using pelnetec.Utils;
using Xunit;

namespace pelnetec.Tests
{
    public class CyStartTests
    {
        [Fact]
        public void NoArgumentsStartsANewProjectLaidOutFromTheDevice()
        {
            CySlotConfiguration[] slots = null;
            // ToArray takes the slots while the form is still open; the asserts run after it has
            // been closed.
            CyTestUtil.Start(new string[0], form => slots = CyTestUtil.Parameters(form).SlotsConfiguration.Slots.ToArray());

            Assert.Equal(new[] { "Not used", "Not used", "Not used", "Not used" }, slots.Select(s => s.PartNumber));
            // Slots follow one another at 0x10000 steps, and each end is start plus size minus
            // one, e.g. 0x18000000 + 0x10000 - 1 = 0x1800FFFF.
            Assert.Equal(new[] { "0x18000000", "0x18010000", "0x18020000", "0x18030000" }, slots.Select(s => s.StartAddress));
            Assert.Equal(new[] { "0x1800FFFF", "0x1801FFFF", "0x1802FFFF", "0x1803FFFF" }, slots.Select(s => s.EndAddress));
            Assert.All(slots, s => Assert.Equal("0x10000", s.Size));
        }

        [Fact]
        public void InputLoadsTheProjectWithItsOwnDevice()
        {
            var device = Path.Combine(CyPathUtil.CY_DEVICES_FOLDER, "MCU_DEVICE_B.xml");
            // The new device is a copy with its name and address range changed, so addresses near
            // 0x60000000 can only come from the device the project names.
            File.WriteAllText(device, File.ReadAllText(Path.Combine(CyPathUtil.CY_DEVICES_FOLDER, "MCU_DEVICE_A.xml"))
                .Replace("MCU_DEVICE_A", "MCU_DEVICE_B").Replace("0x18000000", "0x60000000").Replace("0x1FFFFFFF", "0x67FFFFFF"));
            var path = Path.Combine(CyTestUtil.NewFolder(), "saved.zalretia");
            var project = new ZalreTiaConfiguration(true) { DevicePath = "devices/MCU_DEVICE_B.xml" };
            project.Slots[1].PartNumber = "QSPI_NOR_16MB";
            project.Slots[1].MemoryConfigsPath = "QSPI_NOR_16MB";
            project.Slots[1].MemoryMapped = true;
            project.Slots[1].StartAddress = "0x60100000";
            project.Slots[1].Size = "0x100000";
            // 0x60100000 + 0x100000 - 1 = 0x601FFFFF keeps the slot consistent, so validation
            // should report no errors.
            project.Slots[1].EndAddress = "0x601FFFFF";
            project.Slots[1].DataSelect = ZalreTiaDataSelectEnum.QUAD_SPI_DATA_0_3;
            CySerializer.SerializeToFile(project, path);

            string title = null, shown = null;
            CySlotConfiguration slot = null;
            List<string> errors = null;
            uint start;
            try
            {
                start = new CyParameters(path).StartAddress;
                CyTestUtil.Start(new[] { "-input", path }, form =>
                {
                    title = form.Text;
                    shown = CyTestUtil.Field<ComboBox>(form, "m_cbDevicePartNumber").Text;
                    slot = CyTestUtil.Parameters(form).SlotsConfiguration.Slots[1];
                    errors = CyTestUtil.Field<ZalreTiaSlotConfigTab>(form, "m_zalreTiaSlotConfigTab").SlotsValidate();
                });
            }
            finally
            {
                // Deleting in finally removes the extra device even when loading or inspecting
                // throws.
                File.Delete(device);
            }

            Assert.Equal(0x60000000u, start);
            Assert.EndsWith(path, title);
            Assert.Equal("MCU_DEVICE_B", shown);
            Assert.Equal("QSPI_NOR_16MB", slot.PartNumber);
            Assert.True(slot.MemoryMapped);
            Assert.Equal("0x60100000", slot.StartAddress);
            Assert.Equal(ZalreTiaDataSelectEnum.QUAD_SPI_DATA_0_3, slot.DataSelect);
            Assert.Empty(errors);
        }

        [Fact]
        public void OtherArgumentsThrowTheUsage()
        {
            var main = typeof(CyMainForm).Assembly.EntryPoint;
            // A call through reflection wraps the entry point's exception, so the usage text is
            // read from InnerException.
            var ex = Assert.Throws<TargetInvocationException>(() => main.Invoke(null, new object[] { new[] { "-input" } }));
            Assert.Contains("-input <path to *.zalretia>", ex.InnerException.Message);
        }
    }
}
