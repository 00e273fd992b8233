/*
 * Runs Generate Source Code on a project that was never saved, then checks both the project file
 * and the generated slot files.
 */
using System.IO;
using pelnetec.Utils;
using Xunit;

namespace pelnetec.Tests
{
    public class CyGeneratorTests
    {
        [Fact]
        public void GenerateSavesTheProjectAndWritesTheSlotsInUse()
        {
            var folder = CyTestUtil.NewFolder();
            var project = Path.Combine(folder, "gen.zalretia");
            var output = Path.Combine(folder, "out");
            using (var form = new CyMainForm(project))
            {
                form.Show();
                var parameters = CyTestUtil.Parameters(form);
                parameters.AppConfiguration.OutputFolder = output;
                parameters.SlotsConfiguration.Slots[0].PartNumber = "QSPI_NOR_16MB";
                parameters.SlotsConfiguration.Slots[0].DataSelect = ZalreTiaDataSelectEnum.QUAD_SPI_DATA_0_3;
                parameters.SlotsConfiguration.Slots[2].PartNumber = "Auto_detect_SFDP";

                var shown = CyTestUtil.Answering(() => CyTestUtil.Click(form, "Generate Source Code"));

                // Exactly one message is expected, and it names the generated source file.
                Assert.Contains(Path.Combine(output, "memory_slots.c"), Assert.Single(shown));
            }

            Assert.True(File.Exists(project));
            // Only the two slots given a part number are counted.
            Assert.Contains("#define MEMORY_SLOT_COUNT (2u)", File.ReadAllText(Path.Combine(output, "memory_slots.h")));
            var source = File.ReadAllText(Path.Combine(output, "memory_slots.c"));
            // Slot 0 starts at 0x18000000 and slot 2 at 0x18020000, two sizes of 0x10000 higher;
            // slot 2 keeps its default data select, and both print -1 because neither is paired.
            Assert.Contains("{ 0u, \"QSPI_NOR_16MB\", false, 0x18000000u, 0x10000u, \"QUAD_SPI_DATA_0_3\", -1 }", source);
            Assert.Contains("{ 2u, \"Auto_detect_SFDP\", false, 0x18020000u, 0x10000u, \"SPI_MOSI_MISO_DATA_0_1\", -1 }", source);
        }
    }
}
