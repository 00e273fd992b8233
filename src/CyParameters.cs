using pelnetec.Data;
using pelnetec.Properties;
using pelnetec.Utils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace pelnetec
{
    /// <summary>
    /// Holds the loaded project, the device address range and the lookup from part number to memory
    /// file location, and keeps the four slots' addresses and dual-quad pairings consistent.
    /// </summary>
    public class CyParameters
    {
        #region Variables

        // Main configuration of SMIF.
        private ZalreTiaConfiguration m_configurations;

        // {PartNumber, Path} pairs collection of memories.
        private Dictionary<string, string> m_memoriesPathCollection;

        // List of all memories added to the project.
        private List<CyMemoryConfiguration> m_memoryList;

        // App configuration.
        private CyAppConfiguration m_appConfiguration;

        #endregion

        #region Properties
        /// <summary>
        /// Start address of external memory defined in CyDevice.
        /// </summary>
        public uint StartAddress
        {
            get
            {
                if (Device == null)
                    return 0;

                // Device addresses are stored as hex strings; GetAddress needs the "0x" prefix to
                // be present.
                return GetAddress(Device.StartAddress);
            }
        }

        /// <summary>
        /// End address of external memory defined in CyDevice.
        /// </summary>
        public uint EndAddress
        {
            get
            {
                if (Device == null)
                    return 0;

                return GetAddress(Device.EndAddress);
            }
        }

        /// <summary>
        /// Converts string address to unsigned integer.
        /// </summary>
        /// <param name="address">Address in the format 0x10000000</param>
        /// <returns></returns>
        private uint GetAddress(string address)
        {
            // Strips exactly two characters before parsing as hex, so "0x10000000" gives
            // 268435456. A value without the prefix loses its first two digits, and one wider than
            // 32 bits throws.
            return uint.Parse(
                address.Substring(CyConst.HEX_PREF.Length),
                NumberStyles.HexNumber);
        }

        /// <summary>
        /// Gets the image of application configration.
        /// </summary>
        public CyAppConfiguration AppConfiguration
        {
            get
            {
                return m_appConfiguration;
            }
        }

        #endregion Properties

        #region Functions

        /// <summary>
        /// When true, ResetSizeAndAddresses rewrites every slot's address range; it is set false
        /// when an existing project file is loaded.
        /// </summary>
        private bool m_isParametersNew = true;

        /// <summary>
        /// Order matters: the app configuration must exist before ZalretiaFile and ReloadMemoryList
        /// read it, and the memory list must exist before ReloadConfiguration resolves slot part
        /// numbers against it.
        /// </summary>
        public CyParameters(string zalretiaFile)
        {
            // Read application configuration.
            if (File.Exists(CyPathUtil.APP_CONFIG_FILE))
            {
                // Deserialize application configuration.
                int statusCode = 0;
                string statusMessage = string.Empty;
                CyAppConfiguration result =
                    CySerializer.DeserializeFromFile<CyAppConfiguration>(
                    CyPathUtil.APP_CONFIG_FILE,
                    CyPathUtil.GetXMLSchemaFilePath(CyConst.XML_SCHEMA_APP_CONFIG_FILE),
                    out statusCode,
                    out statusMessage);
                // Status is shown even when deserialization succeeds, so warnings reach the user
                // too.
                CyDialogs.ShowStatus(statusCode, statusMessage);
                if (result != null)
                {
                    m_appConfiguration = result;
                }
                else
                {
                    // Application configuration is not valid => create new one.
                    m_appConfiguration = new CyAppConfiguration();
                }
            }
            else
            {
                // Application configuration does not exist => create the new one.
                m_appConfiguration = new CyAppConfiguration();
            }

            // The *.zalretia file given to the program, if any.
            m_inputZalretiaFile = zalretiaFile;

            // Devices list.
            DeviceList = ReadDeviceList();

            // Memories list.
            ReloadMemoryList();

            // Project (*.zalretia file).
            if (File.Exists(ZalretiaFile) == false)
            {
                // A new project always starts with exactly four default slots, the count
                // ResetSizeAndAddresses and ReadMemories expect.
                m_configurations = new ZalreTiaConfiguration();
                m_configurations.InitSlotList();
                m_isParametersNew = true;
            }
            else
            {
                // The flag is cleared first, so the ResetSizeAndAddresses that ReloadConfiguration
                // reaches keeps the addresses the project was saved with.
                m_isParametersNew = false;
                ReloadConfiguration();
            }

        }

        /// <summary>
        /// Each slot spans a fixed 0x10000 bytes. For start 0x10000000 the end is 0x1000FFFF.
        /// </summary>
        public uint CalculateEndAddress(uint startAddress)
        {
            // Unchecked uint arithmetic, so a start near 0xFFFFFFFF wraps to a small value and
            // passes the EndAddress check.
            uint addr = startAddress + 0x10000u - 1;

            // Throws when the slot would run past the device's end address; with no device loaded
            // EndAddress is 0, so every call throws.
            if (addr > EndAddress)
                throw new ArgumentException("There is not enough external memory");

            return addr;
        }

        public static uint GetSize(uint startAddress, uint endAddress)
        {
            // Inclusive range, hence the +1: 0x10000000..0x1000FFFF gives 0x10000.
            return endAddress - startAddress + 1;
        }

        public void ResetSizeAndAddresses()
        {
            // Only fresh projects get automatic addresses; a loaded project keeps the addresses it
            // was saved with.
            if (m_isParametersNew == false)
                return;

            // ReadMemories resets slots whose part number cannot be resolved, and this happens
            // before the addresses are written.
            ReadMemories();
            // The slots are laid out back to back, so exactly four are required.
            if (m_configurations.Slots.Count == CyConst.C_NUMBER_OF_SLAVE_SLOT)
            {
                uint startAddress = StartAddress;
                uint endAddress = CalculateEndAddress(startAddress);
                uint size = GetSize(startAddress, endAddress);

                m_configurations.Slots[0].StartAddress = CyConst.HEX_PREF + startAddress.ToString("X");
                m_configurations.Slots[0].EndAddress = CyConst.HEX_PREF + endAddress.ToString("X");
                m_configurations.Slots[0].Size = CyConst.HEX_PREF + size.ToString("X");

                // Each slot starts one byte after the previous end, giving contiguous 64 KB
                // windows: 0x10000000, 0x10010000, 0x10020000, 0x10030000.
                for (byte i = 1; i < CyConst.C_NUMBER_OF_SLAVE_SLOT; ++i)
                {
                    startAddress = endAddress + 1;
                    endAddress = CalculateEndAddress(startAddress);
                    size = endAddress - startAddress + 1;
                    m_configurations.Slots[i].StartAddress = CyConst.HEX_PREF + startAddress.ToString("X");
                    m_configurations.Slots[i].EndAddress = CyConst.HEX_PREF + endAddress.ToString("X");
                    m_configurations.Slots[i].Size = CyConst.HEX_PREF + size.ToString("X");
                }
            }
            else
                throw new ArgumentException(
                    string.Format("The number of slots must be: {0}", CyConst.C_NUMBER_OF_SLAVE_SLOT),
                    "SlotConfigs.Count");
        }

        /// <summary>
        /// Reload the project file (zalretia) and device.
        /// </summary>
        public void ReloadConfiguration()
        {
            // Deserialize custom project configuration .zalretia
            // For checking is the file valid, and what commands are included in the file.
            int statusCode = 0;
            string statusMessage = string.Empty;
            // The schema path is passed along with the file so the status code reflects validation
            // of the project file.
            ZalreTiaConfiguration result = CySerializer.DeserializeFromFile<ZalreTiaConfiguration>(
                ZalretiaFile,
                CyPathUtil.GetXMLSchemaFilePath(CyConst.XML_SCHEMA_CY_SMIF_CONFIG_FILE),
                out statusCode, out statusMessage);
            CyDialogs.ShowStatus(statusCode, statusMessage);

            // Is input config file valid?
            if (result != null)
            {
                // zalretia file is valid.
                m_configurations = result;

                // The device is loaded unless the status code counts as an error.
                if (!CyValidator.IsError(statusCode))
                {
                    // Load path to device defined by the project (zalretia).
                    statusCode = 0;
                    statusMessage = string.Empty;
                    // Only the file name of DevicePath is kept and is looked up in the devices
                    // folder, so directories stored in the project are ignored.
                    Device = CySerializer.DeserializeFromFile<CyDevice>(
                        Path.Combine(CyPathUtil.CY_DEVICES_FOLDER, Path.GetFileName(result.DevicePath)),
                        CyPathUtil.GetXMLSchemaFilePath(CyConst.XML_SCHEMA_DEVICE_FILE),
                        out statusCode,
                        out statusMessage);
                    CyDialogs.ShowStatus(statusCode, statusMessage);
                    ResetSizeAndAddresses();
                }
            }
            else
            {
                // zalretia file is not valid => init configuration.
                m_configurations = new ZalreTiaConfiguration();
                m_configurations.InitSlotList();
            }

            // Add all custom part numbers defined in the current zalretia file to global list part numbers.
            for (int i = 0; i < m_configurations.Slots.Count; ++i)
            {
                string path = string.Empty;
                // The return value is ignored. An unresolved memory leaves path empty, and
                // AddCustomPartNumbers then lists that part number with an empty location.
                GetPathToMemory(m_configurations.Slots[i].MemoryConfigsPath, out path);
                AddCustomPartNumbers(new Dictionary<string, string>()
                {
                    {
                        m_configurations.Slots[i].PartNumber,       // Part Number.
                        path                                        // Path to user define memory.
                    }
                });
            }
        }

        /// <summary>
        /// Reload the list of all memories to the project.
        /// </summary>
        public void ReloadMemoryList()
        {
            // Read list of supported memories.
            m_memoriesPathCollection = new Dictionary<string, string>();
            // Both pseudo part numbers point at the default memory file, and they are only offered
            // if that file exists.
            if (File.Exists(CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH))
            {
                m_memoriesPathCollection.Add(CyConst.C_CY_NOT_USED, CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH);
                m_memoriesPathCollection.Add(CyConst.C_CY_AUTO_DETECT_SFDP, CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH);
            }
            // The user folder is read last, so its files replace supported memories with the same
            // part number.
            ReadMemoryList(CyPathUtil.CY_SUPPORTED_MEMORY_FOLDER);
            ReadMemoryList(m_appConfiguration.MemoryFolder);
        }

        private void ReadMemoryList(string folderPath)
        {
            // A missing or unset folder is skipped silently, which is normal when no user memory
            // folder is configured.
            if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
                return;
            string[] memories = Directory.GetFiles(folderPath);
            string memoryPartNumber;
            string memoryLocation;
            foreach (string memoryFilePath in memories)
            {
                if (Path.GetExtension(memoryFilePath).Equals(CyConst.CYMEM_EXT, StringComparison.InvariantCultureIgnoreCase))
                {
                    // Get the memory part number and add it to the list .
                    memoryPartNumber = Path.GetFileNameWithoutExtension(memoryFilePath);
                    // Supported memories store just the part number, and GetPathToMemory rebuilds
                    // the path from the supported folder. User memories store the full path.
                    // GetPathToMemory relies on this difference.
                    memoryLocation = folderPath == CyPathUtil.CY_SUPPORTED_MEMORY_FOLDER ? memoryPartNumber : memoryFilePath;
                    if (!m_memoriesPathCollection.Keys.Contains(memoryPartNumber))
                        m_memoriesPathCollection.Add(memoryPartNumber, memoryLocation);
                    else
                        m_memoriesPathCollection[memoryPartNumber] = memoryLocation;
                }
            }
        }

        /// <summary>
        /// Pair two slot. It means that both slots will have the same configurations.
        /// </summary>
        /// <param name="currentSlot">Selected slot.</param>
        /// <param name="prevPair">Paired before slot. None if there was no pair before.</param>
        /// <param name="newPair">New pair. Can be None if you want to remove pair.</param>
        /// <returns>True if the function change configuration otherwise false.</returns>
        public bool PairSlots(int currentSlot, string prevPair, string newPair)
        {
            // Reselecting the same pair is a no-op but still counts as a change.
            if (prevPair == newPair)
                return true;
            // Slot references are decimal index strings, with "None" meaning unpaired. Any other
            // non-numeric value throws here.
            int prevPairToInt = prevPair != CyConst.C_DUAL_QUAD_NONE ? Convert.ToInt32(prevPair) : -1;

            if (newPair == CyConst.C_DUAL_QUAD_NONE)
            {
                // remove pair
                if (prevPair != CyConst.C_DUAL_QUAD_NONE)
                    m_configurations.Slots[prevPairToInt].DualQuad = CyConst.C_DUAL_QUAD_NONE;
                m_configurations.Slots[currentSlot].DualQuad = CyConst.C_DUAL_QUAD_NONE;
                return true;
            }

            int newPairToInt = Convert.ToInt32(newPair);
            // This index is used before the range check further down, so an out-of-range newPair
            // throws here rather than returning false.
            if (m_configurations.Slots[newPairToInt].DualQuad != CyConst.C_DUAL_QUAD_NONE)
            {
                // This slot is already paired with other one.
                DialogResult result = MessageBox.Show(
                    string.Format(
                        Resources.SlotAlreadyPairedFMT,
                        newPair,
                        m_configurations.Slots[newPairToInt].DualQuad),
                    Resources.SlotAlreadyPaired,
                    MessageBoxButtons.YesNo);

                if (result == DialogResult.No)
                {
                    // Restores the previous value so the caller's selection can revert when the
                    // user declines.
                    m_configurations.Slots[currentSlot].DualQuad = prevPair;
                    return false;
                }

                // Check the range of newPairToInt! newPairToInt has range from 0.
                if (newPairToInt >= m_configurations.Slots.Count)
                    return false;

                // User wants to break previous pair -> the slot which was actually pair
                // needs to be unpaired also.

                // First find the pair of the specified slot to newPair. 
                string prevPairOfPairSlot = m_configurations.Slots[newPairToInt].DualQuad;
                int intPrevPairOfPairSlot = 0;
                // Returns after partly deciding. No slot has been changed yet at this point, so
                // the configuration stays as it was.
                if (!int.TryParse(prevPairOfPairSlot, out intPrevPairOfPairSlot))
                    return false;

                // First index is 0 but None means not paired at all.
                if (intPrevPairOfPairSlot >= m_configurations.Slots.Count)
                    return false;

                // Unpairs the slot that was paired with the target, so no slot is left pointing at
                // a partner that no longer points back.
                m_configurations.Slots[intPrevPairOfPairSlot].DualQuad = CyConst.C_DUAL_QUAD_NONE;
            }

            // Update the old paired slot to None.
            if (prevPair != CyConst.C_DUAL_QUAD_NONE)
                m_configurations.Slots[prevPairToInt].DualQuad = CyConst.C_DUAL_QUAD_NONE;

            // Do the actually pair.
            m_configurations.Slots[newPairToInt].Assign(m_configurations.Slots[currentSlot]);
            // The pairing is symmetric: each slot's DualQuad holds the other slot's index.
            m_configurations.Slots[currentSlot].DualQuad = newPair;
            m_configurations.Slots[newPairToInt].DualQuad = currentSlot.ToString();

            return true;
        }

        /// <summary>
        /// Sync all paired slot configuration if the source changes.
        /// </summary>
        /// <param name="currentSlot"></param>
        internal void SyncPairedSlots(int currentSlot)
        {
            // Synchronize all paired slots!
            if (m_configurations.Slots[currentSlot].DualQuad == CyConst.C_DUAL_QUAD_NONE)
            {
                // Even an unpaired slot may be referenced by another slot; only the first slot
                // found that refers to it is updated.
                foreach (CySlotConfiguration config in m_configurations.Slots)
                {
                    if (config.DualQuad == currentSlot.ToString())
                    {
                        config.Assign(m_configurations.Slots[currentSlot]);
                        break;
                    }
                }
            }
            else
            {
                // Throws if DualQuad is neither "None" nor a number.
                int pairSlot = Convert.ToInt32(m_configurations.Slots[currentSlot].DualQuad);
                m_configurations.Slots[pairSlot].Assign(m_configurations.Slots[currentSlot]);

                // For safe reasons.
                m_configurations.Slots[currentSlot].DualQuad = pairSlot.ToString();
                m_configurations.Slots[pairSlot].DualQuad = currentSlot.ToString();
            }
        }

        public ZalreTiaConfiguration SlotsConfiguration
        {
            get
            {
                return m_configurations;
            }
            set
            {
                m_configurations = value;
            }
        }

        public List<string> PartNumbersList
        {
            get
            {
                // One extra element so the Browse entry always comes last, after every part
                // number.
                string[] collection = new string[m_memoriesPathCollection.Count + 1];
                m_memoriesPathCollection.Keys.CopyTo(collection, 0);

                // Define last item of the selection list. If user select this item, application will be open 
                // create new file browse dialog and give him the current memory path.
                collection[collection.Length - 1] = Resources.Browse;
                return new List<string>(collection);
            }
        }

        /// <summary>
        /// Adds a custom/new part number to the list of memories. If the list does not contain 
        /// this part number.
        /// If the memory path is invalid, the part number is temporarily marked as not used. That 
        /// applies only for the list of part number, zalretia file member configurations will 
        /// keep the original value.
        /// </summary>
        /// <param name="partNumbers">Part numbers list.</param>
        public void AddCustomPartNumbers(Dictionary<string, string> partNumbers)
        {
            // Add custom memories to the list of memories in the zalretia file
            // if this memory is not supported.
            foreach (var part in partNumbers)
            {
                // The Browse label is never stored as a part number, so it cannot appear twice in
                // the list.
                if (!m_memoriesPathCollection.Keys.Contains(part.Key) && part.Key != Resources.Browse)
                {
                    string path = string.Empty;
                    GetPathToMemory(part.Value, out path);
                    // An unresolvable part number is still listed, but with an empty location. The
                    // slot configuration itself keeps its original path.
                    if (File.Exists(path))
                        m_memoriesPathCollection.Add(part.Key, part.Value);
                    else
                        m_memoriesPathCollection[part.Key] = string.Empty;
                }
            }
        }

        /// <summary>
        /// Devices list defined in the devices folder.
        /// </summary>
        public List<string> DeviceList { get; set; }

        private string m_inputZalretiaFile;

        /// <summary>
        /// Path to *.zalretia file.
        /// </summary>
        public string ZalretiaFile
        {
            get
            {
                // A file passed in explicitly takes precedence over the default project from the
                // app configuration.
                if (!string.IsNullOrEmpty(m_inputZalretiaFile))
                    return m_inputZalretiaFile;
                return m_appConfiguration.ZalretiaFile;
            }

            set
            {
                m_inputZalretiaFile = value;
            }
        }

        /// <summary>
        /// Device defined in xml configuration file (<ZalretiaFile>).
        /// </summary>
        public CyDevice Device { get; set; }

        public void SetMemoryPath(string memoryConfigurationPath, int index)
        {
            // Files in the supported folder are stored by part number only, matching how
            // ReadMemoryList records them; anything else keeps its full path.
            if (Path.GetDirectoryName(memoryConfigurationPath) == CyPathUtil.CY_SUPPORTED_MEMORY_FOLDER)
            {
                SlotsConfiguration.Slots[index].MemoryConfigsPath =
                    Path.GetFileNameWithoutExtension(memoryConfigurationPath);
                return;
            }

            SlotsConfiguration.Slots[index].MemoryConfigsPath = memoryConfigurationPath;
        }

        private List<string> ReadDeviceList()
        {
            List<string> devicesList = new List<string>();

            // Throws if the devices folder does not exist, which fails construction.
            string[] collection = Directory.GetFiles(CyPathUtil.CY_DEVICES_FOLDER);
            foreach (string file in collection)
            {
                // Process only xml files.
                if (Path.GetExtension(file).ToLower().Equals(".xml"))
                {
                    // Add only file name without extention.
                    devicesList.Add(Path.GetFileNameWithoutExtension(file));
                }
            }

            return devicesList;
        }

        /// <summary>
        /// Method to obtain a path to memory file with information.
        /// </summary>
        /// <param name="memory">Name of memory. It can be just a part number or a path (default memory).</param>
        /// <param name="path">Path to memory (.cymem).</param>
        /// <returns>True if path is valid otherwise false.</returns>
        public bool GetPathToMemory(string memory, out string path)
        {
            path = string.Empty;

            // Is memory property equal to default memory type (Not used).
            switch (memory)
            {
                // These names all map to the default memory and do not require the file to exist.
                case CyConst.C_CY_AUTO_DETECT_SFDP:
                case CyConst.C_CY_NOT_USED:
                case CyConst.DEFAULT_MEMORY_FILE:
                    path = CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH;
                    return true;
            }

            // Memory is directly path to the file.
            if (File.Exists(memory))
            {
                path = memory;
                return true;
            }

            // Memory is actually a part number but maybe a memory with the same part number as a default memory.
            if (m_memoriesPathCollection.Keys.Contains(memory))
            {
                // This is a supported memory and contains only memory name.
                if (Path.GetFileName(m_memoriesPathCollection[memory]) == m_memoriesPathCollection[memory])
                    path = Path.Combine(
                        CyPathUtil.CY_SUPPORTED_MEMORY_FOLDER,
                        m_memoriesPathCollection[memory] + CyConst.CYMEM_EXT);
                else
                    // User defined memory only with a different path from the memory name.
                    path = m_memoriesPathCollection[memory];

                if (File.Exists(path))
                    return true;
            }

            // This memory is defined maybe in custom zalretia file.
            foreach (CySlotConfiguration config in m_configurations.Slots)
            {
                if (memory == config.PartNumber)
                {
                    // path is set even when the file is missing, so callers may receive a
                    // non-empty path together with false.
                    path = config.MemoryConfigsPath;
                    if (File.Exists(config.MemoryConfigsPath))
                    {
                        AddCustomPartNumbers(new Dictionary<string, string>() { { memory, config.MemoryConfigsPath } });
                        return true;
                    }
                }
            }

            // Not supported memory!
            return false;
        }

        /// <summary>
        /// It creates/deserlializes memory configuration from the path recived in the parameter
        /// (actual path to a file - *.cymem).
        /// It that memory is default than the method shows a message box and change path to the default
        /// memory path.
        /// </summary>
        /// <param name="memoryLocation">Relative of absolute path to memory file.</param>
        /// <returns></returns>
        public CyMemoryConfiguration ReadMemoryConfiguration(string memoryLocation)
        {
            // get the path to memory
            string selectedMemoryConfigsPath = string.Empty;
            // An unresolved or empty path falls back to the default memory after notifying the
            // user.
            if (!GetPathToMemory(memoryLocation, out selectedMemoryConfigsPath)
                || string.IsNullOrEmpty(selectedMemoryConfigsPath))
            {
                MessageBox.Show(string.Format(
                    Resources.MemoryNotFoundFMT,
                    string.IsNullOrEmpty(selectedMemoryConfigsPath) ? memoryLocation : selectedMemoryConfigsPath));
                selectedMemoryConfigsPath = CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH;
            }

            int statusCode = 0;
            string statusMessage = string.Empty;
            CyMemoryConfiguration result =
                CySerializer.DeserializeFromFile<CyMemoryConfiguration>(
                selectedMemoryConfigsPath,
                CyPathUtil.GetXMLSchemaFilePath(CyConst.XML_SCHEMA_MEMORY_FILE),
                out statusCode,
                out statusMessage);
            CyDialogs.ShowStatus(statusCode, statusMessage);

            // Memory does not exist => create new one.
            if (result == null)
                result = new CyMemoryConfiguration(CyConst.C_CY_DEFAULT_MEMORY, true);

            return result;
        }

        /// <summary>
        /// Read all memories in a custom project file (xml).
        /// </summary>
        public void ReadMemories()
        {
            // Read memories based on the configuration => if the memory is not valid it will
            // be default (show message box to the user).
            // Always exactly 4 memories.
            m_memoryList = new List<CyMemoryConfiguration>();
            // Assumes at least four slots; fewer throws here.
            for (int i = 0; i < CyConst.C_NUMBER_OF_SLAVE_SLOT; ++i)
            {
                CySlotConfiguration config = SlotsConfiguration.Slots[i];

                string path = string.Empty;
                GetPathToMemory(config.PartNumber, out path);
                // An unresolvable part number resets the slot to "Not used", which changes the
                // project, and the default memory is then read in its place.
                if (!File.Exists(path))
                {
                    // Part Number is not valid.
                    config.ResetSlot();
                }

                m_memoryList.Add(ReadMemoryConfiguration(path));
            }
        }
        #endregion
    }
}
