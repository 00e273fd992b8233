// Stand-in for the code generator that Run, Generate Source Code starts (CyPathUtil.EXE_PATH): the
// real generator is outside code that can't be had here. Called as
//   cysmifcodegen --generate "<project.zalretia>" --output "<folder>"
// it reads the slots of the project file and writes one C header and one C source with the slots
// in use into the folder, then prints the paths it wrote. It exits non-zero, saying why, when the
// arguments are wrong or the project file can't be read.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace pelnetec.Stubs
{
    static class Program
    {
        const string C_HEADER_NAME = "memory_slots.h";
        const string C_SOURCE_NAME = "memory_slots.c";

        static int Main(string[] args)
        {
            if (args.Length != 4 || args[0] != "--generate" || args[2] != "--output")
            {
                Console.WriteLine("usage: cysmifcodegen --generate <project file> --output <folder>");
                return 2;
            }

            string project = args[1], folder = args[3];
            string[] entries;
            try
            {
                entries = XDocument.Parse(File.ReadAllText(project)).Descendants("SlotConfig")
                    .Where(slot => (string)slot.Element("PartNumber") != "Not used")
                    .Select(Entry).ToArray();
                Directory.CreateDirectory(folder);
            }
            catch (Exception ex)
            {
                Console.WriteLine("cannot read the project {0}: {1}", project, ex.Message);
                return 1;
            }

            var header = new StringBuilder()
                .AppendLine("/* Memory slots of " + Path.GetFileName(project) + ". */")
                .AppendLine("#ifndef MEMORY_SLOTS_H")
                .AppendLine("#define MEMORY_SLOTS_H")
                .AppendLine()
                .AppendLine("#include <stdbool.h>")
                .AppendLine("#include <stdint.h>")
                .AppendLine()
                .AppendLine("typedef struct")
                .AppendLine("{")
                .AppendLine("    uint8_t slot;")
                .AppendLine("    const char *partNumber;")
                .AppendLine("    bool memoryMapped;")
                .AppendLine("    uint32_t startAddress;")
                .AppendLine("    uint32_t size;")
                .AppendLine("    const char *dataSelect;")
                .AppendLine("    int8_t pairedSlot; /* -1: not paired */")
                .AppendLine("} memory_slot_config_t;")
                .AppendLine()
                .AppendLine("#define MEMORY_SLOT_COUNT (" + entries.Length + "u)")
                .AppendLine()
                .AppendLine("extern const memory_slot_config_t memorySlots[MEMORY_SLOT_COUNT];")
                .AppendLine()
                .AppendLine("#endif /* MEMORY_SLOTS_H */");
            var source = new StringBuilder()
                .AppendLine("/* Memory slots of " + Path.GetFileName(project) + ". */")
                .AppendLine("#include \"" + C_HEADER_NAME + "\"")
                .AppendLine()
                .AppendLine("const memory_slot_config_t memorySlots[MEMORY_SLOT_COUNT] =")
                .AppendLine("{")
                .AppendLine(string.Join("," + Environment.NewLine, entries))
                .AppendLine("};");

            string headerPath = Path.Combine(folder, C_HEADER_NAME), sourcePath = Path.Combine(folder, C_SOURCE_NAME);
            File.WriteAllText(headerPath, header.ToString());
            File.WriteAllText(sourcePath, source.ToString());
            Console.WriteLine("Generated " + headerPath);
            Console.WriteLine("Generated " + sourcePath);
            return 0;
        }

        /// <summary>
        /// One initializer of memorySlots; addresses are read as the hex text the project holds.
        /// </summary>
        static string Entry(XElement slot)
        {
            string pair = (string)slot.Element("DualQuad");
            return string.Format("    {{ {0}u, \"{1}\", {2}, 0x{3:X8}u, 0x{4:X}u, \"{5}\", {6} }}",
                (int)slot.Element("SlaveSlot"), (string)slot.Element("PartNumber"),
                (bool)slot.Element("MemoryMapped") ? "true" : "false",
                Hex(slot, "StartAddress"), Hex(slot, "Size"), (string)slot.Element("DataSelect"),
                pair == "None" ? "-1" : pair);
        }

        static uint Hex(XElement slot, string name)
        {
            return uint.Parse(((string)slot.Element(name)).Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }
    }
}
