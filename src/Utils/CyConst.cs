/*
 * Holds the tool's shared constants: status codes, file and folder names, command-line keys,
 * display labels and validation limits. CySerializer returns the status codes through its status
 * parameter, and CyDialogs passes them to CyValidator to decide which message box to show.
 * CyPathUtil joins the file and folder names here with the application base directory or the user
 * folders to build full paths. The dictionaries turn internal keys into the labels shown to the
 * user. The CyRange fields hold the lowest and highest allowed value of numeric settings.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace pelnetec.Utils
{
    public static class CyConst
    {
        /// <summary>
        /// ERROR sits below SUCCESS and WARNING above it. CySerializer.Deserialize starts at
        /// SUCCESS, sets ERROR when the XML is empty or cannot be deserialized, and turns SUCCESS
        /// into WARNING when schema validation reported a problem but deserialization still
        /// succeeded.
        /// </summary>
        public const int ERROR                  = -1;
        public const int SUCCESS                = 0;
        public const int WARNING                = 1;

        public const string CATEGORY_FILES      = "Files";
        public const string CATEGORY_FOLDERS    = "Folders";

        public const string INPUT_KEY           = "-input";

        public const string C_CY_APP_CONFIGURATION_NAME = "app_configs.xml";

        /// <summary>
        /// Path.Combine joins the parts with the platform separator, so on Windows this reads
        /// tools\win\smif_config. CyPathUtil.UserGuideFile removes exactly this text from the base
        /// directory, so changing it changes where the user guide is looked for.
        /// </summary>
        public static readonly string PDL_PATH      = Path.Combine("tools", "win", "smif_config");

        public const string C_CY_HEADER_GENERATOR_FILE_NAME = "cysmifcodegen.exe";

        public const string C_CY_USER_DEFINED_MEMORY = "USER_DEFINED_MEMORY";
        public const string DEFAULT_MEMORY_FILE = "default_memory.xml";
        public const string C_CY_DEFAULT_MEMORY = "default_memory";

        /// <summary>
        /// These are bare names. CyPathUtil joins DEFAULT_MEMORY_FILE with this templates folder,
        /// and GetXMLSchemaFilePath puts each schema file name below the same folder.
        /// </summary>
        public const string TEMPLATE_FOLDER  = "templates";
        public const string XML_SCHEMA_MEMORY_FILE = "xsdMemory.xsd";
        public const string XML_SCHEMA_DEVICE_FILE = "xsdDevice.xsd";
        public const string XML_SCHEMA_APP_CONFIG_FILE = "xsd_app_configs.xsd";
        public const string XML_SCHEMA_CY_SMIF_CONFIG_FILE = "xsdConfig.xsd";

        /// <summary>
        /// Includes the leading dot, which is the form Path.GetExtension returns, so it can be
        /// compared with that result or appended to a file name directly.
        /// </summary>
        public const string CYMEM_EXT = ".cymem";

        /// <summary>
        /// Argument template for the header generator. {0} is the input file and {1} the output
        /// folder. Both are quoted so paths with spaces stay one argument, e.g. --generate "my
        /// cfg.zalretia" --output "out dir".
        /// </summary>
        public const string CMD = "--generate \"{0}\" --output \"{1}\"";

        public const int C_NUMBER_OF_SLAVE_SLOT  = 4;

        public const int C_MIN_MEM_WIDTH = 60;       // [px] minimum width for memory memory indication on starraddess editor 0x xxxx xxxx + reserve
        public const int C_MIN_HEX_CELL  = 60;       // [px] minimum width for hex starradess editor

        /// <summary>
        /// Positions in a two-item argument list: the key such as "-input" at index 0 and the file
        /// path at index 1. INPUT_ARGS_LEN is derived from the file index (1 + 1 = 2), so moving
        /// the file index changes the expected length with it.
        /// </summary>
        public const int INPUT_KEY_INDEX    = 0;
        public const int INPUT_FILE_INDEX   = 1;
        public const int INPUT_ARGS_LEN = INPUT_FILE_INDEX + 1;

        
        public const string HEX_PREF        = "0x";
        public const string NA              = "NA";
        /// <summary>
        /// Built from two constants at compile time, so the value is "0xFFFFFFFF" and follows any
        /// change to HEX_PREF.
        /// </summary>
        public const string FFFFFFFF        = HEX_PREF + "FFFFFFFF";
        public const string C_CY_AUTO_DETECT_SFDP = "Auto_detect_SFDP";
        public const string C_CY_NOT_USED = "Not used";
        public const string C_CY_NEW_MEMORY = "NEW_MEMORY";
        public const string C_DUAL_QUAD_NONE = "None";
        public const string C_CY_DEVICES_FOLDER = "devices";
        public const string C_CY_SUPPORTED_MEMORY_FOLDER = "memory";
        
        public const string C_SLAVE_SLOT_NAME                = "SlaveSlot";
        public const string C_PART_NUMBER_NAME               = "PartNumber";
        public const string C_MEMORY_MAPPED_NAME             = "MemoryMapped";
        public const string C_AUTO_DETECT_SFDP_NAME          = "AutoDetectSfdp";
        public const string C_DUAL_QUAD_NAME                 = "DualQuad";
        public const string C_START_ADDRESS_NAME             = "StartAddress";
        public const string C_SIZE_NAME                      = "Size";
        public const string C_END_ADDRESS_NAME               = "EndAddress";
        public const string C_WRITE_ENABLE_NAME              = "WriteEnable";
        public const string C_ENCRYPT_NAME                   = "Encrypt";
        public const string C_DATA_IN_FLASH_NAME             = "ConfigDataInFlash";
        public const string C_DATA_SELECT_NAME               = "DataSelect";
        public const string C_DESCRIPTION_NAME               = "Description";
        public const string C_MEMORY_CONFIGS_PATH_NAME       = "MemoryConfigsPath";

        public const int C_TIME_MULTIPLIER                   = 32;
        
        /// <summary>
        /// Unit suffixes with their leading space, so they can be appended straight after a value.
        /// </summary>
        public const string ERROR_MESSAGE_MS_UNITS           = " (ms)";
        public const string ERROR_MESSAGE_US_UNITS           = " (us)";

        /// <summary>
        /// Keys are the C_*_NAME constants above, and values are the headers shown for those
        /// columns. C_MEMORY_CONFIGS_PATH_NAME is not listed, so reading it with the indexer throws
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<string, string> COLUMN_DISPLAY_NAME = new Dictionary<string, string>
        {  
             {C_SLAVE_SLOT_NAME                  , "Slave slot"                      },
             {C_PART_NUMBER_NAME                 , "Memory part number"              },
             {C_MEMORY_MAPPED_NAME               , "Memory mapped"                   },
             {C_AUTO_DETECT_SFDP_NAME            , "Auto detect SFDP"                },
             {C_DUAL_QUAD_NAME                   , "Pair with slot"                  },
             {C_START_ADDRESS_NAME               , "Start address"                   },
             {C_SIZE_NAME                        , "Size"                            },
             {C_END_ADDRESS_NAME                 , "End address"                     },
             {C_WRITE_ENABLE_NAME                , "Write enable"                    },
             {C_ENCRYPT_NAME                     , "Encrypt"                         },
             {C_DATA_SELECT_NAME                 , "Data select"                     },
             {C_DESCRIPTION_NAME                 , "Description"                     },
             {C_DATA_IN_FLASH_NAME               , "Config data in flash"            }
        };

        public const string CMD_PARAM_NUMBER = "commandNumber";
        public const string CMD_PARAM_MODE = "mode";
        public const string CMD_PARAM_DUMMY_CYCLES = "dummyCycles";
        
        public const string C_CY_USER_GUIDE_FILE = "smif_config_tool_user_guide.pdf";
        public const string C_DOC_FOLDER = "doc";

        public const string HELP_FILE = "help.chm";
        public const string ABOUT_HTM_FILE = "about.htm";

        public const string C_OUTPUT_FOLDER = "Output folder";
        public const string C_DESCRIPTION_OUTPUT_FOLDER = "Generated files will be put in this folder.";
        public const string C_MEMORY_FOLDERS = "User memory folder";
        public const string C_DESCRIPTION_MEMORY_FOLDERS = "Memories from this folder will be added to the list of memories in the application.";
        public const string C_ZALRETIA_FILE = "Default *.zalretia file";
        public const string C_DESCRIPTION_ZALRETIA_FILE = "This *.zalretia file will be loaded as a default project file.";

        // Validation ranges

        // Memory definition
        public static readonly CyRange R_NUMBER_OF_ADDRESS_BYTES_RANGE = new CyRange(1, 4);
        /// <summary>
        /// Math.Pow returns a double, here exactly 268,435,456.0, and the cast turns it into the
        /// uint 268,435,456. Memory size therefore runs from 256 to 2^28, and the erase block and
        /// program page sizes below reuse the same upper bound.
        /// </summary>
        public static readonly CyRange R_SIZE_OF_MEMORY_RANGE = new CyRange(256, (uint)Math.Pow(2, 28));
        /// <summary>
        /// 0 to 255 is the range of one byte, and the command, register and mask ranges that follow
        /// share it.
        /// </summary>
        public static readonly CyRange R_READ_COMMAND_FORMAT_RANGE = new CyRange(0, 255);
        public static readonly CyRange R_WRITE_ENABLE_COMMAND_FORMAT_RANGE = new CyRange(0, 255);
        public static readonly CyRange R_WRITE_DISABLE_COMMAND_FORMAT_RANGE = new CyRange(0, 255);
        public static readonly CyRange R_ERASE_COMMAND_FORMAT_RANGE = new CyRange(0, 255);
        public static readonly CyRange R_ERASE_BLOCK_SIZE_RANGE = new CyRange(1, (uint)Math.Pow(2, 28));
        public static readonly CyRange R_CHIP_ERASE_COMMAND_FORMAT_RANGE = new CyRange(0, 255);
        public static readonly CyRange R_PROGRAM_COMMAND_FORMAT_RANGE = new CyRange(0, 255);
        public static readonly CyRange R_PROGRAM_PAGE_SIZE_RANGE = new CyRange(1, (uint)Math.Pow(2, 28));
        public static readonly CyRange R_READ_STATUS_REGISTER_COMMAND_RANGE = new CyRange(0, 255);
        public static readonly CyRange R_WRITE_STATUS_REGISTER_COMMAND_RANGE = new CyRange(0, 255);
        public static readonly CyRange R_STATUS_REGISTER_BUSY_MASK_RANGE = new CyRange(0, 255);
        public static readonly CyRange R_STATUS_REGISTER_QUAD_ENABLE_MASK_RANGE = new CyRange(0, 255);
        /// <summary>
        /// The bounds are int constant expressions: 1000 * 1024 = 1,024,000 here. They convert to
        /// uint implicitly because their values are non-negative.
        /// </summary>
        public static readonly CyRange R_ERASE_TIME_RANGE = new CyRange(1, 1000 * 1024);
        /// <summary>
        /// 1000 * 0x10000 is 1000 * 65,536 = 65,536,000, which still fits in int, so the constant
        /// product does not overflow.
        /// </summary>
        public static readonly CyRange R_CHIP_ERASE_TIME_RANGE = new CyRange(16, 1000 * 0x10000);
        /// <summary>
        /// 0x10000 is 65,536, so the allowed values run from 8 to 65,536.
        /// </summary>
        public static readonly CyRange R_PROGRAM_TIME_RANGE = new CyRange(8, 0x10000);
        
        // Command definition
        public static readonly CyRange R_COMMAND_NUMBER_RANGE = new CyRange(0, 255);
        public static readonly CyRange R_COMMAND_MODE_RANGE = new CyRange(0, 255);
        /// <summary>
        /// Dummy cycles go from 0 to 32, a narrower range than the one-byte range used for command
        /// number and mode.
        /// </summary>
        public static readonly CyRange R_COMMAND_DUMMY_CYCLE_RANGE = new CyRange(0, 32);

        // Display messages
        public static readonly string R_NUMBER_OF_ADDRESS_BYTES_DISPLAYED_NAME = "Number of address bytes for SMIF transactions";
        /// <summary>
        /// These names are static readonly rather than const. Their values are therefore read at
        /// run time and cannot be used where C# needs a constant, such as attribute arguments or
        /// switch labels.
        /// </summary>
        public static readonly string R_SIZE_OF_MEMORY_DISPLAYED_NAME = "Size of memory";
        public static readonly string R_ERASE_BLOCK_SIZE_DISPLAYED_NAME = "Erase block size";
        public static readonly string R_PROGRAM_PAGE_SIZE_DISPLAYED_NAME = "Program page size";
        public static readonly string R_STATUS_REGISTER_BUSY_MASK_DISPLAYED_NAME = "Status register busy mask";
        public static readonly string R_STATUS_REGISTER_QUAD_ENABLE_MASK_DISPLAYED_NAME = "Status register quad enable mask";
        public static readonly string R_ERASE_TIME_DISPLAYED_NAME = "Erase time";
        public static readonly string R_CHIP_ERASE_TIME_DISPLAYED_NAME = "Chip erase time";
        public static readonly string R_PROGRAM_TIME_DISPLAYED_NAME = "Program time";

        /// <summary>
        /// Nine command keys mapped to their labels. The dictionary uses the default string
        /// comparer, which is ordinal and case-sensitive, so a lookup key must match the spelling
        /// here exactly.
        /// </summary>
        public static readonly Dictionary<string, string> COMMANDS = new Dictionary<string, string>{ 
            {"readCmd",           "Read command format"},{"writeEnCmd",  "Write enable command format"},
            {"writeDisCmd",  "Write disable command format"},
            {"eraseCmd",          "Erase command format"},{"chipEraseCmd",        "Chip erase command format"},
            {"programCmd",            "Program command format"},{"readStsRegQeCmd",       "Read status register command (containing QE bit)"},
            {"readStsRegWipCmd",      "Read status register command (containing WIP bit)"},{"writeStsRegQeCmd", "Write status register command (containing QE bit)"}
        };

        /// <summary>
        /// These six keys are static readonly and are initialized in the order they are written, so
        /// they must stay above CMD_PARAM. If the dictionary came first, its initializer would read
        /// them as null, and adding a null key throws ArgumentNullException during the class's type
        /// initialization.
        /// </summary>
        public static readonly string CMD_PARAM_DESCRIPTION     = "commandDescription";
        public static readonly string CMD_PARAM_NAME            = "commandName";
        public static readonly string CMD_PARAM_WIDTH           = "cmdWidth";
        public static readonly string CMD_PARAM_ADDR_WIDTH      = "addrWidth";
        public static readonly string CMD_PARAM_MODE_WIDTH      = "modeWidth";
        public static readonly string CMD_PARAM_DATA_WIDTH      = "dataWidth";

        /// <summary>
        /// Combines the six readonly keys with the const CMD_PARAM_NUMBER, CMD_PARAM_MODE and
        /// CMD_PARAM_DUMMY_CYCLES to give nine parameter labels. The collection initializer calls
        /// Add, so a duplicate key would throw ArgumentException when the class is initialized.
        /// </summary>
        public static readonly Dictionary<string, string> CMD_PARAM = new Dictionary<string, string>{ 
            {CMD_PARAM_DESCRIPTION,  "Description"},{CMD_PARAM_NAME,      "Name"},
            {CMD_PARAM_NUMBER,  "Number"},{CMD_PARAM_WIDTH, "Command width"},
            {CMD_PARAM_ADDR_WIDTH,  "Address width"},{CMD_PARAM_MODE,       "Mode"},
            {CMD_PARAM_MODE_WIDTH,  "Mode width"},{CMD_PARAM_DUMMY_CYCLES,  "Dummy cycles"},
            {CMD_PARAM_DATA_WIDTH,  "Data width"}
        };



        public static readonly int R_PART_NUMBER_MAX_LENGTH = 32;
        public static readonly int R_DESCRIPTION_MAX_LENGTH = 256;


    }
}
