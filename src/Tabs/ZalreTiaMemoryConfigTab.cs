/*
 * Provides an editor control for one memory configuration: text boxes and two unit combos hold its
 * scalar settings, and a grid bound to its Commands list holds per-command parameters. ReloadData
 * pushes a configuration into the controls, SetMemoryConfiguration copies the text boxes back, and
 * MemoryValidate with GridValidate checks both parts and marks errors. SaveMemoryConfiguration
 * then serializes the configuration to the path shown in the location box. Erase times are stored
 * in milliseconds and shown with a ms or second unit chosen on load, while program time is kept as
 * typed. SetEnabled switches between an editable state and a read-only state used for supported
 * memories, in which grid validation is skipped and selection is cleared.
 */
using pelnetec.Data;
using pelnetec.Properties;
using pelnetec.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace pelnetec.Tabs
{
    /// <summary>
    /// Only the constructor that takes a configuration and a path builds the controls; every other
    /// member assumes InitializeComponent and InitGrid have already run.
    /// </summary>
    public class ZalreTiaMemoryConfigTab : UserControl
    {
        #region Private Variables And Properties

        private ToolTip m_toolTip;
        /// <summary>
        /// Owns the ToolTip and the ErrorProvider, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private DataGridView m_dataGridView;
        private DataGridViewTextBoxColumn m_columnCommandDescription;
        private DataGridViewTextBoxColumn m_columnCommandName;
        private DataGridViewTextBoxColumn m_columnCommandNumber;
        private DataGridViewComboBoxColumn m_columnCmdWidth;
        private DataGridViewComboBoxColumn m_columnAddrWidth;
        private DataGridViewTextBoxColumn m_columnMode;
        private DataGridViewComboBoxColumn m_columnModeWidth;
        private DataGridViewTextBoxColumn m_columnDummyCycles;
        private DataGridViewComboBoxColumn m_columnDataWidth;
        private Panel panel1;
        private Button m_buttonLocation;
        private TextBox m_tbLocation;
        private Label m_labelLocation;
        private ComboBox m_cbChipEraseTime;
        private TextBox m_tbProgramTime;
        private TextBox m_tbEraseTime;
        private TextBox m_tbChipEraseTime;
        private ComboBox m_cbEraseTime;
        private Label m_labelEraseTime;
        private Label m_labelChipEraseTime;
        private Label m_labelProgramTime;
        private TextBox m_tbStatusRegisterQuadEnableMask;
        private TextBox m_tbDescription;
        private TextBox m_tbNumberOfAddressBytes;
        private TextBox m_tbSizeOfMemory;
        private TextBox m_tbEraseBlockSize;
        private TextBox m_tbProgramPageSize;
        private TextBox m_tbStatusRegisterBusyMask;
        private TextBox m_tbUserPartNumber;
        private Label m_labelNumberOfAddressBytes;
        private Label m_labelEraseBlockSize;
        private Label m_labelStatusRegisterBusyMask;
        private Label m_labelStatusRegisterQuadEnableMask;
        private Label m_labelSizeOfMemory;
        private Label m_labelProgramPageSize;
        private Label m_labelDescription;
        private Label m_labelUserPartNumber;
        /// <summary>
        /// Holds the per-text-box error icons set by MemoryValidate; it is created in
        /// InitializeComponent with this control as its container.
        /// </summary>
        public ErrorProvider m_errorProvider;

        /// <summary>
        /// Replaced as a whole by ReloadData. The grid binds to its Commands list, so cell edits go
        /// straight into it, while text box edits reach it only through SetMemoryConfiguration.
        /// </summary>
        public CyMemoryConfiguration MemoryConfiguration
        {
            get;
            set;
        }

        // Determines if all the tab controls work
        private bool m_enabled = true;

        // This property determines if the custom tab is created from the list of memories or not
        private bool m_isActive = true;

        #endregion

        #region Constructor

        public ZalreTiaMemoryConfigTab()
        {
            // Only assigns a fresh configuration; no controls are created here, so this
            // constructor on its own leaves every control field unset.
            MemoryConfiguration = new CyMemoryConfiguration(CyConst.C_CY_NEW_MEMORY, true);
        }

        /// <summary>
        /// The steps below run in a fixed order, because each one depends on what the earlier steps
        /// created or set.
        /// </summary>
        public ZalreTiaMemoryConfigTab(CyMemoryConfiguration memoryConfiguration, string pathToFile, bool isActive = true) : this()
        {
            MemoryConfiguration = memoryConfiguration;
            m_isActive = isActive;

            // Must come first: the ToolTip below is owned by components, and every later step
            // touches controls created here.
            InitializeComponent();
            m_toolTip = new ToolTip(components);
            ReloadTBToolTips();
            AutoScaleMode = AutoScaleMode.Dpi;
            // The unit combos need their data source before InitGrid, since the ReloadData call
            // inside it sets their selection through SetTimeUnitinComboBox.
            SetDefaultUnits();
            InitGrid();
            // Runs after InitGrid because SetEnabled reads Rows[0], which exists only once the
            // grid is bound to a non-empty command list. A file that IsSupportedMemory accepts
            // opens read-only.
            SetEnabled(!CyMemoryConfiguration.IsSupportedMemory(pathToFile));
            // Set last because the ReloadData call in InitGrid passes an empty path and so clears
            // the location box.
            SetLocation(pathToFile);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Both combos list every CyTimeUnitEnum value and start on ms; GetCorrectTime later reads
        /// SelectedValue back as that enum.
        /// </summary>
        private void SetDefaultUnits()
        {
            m_cbEraseTime.DataSource = Enum.GetValues(typeof(CyTimeUnitEnum));
            m_cbChipEraseTime.DataSource = Enum.GetValues(typeof(CyTimeUnitEnum));
            m_cbEraseTime.SelectedItem = CyTimeUnitEnum.ms;
            m_cbChipEraseTime.SelectedItem = CyTimeUnitEnum.ms;
        }

        /// <summary>
        /// Builds a combo column bound to the property of the same name on each command. It lists
        /// the ZalreTiaTxfrWidthEnum values, shows their Description and stores their Value.
        /// DisplayStyle Nothing hides the drop-down button until the cell is edited.
        /// </summary>
        private DataGridViewComboBoxColumn CreateWidthColumn(string name, string toolTipText)
        {
            return new DataGridViewComboBoxColumn
            {
                HeaderText = CyConst.CMD_PARAM[name],
                DataPropertyName = name,
                Name = name,
                DataSource = CyEnumUtility.GetDataSourceFromEnumValues(Enum.GetValues(typeof(ZalreTiaTxfrWidthEnum))),
                DisplayMember = "Description",
                ValueMember = "Value",
                ToolTipText = toolTipText,
                DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing,
                MinimumWidth = 60,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
            };
        }

        /// <summary>
        /// Columns are defined here rather than in the designer, so their DataPropertyName values
        /// must match the command properties for binding to fill them.
        /// </summary>
        private void InitGrid()
        {
            m_columnCommandDescription = new DataGridViewTextBoxColumn
            {
                HeaderText = CyConst.CMD_PARAM[CyConst.CMD_PARAM_DESCRIPTION],
                DataPropertyName = CyConst.CMD_PARAM_DESCRIPTION,
                Name = CyConst.CMD_PARAM_DESCRIPTION,
                ReadOnly = true,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells
            };
            // The grey background marks the description column as not editable, matching its
            // ReadOnly flag.
            m_columnCommandDescription.DefaultCellStyle.BackColor = Color.WhiteSmoke;

            m_columnCommandNumber = new DataGridViewTextBoxColumn
            {
                HeaderText = CyConst.CMD_PARAM[CyConst.CMD_PARAM_NUMBER],
                DataPropertyName = CyConst.CMD_PARAM_NUMBER,
                Name = CyConst.CMD_PARAM_NUMBER,
                ToolTipText = Resources.ToolTipTextCommandNumber,
                MinimumWidth = 60
            };

            m_columnCmdWidth = CreateWidthColumn(CyConst.CMD_PARAM_WIDTH, Resources.ToolTipTextCmdWidth);
            m_columnAddrWidth = CreateWidthColumn(CyConst.CMD_PARAM_ADDR_WIDTH, Resources.ToolTipTextAddrWidth);

            m_columnMode = new DataGridViewTextBoxColumn
            {
                HeaderText = CyConst.CMD_PARAM[CyConst.CMD_PARAM_MODE],
                DataPropertyName = CyConst.CMD_PARAM_MODE,
                Name = CyConst.CMD_PARAM_MODE,
                ToolTipText = Resources.ToolTipTextMode,
                MinimumWidth = 60
            };

            m_columnModeWidth = CreateWidthColumn(CyConst.CMD_PARAM_MODE_WIDTH, Resources.ToolTipTextModeWidth);

            m_columnDummyCycles = new DataGridViewTextBoxColumn
            {
                HeaderText = CyConst.CMD_PARAM[CyConst.CMD_PARAM_DUMMY_CYCLES],
                DataPropertyName = CyConst.CMD_PARAM_DUMMY_CYCLES,
                Name = CyConst.CMD_PARAM_DUMMY_CYCLES,
                ToolTipText = Resources.ToolTipTextDummyCycles,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells,
                MinimumWidth = 60
            };

            m_columnDataWidth = CreateWidthColumn(CyConst.CMD_PARAM_DATA_WIDTH, Resources.ToolTipTextDataWidth);

            // Hidden but bound, so each row still carries its command name without showing it.
            m_columnCommandName = new DataGridViewTextBoxColumn
            {
                HeaderText = CyConst.CMD_PARAM[CyConst.CMD_PARAM_NAME],
                DataPropertyName = CyConst.CMD_PARAM_NAME,
                Name = CyConst.CMD_PARAM_NAME,
                ReadOnly = true,
                Visible = false
            };

            // The order of this array is the left-to-right display order.
            m_dataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                m_columnCommandDescription,
                m_columnCommandNumber,
                m_columnCmdWidth,
                m_columnAddrWidth,
                m_columnMode,
                m_columnModeWidth,
                m_columnDummyCycles,
                m_columnDataWidth,
                m_columnCommandName
            });

            // Fills the text boxes and binds the grid to the current configuration; the empty path
            // leaves the location box blank.
            ReloadData(MemoryConfiguration, string.Empty);
        }

        /// <summary>
        /// Switches the whole tab between editable and read-only; m_enabled also tells
        /// CellValidating whether to check anything.
        /// </summary>
        internal void SetEnabled(bool isEnable)
        {
            m_enabled = isEnable;

            m_dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            m_dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            m_dataGridView.ClearSelection();
            // Rows[0] throws when the grid has no rows, so this method needs at least one bound
            // command.
            m_dataGridView.Rows[0].Cells[0].Selected = false;
            m_dataGridView.ReadOnly = !isEnable;

            // The description column stays read-only in both states, even when the rest of the
            // grid is made editable.
            var descriptionColumn = m_dataGridView.Columns[CyConst.CMD_PARAM_DESCRIPTION];
            if (descriptionColumn != null)
            {
                descriptionColumn.ReadOnly = true;
            }

            // The browse button shows only for an active tab, while the location text box stays
            // writable in both states.
            m_buttonLocation.Visible = m_isActive;
            m_tbLocation.ReadOnly = false;

            var textBoxes = new[]
            {
                m_tbUserPartNumber,
                m_tbDescription,
                m_tbStatusRegisterQuadEnableMask,
                m_tbNumberOfAddressBytes,
                m_tbSizeOfMemory,
                m_tbEraseBlockSize,
                m_tbProgramPageSize,
                m_tbStatusRegisterBusyMask,
                m_tbEraseTime,
                m_tbChipEraseTime,
                m_tbProgramTime
            };
            foreach (var textBox in textBoxes)
            {
                textBox.ReadOnly = !isEnable;
            }

            m_cbEraseTime.Enabled = isEnable;
            m_cbChipEraseTime.Enabled = isEnable;

            // While the tab is read-only, m_dataGridView_SelectionChanged clears every selection
            // so no cell looks selected. Removing a handler that is not attached has no effect, so
            // the first enable needs no special case.
            if (isEnable)
            {
                m_dataGridView.SelectionChanged -= m_dataGridView_SelectionChanged;
                m_dataGridView.DefaultCellStyle.BackColor = Color.White;
            }
            else
            {
                m_dataGridView.SelectionChanged += m_dataGridView_SelectionChanged;
                m_dataGridView.DefaultCellStyle.BackColor = Color.WhiteSmoke;
            }
        }

        /// <summary>
        /// Takes a time in milliseconds and picks a display unit for it. Below 1000, or when it is
        /// not a whole number of seconds, it stays in ms; otherwise the second combo item is chosen
        /// and the value is divided by 1000. For example, 2000 gives "2" with the second unit, and
        /// 1500 gives "1500" in ms. Convert.ToInt32 throws if the value is not a number.
        /// </summary>
        private string SetTimeUnitinComboBox(string value, ComboBox comboBox)
        {
            var time = Convert.ToInt32(value);
            if (time < 1000 || time % 1000 != 0)
            {
                comboBox.SelectedItem = CyTimeUnitEnum.ms;
            }
            else
            {
                // Index 1 is the second value from Enum.GetValues. GetCorrectTime multiplies by
                // 1000 only when the selection is CyTimeUnitEnum.s, so the round trip depends on
                // that entry being s.
                comboBox.SelectedIndex = 1;
                time /= 1000;
            }

            return Convert.ToString(time);
        }

        /// <summary>
        /// Converts a text box value back to milliseconds using the unit selected in the combo; for
        /// example, 5 with s selected gives 5000, and 5 with ms selected gives 5.
        /// </summary>
        private uint GetCorrectTime(string value, ComboBox comboBox)
        {
            uint time = 0;
            // TryParse leaves 0 for empty, negative or non-numeric text, so such input becomes a
            // time of 0.
            uint.TryParse(value, out time);

            if ((CyTimeUnitEnum)comboBox.SelectedValue == CyTimeUnitEnum.s)
            {
                time *= 1000;
            }

            return time;
        }

        #endregion

        #region Public Methods

        #region Validate

        // MemoryValidate reads values from text boxes and checks if all of them are valid
        public List<string> MemoryValidate()
        {
            var msg = string.Empty;
            // Grid messages come first in the returned list, followed by one message for each
            // failing text box in the order checked below.
            var regMsgs = GridValidate();
            var number = -1;

            if (!CyValidator.HexValidate(CyConst.R_NUMBER_OF_ADDRESS_BYTES_DISPLAYED_NAME,
                                         m_tbNumberOfAddressBytes.Text,
                                         CyConst.R_NUMBER_OF_ADDRESS_BYTES_RANGE,
                                         out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbNumberOfAddressBytes, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }
            // SetError runs whether or not the check failed, using the message the validator
            // returned; an empty message clears an icon left by an earlier failure.
            m_errorProvider.SetError(m_tbNumberOfAddressBytes, msg);


            if (!CyValidator.HexValidate(CyConst.R_SIZE_OF_MEMORY_DISPLAYED_NAME,
                                         m_tbSizeOfMemory.Text,
                                         CyConst.R_SIZE_OF_MEMORY_RANGE,
                                         out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbSizeOfMemory, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }

            m_errorProvider.SetError(m_tbSizeOfMemory, msg);


            if (!CyValidator.HexValidate(CyConst.R_ERASE_BLOCK_SIZE_DISPLAYED_NAME,
                                         m_tbEraseBlockSize.Text,
                                         CyConst.R_ERASE_BLOCK_SIZE_RANGE,
                                         out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbEraseBlockSize, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }

            m_errorProvider.SetError(m_tbEraseBlockSize, msg);


            if (!CyValidator.HexValidate(CyConst.R_PROGRAM_PAGE_SIZE_DISPLAYED_NAME,
                                         m_tbProgramPageSize.Text,
                                         CyConst.R_PROGRAM_PAGE_SIZE_RANGE,
                                         out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbProgramPageSize, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }

            m_errorProvider.SetError(m_tbProgramPageSize, msg);

            if (!CyValidator.HexValidate(CyConst.R_STATUS_REGISTER_BUSY_MASK_DISPLAYED_NAME,
                                         m_tbStatusRegisterBusyMask.Text,
                                         CyConst.R_STATUS_REGISTER_BUSY_MASK_RANGE,
                                         out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbStatusRegisterBusyMask, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }

            m_errorProvider.SetError(m_tbStatusRegisterBusyMask, msg);


            if (!CyValidator.HexValidate(CyConst.R_STATUS_REGISTER_QUAD_ENABLE_MASK_DISPLAYED_NAME,
                                         m_tbStatusRegisterQuadEnableMask.Text,
                                         CyConst.R_STATUS_REGISTER_QUAD_ENABLE_MASK_RANGE,
                                         out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbStatusRegisterQuadEnableMask, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }

            m_errorProvider.SetError(m_tbStatusRegisterQuadEnableMask, msg);


            // Checked in two stages: IsInt first rejects text that is not an integer, and only
            // then is the range checked on the value converted to ms, so 5 with s selected is
            // checked as 5000.
            if (!CyValidator.IsInt(m_tbEraseTime.Text, out number, out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbEraseTime, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }
            else if (!CyValidator.IntValidate(CyConst.R_ERASE_TIME_DISPLAYED_NAME,
                                              GetCorrectTime(m_tbEraseTime.Text, m_cbEraseTime),
                                              CyConst.R_ERASE_TIME_RANGE,
                                              CyConst.ERROR_MESSAGE_MS_UNITS,
                                              out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbEraseTime, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }

            m_errorProvider.SetError(m_tbEraseTime, msg);


            if (!CyValidator.IsInt(m_tbChipEraseTime.Text, out number, out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbChipEraseTime, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }
            else if (!CyValidator.IntValidate(CyConst.R_CHIP_ERASE_TIME_DISPLAYED_NAME,
                                              GetCorrectTime(m_tbChipEraseTime.Text, m_cbChipEraseTime),
                                              CyConst.R_CHIP_ERASE_TIME_RANGE,
                                              CyConst.ERROR_MESSAGE_MS_UNITS,
                                              out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbChipEraseTime, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }

            m_errorProvider.SetError(m_tbChipEraseTime, msg);

            // Program time has no unit combo, so its range is checked straight from the text.
            if (!CyValidator.IsInt(m_tbProgramTime.Text, out number, out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbProgramTime, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }
            else if (!CyValidator.IntValidateFromString(CyConst.R_PROGRAM_TIME_DISPLAYED_NAME,
                                              m_tbProgramTime.Text,
                                              CyConst.R_PROGRAM_TIME_RANGE,
                                              CyConst.ERROR_MESSAGE_US_UNITS,
                                              out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbProgramTime, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }

            m_errorProvider.SetError(m_tbProgramTime, msg);

            // The part number goes through its own validator rather than a hex or range check.
            if (!CyValidator.PartNumberValidate(m_tbUserPartNumber.Text, out msg))
            {
                m_errorProvider.SetIconAlignment(m_tbUserPartNumber, ErrorIconAlignment.MiddleLeft);
                regMsgs.Add(msg);
            }

            m_errorProvider.SetError(m_tbUserPartNumber, msg);

            // The list is empty only when the grid and every text box passed.
            return regMsgs;
        }

        /// <summary>
        /// Builds a numbered report from MemoryValidate, one line per message formatted with
        /// Resources.ErrorMsgCheckAll. It returns an empty string when everything passes, which
        /// SaveMemoryConfiguration treats as success.
        /// </summary>
        public string CheckAll()
        {
            var regMsgs = MemoryValidate();
            if (regMsgs.Count > 0)
            {
                var errCount = 0;
                var sb = new StringBuilder();

                regMsgs.ForEach(s =>
                                {
                                    // The prefix increment numbers the first message 1, the second
                                    // 2, and so on.
                                    sb.AppendLine(string.Format(Resources.ErrorMsgCheckAll, ++errCount, s));
                                });

                return sb.ToString();
            }

            return string.Empty;
        }

        #endregion Validate

        #region Events

        // To make a cell reset the error text on every "Validated" event.
        private void m_dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // e.Cancel is never set, so an invalid value is kept and only marked with error text.
            var grid = (DataGridView)sender;
            CellValidating(grid.CurrentCell, e.FormattedValue.ToString());
        }

        #endregion

        #region Public Methods

        #region Validate

        /// <summary>
        /// Returns the error text it also stores on the cell; an empty string means valid. Cells in
        /// any column other than command number, mode and dummy cycles get their error text
        /// cleared.
        /// </summary>
        private string CellValidating(DataGridViewCell cell, string value)
        {
            // A read-only tab reports no grid errors, which keeps GridValidate silent for
            // supported memories.
            if (!m_enabled)
            {
                return string.Empty;
            }

            var res = true;
            var errorText = string.Empty;

            switch (cell.OwningColumn.DataPropertyName)
            {
                case CyConst.CMD_PARAM_NUMBER:
                    res = CyValidator.HexValidate(CyConst.CMD_PARAM[cell.OwningColumn.DataPropertyName],
                                                  value, CyConst.R_COMMAND_NUMBER_RANGE, out errorText);
                    break;

                case CyConst.CMD_PARAM_MODE:
                    res = CyValidator.HexValidate(CyConst.CMD_PARAM[cell.OwningColumn.DataPropertyName],
                                                  value, CyConst.R_COMMAND_MODE_RANGE, out errorText);
                    // "NA" stands for the default value (see CellFormatting), so a failed hex
                    // check is accepted for it.
                    if (!res && value == CyConst.NA)
                    {
                        res = true;
                        errorText = string.Empty;
                    }
                    break;

                case CyConst.CMD_PARAM_DUMMY_CYCLES:
                    res = CyValidator.IntValidateFromString(CyConst.CMD_PARAM[cell.OwningColumn.DataPropertyName],
                                                  value, CyConst.R_COMMAND_DUMMY_CYCLE_RANGE, string.Empty, out errorText);
                    // Same rule as for mode: a default given as "NA" is not an error.
                    if (!res && value == CyConst.NA)
                    {
                        res = true;
                        errorText = string.Empty;
                    }
                    break;
            }

            cell.ErrorText = errorText;
            return errorText;
        }

        /// <summary>
        /// Walks every row and validates three of its cells, collecting each non-empty error text
        /// into the returned list.
        /// </summary>
        public List<string> GridValidate()
        {
            var errorText = string.Empty;
            var regMsgs = new List<string>();

            for (var i = 0; i < m_dataGridView.Rows.Count; i++)
            {
                var rowCells = m_dataGridView.Rows[i].Cells;

                // EditedFormattedValue is checked rather than Value, so an uncommitted edit, or a
                // default shown as NA, is what gets validated.
                errorText = CellValidating(rowCells[CyConst.CMD_PARAM_NUMBER],
                                       rowCells[CyConst.CMD_PARAM_NUMBER].EditedFormattedValue.ToString());
                if (!string.IsNullOrEmpty(errorText))
                {
                    regMsgs.Add(errorText);
                }

                errorText = CellValidating(rowCells[CyConst.CMD_PARAM_MODE],
                                       rowCells[CyConst.CMD_PARAM_MODE].EditedFormattedValue.ToString());
                if (!string.IsNullOrEmpty(errorText))
                {
                    regMsgs.Add(errorText);
                }

                errorText = CellValidating(rowCells[CyConst.CMD_PARAM_DUMMY_CYCLES],
                                       rowCells[CyConst.CMD_PARAM_DUMMY_CYCLES].EditedFormattedValue.ToString());
                if (!string.IsNullOrEmpty(errorText))
                {
                    regMsgs.Add(errorText);
                }

                // Redraws the error glyph of the command-number cell in row i.
                m_dataGridView.UpdateCellErrorText(rowCells[CyConst.CMD_PARAM_NUMBER].ColumnIndex, i);
            }

            return regMsgs;
        }

        // Formatting cells to show NA where the value is the default one.
        private void m_dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the mode and dummy-cycle columns set name; for every other column name stays
            // empty and the check below skips it.
            var regEx = new Regex(string.Empty);
            var name = string.Empty;
            switch (m_dataGridView.Columns[e.ColumnIndex].Name)
            {
                case CyConst.CMD_PARAM_MODE:
                    name = m_dataGridView.Columns[e.ColumnIndex].Name;
                    // Both the pattern and the value are upper-cased, so the comparison ignores
                    // letter case.
                    regEx = new Regex(CyConst.FFFFFFFF.ToUpper());
                    break;

                case CyConst.CMD_PARAM_DUMMY_CYCLES:
                    name = m_dataGridView.Columns[e.ColumnIndex].Name;
                    // Dummy cycles of 0 or 00 show as NA, while 000 or 1 are shown as they are.
                    regEx = new Regex("^0{1,2}$");
                    break;
            }

            if (m_dataGridView.Columns[e.ColumnIndex].Name == name
                && e.RowIndex >= 0)
            {
                // Reads the bound value, not e.Value, and casts it to string, so the cell value
                // must be a string or null.
                var value = (string)m_dataGridView[name, e.RowIndex].Value;

                if (!string.IsNullOrEmpty(value))
                {
                    if (regEx.IsMatch(value.ToUpper()))
                    {
                        // Only the displayed text changes and the bound value keeps the default;
                        // CellValidating accepts NA when it comes back.
                        e.Value = CyConst.NA;
                        e.FormattingApplied = true;
                    }
                }
            }
        }

        #endregion Validate

        /// <summary>
        /// Attaches one handler to every text box except the location box, and to both unit combos;
        /// each call adds another subscription.
        /// </summary>
        public void SetDataChanged(EventHandler eventHandlerDataChanged)
        {
            m_tbUserPartNumber.TextChanged += eventHandlerDataChanged;
            m_tbDescription.TextChanged += eventHandlerDataChanged;
            m_tbStatusRegisterQuadEnableMask.TextChanged += eventHandlerDataChanged;
            m_tbNumberOfAddressBytes.TextChanged += eventHandlerDataChanged;
            m_tbSizeOfMemory.TextChanged += eventHandlerDataChanged;
            m_tbEraseBlockSize.TextChanged += eventHandlerDataChanged;
            m_tbProgramPageSize.TextChanged += eventHandlerDataChanged;
            m_tbStatusRegisterBusyMask.TextChanged += eventHandlerDataChanged;
            m_tbEraseTime.TextChanged += eventHandlerDataChanged;
            m_tbChipEraseTime.TextChanged += eventHandlerDataChanged;
            m_tbProgramTime.TextChanged += eventHandlerDataChanged;
            m_cbEraseTime.SelectedValueChanged += eventHandlerDataChanged;
            m_cbChipEraseTime.SelectedValueChanged += eventHandlerDataChanged;
        }

        /// <summary>
        /// Forwards committed cell value changes of the grid to the given handler.
        /// </summary>
        public void SetDataGridViewCellChanged(DataGridViewCellEventHandler dataGridViewCellChanged)
        {
            m_dataGridView.CellValueChanged += dataGridViewCellChanged;
        }
       
        /// <summary>
        /// Forwards changes of the current cell's dirty state, raised before a value is committed.
        /// </summary>
        public void SetDataGridViewCurrentCellDirtyStateChanged(EventHandler dataGridViewCurrentCellDirtyStateChanged)
        {
            m_dataGridView.CurrentCellDirtyStateChanged += dataGridViewCurrentCellDirtyStateChanged;
        }

        /// <summary>
        /// Adds the handler alongside m_dataGridView_SelectionChanged, which SetEnabled attaches
        /// while the tab is read-only.
        /// </summary>
        public void SetDataGridViewSelectionChanged(EventHandler dataGridViewSelectionChanged)
        {
            m_dataGridView.SelectionChanged+= dataGridViewSelectionChanged;
        }

        /// <summary>
        /// Attaches the keystroke validator that fits the column whose cell is being edited.
        /// </summary>
        private void m_dataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (!(sender is DataGridView))
            {
                return;
            }

            // Mono does not select the cell's value in a bound list; .NET already has.
            if (e.Control is ComboBox)
            {
                e.Control.Text = Convert.ToString((sender as DataGridView).CurrentCell.FormattedValue);
            }

            // Combo box cells are not text box cells, so they stop here.
            var cell = (sender as DataGridView).CurrentCell as DataGridViewTextBoxCell;
            if (cell == null)
            {
                return;
            }

            // The grid reuses editing controls between cells, so all four validators are removed
            // before the one for this column is added. Without this, a text box moved from the
            // number column would keep HexInputValidate.
            e.Control.TextChanged -= CyValidator.HexInputValidate;
            e.Control.TextChanged -= CyValidator.HexNAInputValidate;
            e.Control.TextChanged -= CyValidator.IntInputValidate;
            e.Control.TextChanged -= CyValidator.IntNAInputValidate;

            if (cell.OwningColumn.Name == CyConst.CMD_PARAM_NUMBER)
            {
                e.Control.TextChanged += CyValidator.HexInputValidate;
            }

            if (cell.OwningColumn.Name == CyConst.CMD_PARAM_MODE)
            {
                e.Control.TextChanged += CyValidator.HexNAInputValidate;
            }

            if (cell.OwningColumn.Name == CyConst.CMD_PARAM_DUMMY_CYCLES)
            {
                e.Control.TextChanged += CyValidator.IntNAInputValidate;
            }
        }

        /// <summary>
        /// Attached only while SetEnabled(false) is in effect; it undoes every selection so the
        /// read-only grid shows none.
        /// </summary>
        public void m_dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            var grid = sender as DataGridView;
            grid.ClearSelection();
        }

        #endregion Events

        #region File Directory

        /// <summary>
        /// Saving happens only when a location was picked, and SaveMemoryConfiguration may still
        /// refuse on validation errors.
        /// </summary>
        private void m_buttonLocation_Click(object sender, EventArgs e)
        {
            if (SelectLocation())
            {
                SaveMemoryConfiguration();
            }
        }

        /// <summary>
        /// Lets the user choose a file to save to and returns true only when a location was stored
        /// with SetLocation.
        /// </summary>
        public bool SelectLocation()
        {
            using (var fileDialog = new SaveFileDialog())
            {
                fileDialog.Filter = Resources.OpenDialogFilterCymem;
                fileDialog.Title = Resources.OpenDialogTitleCymem;

                // An empty location starts the dialog in CyPathUtil.USER_FOLDER.
                fileDialog.InitialDirectory = GetLocation() == string.Empty ? CyPathUtil.USER_FOLDER :
                                                                              GetLocation();

                var selectOtherLocation = true;
                var isValid = false;
                while (selectOtherLocation)
                {
                    selectOtherLocation = false;

                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        isValid = true;

                        // A file inside the supported-memory folder asks for confirmation first:
                        // No reopens the dialog, Yes accepts the file, and Cancel ends with false.
                        if (Path.GetDirectoryName(fileDialog.FileName) == CyPathUtil.CY_SUPPORTED_MEMORY_FOLDER)
                        {
                            DialogResult dialogResult = MessageBox.Show(Resources.SaveMemoryIntoThisFolder,
                                                                Resources.SupportedMemoryFolderChosen,
                                                                MessageBoxButtons.YesNoCancel,
                                                                MessageBoxIcon.Warning);

                            selectOtherLocation = dialogResult == DialogResult.No;
                            isValid = dialogResult == DialogResult.Yes;
                        }

                        if (isValid)
                        {
                            SetLocation(fileDialog.FileName);
                        }
                    }
                }

                // A cancelled file dialog leaves isValid false, including after a No answer that
                // reopened the dialog.
                return isValid;
            }
        }

        #endregion File Directory

        #region Memory Configuration

        /// <summary>
        /// Saves MemoryConfiguration as it currently stands. Text box values reach it only through
        /// SetMemoryConfiguration. An empty location does nothing. The default memory file is
        /// refused, and nothing is written while any validation message exists. Returns true when
        /// the file was written.
        /// </summary>
        public bool SaveMemoryConfiguration()
        {
            var path = GetLocation();
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            // The default memory file is refused even before validation runs.
            if (path == CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH)
            {
                MessageBox.Show(Resources.DefaultMemoryReplace, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                var report = CheckAll();
                if (!string.IsNullOrEmpty(report))
                {
                    MessageBox.Show(report, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            CySerializer.SerializeToFile(MemoryConfiguration, path);
            // After a successful write the tab becomes editable, even if it opened read-only as a
            // supported memory.
            SetEnabled(true);
            return true;
        }

        /// <summary>
        /// Copies the text boxes into MemoryConfiguration; mask and size fields are stored as their
        /// raw text.
        /// </summary>
        public void SetMemoryConfiguration()
        {
            MemoryConfiguration.PartNumber = m_tbUserPartNumber.Text;
            MemoryConfiguration.Description = m_tbDescription.Text;
            MemoryConfiguration.StatusRegisterQuadEnableMask = m_tbStatusRegisterQuadEnableMask.Text;
            MemoryConfiguration.NumberOfAddress = m_tbNumberOfAddressBytes.Text;
            MemoryConfiguration.SizeOfMemory = m_tbSizeOfMemory.Text;
            MemoryConfiguration.EraseBlockSize = m_tbEraseBlockSize.Text;
            MemoryConfiguration.ProgramPageSize = m_tbProgramPageSize.Text;
            MemoryConfiguration.StatusRegisterBusyMask = m_tbStatusRegisterBusyMask.Text;
            // Erase times are stored in ms, so 3 with seconds selected becomes 3000, and
            // unparsable text becomes 0.
            MemoryConfiguration.EraseTime = GetCorrectTime(m_tbEraseTime.Text, m_cbEraseTime);
            MemoryConfiguration.ChipEraseTime = GetCorrectTime(m_tbChipEraseTime.Text, m_cbChipEraseTime);

            uint res = 0;
            // Program time is stored as typed, or 0 when it is not a non-negative integer.
            uint.TryParse(m_tbProgramTime.Text, out res);
            MemoryConfiguration.ProgramTime = res;

            // Called only to refresh the error icons; its list of messages is discarded.
            MemoryValidate();
        }

        /// <summary>
        /// Fills the text boxes from MemoryConfiguration. Setting Text raises TextChanged, so
        /// handlers attached through SetDataChanged also fire during a reload.
        /// </summary>
        public void ReloadMemoryConfiguration(string path)
        {
            SetLocation(path);

            m_tbUserPartNumber.Text = MemoryConfiguration.PartNumber;
            m_tbDescription.Text = MemoryConfiguration.Description;
            m_tbStatusRegisterQuadEnableMask.Text = MemoryConfiguration.StatusRegisterQuadEnableMask;
            m_tbNumberOfAddressBytes.Text = MemoryConfiguration.NumberOfAddress;
            m_tbSizeOfMemory.Text = MemoryConfiguration.SizeOfMemory;
            m_tbEraseBlockSize.Text = MemoryConfiguration.EraseBlockSize;
            m_tbProgramPageSize.Text = MemoryConfiguration.ProgramPageSize;
            m_tbStatusRegisterBusyMask.Text = MemoryConfiguration.StatusRegisterBusyMask;
            // The unit is picked while loading: 60000 shows 60 with the second unit selected, and
            // 250 shows 250 with ms.
            m_tbEraseTime.Text = SetTimeUnitinComboBox(MemoryConfiguration.EraseTime.ToString(), m_cbEraseTime);
            m_tbChipEraseTime.Text = SetTimeUnitinComboBox(MemoryConfiguration.ChipEraseTime.ToString(), m_cbChipEraseTime);
            m_tbProgramTime.Text = MemoryConfiguration.ProgramTime.ToString();
        }
        #endregion

        #region Tool Tips

        /// <summary>
        /// The description box gets an empty tip, and the two mask fields get no tip here.
        /// </summary>
        public void ReloadTBToolTips()
        {
            m_toolTip.SetToolTip(m_tbUserPartNumber, Resources.ToolTipTextDevicePartNumber);
            m_toolTip.SetToolTip(m_tbDescription, string.Empty);
            m_toolTip.SetToolTip(m_tbNumberOfAddressBytes, Resources.ToolTipTextNumberOfAddressBytes);
            m_toolTip.SetToolTip(m_tbSizeOfMemory, Resources.ToolTipTextSizeOfMemory);
            m_toolTip.SetToolTip(m_tbEraseBlockSize, Resources.ToolTipTextEraseBlockSize);
            m_toolTip.SetToolTip(m_tbProgramPageSize, Resources.ToolTipTextProgramPageSize);
            m_toolTip.SetToolTip(m_tbEraseTime, Resources.ToolTipTextEraseTime);
            m_toolTip.SetToolTip(m_tbChipEraseTime, Resources.ToolTipTextChipEraseTime);
            m_toolTip.SetToolTip(m_tbProgramTime, Resources.ToolTipTextProgramTime);
        }

        #endregion
        
        #region Grid Commands

        /// <summary>
        /// The configuration is replaced before the text boxes read it, and the grid is rebound to
        /// the new Commands list last.
        /// </summary>
        public void ReloadData(CyMemoryConfiguration memoryConfiguration, string path)
        {
            MemoryConfiguration = memoryConfiguration;

            ReloadMemoryConfiguration(path);
            m_dataGridView.DataSource = MemoryConfiguration.Commands;
            m_dataGridView.Refresh();
        }

        #endregion

        #region Location

        public string GetLocation()
        {
            return m_tbLocation.Text;
        }

        /// <summary>
        /// An empty path and the default memory file both show as an empty location, which makes
        /// SaveMemoryConfiguration return false until another location is chosen.
        /// </summary>
        public void SetLocation(string path)
        {
            if (string.IsNullOrEmpty(path) || path == CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH)
            {
                m_tbLocation.Text = string.Empty;
                return;
            }
            m_tbLocation.Text = path;
        }

        /// <summary>
        /// Resolves a part number to a file path, loads that configuration into this tab, and
        /// records the path for the given slot.
        /// </summary>
        public string MemorySelect(string partNumber, int slotNumber, CyParameters parameters)
        {
            var isCustomMemorySelected = false;
            var path = CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH;

            if (partNumber == Resources.Browse)
            {
                using (var openFileDialog = new OpenFileDialog())
                {
                    openFileDialog.Filter = Resources.MemoryFileFilter;
                    openFileDialog.InitialDirectory = CyPathUtil.USER_FOLDER;

                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        path = openFileDialog.FileName;
                        // A browsed file is listed as a leading * plus its name without extension,
                        // so a file named Chip1 becomes *Chip1, and it is registered with its
                        // path.
                        partNumber = "*" + Path.GetFileNameWithoutExtension(path);
                        parameters.AddCustomPartNumbers(new Dictionary<string, string> { { partNumber, path } });
                        isCustomMemorySelected = true;
                    }
                    else
                    {
                        // A cancelled dialog falls back to C_CY_NOT_USED, whose path is then
                        // looked up below.
                        partNumber = CyConst.C_CY_NOT_USED;
                    }
                }
            }

            if (!isCustomMemorySelected)
            {
                // Named part numbers, and the fallback above, get their path from the parameters
                // instead of a dialog.
                parameters.GetPathToMemory(partNumber, out path);
            }

            // The path read here is both stored for the slot and loaded into the controls.
            var memoryConfiguration = parameters.ReadMemoryConfiguration(path);
            parameters.SetMemoryPath(path, slotNumber);

            ReloadData(memoryConfiguration, path);

            // Returns the part number actually used, which differs from the input after a browse.
            return partNumber;
        }

        #endregion

        #endregion

        #region Protected Methods

        /// <summary>
        /// Disposes components, which owns the tool tip and the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer
        /// <summary>
        /// Designer layout with a top panel of labelled fields and a fill-docked grid. It also
        /// wires the grid's CellFormatting, CellValidating and EditingControlShowing handlers and
        /// the location button's Click. The address-bytes box starts as 0x00000000 until ReloadData
        /// replaces its text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_buttonLocation = new System.Windows.Forms.Button();
            this.m_tbLocation = new System.Windows.Forms.TextBox();
            this.m_labelLocation = new System.Windows.Forms.Label();
            this.m_cbChipEraseTime = new System.Windows.Forms.ComboBox();
            this.m_tbProgramTime = new System.Windows.Forms.TextBox();
            this.m_tbEraseTime = new System.Windows.Forms.TextBox();
            this.m_tbChipEraseTime = new System.Windows.Forms.TextBox();
            this.m_cbEraseTime = new System.Windows.Forms.ComboBox();
            this.m_labelEraseTime = new System.Windows.Forms.Label();
            this.m_labelChipEraseTime = new System.Windows.Forms.Label();
            this.m_labelProgramTime = new System.Windows.Forms.Label();
            this.m_tbStatusRegisterQuadEnableMask = new System.Windows.Forms.TextBox();
            this.m_tbDescription = new System.Windows.Forms.TextBox();
            this.m_tbNumberOfAddressBytes = new System.Windows.Forms.TextBox();
            this.m_tbSizeOfMemory = new System.Windows.Forms.TextBox();
            this.m_tbEraseBlockSize = new System.Windows.Forms.TextBox();
            this.m_tbProgramPageSize = new System.Windows.Forms.TextBox();
            this.m_tbStatusRegisterBusyMask = new System.Windows.Forms.TextBox();
            this.m_tbUserPartNumber = new System.Windows.Forms.TextBox();
            this.m_labelNumberOfAddressBytes = new System.Windows.Forms.Label();
            this.m_labelEraseBlockSize = new System.Windows.Forms.Label();
            this.m_labelStatusRegisterBusyMask = new System.Windows.Forms.Label();
            this.m_labelStatusRegisterQuadEnableMask = new System.Windows.Forms.Label();
            this.m_labelSizeOfMemory = new System.Windows.Forms.Label();
            this.m_labelProgramPageSize = new System.Windows.Forms.Label();
            this.m_labelDescription = new System.Windows.Forms.Label();
            this.m_labelUserPartNumber = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridView.Location = new System.Drawing.Point(4, 239);
            this.m_dataGridView.Margin = new System.Windows.Forms.Padding(4);
            this.m_dataGridView.MultiSelect = false;
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dataGridView.ShowEditingIcon = false;
            this.m_dataGridView.Size = new System.Drawing.Size(1028, 342);
            this.m_dataGridView.TabIndex = 100;
            this.m_dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.m_dataGridView_CellFormatting);
            this.m_dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.m_dataGridView_CellValidating);
            this.m_dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_dataGridView_EditingControlShowing);
            // 
            // m_errorProvider
            // 
            this.m_errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.m_errorProvider.ContainerControl = this;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_buttonLocation);
            this.panel1.Controls.Add(this.m_tbLocation);
            this.panel1.Controls.Add(this.m_labelLocation);
            this.panel1.Controls.Add(this.m_cbChipEraseTime);
            this.panel1.Controls.Add(this.m_tbProgramTime);
            this.panel1.Controls.Add(this.m_tbEraseTime);
            this.panel1.Controls.Add(this.m_tbChipEraseTime);
            this.panel1.Controls.Add(this.m_cbEraseTime);
            this.panel1.Controls.Add(this.m_labelEraseTime);
            this.panel1.Controls.Add(this.m_labelChipEraseTime);
            this.panel1.Controls.Add(this.m_labelProgramTime);
            this.panel1.Controls.Add(this.m_tbStatusRegisterQuadEnableMask);
            this.panel1.Controls.Add(this.m_tbDescription);
            this.panel1.Controls.Add(this.m_tbNumberOfAddressBytes);
            this.panel1.Controls.Add(this.m_tbSizeOfMemory);
            this.panel1.Controls.Add(this.m_tbEraseBlockSize);
            this.panel1.Controls.Add(this.m_tbProgramPageSize);
            this.panel1.Controls.Add(this.m_tbStatusRegisterBusyMask);
            this.panel1.Controls.Add(this.m_tbUserPartNumber);
            this.panel1.Controls.Add(this.m_labelNumberOfAddressBytes);
            this.panel1.Controls.Add(this.m_labelEraseBlockSize);
            this.panel1.Controls.Add(this.m_labelStatusRegisterBusyMask);
            this.panel1.Controls.Add(this.m_labelStatusRegisterQuadEnableMask);
            this.panel1.Controls.Add(this.m_labelSizeOfMemory);
            this.panel1.Controls.Add(this.m_labelProgramPageSize);
            this.panel1.Controls.Add(this.m_labelDescription);
            this.panel1.Controls.Add(this.m_labelUserPartNumber);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1028, 235);
            this.panel1.TabIndex = 40;
            // 
            // m_buttonLocation
            // 
            this.m_buttonLocation.Location = new System.Drawing.Point(625, 12);
            this.m_buttonLocation.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_buttonLocation.Name = "m_buttonLocation";
            this.m_buttonLocation.Size = new System.Drawing.Size(54, 23);
            this.m_buttonLocation.TabIndex = 2;
            this.m_buttonLocation.Text = "...";
            this.m_buttonLocation.UseVisualStyleBackColor = true;
            this.m_buttonLocation.Click += new System.EventHandler(this.m_buttonLocation_Click);
            // 
            // m_tbLocation
            // 
            this.m_tbLocation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_tbLocation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            this.m_tbLocation.Location = new System.Drawing.Point(126, 12);
            this.m_tbLocation.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_tbLocation.Name = "m_tbLocation";
            this.m_tbLocation.Size = new System.Drawing.Size(493, 22);
            this.m_tbLocation.TabIndex = 1;
            // 
            // m_labelLocation
            // 
            this.m_labelLocation.AutoSize = true;
            this.m_labelLocation.Location = new System.Drawing.Point(4, 16);
            this.m_labelLocation.Name = "m_labelLocation";
            this.m_labelLocation.Size = new System.Drawing.Size(66, 17);
            this.m_labelLocation.TabIndex = 64;
            this.m_labelLocation.Text = "Location:";
            // 
            // m_cbChipEraseTime
            // 
            this.m_cbChipEraseTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbChipEraseTime.FormattingEnabled = true;
            this.m_cbChipEraseTime.ItemHeight = 16;
            this.m_cbChipEraseTime.Location = new System.Drawing.Point(628, 67);
            this.m_cbChipEraseTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_cbChipEraseTime.MaxDropDownItems = 2;
            this.m_cbChipEraseTime.Name = "m_cbChipEraseTime";
            this.m_cbChipEraseTime.Size = new System.Drawing.Size(49, 24);
            this.m_cbChipEraseTime.TabIndex = 13;
            // 
            // m_tbProgramTime
            // 
            this.m_tbProgramTime.Location = new System.Drawing.Point(541, 94);
            this.m_tbProgramTime.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbProgramTime.MaxLength = 8;
            this.m_tbProgramTime.Name = "m_tbProgramTime";
            this.m_tbProgramTime.Size = new System.Drawing.Size(80, 22);
            this.m_tbProgramTime.TabIndex = 14;
            // 
            // m_tbEraseTime
            // 
            this.m_tbEraseTime.Location = new System.Drawing.Point(541, 40);
            this.m_tbEraseTime.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbEraseTime.MaxLength = 8;
            this.m_tbEraseTime.Name = "m_tbEraseTime";
            this.m_tbEraseTime.Size = new System.Drawing.Size(80, 22);
            this.m_tbEraseTime.TabIndex = 10;
            // 
            // m_tbChipEraseTime
            // 
            this.m_tbChipEraseTime.Location = new System.Drawing.Point(541, 67);
            this.m_tbChipEraseTime.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbChipEraseTime.MaxLength = 8;
            this.m_tbChipEraseTime.Name = "m_tbChipEraseTime";
            this.m_tbChipEraseTime.Size = new System.Drawing.Size(80, 22);
            this.m_tbChipEraseTime.TabIndex = 12;
            // 
            // m_cbEraseTime
            // 
            this.m_cbEraseTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbEraseTime.FormattingEnabled = true;
            this.m_cbEraseTime.Location = new System.Drawing.Point(628, 40);
            this.m_cbEraseTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_cbEraseTime.MaxDropDownItems = 2;
            this.m_cbEraseTime.Name = "m_cbEraseTime";
            this.m_cbEraseTime.Size = new System.Drawing.Size(49, 24);
            this.m_cbEraseTime.TabIndex = 11;
            // 
            // m_labelEraseTime
            // 
            this.m_labelEraseTime.AutoSize = true;
            this.m_labelEraseTime.Location = new System.Drawing.Point(405, 43);
            this.m_labelEraseTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelEraseTime.Name = "m_labelEraseTime";
            this.m_labelEraseTime.Size = new System.Drawing.Size(79, 17);
            this.m_labelEraseTime.TabIndex = 63;
            this.m_labelEraseTime.Text = "Erase time:";
            // 
            // m_labelChipEraseTime
            // 
            this.m_labelChipEraseTime.AutoSize = true;
            this.m_labelChipEraseTime.Location = new System.Drawing.Point(405, 70);
            this.m_labelChipEraseTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelChipEraseTime.Name = "m_labelChipEraseTime";
            this.m_labelChipEraseTime.Size = new System.Drawing.Size(110, 17);
            this.m_labelChipEraseTime.TabIndex = 62;
            this.m_labelChipEraseTime.Text = "Chip erase time:";
            // 
            // m_labelProgramTime
            // 
            this.m_labelProgramTime.AutoSize = true;
            this.m_labelProgramTime.Location = new System.Drawing.Point(405, 97);
            this.m_labelProgramTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelProgramTime.Name = "m_labelProgramTime";
            this.m_labelProgramTime.Size = new System.Drawing.Size(125, 17);
            this.m_labelProgramTime.TabIndex = 61;
            this.m_labelProgramTime.Text = "Program time (us):";
            // 
            // m_tbStatusRegisterQuadEnableMask
            // 
            this.m_tbStatusRegisterQuadEnableMask.Location = new System.Drawing.Point(310, 94);
            this.m_tbStatusRegisterQuadEnableMask.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbStatusRegisterQuadEnableMask.MaxLength = 10;
            this.m_tbStatusRegisterQuadEnableMask.Name = "m_tbStatusRegisterQuadEnableMask";
            this.m_tbStatusRegisterQuadEnableMask.Size = new System.Drawing.Size(85, 22);
            this.m_tbStatusRegisterQuadEnableMask.TabIndex = 5;
            // 
            // m_tbDescription
            // 
            this.m_tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tbDescription.Location = new System.Drawing.Point(408, 149);
            this.m_tbDescription.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbDescription.Multiline = true;
            this.m_tbDescription.Name = "m_tbDescription";
            this.m_tbDescription.Size = new System.Drawing.Size(616, 78);
            this.m_tbDescription.TabIndex = 15;
            // 
            // m_tbNumberOfAddressBytes
            // 
            this.m_tbNumberOfAddressBytes.Location = new System.Drawing.Point(310, 205);
            this.m_tbNumberOfAddressBytes.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbNumberOfAddressBytes.MaxLength = 10;
            this.m_tbNumberOfAddressBytes.Name = "m_tbNumberOfAddressBytes";
            this.m_tbNumberOfAddressBytes.Size = new System.Drawing.Size(85, 22);
            this.m_tbNumberOfAddressBytes.TabIndex = 9;
            this.m_tbNumberOfAddressBytes.Text = "0x00000000";
            // 
            // m_tbSizeOfMemory
            // 
            this.m_tbSizeOfMemory.Location = new System.Drawing.Point(310, 122);
            this.m_tbSizeOfMemory.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbSizeOfMemory.MaxLength = 10;
            this.m_tbSizeOfMemory.Name = "m_tbSizeOfMemory";
            this.m_tbSizeOfMemory.Size = new System.Drawing.Size(85, 22);
            this.m_tbSizeOfMemory.TabIndex = 6;
            // 
            // m_tbEraseBlockSize
            // 
            this.m_tbEraseBlockSize.Location = new System.Drawing.Point(310, 177);
            this.m_tbEraseBlockSize.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbEraseBlockSize.MaxLength = 10;
            this.m_tbEraseBlockSize.Name = "m_tbEraseBlockSize";
            this.m_tbEraseBlockSize.Size = new System.Drawing.Size(85, 22);
            this.m_tbEraseBlockSize.TabIndex = 8;
            // 
            // m_tbProgramPageSize
            // 
            this.m_tbProgramPageSize.Location = new System.Drawing.Point(310, 149);
            this.m_tbProgramPageSize.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbProgramPageSize.MaxLength = 10;
            this.m_tbProgramPageSize.Name = "m_tbProgramPageSize";
            this.m_tbProgramPageSize.Size = new System.Drawing.Size(85, 22);
            this.m_tbProgramPageSize.TabIndex = 7;
            // 
            // m_tbStatusRegisterBusyMask
            // 
            this.m_tbStatusRegisterBusyMask.Location = new System.Drawing.Point(310, 67);
            this.m_tbStatusRegisterBusyMask.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbStatusRegisterBusyMask.MaxLength = 10;
            this.m_tbStatusRegisterBusyMask.Name = "m_tbStatusRegisterBusyMask";
            this.m_tbStatusRegisterBusyMask.Size = new System.Drawing.Size(85, 22);
            this.m_tbStatusRegisterBusyMask.TabIndex = 4;
            // 
            // m_tbUserPartNumber
            // 
            this.m_tbUserPartNumber.Location = new System.Drawing.Point(126, 40);
            this.m_tbUserPartNumber.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbUserPartNumber.Name = "m_tbUserPartNumber";
            this.m_tbUserPartNumber.Size = new System.Drawing.Size(269, 22);
            this.m_tbUserPartNumber.TabIndex = 3;
            // 
            // m_labelNumberOfAddressBytes
            // 
            this.m_labelNumberOfAddressBytes.AutoSize = true;
            this.m_labelNumberOfAddressBytes.Location = new System.Drawing.Point(4, 208);
            this.m_labelNumberOfAddressBytes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelNumberOfAddressBytes.Name = "m_labelNumberOfAddressBytes";
            this.m_labelNumberOfAddressBytes.Padding = new System.Windows.Forms.Padding(0, 0, 0, 7);
            this.m_labelNumberOfAddressBytes.Size = new System.Drawing.Size(308, 24);
            this.m_labelNumberOfAddressBytes.TabIndex = 60;
            this.m_labelNumberOfAddressBytes.Text = "Number of address bytes for SMIF transactions:";
            // 
            // m_labelEraseBlockSize
            // 
            this.m_labelEraseBlockSize.AutoSize = true;
            this.m_labelEraseBlockSize.Location = new System.Drawing.Point(4, 180);
            this.m_labelEraseBlockSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelEraseBlockSize.Name = "m_labelEraseBlockSize";
            this.m_labelEraseBlockSize.Size = new System.Drawing.Size(163, 17);
            this.m_labelEraseBlockSize.TabIndex = 59;
            this.m_labelEraseBlockSize.Text = "Erase block size (bytes):";
            // 
            // m_labelStatusRegisterBusyMask
            // 
            this.m_labelStatusRegisterBusyMask.AutoSize = true;
            this.m_labelStatusRegisterBusyMask.Location = new System.Drawing.Point(4, 70);
            this.m_labelStatusRegisterBusyMask.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelStatusRegisterBusyMask.Name = "m_labelStatusRegisterBusyMask";
            this.m_labelStatusRegisterBusyMask.Size = new System.Drawing.Size(175, 17);
            this.m_labelStatusRegisterBusyMask.TabIndex = 56;
            this.m_labelStatusRegisterBusyMask.Text = "Status register busy mask:";
            // 
            // m_labelStatusRegisterQuadEnableMask
            // 
            this.m_labelStatusRegisterQuadEnableMask.AutoSize = true;
            this.m_labelStatusRegisterQuadEnableMask.Location = new System.Drawing.Point(4, 97);
            this.m_labelStatusRegisterQuadEnableMask.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelStatusRegisterQuadEnableMask.Name = "m_labelStatusRegisterQuadEnableMask";
            this.m_labelStatusRegisterQuadEnableMask.Size = new System.Drawing.Size(224, 17);
            this.m_labelStatusRegisterQuadEnableMask.TabIndex = 54;
            this.m_labelStatusRegisterQuadEnableMask.Text = "Status register quad enable mask:";
            // 
            // m_labelSizeOfMemory
            // 
            this.m_labelSizeOfMemory.AutoSize = true;
            this.m_labelSizeOfMemory.Location = new System.Drawing.Point(4, 125);
            this.m_labelSizeOfMemory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelSizeOfMemory.Name = "m_labelSizeOfMemory";
            this.m_labelSizeOfMemory.Size = new System.Drawing.Size(109, 17);
            this.m_labelSizeOfMemory.TabIndex = 52;
            this.m_labelSizeOfMemory.Text = "Size of memory:";
            // 
            // m_labelProgramPageSize
            // 
            this.m_labelProgramPageSize.AutoSize = true;
            this.m_labelProgramPageSize.Location = new System.Drawing.Point(4, 152);
            this.m_labelProgramPageSize.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelProgramPageSize.Name = "m_labelProgramPageSize";
            this.m_labelProgramPageSize.Size = new System.Drawing.Size(131, 17);
            this.m_labelProgramPageSize.TabIndex = 46;
            this.m_labelProgramPageSize.Text = "Program page size:";
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.AutoSize = true;
            this.m_labelDescription.Location = new System.Drawing.Point(405, 125);
            this.m_labelDescription.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.Size = new System.Drawing.Size(83, 17);
            this.m_labelDescription.TabIndex = 43;
            this.m_labelDescription.Text = "Description:";
            // 
            // m_labelUserPartNumber
            // 
            this.m_labelUserPartNumber.AutoSize = true;
            this.m_labelUserPartNumber.Location = new System.Drawing.Point(4, 43);
            this.m_labelUserPartNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelUserPartNumber.Name = "m_labelUserPartNumber";
            this.m_labelUserPartNumber.Size = new System.Drawing.Size(123, 17);
            this.m_labelUserPartNumber.TabIndex = 40;
            this.m_labelUserPartNumber.Text = "User part number:";
            // 
            // ZalreTiaMemoryConfigTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ZalreTiaMemoryConfigTab";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(1036, 585);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
