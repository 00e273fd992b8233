/*
 * Shows and edits the per-slot memory configuration in a grid bound to
 * m_parameters.SlotsConfiguration.Slots, with one row per slave slot. ReloadData rebinds the grid,
 * and DrawCells locks and greys cells based on each row's part number and memory-mapped flag;
 * every rebind also re-runs DrawCells through DataBindingComplete. Edits are handled as soon as a
 * cell turns dirty. DataGridViewCurrentCellDirtyStateChanged recomputes addresses or pairs slots
 * and commits or cancels the edit. It then syncs paired slots, reloads, and revalidates every row
 * through SlotsValidate. Under Mono, editing-control change events and check-box clicks are routed
 * to that same handler, because that grid never raises the dirty-state event.
 */
namespace pelnetec.Tabs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using pelnetec.Data;
    using pelnetec.Properties;
    using pelnetec.Utils;

    /// <summary>
    /// UserControl for SMIF Slot Configuration Tab
    /// </summary>
    public class ZalreTiaSlotConfigTab : UserControl
    {
        /// <summary>
        /// Main CyParameters instance
        /// </summary>
        private CyParameters m_parameters;

        /// <summary>
        /// ToolTip Instance
        /// </summary>
        private ToolTip m_tooltip = new ToolTip(); 
        /// <summary>
        /// Re-entrance guard for ReloadData. While a reload is running, any nested ReloadData call
        /// (for example from a handler fired by the rebind) returns at once without doing anything.
        /// </summary>
        private bool m_reloadStarts;

        /// <summary>
        /// Mono's grid never raises CurrentCellDirtyStateChanged and never sets IsCurrentCellDirty;
        /// there the editing control's own change event stands for it.
        /// </summary>
        private static readonly bool m_isMono = Type.GetType("Mono.Runtime") != null;

        /// <summary>
        /// Holds components owned by this control; Dispose releases it.
        /// </summary>
        private IContainer components;
        private DataGridViewTextBoxColumn m_columnSlaveSlot;
        /// <summary>
        /// Its list of part numbers comes from m_parameters.PartNumbersList and is replaced when
        /// ReloadData receives new parameters.
        /// </summary>
        private DataGridViewComboBoxColumn m_columnMemoryPartNumber;
        private DataGridViewCheckBoxColumn m_columnMemoryMapped;
        private DataGridViewComboBoxColumn m_columnDualQuad;
        private DataGridViewTextBoxColumn m_columnStartAddress;
        private DataGridViewTextBoxColumn m_columnSize;
        private DataGridViewTextBoxColumn m_columnEndAddress;
        private DataGridViewCheckBoxColumn m_columnWriteEnable;
        private DataGridViewCheckBoxColumn m_columnEncrypt;
        private DataGridViewComboBoxColumn m_columnDataSelect;
        private DataGridViewTextBoxColumn m_columnDescription;
        private DataGridViewTextBoxColumn m_columnMemoryConfigsPath;
        private DataGridViewCheckBoxColumn m_columnConfigDataInFlash;
        /// <summary>
        /// The single grid; every handler in this class reads and writes its current cell and rows.
        /// </summary>
        private DataGridView m_dgvSlotsConfig;

        /// <summary>
        /// Gets the current slave slot.
        /// </summary>
        /// <value>
        /// The current slave slot.
        /// </value>
        public int CurrentSlaveSlot
        {
            // The selected slot is the index of the grid's current row, because rows follow the
            // order of the Slots list.
            get
            {
                // With no current row this returns 0, so "nothing selected" cannot be told apart
                // from slot 0.
                if(m_dgvSlotsConfig.CurrentRow != null)
                {
                    return m_dgvSlotsConfig.CurrentRow.Index;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZalreTiaSlotConfigTab" /> class.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="dataGridViewCellChanged"></param>
        public ZalreTiaSlotConfigTab( CyParameters parameters, DataGridViewCellEventHandler dataGridViewCellChanged, EventHandler dataGridViewSelectionChanged)
        {
            // Must be assigned before InitializeComponent, which reads
            // m_parameters.PartNumbersList to fill the part number column.
            m_parameters = parameters;

            InitializeComponent();

            // The initial load also fires DataBindingComplete, which locks and colours the cells.
            // It runs before the outside handlers are attached: a grid may set its current cell as
            // soon as it is bound, before the owner holds this tab.
            ReloadData();

            // From here on, the owner's handler runs for every committed value, including the
            // commits made by the dirty-state handler below.
            m_dgvSlotsConfig.CellValueChanged += dataGridViewCellChanged;
            m_dgvSlotsConfig.SelectionChanged += dataGridViewSelectionChanged;
        }

        /// <summary>
        /// If necessary, reload data from managed structures.
        /// Should be called after update data.
        /// </summary>
        /// <param name="parameters">if not null, the parameters.</param>
        public void ReloadData(CyParameters parameters = null)
        {
            // A reload already in progress makes this call a no-op, so a binding event cannot
            // start a second rebind in the middle of the first.
            if (m_reloadStarts)
            {
                return;
            }

            m_reloadStarts = true;

            // New parameters replace the stored ones, and the part number list is rebound both on
            // the column and on every existing cell.
            if (parameters != null)
            {
                m_parameters = parameters;
                // The lookup by column name relies on InitializeComponent giving the column Name
                // CyConst.C_PART_NUMBER_NAME.
                DataGridViewComboBoxColumn cb = (DataGridViewComboBoxColumn)m_dgvSlotsConfig.Columns[CyConst.C_PART_NUMBER_NAME];
                cb.DataSource = m_parameters.PartNumbersList;
                // Mono sets only the column's template; the cells that exist get the list here.
                foreach (DataGridViewRow row in m_dgvSlotsConfig.Rows)
                {
                    ((DataGridViewComboBoxCell)row.Cells[cb.Index]).DataSource = cb.DataSource;
                }

                // Under Mono a cell still in edit keeps showing the old list until a new edit begins.
                if (m_isMono)
                {
                    m_dgvSlotsConfig.CancelEdit();
                }
            }
            
            //Reload data
            m_dgvSlotsConfig.DataSource = m_parameters.SlotsConfiguration.Slots;

            // Selecting drawing Readonly cells based on current mode and memory in cell
            DrawCells();
            
            // Update paints what is pending now; Refresh then invalidates and redraws the whole
            // grid so the new lock colours appear at once.
            m_dgvSlotsConfig.Update();
            m_dgvSlotsConfig.Refresh();

            // Cleared only after the rebind and redraw, so the events they raise cannot re-enter.
            m_reloadStarts = false;
        }

        /// <summary>
        /// Draws the cells.
        /// </summary>
        private void DrawCells()
        {
            // Walks CyConst.C_NUMBER_OF_SLAVE_SLOT rows, so the bound Slots list must provide at
            // least that many rows.
            for (int row = 0; row < CyConst.C_NUMBER_OF_SLAVE_SLOT; row++)
            {
                // Each row's part number and memory-mapped cells decide the lock state of every
                // cell in that row.
                DataGridViewCell cellPartNumber = m_dgvSlotsConfig.Rows[row].Cells[CyConst.C_PART_NUMBER_NAME];
                DataGridViewCell cellMemoryMapped = m_dgvSlotsConfig.Rows[row].Cells[CyConst.C_MEMORY_MAPPED_NAME];
                for (int col = 0; col < m_dgvSlotsConfig.Rows[row].Cells.Count; col++)
                {
                    SetReadOnlyCell(m_dgvSlotsConfig.Rows[row].Cells[col], cellPartNumber, cellMemoryMapped);
                }
            }
        }

        /// <summary>
        /// Sets the cell readonly.
        /// </summary>
        /// <param name="cell">The cell.</param>
        /// <param name="memory">The memory.</param>
        /// <param name="memoryMapped">The memoryMapped.</param>
        private void SetReadOnlyCell(DataGridViewCell cell, DataGridViewCell memory, DataGridViewCell memoryMapped)
        {
            // "Not used" locks most columns of the row. Auto-detect locks only the data-in-flash
            // column in addition. For example, a "Not used" row's Encrypt cell falls to the
            // default case, becomes read-only, and turns grey.
            bool isCellEmpty = (memory.Value.ToString() == CyConst.C_CY_NOT_USED);
            bool isCellAutoDetect = (memory.Value.ToString() == CyConst.C_CY_AUTO_DETECT_SFDP);

            switch (cell.OwningColumn.DataPropertyName)
            {
                case CyConst.C_START_ADDRESS_NAME:
                case CyConst.C_SIZE_NAME:
                    // Start and size are editable only while the row's memory-mapped check box is
                    // ticked; a check box cell's FormattedValue is a bool.
                    cell.ReadOnly = !((bool)memoryMapped.FormattedValue);
                    break;
                // The part number is never locked, so an unused slot can always be switched on
                // again.
                case CyConst.C_PART_NUMBER_NAME:
                    cell.ReadOnly = false;
                    cell.Style.BackColor = Color.White;
                    break;
                // Config data in flash is meaningless for an unused slot or one whose memory is
                // auto-detected, so both lock it.
                case CyConst.C_DATA_IN_FLASH_NAME:
                    cell.ReadOnly = isCellEmpty || isCellAutoDetect;
                    break;
                // These columns are read-only by column setting, so their lock is left as the
                // column sets it.
                case CyConst.C_SLAVE_SLOT_NAME:
                case CyConst.C_END_ADDRESS_NAME:
                    break;
                default:
                    cell.ReadOnly = isCellEmpty;
                    break;
            }
            // ReadOnly cell - gray, else - white
            cell.Style.BackColor = cell.ReadOnly ? ColorTranslator.FromHtml("#EAEAEA") : Color.White;
        }

        /// <summary>
        /// Redraw cells after data binding event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding rebuilds the rows, so the lock state and colours are applied again after
            // each bind.
            DrawCells();
        }

        #region Events
        private void EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Any sender other than a DataGridView is ignored.
            DataGridView currentView = sender as DataGridView;
            if (currentView == null)
            {
                return;
            }

            // Preparing combobox with correct values for selected cell
            DataGridViewComboBoxCell cb = currentView.CurrentCell as DataGridViewComboBoxCell;
            // Combo box editing: the control shows the cell's formatted value, and on a read-only
            // cell the background is reset so the chosen value stays readable.
            if (cb != null)
            {
                // Mono does not select the cell's value in a bound list; .NET already has.
                e.Control.Text = Convert.ToString(cb.FormattedValue);
                if (m_isMono)
                {
                    // The grid reuses its editing controls, so the handler is attached once.
                    ((ComboBox)e.Control).SelectionChangeCommitted -= EditingControlChanged;
                    ((ComboBox)e.Control).SelectionChangeCommitted += EditingControlChanged;
                }

                // The dual-quad list is built per row: "none" plus every other slot index, so a
                // slot cannot pair with itself. With four slots and row 2 current, the list is
                // none, 0, 1, 3.
                if (currentView.Columns[cb.ColumnIndex].Name == CyConst.C_DUAL_QUAD_NAME)
                {
                    // For custom editing control and populate it
                    ComboBox combo = e.Control as ComboBox;
                    if (combo != null)
                    {
                        BindingSource b = new BindingSource() { CyConst.C_DUAL_QUAD_NONE };
                        for (byte i = 0; i < CyConst.C_NUMBER_OF_SLAVE_SLOT; i++)
                        {
                            if (i != currentView.CurrentRow.Index)
                            {
                                b.Add(i.ToString());
                            }
                        }

                        // Select current value in combobox
                        int index = b.List.IndexOf(combo.Text);
                        // The position is taken from the text currently shown; IndexOf gives -1
                        // when that text is not in the list.
                        b.Position = index;
                        // Binding the control to the BindingSource makes the control's selection
                        // follow b.Position.
                        combo.DataSource = b;
                    }
                }

                // To display a valid value when ReadOnly cell was changed
                e.CellStyle.BackColor = currentView.DefaultCellStyle.BackColor;
            }

            DataGridViewTextBoxCell tb = currentView.CurrentCell as DataGridViewTextBoxCell;
            // Text box editing: address columns get hex input checking while typing, and under
            // Mono the control's TextChanged is routed to the dirty-state handler.
            if (tb != null)
            {
                if ((tb.OwningColumn.Name == CyConst.C_START_ADDRESS_NAME) || (tb.OwningColumn.Name == CyConst.C_END_ADDRESS_NAME))
                {
                    // If StartAddress or EndAddress set event handler fo validating
                    e.Control.TextChanged += (CyValidator.HexInputValidate);
                }

                if (m_isMono)
                {
                    // Removing the handler before adding it keeps a single subscription on a
                    // reused editing control.
                    e.Control.TextChanged -= EditingControlChanged;
                    e.Control.TextChanged += EditingControlChanged;
                }
            }
        }

        /// <summary>
        /// Under Mono, a change in an editing control or a click on a check box runs what .NET runs
        /// when the current cell turns dirty. A combo box cell then leaves edit mode, since Mono
        /// would commit the text of its list once more when the cell is left.
        /// </summary>
        private void EditingControlChanged(object sender, EventArgs e)
        {
            // When reached through CellContentClick, only check-box cells go on. Clicks on the
            // content of other cells are left to their editing controls.
            if (e is DataGridViewCellEventArgs && !(m_dgvSlotsConfig.CurrentCell is DataGridViewCheckBoxCell))
            {
                return;
            }

            // The grid is passed as sender because the dirty-state handler casts its sender to
            // DataGridView.
            DataGridViewCurrentCellDirtyStateChanged(m_dgvSlotsConfig, e);
            if (sender is ComboBox)
            {
                m_dgvSlotsConfig.CancelEdit();
            }
        }


        /// <summary>
        /// Shows the correct tooltip.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DataGridViewCellEventArgs"/> instance containing the event data.</param>
        private void ShowToolTip(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and the first two columns (slave slot and part number, by the order
            // columns are added) keep the default cell tooltips.
            if (e.RowIndex < 0 || e.ColumnIndex < 2)
            {
                m_dgvSlotsConfig.ShowCellToolTips = true;
                return;
            }

            // The part number is read from the current row; only an unused slot triggers the
            // notice.
            DataGridViewCell cellPartNumber = m_dgvSlotsConfig.CurrentRow.Cells[CyConst.C_PART_NUMBER_NAME];
            Rectangle sizeRect = m_dgvSlotsConfig.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);

            // Disables default tooltip.  Displays notice for ReadOnly cells
            if (cellPartNumber.Value.ToString() == CyConst.C_CY_NOT_USED)
            {
                // Default tooltips are turned off while the one-second notice is shown at the
                // centre of the clicked cell, and then turned back on.
                m_dgvSlotsConfig.ShowCellToolTips = false;
                m_tooltip.Show(
                    Resources.SlotNotUsed,
                    m_dgvSlotsConfig,
                    sizeRect.X + m_dgvSlotsConfig.CurrentCell.Size.Width / 2,
                    sizeRect.Y + m_dgvSlotsConfig.CurrentCell.Size.Height / 2,
                    1000);
            }

            m_dgvSlotsConfig.ShowCellToolTips = true;
        }

        private void CellEditEnd(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is a header, which has no editing control to drop.
            if (e.RowIndex == -1)
            {
                return;
            }

            // Clears the grid's private reference to the last editing control, so the next edit
            // builds a fresh control instead of reusing one that carries this cell's list or
            // TextChanged handler. A grid without that field (Mono's) is left as it is.
            Type gridViewType = m_dgvSlotsConfig.GetType();
            FieldInfo latestEditingControlField = gridViewType.GetField("latestEditingControl", BindingFlags.NonPublic | BindingFlags.Instance);
            // When the field is absent, GetField returns null and the null-conditional call skips
            // the assignment.
            latestEditingControlField?.SetValue(m_dgvSlotsConfig, null);
        }

        /// <summary>
        /// Handles the CurrentCellDirtyStateChanged event of the slot grid.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void DataGridViewCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The sender must be a DataGridView; the Mono route through EditingControlChanged
            // passes the grid for this reason.
            DataGridView dgv = (DataGridView)sender;
            // Under Mono the dirty flag is never set, so the handler always proceeds there.
            if (dgv.IsCurrentCellDirty || m_isMono)
            {
                DataGridViewCell cell = dgv.CurrentCell;
                uint start = 0, end = 0, size = 0;
                string err = string.Empty;
                // oldValue is the committed cell value and value is the text being edited. Both
                // become empty strings when null.
                string oldValue = cell.Value == null ? string.Empty : cell.Value.ToString();
                string value = cell.EditedFormattedValue == null ? string.Empty : cell.EditedFormattedValue.ToString();
                DataGridViewRow currentRow = dgv.CurrentRow;

                switch (cell.OwningColumn.DataPropertyName)
                {
                    case CyConst.C_DUAL_QUAD_NAME:
                        // PairSlots receives both the old and the new partner. The pairing is
                        // committed only when it accepts; otherwise CancelEdit restores the
                        // previous value.
                        if (m_parameters.PairSlots(currentRow.Index, oldValue, value))
                        {
                            dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        }
                        else
                        {
                            dgv.CancelEdit();
                        }

                        break;
                    case CyConst.C_PART_NUMBER_NAME:
                        // A slot changing away from "Not used" gets a fresh configuration. Slot 0
                        // starts at the global start address; any other slot starts one past the
                        // previous slot's end, parsed as hex after the prefix is stripped. A
                        // previous end of hex 18000FFF gives a start of 18001000.
                        if (oldValue == CyConst.C_CY_NOT_USED)
                        {
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex] = new CySlotConfiguration((byte)cell.RowIndex);

                            if (cell.RowIndex == 0)
                            {
                                start = m_parameters.StartAddress;
                            }
                            else
                            {
                                start = uint.Parse(m_parameters.SlotsConfiguration.Slots[cell.RowIndex - 1].EndAddress.Substring(CyConst.HEX_PREF.Length), NumberStyles.HexNumber, CultureInfo.CurrentCulture) + 1;
                            }

                            // The end comes from CalculateEndAddress, and the size is derived from
                            // start and end; all three are stored as the prefix plus uppercase hex
                            // with no padding.
                            end = m_parameters.CalculateEndAddress(start);
                            size = CyParameters.GetSize(start, end);
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].StartAddress = CyConst.HEX_PREF + start.ToString("X");
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].EndAddress = CyConst.HEX_PREF + end.ToString("X");
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].Size = CyConst.HEX_PREF + size.ToString("X");

                            // Reload control because changed StartAddress and EndAddress.
                            ReloadData();
                        }

                        if (value == CyConst.C_CY_AUTO_DETECT_SFDP)
                        {
                            // Set to default on selection "Auto_detect_SFDP" in memory
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].ConfigDataInFlash = false;
                        }

                        // Choosing "Not used" clears every flag of the slot back to false.
                        if ((value == CyConst.C_CY_NOT_USED) && (cell.RowIndex >= 0))
                        {
                            // Set to default on selection "Not used" in memory
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].MemoryMapped = false;
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].WriteEnable = false;
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].Encrypt = false;
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].ConfigDataInFlash = false;
                        }

                        // The Browse entry is committed without a file check.
                        if (value == Properties.Resources.Browse)
                        {
                            dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        }
                        else
                        {
                            string pathToFile = string.Empty;
                            // Any other part number is committed only if it maps to a path and
                            // that file exists. Otherwise a message names the part and CancelEdit
                            // restores the previous value.
                            if (m_parameters.GetPathToMemory(value, out pathToFile) && File.Exists(pathToFile))
                            {
                                dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                            }
                            else
                            {
                                MessageBox.Show(string.Format(Resources.MemoryNotFoundFMT, value));
                                dgv.CancelEdit();
                            }
                        }

                        // After a part number change, the data-in-flash reminder may show for the
                        // row.
                        ShowDataInFlashToolTip(dgv.CurrentRow);
                        break;
                    case CyConst.C_SIZE_NAME:
                    case CyConst.C_START_ADDRESS_NAME:
                        // User edit sizes
                        bool isHex = true;
                        if (cell.OwningColumn.DataPropertyName == CyConst.C_START_ADDRESS_NAME)
                        {
                            isHex = CyValidator.IsHexNumeric(value, out start, out err)
                                && CyValidator.IsHexNumeric(m_parameters.SlotsConfiguration.Slots[cell.RowIndex].Size, out size, out err);
                        }

                        if (cell.OwningColumn.DataPropertyName == CyConst.C_SIZE_NAME)
                        {
                            isHex = CyValidator.IsHexNumeric(value, out size, out err)
                                && CyValidator.IsHexNumeric(m_parameters.SlotsConfiguration.Slots[cell.RowIndex].StartAddress, out start, out err);
                        }

                        // The end address follows from start and size. Start 0x18000000 with size
                        // 0x1000 gives end 0x18000FFF. Text that does not parse yet, such as a
                        // cleared cell, is only committed and leaves the addresses as they are.
                        if (isHex)
                        {
                            end = start + size - 1;
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].StartAddress = CyConst.HEX_PREF + start.ToString("X");
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].EndAddress = CyConst.HEX_PREF + end.ToString("X");
                            m_parameters.SlotsConfiguration.Slots[cell.RowIndex].Size = CyConst.HEX_PREF + size.ToString("X");

                            // The grid is rebound with the new addresses before the typed text is
                            // committed.
                            ReloadData();
                        }

                        dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);

                        break;
                    // Committing a data-in-flash click at once lets the reminder read the new
                    // check box value.
                    case CyConst.C_DATA_IN_FLASH_NAME:
                        dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        ShowDataInFlashToolTip(dgv.CurrentRow);
                        break;
                    default:
                        dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        break;
                }

                // After any edit, the paired slot is brought in line with the current row, the
                // grid is rebound, and all rows are revalidated. The returned error list is not
                // used here; only the cell error texts remain.
                m_parameters.SyncPairedSlots(dgv.CurrentRow.Index);
                ReloadData();
                SlotsValidate();
            }
        }

        /// <summary>
        /// Handles the CellValidating event of the slot grid.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewCellValidatingEventArgs"/> instance containing the event data.</param>
        private void CellValidate(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string err = string.Empty;
            bool success = true;
            DataGridView dgv = (DataGridView)sender;
            // The row comes from the event, but the column comes from the current cell.
            DataGridViewCellCollection cells = dgv.Rows[e.RowIndex].Cells;
            DataGridViewCell cell = dgv.CurrentCell;
            string columnPropertyName = cell.OwningColumn.DataPropertyName;

            // After the switch, err is written to the cell in column columnPropertyName. e.Cancel
            // is never set, so a failed check only shows an error on the cell and never blocks
            // leaving it.
            switch (columnPropertyName)
            {
                // The mode check reads committed Values, not the text being edited. Memory mapped
                // must hold a bool and data select a ZalreTiaDataSelectEnum, or the casts throw.
                case CyConst.C_PART_NUMBER_NAME:
                case CyConst.C_DATA_SELECT_NAME:
                    string pathToFile = string.Empty;
                    DataGridViewCell partNumberCell = cells[CyConst.C_PART_NUMBER_NAME];
                    DataGridViewCell dataSelectCell = cells[CyConst.C_DATA_SELECT_NAME];
                    DataGridViewCell memoryMappedCell = cells[CyConst.C_MEMORY_MAPPED_NAME];
                    
                    // for pathToFile we pass current value of "PartNumber" cell
                    m_parameters.GetPathToMemory(partNumberCell.Value.ToString(), out pathToFile);
                    success = CyValidator.SupportedMemoryModeValidate((bool)memoryMappedCell.Value, pathToFile, (ZalreTiaDataSelectEnum)dataSelectCell.Value, out err);

                    // The mode error is reported on the data-select cell whichever of the two
                    // columns was edited.
                    if (success)
                    {
                        // Clear old mismatch error message
                        cell.ErrorText = string.Empty;
                    }

                    // write result to cell - use column for tracked cell
                    columnPropertyName = CyConst.C_DATA_SELECT_NAME;
                    break;
                case CyConst.C_START_ADDRESS_NAME:
                case CyConst.C_SIZE_NAME:
                    // Start and size are checked using the edited text from the event.
                    success = CyValidator.StartEndAddrValidate(m_parameters, e.RowIndex, cell.OwningColumn.DataPropertyName, e.FormattedValue.ToString(), out err);
                    // Either column may hold an error caused by the other, so a pass clears both.
                    if (success)
                    {
                        // If succsess then reset error message in other FIELD
                        cells[CyConst.C_START_ADDRESS_NAME].ErrorText = string.Empty;
                        cells[CyConst.C_SIZE_NAME].ErrorText = string.Empty;
                    }

                    break;
                case CyConst.C_MEMORY_MAPPED_NAME:
                    // A memory-mapped change revalidates every row. err stays empty, so this
                    // cell's own error text is cleared.
                    SlotsValidate();
                    break;
                default:
                    break;
            }

            // write result to cell
            cells[columnPropertyName].ErrorText = err;
        }

        /// <summary>
        /// Shows a three-second reminder on the row's data-in-flash cell when a real part (neither
        /// auto-detect nor "Not used") is chosen but that box is unticked.
        /// </summary>
        private void ShowDataInFlashToolTip(DataGridViewRow row)
        {
            DataGridViewCell cellPartNumber = row.Cells[CyConst.C_PART_NUMBER_NAME];
            DataGridViewCell cellConfigDataInFlash = row.Cells[CyConst.C_DATA_IN_FLASH_NAME];
            Rectangle sizeRect = m_dgvSlotsConfig.GetCellDisplayRectangle(cellConfigDataInFlash.OwningColumn.Index, cellConfigDataInFlash.OwningRow.Index, false);

            if (cellPartNumber.Value.ToString() != CyConst.C_CY_AUTO_DETECT_SFDP &&
                cellPartNumber.Value.ToString() != CyConst.C_CY_NOT_USED &&
                !(bool)cellConfigDataInFlash.Value)
            {
                m_dgvSlotsConfig.ShowCellToolTips = false;
                m_tooltip.Show(
                    Resources.ToolTipDataInFlash,
                    m_dgvSlotsConfig,
                    sizeRect.X + cellConfigDataInFlash.Size.Width / 2,
                    sizeRect.Y + cellConfigDataInFlash.Size.Height / 2,
                    3000);
            }

            m_dgvSlotsConfig.ShowCellToolTips = true;
        }

        /// <summary>
        /// Because a handler is attached, the grid does not show its default data-error dialog;
        /// errors are dropped.
        /// </summary>
        private void dataGridViewDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }

        /// <summary>
        /// Validated slots Start and End Addresses 
        /// </summary>
        public List<string> SlotsValidate()
        {
            // Returns one message per failed check across all rows and also writes each message to
            // the failing cell; an empty list means every row passed.
            List<string> errorList = new List<string>();

            // For performance skip already found errors
            Dictionary<string, DataGridViewCell> cellList = new Dictionary<string, DataGridViewCell>();
            cellList[CyConst.C_START_ADDRESS_NAME] = null;
            cellList[CyConst.C_END_ADDRESS_NAME] = null;
            cellList[CyConst.C_SIZE_NAME] = null;
            cellList[CyConst.C_PART_NUMBER_NAME] = null;
            cellList[CyConst.C_DATA_SELECT_NAME] = null;
            cellList[CyConst.C_MEMORY_MAPPED_NAME] = null;
            string err = string.Empty;

            // With no grid there is nothing to check, and an empty list is returned.
            if (m_dgvSlotsConfig == null)
            {
                return errorList;
            }

            // Each row is checked on its own; the dictionary is reused to hold that row's cells by
            // column name.
            for (int row = 0; row < CyConst.C_NUMBER_OF_SLAVE_SLOT; row++)
            {
                bool allCellsFound = true;
                // Keys are copied first because writing through the indexer while enumerating Keys
                // can invalidate the enumerator.
                string[] dictKeys = new string[cellList.Keys.Count];
                cellList.Keys.CopyTo(dictKeys, 0);

                foreach (string key in dictKeys)
                {
                    cellList[key] = m_dgvSlotsConfig.Rows[row].Cells[key];
                    if (cellList[key] == null)
                    {
                        allCellsFound = false;
                        errorList.Add(string.Format("Cell {0} was not parsed.", key));
                    }

                    // Old errors are cleared so that only problems found in this pass remain.
                    cellList[key].ErrorText = string.Empty;
                }

                if (allCellsFound)
                {
                    // Validate mixed modes
                    if (!CyValidator.StartEndAddrValidate(m_parameters, row, CyConst.C_START_ADDRESS_NAME, cellList[CyConst.C_START_ADDRESS_NAME].FormattedValue.ToString(), out err))
                    {
                        errorList.Add(err);
                        cellList[CyConst.C_START_ADDRESS_NAME].ErrorText = err;
                    }

                    // The end address is checked under its own column name, so an error lands on
                    // the end address cell.
                    if (!CyValidator.StartEndAddrValidate(m_parameters, row, CyConst.C_END_ADDRESS_NAME, cellList[CyConst.C_END_ADDRESS_NAME].FormattedValue.ToString(), out err))
                    {
                        errorList.Add(err);
                        cellList[CyConst.C_END_ADDRESS_NAME].ErrorText = err;
                    }

                    string pathToFile = string.Empty;
                    // The memory path is looked up from the committed part number; a failed mode
                    // check is reported on the data-select cell.
                    m_parameters.GetPathToMemory(cellList[CyConst.C_PART_NUMBER_NAME].Value.ToString(), out pathToFile);
                    if (!CyValidator.SupportedMemoryModeValidate((bool)cellList[CyConst.C_MEMORY_MAPPED_NAME].Value, pathToFile, (ZalreTiaDataSelectEnum)cellList[CyConst.C_DATA_SELECT_NAME].Value, out err))
                    {
                        errorList.Add(err);
                        cellList[CyConst.C_DATA_SELECT_NAME].ErrorText = err;
                    }
                }
            }

            return errorList;
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid and its columns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            m_dgvSlotsConfig = new DataGridView();
            ((ISupportInitialize)m_dgvSlotsConfig).BeginInit();
            SuspendLayout();

            // Grid
            m_dgvSlotsConfig.AllowUserToAddRows = false;
            m_dgvSlotsConfig.AllowUserToDeleteRows = false;
            m_dgvSlotsConfig.AllowUserToResizeRows = false;
            m_dgvSlotsConfig.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            m_dgvSlotsConfig.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            m_dgvSlotsConfig.BackgroundColor = SystemColors.Control;
            m_dgvSlotsConfig.BorderStyle = BorderStyle.None;
            m_dgvSlotsConfig.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_dgvSlotsConfig.Dock = DockStyle.Fill;
            m_dgvSlotsConfig.EditMode = DataGridViewEditMode.EditOnEnter;
            m_dgvSlotsConfig.Location = new Point(0, 0);
            m_dgvSlotsConfig.Margin = new Padding(4);
            m_dgvSlotsConfig.MultiSelect = false;
            m_dgvSlotsConfig.Name = "m_dgvSlotsConfig";
            m_dgvSlotsConfig.RowHeadersVisible = false;
            m_dgvSlotsConfig.ScrollBars = ScrollBars.Horizontal;
            m_dgvSlotsConfig.SelectionMode = DataGridViewSelectionMode.CellSelect;
            m_dgvSlotsConfig.Size = new Size(1025, 168);
            m_dgvSlotsConfig.TabIndex = 5;
            m_dgvSlotsConfig.CellValidating += new DataGridViewCellValidatingEventHandler(CellValidate);
            m_dgvSlotsConfig.CurrentCellDirtyStateChanged += new EventHandler(DataGridViewCurrentCellDirtyStateChanged);
            m_dgvSlotsConfig.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(EditingControlShowing);
            m_dgvSlotsConfig.CellClick += new DataGridViewCellEventHandler(ShowToolTip);
            m_dgvSlotsConfig.CellEndEdit += new DataGridViewCellEventHandler(CellEditEnd);
            m_dgvSlotsConfig.DataError += new DataGridViewDataErrorEventHandler(dataGridViewDataError);
            if (m_isMono)
            {
                m_dgvSlotsConfig.CellContentClick += new DataGridViewCellEventHandler(EditingControlChanged);
            }

            // Control
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = true;
            Controls.Add(m_dgvSlotsConfig);
            Margin = new Padding(4);
            Name = "ZalreTiaSlotConfigTab";
            Size = new Size(1025, 168);
            ((ISupportInitialize)m_dgvSlotsConfig).EndInit();
            ResumeLayout(false);

            // Slave slot column
            m_columnSlaveSlot = new DataGridViewTextBoxColumn();
            m_columnSlaveSlot.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_SLAVE_SLOT_NAME];
            m_columnSlaveSlot.DataPropertyName = CyConst.C_SLAVE_SLOT_NAME;
            m_columnSlaveSlot.Name = CyConst.C_SLAVE_SLOT_NAME;
            m_columnSlaveSlot.ReadOnly = true;
            m_columnSlaveSlot.ToolTipText = Resources.ToolTipTextSlaveSlot;
            m_columnSlaveSlot.DefaultCellStyle.BackColor = ColorTranslator.FromHtml("#EAEAEA");

            // Memory part number column
            m_columnMemoryPartNumber = new DataGridViewComboBoxColumn();
            m_columnMemoryPartNumber.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_PART_NUMBER_NAME];
            m_columnMemoryPartNumber.DataPropertyName = CyConst.C_PART_NUMBER_NAME;
            m_columnMemoryPartNumber.Name = CyConst.C_PART_NUMBER_NAME;
            m_columnMemoryPartNumber.DataSource = m_parameters.PartNumbersList;
            m_columnMemoryPartNumber.ToolTipText = Resources.ToolTipTextDevicePartNumber;
            m_columnMemoryPartNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            m_columnMemoryPartNumber.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            // Memory mapped column
            m_columnMemoryMapped = new DataGridViewCheckBoxColumn();
            m_columnMemoryMapped.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_MEMORY_MAPPED_NAME];
            m_columnMemoryMapped.DataPropertyName = CyConst.C_MEMORY_MAPPED_NAME;
            m_columnMemoryMapped.Name = CyConst.C_MEMORY_MAPPED_NAME;
            m_columnMemoryMapped.ToolTipText = Resources.ToolTipTextMemoryMapped;

            // Dual quad column
            m_columnDualQuad = new DataGridViewComboBoxColumn();
            m_columnDualQuad.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_DUAL_QUAD_NAME];
            m_columnDualQuad.DataPropertyName = CyConst.C_DUAL_QUAD_NAME;
            m_columnDualQuad.Name = CyConst.C_DUAL_QUAD_NAME;
            m_columnDualQuad.ToolTipText = Resources.ToolTipTextDualQuad;
            m_columnDualQuad.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            m_columnDualQuad.DataSource = new BindingSource() { CyConst.C_DUAL_QUAD_NONE, "0", "1", "2", "3" };

            // Start address column
            m_columnStartAddress = new DataGridViewTextBoxColumn();
            m_columnStartAddress.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_START_ADDRESS_NAME];
            m_columnStartAddress.DataPropertyName = CyConst.C_START_ADDRESS_NAME;
            m_columnStartAddress.Name = CyConst.C_START_ADDRESS_NAME;
            m_columnStartAddress.ToolTipText = Resources.ToolTipTextStartAddress;

            // Size column
            m_columnSize = new DataGridViewTextBoxColumn();
            m_columnSize.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_SIZE_NAME];
            m_columnSize.DataPropertyName = CyConst.C_SIZE_NAME;
            m_columnSize.Name = CyConst.C_SIZE_NAME;
            m_columnSize.ToolTipText = Resources.ToolTipTextSize;

            // End address column
            m_columnEndAddress = new DataGridViewTextBoxColumn();
            m_columnEndAddress.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_END_ADDRESS_NAME];
            m_columnEndAddress.DataPropertyName = CyConst.C_END_ADDRESS_NAME;
            m_columnEndAddress.Name = CyConst.C_END_ADDRESS_NAME;
            m_columnEndAddress.ReadOnly = true;
            m_columnEndAddress.ToolTipText = Resources.ToolTipTextEndAddress;

            // Write enable column
            m_columnWriteEnable = new DataGridViewCheckBoxColumn();
            m_columnWriteEnable.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_WRITE_ENABLE_NAME];
            m_columnWriteEnable.DataPropertyName = CyConst.C_WRITE_ENABLE_NAME;
            m_columnWriteEnable.Name = CyConst.C_WRITE_ENABLE_NAME;
            m_columnWriteEnable.ToolTipText = Resources.ToolTipTextWriteEnable;

            // Encrypt column
            m_columnEncrypt = new DataGridViewCheckBoxColumn();
            m_columnEncrypt.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_ENCRYPT_NAME];
            m_columnEncrypt.DataPropertyName = CyConst.C_ENCRYPT_NAME;
            m_columnEncrypt.Name = CyConst.C_ENCRYPT_NAME;
            m_columnEncrypt.ToolTipText = Resources.ToolTipTextEncrypt;

            // Data select column
            m_columnDataSelect = new DataGridViewComboBoxColumn();
            m_columnDataSelect.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_DATA_SELECT_NAME];
            m_columnDataSelect.DataPropertyName = CyConst.C_DATA_SELECT_NAME;
            m_columnDataSelect.Name = CyConst.C_DATA_SELECT_NAME;
            m_columnDataSelect.ToolTipText = Resources.ToolTipTextDataSelect;
            m_columnDataSelect.DataSource = CyEnumUtility.GetDataSourceFromEnumValues(Enum.GetValues(typeof(ZalreTiaDataSelectEnum)));
            m_columnDataSelect.DisplayMember = "Description";
            m_columnDataSelect.ValueMember = "Value";
            m_columnDataSelect.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            m_columnDataSelect.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            // Description column
            m_columnDescription = new DataGridViewTextBoxColumn();
            m_columnDescription.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_DESCRIPTION_NAME];
            m_columnDescription.DataPropertyName = CyConst.C_DESCRIPTION_NAME;
            m_columnDescription.Name = CyConst.C_DESCRIPTION_NAME;
            m_columnDescription.Visible = false;

            // Memory configs path column
            m_columnMemoryConfigsPath = new DataGridViewTextBoxColumn();
            m_columnMemoryConfigsPath.DataPropertyName = CyConst.C_MEMORY_CONFIGS_PATH_NAME;
            m_columnMemoryConfigsPath.Name = CyConst.C_MEMORY_CONFIGS_PATH_NAME;
            m_columnMemoryConfigsPath.Visible = false;

            // Config data in flash column
            m_columnConfigDataInFlash = new DataGridViewCheckBoxColumn();
            m_columnConfigDataInFlash.HeaderText = CyConst.COLUMN_DISPLAY_NAME[CyConst.C_DATA_IN_FLASH_NAME];
            m_columnConfigDataInFlash.DataPropertyName = CyConst.C_DATA_IN_FLASH_NAME;
            m_columnConfigDataInFlash.Name = CyConst.C_DATA_IN_FLASH_NAME;
            m_columnConfigDataInFlash.ToolTipText = Resources.ToolTipTextConfigDataInFlash;

            m_dgvSlotsConfig.Columns.Add(m_columnSlaveSlot);
            m_dgvSlotsConfig.Columns.Add(m_columnMemoryPartNumber);
            m_dgvSlotsConfig.Columns.Add(m_columnDataSelect);
            m_dgvSlotsConfig.Columns.Add(m_columnDualQuad);
            m_dgvSlotsConfig.Columns.Add(m_columnMemoryMapped);
            m_dgvSlotsConfig.Columns.Add(m_columnStartAddress);
            m_dgvSlotsConfig.Columns.Add(m_columnSize);
            m_dgvSlotsConfig.Columns.Add(m_columnEndAddress);
            m_dgvSlotsConfig.Columns.Add(m_columnWriteEnable);
            m_dgvSlotsConfig.Columns.Add(m_columnEncrypt);
            m_dgvSlotsConfig.Columns.Add(m_columnDescription);
            m_dgvSlotsConfig.Columns.Add(m_columnMemoryConfigsPath);
            m_dgvSlotsConfig.Columns.Add(m_columnConfigDataInFlash);
            m_dgvSlotsConfig.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(DataBindingComplete);
        }
    }
}
