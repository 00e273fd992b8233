/*
 * Enumerations for data-line selection, transfer width and time units. The first two carry
 * Description texts that CyDescriptionConverter supplies as display names, while the time unit
 * names are used as they stand.
 */
using System.ComponentModel;

namespace pelnetec.Utils
{
    [TypeConverter(typeof(CyEnumUtility.CyDescriptionConverter))]
    public enum ZalreTiaDataSelectEnum 
    {
        [Description("SPI-MOSI:MISO Data[0:1]")]
        SPI_MOSI_MISO_DATA_0_1,

        [Description("SPI-MOSI:MISO Data[2:3]")]
        SPI_MOSI_MISO_DATA_2_3,

        [Description("SPI-MOSI:MISO Data[4:5]")]
        SPI_MOSI_MISO_DATA_4_5,

        [Description("SPI-MOSI:MISO Data[6:7]")]
        SPI_MOSI_MISO_DATA_6_7,

        /// <summary>
        /// The explicit 4 matches the implicit count, so numbering stays continuous from 0 to 10;
        /// QUAD_SPI_DATA_0_3 and QUAD_SPI_DATA_4_7 are the only modes SupportedMemoryModeValidate
        /// accepts for a supported mapped memory.
        /// </summary>
        [Description("Dual SPI-Data[0:1]")]
        Dual_SPI_DATA_0_1 = 4,

        [Description("Dual SPI-Data[2:3]")]
        DUAL_SPI_DATA_2_3,

        [Description("Dual SPI-Data[4:5]")]
        DUAL_SPI_DATA_4_5,

        [Description("Dual SPI-Data[6:7]")]
        DUAL_SPI_DATA_6_7,

        [Description("Quad SPI-Data[0:3]")]
        QUAD_SPI_DATA_0_3,

        [Description("Quad SPI-Data[4:7]")]
        QUAD_SPI_DATA_4_7,

        [Description("Octal SPI-Data[0:7]")]
        OCTAL_SPI_DATA_0_7
    }

    [TypeConverter(typeof(CyEnumUtility.CyDescriptionConverter))]
    public enum ZalreTiaTxfrWidthEnum
    {
        [Description("Single")]
        CY_SMIF_WIDTH_SINGLE,

        [Description("Dual")]
        CY_SMIF_WIDTH_DUAL,

        [Description("Quad")]
        CY_SMIF_WIDTH_QUAD,

        [Description("Octal")]
        CY_SMIF_WIDTH_OCTAL
    }

    public enum CyTimeUnitEnum
    {
        ms,
        s
    }
}
