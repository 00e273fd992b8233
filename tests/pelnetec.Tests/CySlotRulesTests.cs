/*
 * Tests the slot rules of CyParameters and CyValidator without the grid. Covered are pairing and
 * unpairing, the question asked before breaking a pair, and copying an edit to the partner. Also
 * covered are the address checks of a mapped slot and the data select that a mapped supported
 * memory needs.
 */
using System.Windows.Forms;
using pelnetec.Data;
using pelnetec.Properties;
using pelnetec.Utils;
using Xunit;

namespace pelnetec.Tests
{
    /// <summary>
    /// The rules the slot grid rests on: pairing and the checks of each slot.
    /// </summary>
    public class CySlotRulesTests
    {
        /// <summary>
        /// A new project on the shipped device, laid out as at the start.
        /// </summary>
        static CyParameters NewProject()
        {
            var parameters = new CyParameters(string.Empty);
            parameters.Device = new CyDevice { PartNumber = "MCU_DEVICE_A", StartAddress = "0x18000000", EndAddress = "0x1FFFFFFF" };
            // Lays the slots out over the device before any test reads their addresses.
            parameters.ResetSizeAndAddresses();
            return parameters;
        }

        [Fact]
        public void PairSlotsPairsBothWaysAndUnpairs()
        {
            var parameters = NewProject();
            var slots = parameters.SlotsConfiguration.Slots;
            slots[0].PartNumber = "Auto_detect_SFDP";

            // PairSlots takes the slot, its old pair and its new pair; pairing copies the part
            // number and start address to the partner.
            Assert.True(parameters.PairSlots(0, "None", "1"));
            Assert.Equal("1", slots[0].DualQuad);
            Assert.Equal("0", slots[1].DualQuad);
            Assert.Equal("Auto_detect_SFDP", slots[1].PartNumber);
            Assert.Equal(slots[0].StartAddress, slots[1].StartAddress);

            // Setting the pair back to None frees both slots.
            Assert.True(parameters.PairSlots(0, "1", "None"));
            Assert.Equal("None", slots[0].DualQuad);
            Assert.Equal("None", slots[1].DualQuad);
        }

        [Fact]
        public void PairingWithAPairedSlotAsksFirst()
        {
            var parameters = NewProject();
            var slots = parameters.SlotsConfiguration.Slots;
            parameters.PairSlots(0, "None", "1");

            // Starting at true shows that the refused call really returned false.
            bool paired = true;
            var asked = CyTestUtil.Answering(() => paired = parameters.PairSlots(2, "None", "1"), null, DialogResult.No);
            // One question is asked because slot 1 is already paired with slot 0; answered No,
            // nothing changes.
            Assert.Single(asked);
            Assert.False(paired);
            Assert.Equal("None", slots[2].DualQuad);
            Assert.Equal("0", slots[1].DualQuad);

            CyTestUtil.Answering(() => paired = parameters.PairSlots(2, "None", "1"), null, DialogResult.Yes);
            Assert.True(paired);
            // Answered Yes, slot 0 loses its pair and slots 1 and 2 pair with each other.
            Assert.Equal("None", slots[0].DualQuad);
            Assert.Equal("2", slots[1].DualQuad);
            Assert.Equal("1", slots[2].DualQuad);
        }

        [Fact]
        public void SyncPairedSlotsCopiesTheEditToThePartner()
        {
            var parameters = NewProject();
            var slots = parameters.SlotsConfiguration.Slots;
            parameters.PairSlots(0, "None", "1");
            slots[1].Size = "0x20000";
            slots[1].WriteEnable = true;

            parameters.SyncPairedSlots(1);

            Assert.Equal("0x20000", slots[0].Size);
            Assert.True(slots[0].WriteEnable);
            // The partner takes the size and write enable but keeps its own pair and slave slot.
            Assert.Equal("1", slots[0].DualQuad);
            Assert.Equal("0", slots[1].DualQuad);
            Assert.Equal(0, slots[0].SlaveSlot);
        }

        [Fact]
        public void StartEndAddrValidateChecksTheWindowOfAMappedSlot()
        {
            var parameters = NewProject();
            var slots = parameters.SlotsConfiguration.Slots;
            slots[0].MemoryMapped = true;
            slots[1].MemoryMapped = true;
            // Sets slot 1 to a start and to an end of start + size − 1, then returns the error
            // text for its start address, which is empty when it passes.
            string Check(string start, string size)
            {
                uint first = uint.Parse(start.Substring(2), System.Globalization.NumberStyles.HexNumber);
                slots[1].StartAddress = start;
                slots[1].EndAddress = "0x" + (first + uint.Parse(size.Substring(2), System.Globalization.NumberStyles.HexNumber) - 1).ToString("X");
                string error;
                CyValidator.StartEndAddrValidate(parameters, 1, "StartAddress", start, out error);
                return error;
            }

            // The window 0x18100000 to 0x181FFFFF passes.
            Assert.Equal(string.Empty, Check("0x18100000", "0x100000"));
            // 0x18000000 to 0x1800FFFF is where slot 0, also mapped, lies; the message quotes the
            // window being checked.
            Assert.Equal(string.Format(Resources.StartEndRangeErrorFMT, "StartAddress", "0x18000000", "0x1800FFFF"), Check("0x18000000", "0x10000"));
            Assert.Equal(Resources.SlotMemorySizeErr, Check("0x18100000", "0x8000"));
            Assert.Equal(Resources.SizeMultiplicity, Check("0x18100000", "0x30000"));
            // 0x18110000 is not a multiple of 0x20000.
            Assert.Equal(Resources.StartAddressMultiplicity, Check("0x18110000", "0x20000"));
            // 0x10000000 lies below the device's start at 0x18000000.
            Assert.Equal(string.Format(Resources.StartEndRangeErrorFMT, "StartAddress", "0x10000000", "0x1000FFFF"), Check("0x10000000", "0x10000"));

            slots[1].MemoryMapped = false;
            // An unmapped slot skips these checks, so a low start with size 0x8000 passes.
            Assert.Equal(string.Empty, Check("0x10000000", "0x8000"));
        }

        [Fact]
        public void SupportedMemoryModeValidateWantsQuadForAMappedSupportedMemory()
        {
            var supported = System.IO.Path.Combine(CyPathUtil.CY_SUPPORTED_MEMORY_FOLDER, "QSPI_NOR_16MB.cymem");
            string error;

            // A mapped memory from the supported folder fails on SPI_MOSI_MISO_DATA_0_1, with
            // ErrorMsgSupportedMemoryMode as the error.
            Assert.False(CyValidator.SupportedMemoryModeValidate(true, supported, ZalreTiaDataSelectEnum.SPI_MOSI_MISO_DATA_0_1, out error));
            Assert.Equal(Resources.ErrorMsgSupportedMemoryMode, error);
            Assert.True(CyValidator.SupportedMemoryModeValidate(true, supported, ZalreTiaDataSelectEnum.QUAD_SPI_DATA_4_7, out error));
            // An unmapped slot, or a memory outside the supported folder, passes even on
            // SPI_MOSI_MISO_DATA_0_1.
            Assert.True(CyValidator.SupportedMemoryModeValidate(false, supported, ZalreTiaDataSelectEnum.SPI_MOSI_MISO_DATA_0_1, out error));
            Assert.True(CyValidator.SupportedMemoryModeValidate(true, "/home/user/mine.cymem", ZalreTiaDataSelectEnum.SPI_MOSI_MISO_DATA_0_1, out error));
        }
    }
}
