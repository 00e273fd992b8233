/*
 * Tests Save *.zalretia File. A valid project is written to the window's path. A description the
 * serializer refuses, or a failing slot, shows one message and writes nothing.
 */
using System.IO;
using pelnetec.Data;
using Xunit;

namespace pelnetec.Tests
{
    public class CyProjectFileTests
    {
        static CyMainForm NewProject(string path)
        {
            // The path need not exist yet; the caller disposes the window it gets back.
            var form = new CyMainForm(path);
            form.Show();
            return form;
        }

        [Fact]
        public void SaveWritesTheProjectToItsPath()
        {
            var path = Path.Combine(CyTestUtil.NewFolder(), "new.zalretia");
            using (var form = NewProject(path))
            {
                CyTestUtil.Parameters(form).SlotsConfiguration.Slots[2].Description = "kept";
                CyTestUtil.Click(form, "Save *.zalretia File");

                // A lone surrogate the serializer refuses: the error is shown and the saved file stays.
                CyTestUtil.Parameters(form).SlotsConfiguration.Slots[2].Description = "\uD800";
                Assert.Single(CyTestUtil.Answering(() => CyTestUtil.Click(form, "Save *.zalretia File")));
            }

            int status;
            string message;
            var saved = CySerializer.DeserializeFromFile<ZalreTiaConfiguration>(path,
                Utils.CyPathUtil.GetXMLSchemaFilePath("xsdConfig.xsd"), out status, out message);
            Assert.Equal(Utils.CyConst.SUCCESS, status);
            Assert.Equal(4, saved.Slots.Count);
            // The second save failed, so the file still holds the first description.
            Assert.Equal("kept", saved.Slots[2].Description);
            // Slot 2's default start address is saved along with the description.
            Assert.Equal("0x18020000", saved.Slots[2].StartAddress);
        }

        [Fact]
        public void SaveWritesNothingWhileASlotFails()
        {
            var path = Path.Combine(CyTestUtil.NewFolder(), "bad.zalretia");
            using (var form = NewProject(path))
            {
                var slot = CyTestUtil.Parameters(form).SlotsConfiguration.Slots[0];
                slot.MemoryMapped = true;
                slot.Size = "0x8000";
                // 0x18000000 + 0x8000 − 1 = 0x18007FFF, a mapped window of 0x8000, which
                // StartEndAddrValidate answers with SlotMemorySizeErr.
                slot.EndAddress = "0x18007FFF";

                var shown = CyTestUtil.Answering(() => CyTestUtil.Click(form, "Save *.zalretia File"));

                Assert.StartsWith("1. ", Assert.Single(shown));
            }
            // The failing check stops the save before any file is written.
            Assert.False(File.Exists(path));
        }
    }
}
