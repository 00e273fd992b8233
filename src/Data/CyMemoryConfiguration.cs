/*
 * Holds the XML-serializable data of a project: ZalreTiaConfiguration keeps the device file name
 * and a list of CySlotConfiguration entries, and CyMemoryConfiguration describes one memory with
 * sizes, timings and a list of CyMemoryCommandConfiguration entries. Each parameterless
 * constructor, which XmlSerializer uses, chains into a parameterized one, so every field starts
 * with a default before the file's elements overwrite it. CyParameters builds these objects,
 * copies slots between pairs with Assign, and falls back to ResetSlot and the default memory path
 * when a part number cannot be resolved.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using pelnetec.Utils;
using System.Windows.Forms;
using pelnetec.Properties;
using System.IO;
using System.Resources;
using System.ComponentModel;

namespace pelnetec.Data
{
    [Serializable]
    public class CyMemoryCommandConfiguration
    {
        [System.Xml.Serialization.XmlElement("CommandDescription")]
        public string CommandDescription { get; set; }

        [System.Xml.Serialization.XmlElement("CommandName")]
        public string CommandName { get; set; }
        
        [System.Xml.Serialization.XmlElement("CommandNumber")]
        public string CommandNumber { get; set; }
        
        [System.Xml.Serialization.XmlElement("CmdWidth")]
        public ZalreTiaTxfrWidthEnum CmdWidth { get; set; }
        
        [System.Xml.Serialization.XmlElement("AddrWidth")]
        public ZalreTiaTxfrWidthEnum AddrWidth { get; set; }
        
        [System.Xml.Serialization.XmlElement("Mode")]
        public string Mode { get; set; }
        
        [System.Xml.Serialization.XmlElement("ModeWidth")]
        public ZalreTiaTxfrWidthEnum ModeWidth { get; set; }
        
        [System.Xml.Serialization.XmlElement("DummyCycles")]
        public string DummyCycles { get; set; }
        
        [System.Xml.Serialization.XmlElement("DataWidth")]
        public ZalreTiaTxfrWidthEnum DataWidth { get; set; }

        /// <summary>
        /// Chains to the full constructor with the name "no name" and an empty description, so a
        /// deserialized command begins with the same defaults as a newly created one.
        /// </summary>
        public CyMemoryCommandConfiguration() : this("no name", string.Empty)
        {
            
        }

        /// <summary>
        /// Every width starts single, dummy cycles start at "8", and CommandNumber starts as a zero
        /// hex string; numbers are kept as strings in the form they are read from the XML.
        /// </summary>
        public CyMemoryCommandConfiguration(string name, string commandDescription)
        {
            CommandName = name;
            CommandNumber = "0x00";            
            CmdWidth = ZalreTiaTxfrWidthEnum.CY_SMIF_WIDTH_SINGLE;
            AddrWidth = ZalreTiaTxfrWidthEnum.CY_SMIF_WIDTH_SINGLE;
            Mode = CyConst.FFFFFFFF;
            ModeWidth = ZalreTiaTxfrWidthEnum.CY_SMIF_WIDTH_SINGLE;
            DummyCycles = "8";
            DataWidth = ZalreTiaTxfrWidthEnum.CY_SMIF_WIDTH_SINGLE;
            CommandDescription = commandDescription;
        }
    }

    [Serializable]
    public class CySlotConfiguration
    { 
        
        [System.Xml.Serialization.XmlElement("SlaveSlot")]
        public byte SlaveSlot { get; set; }        

        [System.Xml.Serialization.XmlElement("PartNumber")]
        public string PartNumber { get; set; }        

        [System.Xml.Serialization.XmlElement("MemoryMapped")]
        public bool MemoryMapped { get; set; }        

        /// <summary>
        /// Holds the paired slot's index as a decimal string, or C_DUAL_QUAD_NONE; PairSlots and
        /// SyncPairedSlots parse it with Convert.ToInt32 to index Slots.
        /// </summary>
        [System.Xml.Serialization.XmlElement("DualQuad")]
        public string DualQuad { get; set; }        

        /// <summary>
        /// Addresses and Size are hex strings with CyConst.HEX_PREF; ResetSizeAndAddresses writes
        /// them so that, for start 0x10000000 and end 0x1000FFFF, Size is 0x10000 (end - start +
        /// 1).
        /// </summary>
        [System.Xml.Serialization.XmlElement("StartAddress")]
        public string StartAddress { get; set; }

        [System.Xml.Serialization.XmlElement("Size")]
        public string Size { get; set; }

        [System.Xml.Serialization.XmlElement("EndAddress")]
        public string EndAddress { get; set; }

        [System.Xml.Serialization.XmlElement("WriteEnable")]
        public bool WriteEnable { get; set; }

        [System.Xml.Serialization.XmlElement("Encrypt")]
        public bool Encrypt { get; set; }

        [System.Xml.Serialization.XmlElement("DataSelect")]
        public ZalreTiaDataSelectEnum DataSelect { get; set; }

        [System.Xml.Serialization.XmlElement("Description")]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlElement("MemoryConfigsPath")]
        public string MemoryConfigsPath { get; set; }
        /// <summary>
        /// If this flag is checked a flash layout changes.
        /// -> Flashboot slot will be write there.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ConfigDataInFlash")]
        public bool ConfigDataInFlash { get; set; }

        public CySlotConfiguration() : this(0)
        {
            
        }

        /// <summary>
        /// The address range is zeroed only here and not in ResetSlot, so ReadMemories can reset a
        /// slot with an unresolved part number without losing its addresses.
        /// </summary>
        public CySlotConfiguration(byte slaveSlot)
        {
            SlaveSlot = slaveSlot;
            StartAddress = "0x00000000";
            Size = "0x00000000";
            EndAddress = "0x00000000";

            ResetSlot();
        }

        /// <summary>
        /// Copies every field except SlaveSlot, so the target keeps its own index; DualQuad is
        /// copied too, which is why PairSlots and SyncPairedSlots rewrite both slots' DualQuad
        /// right after calling it. A null argument leaves the slot unchanged.
        /// </summary>
        public void Assign(CySlotConfiguration obj)
        {
            if (obj == null)
                return;

            PartNumber = obj.PartNumber;
            MemoryMapped = obj.MemoryMapped;
            DualQuad = obj.DualQuad;
            StartAddress = obj.StartAddress;
            Size = obj.Size;
            EndAddress = obj.EndAddress;
            WriteEnable = obj.WriteEnable;
            Encrypt = obj.Encrypt;
            DataSelect = obj.DataSelect;
            Description = obj.Description;
            MemoryConfigsPath = obj.MemoryConfigsPath;
            ConfigDataInFlash = obj.ConfigDataInFlash;
        }

        /// <summary>
        /// Reset slot values to default.
        /// </summary>
        public void ResetSlot()
        {
            // Not-used part number paired with the default memory path matches the case in
            // GetPathToMemory that maps not-used to that same path.
            PartNumber = CyConst.C_CY_NOT_USED;
            MemoryMapped = false;
            DualQuad = CyConst.C_DUAL_QUAD_NONE;              // Not used.
            WriteEnable = false;
            Encrypt = false;
            DataSelect = ZalreTiaDataSelectEnum.SPI_MOSI_MISO_DATA_0_1;
            Description = "";
            MemoryConfigsPath = CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH;             // This is path of default memory because it is not used.
            ConfigDataInFlash = false;
        }
    }

    [Serializable]
    public class ZalreTiaConfiguration
    {
        [System.Xml.Serialization.XmlElement("DevicePath")]
        public string DevicePath { get; set; }

        [System.Xml.Serialization.XmlArrayItem("SlotConfig", typeof(CySlotConfiguration))]
        [System.Xml.Serialization.XmlArray("SlotConfigs")]
        public List<CySlotConfiguration> Slots { get; set; }

        /// <summary>
        /// Passes false, leaving Slots empty; on deserialization the SlotConfigs element fills it,
        /// and for a new project CyParameters calls InitSlotList itself.
        /// </summary>
        public ZalreTiaConfiguration() : this(false)
        {
            
        }

        public ZalreTiaConfiguration(bool initSlots = false)
        {
            // Only the file-name part of DevicePath is used: ReloadConfiguration joins it with the
            // devices folder before loading the device.
            DevicePath = "PSoC 6.xml";
            Slots = new List<CySlotConfiguration>();

            if(initSlots)
                InitSlotList();
        }

        /// <summary>
        /// Clears slot list and add 4 new slots.
        /// </summary>
        public void InitSlotList()
        {
            // Clearing first makes repeated calls give exactly C_NUMBER_OF_SLAVE_SLOT slots, each
            // with SlaveSlot equal to its list index; ResetSizeAndAddresses throws if the count
            // differs.
            Slots.Clear();
            for (byte i = 0; i < CyConst.C_NUMBER_OF_SLAVE_SLOT; ++i)
            {
                Slots.Add(new CySlotConfiguration(i));
            }
        }
    }

    [Serializable]
    public class CyMemoryConfiguration
    {
        [System.Xml.Serialization.XmlElement("PartNumber")]
        public string PartNumber { get; set; }

        [System.Xml.Serialization.XmlElement("Description")]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlElement("NumberOfAddress")]
        public string NumberOfAddress { get; set; }

        [System.Xml.Serialization.XmlElement("SizeOfMemory")]
        public string SizeOfMemory { get; set; }

        [System.Xml.Serialization.XmlElement("EraseBlockSize")]
        public string EraseBlockSize { get; set; }

        [System.Xml.Serialization.XmlElement("ProgramPageSize")]
        public string ProgramPageSize { get; set; }

        [System.Xml.Serialization.XmlElement("StatusRegisterBusyMask")]
        public string StatusRegisterBusyMask { get; set; }

        [System.Xml.Serialization.XmlElement("StatusRegisterQuadEnableMask")]
        public string StatusRegisterQuadEnableMask { get; set; }

        /// <summary>
        /// Erase time in uS.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EraseTime")]
        public uint EraseTime { get; set; }

        /// <summary>
        ///  Chip erase time in uS.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ChipEraseTime")]
        public uint ChipEraseTime { get; set; }

        /// <summary>
        /// Program time for one byte in uS.
        /// </summary>
        [System.Xml.Serialization.XmlElement("ProgramTime")]
        public uint ProgramTime { get; set; }

        [System.Xml.Serialization.XmlArrayItem("Command", typeof(CyMemoryCommandConfiguration))]
        [System.Xml.Serialization.XmlArray("Commands")]
        public List<CyMemoryCommandConfiguration> Commands { get; set; }

        /// <summary>
        /// Creates new cymem with default values but no-comand initilaization.
        /// </summary>
        public CyMemoryConfiguration() : this(CyConst.C_CY_NEW_MEMORY, false)
        {
            
        }

        /// <summary>
        /// Creates new configuration with part number "NEW_MEMORY".
        /// </summary>
        /// <param name="initCommand">If true the memory will be init with command.</param>
        public CyMemoryConfiguration(bool initCommand) : this(CyConst.C_CY_NEW_MEMORY, initCommand) { }

        /// <summary>
        /// Creates new cymem with inputed part number and default values.
        /// </summary>
        /// <param name="partNumber">Part number.</param>
        /// <param name="initCommand">If true some default values will be set and command will init.
        /// This parameter is true by default.</param>
        public CyMemoryConfiguration(string partNumber, bool initCommand = true)
        {
            PartNumber = partNumber;
            Description = "";

            // Default values.
            NumberOfAddress = "0x03";
            // Sizes are hex strings like the addresses in CySlotConfiguration.
            SizeOfMemory = "0x0000100";
            EraseBlockSize = "0x0000100";
            ProgramPageSize = "0x0000100";
            StatusRegisterBusyMask = "0x00";
            StatusRegisterQuadEnableMask = "0x00";
            // Timings, in microseconds, start at the lower bound of their allowed ranges.
            EraseTime = CyConst.R_ERASE_TIME_RANGE.Min;            // Minimal value by default
            ChipEraseTime = CyConst.R_CHIP_ERASE_TIME_RANGE.Min;   // Minimal value by default
            ProgramTime = CyConst.R_PROGRAM_TIME_RANGE.Min;        // Minimal value by default
            
            // Command defintion.
            Commands = new List<CyMemoryCommandConfiguration>();
            // With false, Commands stays empty, so a memory read from a file gets only the
            // commands listed in that file; ReadMemoryConfiguration's fallback uses the default
            // true and gets the full command set.
            if(initCommand)
                InitCommands();
        }

        /// <summary>
        /// Initilaize commands (readID, writeStatus etc.).
        /// </summary>
        private void InitCommands()
        {
            this.Commands.Clear();

            // Adds one command per COMMANDS entry, its key as the name and its value as the
            // description, in the collection's enumeration order.
            foreach(var cmd in CyConst.COMMANDS)
                Commands.Add(new CyMemoryCommandConfiguration(cmd.Key, cmd.Value));
        }

        /// <summary>
        /// Checks if the path is path to supported memory -> if the path is relatice and if it is to supported memories.
        /// </summary>
        /// <param name="memoryLocation"></param>
        /// <returns></returns>
        public static bool IsSupportedMemory(string memoryLocation)
        {
            // Null or empty input throws instead of returning false.
            if (string.IsNullOrEmpty(memoryLocation))
                throw new ArgumentNullException("memoryLocation", string.Format(Resources.ExcMsgParameterEmptyFMT, "memoryLocation"));
            // The default memory path counts as supported even when its folder is not the
            // supported-memory folder.
            if (memoryLocation == CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH)
                return true;
            // An ordinary string comparison of the directory part: a path only counts as supported
            // when its folder is spelled exactly as CY_SUPPORTED_MEMORY_FOLDER, so the same folder
            // written another way, such as relative versus absolute, does not match.
            string directory = Path.GetDirectoryName(memoryLocation);
            return (directory == CyPathUtil.CY_SUPPORTED_MEMORY_FOLDER);
        }
    }

    
}
