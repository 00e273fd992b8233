/*
 * Static checks and input filters for a memory-slot configuration editor. The text-box handlers
 * trim input that fails a regex mask and flash a tooltip. The Validate methods return a bool and
 * pass an error message out for the caller to show. StartEndAddrValidate uses IsHexNumeric and the
 * private TryGetRange to parse each slot's stored addresses, then checks bounds, power-of-two
 * size, alignment and overlap with other mapped slots. Messages from IsHexNumeric and TryGetRange
 * may still be format strings, so the public wrappers fill in the parameter name before returning
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;
using pelnetec.Data;
using pelnetec.Properties;

namespace pelnetec.Utils
{
    public static class CyValidator
    {
        static readonly Regex m_digitsMask = new Regex(@"^\d+$", RegexOptions.Compiled);
        /// <summary>
        /// Accepts a lone 0, or the prefix 0x or 0X followed by up to eight hex digits; zero digits
        /// are allowed so a half-typed "0x" survives keystroke filtering.
        /// </summary>
        static readonly Regex m_hexMask = new Regex(@"^0$|^(0[xX][0-9A-Fa-f]{0,8})$", RegexOptions.Compiled);
        /// <summary>
        /// Matches N or NA in any case, letting the user type NA one character at a time.
        /// </summary>
        static readonly Regex m_naMask = new Regex(@"^[nN][aA]?$", RegexOptions.Compiled);
        /// <summary>
        /// Matches the empty string or at most two digits, so no more than 99 can be typed.
        /// </summary>
        static readonly Regex m_intMask = new Regex(@"^[0-9]{0,2}$", RegexOptions.Compiled);
        /// <summary>
        /// One shared tooltip instance serves every filtered text box.
        /// </summary>
        static readonly ToolTip m_toolTip = new ToolTip();

        /// <summary>
        /// Only length is checked, from 1 up to CyConst.R_PART_NUMBER_MAX_LENGTH characters
        /// inclusive; the content itself is not inspected.
        /// </summary>
        public static bool PartNumberValidate(string text, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (text.Length < 1)
            {
                errorMessage = Resources.PartNumberError;
                return false;
            }
            if (text.Length > CyConst.R_PART_NUMBER_MAX_LENGTH)
            {
                errorMessage = string.Format(Resources.PartNumberMaxLengthError, CyConst.R_PART_NUMBER_MAX_LENGTH);
                return false;
            }
            return true;
        }

        /// <summary>
        /// textValue is only checked for hex syntax; the range actually tested comes from the
        /// slot's stored StartAddress and EndAddress, as read by TryGetRange.
        /// </summary>
        public static bool StartEndAddrValidate(CyParameters parameters, int slotNumber,
            string parameterName, string textValue, out string errorMessage)
        {
            // check parameter range for current slot
            errorMessage = string.Empty;

            // A slot index beyond the configured list is rejected before any indexing into it.
            if (slotNumber >= parameters.SlotsConfiguration.Slots.Count)
            {
                errorMessage = string.Format(Resources.ErrorMessageSlotNumberOutOfRange, slotNumber);
                return false;
            }

            uint address;

            int checkedSlot = slotNumber;
            // A slot paired with another through DualQuad is validated through its lower-numbered
            // partner, so when slots 3 and 2 are paired, both are checked through slot 2.
            if (parameters.SlotsConfiguration.Slots[slotNumber].DualQuad != CyConst.C_DUAL_QUAD_NONE &&
                int.TryParse(parameters.SlotsConfiguration.Slots[slotNumber].DualQuad, out checkedSlot))
            {
                checkedSlot = Math.Min(slotNumber, checkedSlot);
            }

            // Slots that are not memory mapped pass without any address check.
            if (parameters.SlotsConfiguration.Slots[checkedSlot].MemoryMapped == false)
            {
                return true;
            }

            if (CyValidator.IsHexNumeric(textValue, out address, out errorMessage) == false)
            {
                errorMessage = string.Format(errorMessage, parameterName);
                return false;
            }

            // check the addresses is not overlapping with other memory slot addresses
            var startAddress = parameters.StartAddress;
            var endAddress = parameters.EndAddress;

            CyRange rg;

            if (!CyValidator.TryGetRange(parameters, checkedSlot, out rg, out errorMessage))
            {
                errorMessage = string.Format(errorMessage, parameterName);
                return false;
            }

            // Both ends must lie within the overall parameters.StartAddress to EndAddress window,
            // inclusive.
            if (startAddress > rg.Min || rg.Min > endAddress)
            {
                errorMessage = string.Format(Resources.StartEndRangeErrorFMT, 
                    CyConst.C_START_ADDRESS_NAME, CyConst.HEX_PREF + rg.Min.ToString("X"), CyConst.HEX_PREF + rg.Max.ToString("X"));
                return false;
            }

            if (startAddress > rg.Max || rg.Max > endAddress)
            {
                errorMessage = string.Format(Resources.StartEndRangeErrorFMT,
                    CyConst.C_END_ADDRESS_NAME, CyConst.HEX_PREF + rg.Min.ToString("X"), CyConst.HEX_PREF + rg.Max.ToString("X"));
                return false;
            }

            if (rg.Min > rg.Max)
            {
                errorMessage = Resources.StartEndAddrError;
                return false;
            }

            // Size must be at least 64 KiB and a power of two: for 0x30000 bytes, Log2 gives
            // 17.58, truncated to 17, so range is 0x20000 and the check fails; for 0x20000 both
            // values match.
            uint size = CyParameters.GetSize(rg.Min, rg.Max);
            if (size < 65536u)
            {
                errorMessage = Resources.SlotMemorySizeErr;
                return false;
            }
            uint log = (uint)Math.Log(size, 2);
            uint range = (uint)(1 << (int)log);
            if (size != range)
            {
                errorMessage = Resources.SizeMultiplicity;
                return false;
            }
            // The start must be aligned to the size, e.g. a 0x20000 region may start at 0x40000
            // but not at 0x30000.
            if (rg.Min % range != 0)
            {
                errorMessage = Resources.StartAddressMultiplicity;
                return false;
            }

            CyRange r;

            // Compares against every other mapped slot except the dual-quad partner, which shares
            // the region. Slots whose addresses do not parse are skipped and their error cleared
            // rather than reported.
            for (int otherSlot = 0; otherSlot < CyConst.C_NUMBER_OF_SLAVE_SLOT; otherSlot++)
            {
                if (otherSlot != checkedSlot &&
                    parameters.SlotsConfiguration.Slots[checkedSlot].DualQuad != otherSlot.ToString() &&
                    parameters.SlotsConfiguration.Slots[otherSlot].MemoryMapped)
                {

                    if (!CyValidator.TryGetRange(parameters, otherSlot, out r, out errorMessage))
                    {
                        errorMessage = String.Empty;
                        continue;
                    }

                    // These four inclusive tests together catch any intersection, including one
                    // region fully containing the other; the first two report the other slot's
                    // range, the last two the checked slot's own range.
                    if (r.Min <= rg.Min && rg.Min <= r.Max)
                    {
                        errorMessage = string.Format(Resources.StartEndRangeErrorFMT,
                            CyConst.C_START_ADDRESS_NAME, CyConst.HEX_PREF + r.Min.ToString("X"), CyConst.HEX_PREF + r.Max.ToString("X"));
                        return false;
                    }
                    if (r.Min <= rg.Max && rg.Max <= r.Max)
                    {
                        errorMessage = string.Format(Resources.StartEndRangeErrorFMT,
                            CyConst.C_END_ADDRESS_NAME, CyConst.HEX_PREF + r.Min.ToString("X"), CyConst.HEX_PREF + r.Max.ToString("X"));
                        return false;
                    }
                    if (rg.Min <= r.Min && r.Min <= rg.Max)
                    {
                        errorMessage = string.Format(Resources.StartEndRangeErrorFMT,
                            CyConst.C_START_ADDRESS_NAME, CyConst.HEX_PREF + rg.Min.ToString("X"), CyConst.HEX_PREF + rg.Max.ToString("X"));
                        return false;
                    }
                    if (rg.Min <= r.Max && r.Max <= rg.Max)
                    {
                        errorMessage = string.Format(Resources.StartEndRangeErrorFMT,
                            CyConst.C_END_ADDRESS_NAME, CyConst.HEX_PREF + rg.Min.ToString("X"), CyConst.HEX_PREF + rg.Max.ToString("X"));
                        return false;
                    }
                }
            }
            return true;
        }

        public static void HexNAInputValidate(object sender, EventArgs e)
        {
            NAInputValidate(sender, m_hexMask, Resources.NotHexError);
        }

        public static void IntNAInputValidate(object sender, EventArgs e)
        {
            NAInputValidate(sender, m_intMask, Resources.NotIntErrorFmt);
        }

        public static void HexInputValidate(object sender, EventArgs e)
        {
            InputValidate(sender, m_hexMask, Resources.NotHexError);
        }

        public static void IntInputValidate(object sender, EventArgs e)
        {
            InputValidate(sender, m_intMask, Resources.NotIntErrorFmt);
        }

        /// <summary>
        /// On a mismatch the last character of the text is dropped, which is not necessarily the
        /// one just typed if the caret was elsewhere. The tooltip appears 30 pixels above the
        /// parent's origin for one second. Assigning Text moves the caret, so the saved
        /// SelectionStart is put back.
        /// </summary>
        public static void InputValidate(object sender, Regex mask, string tooltip)
        {
            TextBox tb = (TextBox)sender;
            string txt = tb.Text;
            int selStart = tb.SelectionStart;
            if (!mask.IsMatch(txt))
            {
                txt = txt.Substring(0, Math.Max(txt.Length - 1, 0));
                m_toolTip.Show(tooltip, tb.Parent, 0, -30, 1000);
            }
            tb.Text = txt;
            tb.SelectionStart = selStart;
        }

        /// <summary>
        /// Works like InputValidate but also lets through partial or full NA, and the tooltip names
        /// NA as an alternative.
        /// </summary>
        public static void NAInputValidate(object sender, Regex mask, string tooltip)
        {
            TextBox tb = (TextBox)sender;
            string txt = tb.Text;
            int selStart = tb.SelectionStart;
            if (!mask.IsMatch(txt) && !m_naMask.IsMatch(txt))
            {
                txt = txt.Substring(0, Math.Max(txt.Length - 1, 0));
                m_toolTip.Show(tooltip + " or NA", tb.Parent, 0, -30, 1000);
            }
            // Any casing that equals CyConst.NA once upper-cased is replaced by CyConst.NA itself.
            if (txt.ToUpper() == CyConst.NA)
            {
                txt = CyConst.NA; //convert NA to upper case
            }
            tb.Text = txt;
            tb.SelectionStart = selStart;
        }

        /// <summary>
        /// Passes anything not memory mapped, or whose memory location is not in the supported
        /// list; only a mapped, supported memory is restricted to the two quad data-select modes.
        /// </summary>
        public static bool SupportedMemoryModeValidate(bool mapped, string memoryLocation, ZalreTiaDataSelectEnum mode, out string errorMessage)
        {
            errorMessage = String.Empty;
            if (mapped == false)
            {
                return true;
            }

            if (CyMemoryConfiguration.IsSupportedMemory(memoryLocation) == false)
            {
                return true;
            }
            switch (mode)
            {
                case ZalreTiaDataSelectEnum.QUAD_SPI_DATA_0_3:
                case ZalreTiaDataSelectEnum.QUAD_SPI_DATA_4_7:
                    return true;
                default:
                    errorMessage = Resources.ErrorMsgSupportedMemoryMode;
                    return false;
            }
        }

        /// <summary>
        /// Requires CyConst.HEX_PREF at the very start, then drops two leading characters and
        /// parses the rest as a 32-bit hex value, so "0x" alone or more than eight significant
        /// digits fail. Error strings are returned unformatted, and callers fill in the parameter
        /// name.
        /// </summary>
        public static bool IsHexNumeric(string textValue, out uint decValue, out string errorMessage)
        {
            decValue = 0;
            errorMessage = string.Empty;

            if (String.IsNullOrEmpty(textValue) == true)
            {
                errorMessage = Resources.EmptyErrorFmt;
                return false;
            }

            // check hex string syntax
            var index = textValue.IndexOf(CyConst.HEX_PREF);
            if (index != 0)
            {
                errorMessage = Resources.NotHexErrorFmt;
                return false;
            }

            // convert to hex numeric
            textValue = textValue.Remove(0, 2);

            if (!uint.TryParse(textValue, System.Globalization.NumberStyles.HexNumber,
                       CultureInfo.InvariantCulture, out decValue))
            {
                errorMessage = Resources.NotHexErrorFmt;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any negative status counts as an error; IsDirty is the exact complement of this test.
        /// </summary>
        public static bool IsError(int status)
        {
            return status < 0;
        }

        public static bool IsWarning(int status)
        {
            return status == CyConst.WARNING;
        }

        public static bool IsOK(int status)
        {
            return status == CyConst.SUCCESS;
        }

        public static bool IsDirty(int status)
        {
            return status >= 0;
        }

        /// <summary>
        /// The digit-only mask rejects signs, spaces and decimal points before int.TryParse runs;
        /// the parse then rejects values beyond int.MaxValue such as 9999999999.
        /// </summary>
        public static bool IsInt(string textValue, out int decValue, out string errorMessage)
        {
            bool regexOk = m_digitsMask.IsMatch(textValue);
            decValue = -1;
            errorMessage = string.Empty;

            if (String.IsNullOrEmpty(textValue))
            {
                errorMessage = Resources.EmptyError;
                return false;
            }

            if (regexOk && int.TryParse(textValue, out decValue))
            {
                return true;
            }
            else
            {
                errorMessage = Resources.NotIntErrorFmt;
                return false;
            }
        }

        /// <summary>
        /// Parses a prefixed hex string and checks it against the inclusive range; the unit slot of
        /// RangeErrorFmt is left empty.
        /// </summary>
        public static bool HexValidate(string parameterName, string text, 
                    CyRange parameterRange, out string errorMessage)
        {
            uint value = 0;

            if (!CyValidator.IsHexNumeric(text, out value, out errorMessage))
            {
                errorMessage = string.Format(errorMessage, parameterName);

                return false;
            }

            if (value < parameterRange.Min ||
                value > parameterRange.Max)
            {
                errorMessage = string.Format(Resources.RangeErrorFmt,
                     parameterName, parameterRange.Min, parameterRange.Max, string.Empty);

                return false;
            }

            return true;
        }

        /// <summary>
        /// The range is inclusive at both ends, and unit is only used in the message.
        /// </summary>
        public static bool IntValidate(string parameterName, uint value,
                CyRange parameterRange, string unit, out string errorMessage)
        {
            errorMessage = string.Empty;

            if (value < parameterRange.Min ||
                value > parameterRange.Max)
            {
                errorMessage = string.Format(Resources.RangeErrorFmt,
                    parameterName, parameterRange.Min, parameterRange.Max, unit);

                return false;
            }

            return true;
        }

        /// <summary>
        /// uint.TryParse rejects negative numbers and non-digit text before the range check is
        /// handed to IntValidate.
        /// </summary>
        public static bool IntValidateFromString(string parameterName, string text,
            CyRange parameterRange, string unit, out string errorMessage)
        {
            uint value = 0;
            errorMessage = string.Empty;

            if (string.IsNullOrEmpty(text))
            {
                errorMessage = string.Format(Resources.EmptyErrorFmt, parameterName);

                return false;
            }

            if (!uint.TryParse(text, out value))
            {
                errorMessage = string.Format(Resources.NotIntParameterErrorFmt, parameterName);

                return false;
            }

            return IntValidate(parameterName, value, parameterRange, unit, out errorMessage);
        }

        /// <summary>
        /// Runs IsHexNumeric on both stored addresses only to check their format, then parses the
        /// text after the prefix again to get the values. On any failure range stays (0,0), and
        /// errorMessage may be an unformatted string from IsHexNumeric.
        /// </summary>
        static bool TryGetRange(CyParameters parameters, int slotNumber, out CyRange range, out string errorMessage)
        {
            uint decValue = 0, minAddress = 0, maxAddress = 0;
            range = new CyRange(0, 0);

            if (string.IsNullOrEmpty(parameters.SlotsConfiguration.Slots[slotNumber].StartAddress) ||
                string.IsNullOrEmpty(parameters.SlotsConfiguration.Slots[slotNumber].EndAddress))
            {
                errorMessage = Resources.EmptyError;
                return false;
            }

            if (!IsHexNumeric(parameters.SlotsConfiguration.Slots[slotNumber].StartAddress, out decValue, out errorMessage))
            {
                return false;
            }

            if (!IsHexNumeric(parameters.SlotsConfiguration.Slots[slotNumber].EndAddress, out decValue, out errorMessage))
            {
                return false;
            }

            if (!uint.TryParse(parameters.SlotsConfiguration.Slots[slotNumber].StartAddress.Substring(CyConst.HEX_PREF.Length),
                      System.Globalization.NumberStyles.HexNumber, CultureInfo.CurrentCulture, out minAddress))
            {
                errorMessage = string.Format(Resources.NotHexErrorFmt, CyConst.COLUMN_DISPLAY_NAME[CyConst.C_START_ADDRESS_NAME]);
                return false;
            }

            if (!uint.TryParse(parameters.SlotsConfiguration.Slots[slotNumber].EndAddress.Substring(CyConst.HEX_PREF.Length),
                System.Globalization.NumberStyles.HexNumber, CultureInfo.CurrentCulture, out maxAddress))
            {
                errorMessage = string.Format(Resources.NotHexErrorFmt, CyConst.COLUMN_DISPLAY_NAME[CyConst.C_END_ADDRESS_NAME]);
                return false;
            }

            range = new CyRange(minAddress, maxAddress);

            return true;
        }
    }
}
