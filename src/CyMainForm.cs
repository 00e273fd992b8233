/*
 * Hosts the main window: a project parameter set (CyParameters) shared by a slot grid tab and a
 * memory tab, plus a device combo box and File, Run, Options and Help menus. Slot grid edits and
 * selection changes call back into this form, which chooses the current slot's memory file and
 * reloads the memory tab from it. Opening a project replaces the shared parameters, then re-reads
 * the device and memories and reloads both tabs. Saving validates every slot first and serializes
 * the slot configuration. Generating saves, then runs an external executable on the project file
 * and shows its output.
 */
using pelnetec.Data;
using pelnetec.Utils;
using pelnetec.Tabs;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using pelnetec.Properties;

namespace pelnetec
{
    public class CyMainForm : Form
    {
        // Hold the list of configurations
        CyParameters m_parameters;

        /// <summary>
        /// Both tabs are built in the constructor rather than in InitializeComponent, which only
        /// sets their layout properties.
        /// </summary>
        private ZalreTiaSlotConfigTab m_zalreTiaSlotConfigTab;
        private ZalreTiaMemoryConfigTab m_zalreTiaMemoryConfigTab;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Main Form constructor
        /// </summary>
        public CyMainForm(string zalretiaFile = "")
        {
            // The order matters: the slot tab needs the parameters, and the memory tab's first
            // file comes from the slot the slot tab reports as current.
            m_parameters = new CyParameters(zalretiaFile);
            m_zalreTiaSlotConfigTab = new ZalreTiaSlotConfigTab(m_parameters, DataGridViewCellChanged, SelectionChanged);
            string memPath = m_parameters.SlotsConfiguration.Slots[m_zalreTiaSlotConfigTab.CurrentSlaveSlot].MemoryConfigsPath;
            m_zalreTiaMemoryConfigTab = new ZalreTiaMemoryConfigTab(m_parameters.ReadMemoryConfiguration(memPath), memPath, false);
            
            // Runs after the tabs exist, because the designer code sets properties on both tab
            // fields and would fail on null ones.
            InitializeComponent();

            // Create user folder
            try
            {
                Directory.CreateDirectory(CyPathUtil.USER_FOLDER);
            }
            catch (Exception ex)
            {
                // A failure is only reported; construction carries on.
                MessageBox.Show(ex.Message);
            }

            // if the project file exists, update title
            if (File.Exists(zalretiaFile))
            {
                SetFormTitle(zalretiaFile);
            }

            // Binding selects the first device, so the project's own device is taken before.
            string devicePath = m_parameters.SlotsConfiguration.DevicePath;
            // build list of device on device path and set it on combobox
            m_cbDevicePartNumber.DataSource = m_parameters.DeviceList;
            // Does nothing when the project's device is not in the list, leaving the binding's own
            // selection.
            SelectDevice(devicePath);
            m_zalreTiaMemoryConfigTab.SetEnabled(false);
            m_zalreTiaSlotConfigTab.SlotsValidate();
        }

        public void SetFormTitle(string text)
        {
            Text = Properties.Resources.MainFormText + text;
        }

        /// <summary>
        /// Returns one numbered line per slot error, or an empty string when there are none. For
        /// example, two errors give lines formatted with 1 and 2 by the ErrorMsgCheckAll resource.
        /// </summary>
        string CheckAll()
        {
            var errors = m_zalreTiaSlotConfigTab.SlotsValidate();
            if (errors.Count > 0)
            {
                int i = 0;
                var sb = new StringBuilder();
                errors.ForEach(s =>
                {
                    sb.AppendLine(string.Format(Resources.ErrorMsgCheckAll, ++i, s));
                });
                return sb.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns true only when the project was written. An empty argument means Save As and asks
        /// for a file. Otherwise the file written is m_parameters.ZalretiaFile; every caller passes
        /// either that value or an empty string. Any validation error blocks the save and is shown.
        /// </summary>
        bool SaveProject(string zalretiaFile)
        {
            var errors = CheckAll();
            if (string.IsNullOrEmpty(errors))
            {
                if (string.IsNullOrEmpty(zalretiaFile))
                {
                    using (var dialog = new SaveFileDialog())
                    {
                        dialog.InitialDirectory = CyPathUtil.USER_FOLDER;
                        dialog.Filter = Resources.SaveDialogFilterZalretia;
                        dialog.Title = Resources.SaveDialogTitleZalretia;
                        if (dialog.ShowDialog() == DialogResult.OK && dialog.FileName != "")
                        {
                            m_parameters.ZalretiaFile = dialog.FileName;
                            CySerializer.SerializeToFile(m_parameters.SlotsConfiguration, m_parameters.ZalretiaFile);
                            SetFormTitle(m_parameters.ZalretiaFile);
                            return true;
                        }
                        // Cancelling the dialog, or getting an empty name, leaves the project
                        // unsaved and the stored file name unchanged.
                        return false;
                    }
                }
                else
                {
                    CySerializer.SerializeToFile(m_parameters.SlotsConfiguration, m_parameters.ZalretiaFile);
                    SetFormTitle(m_parameters.ZalretiaFile);
                    return true;
                }
            }
            else
            {
                MessageBox.Show(errors, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Handle tabPage selection to update form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectionChanged(object sender, EventArgs e)
        {
            RefreshForm();
        }

        /// <summary>
        /// Handle tabPage cell selection to update form memory and slot info.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewCellChanged(object sender, DataGridViewCellEventArgs e)
        {
            var dataGridView = (DataGridView)sender;
            var curColumn = dataGridView.Columns[e.ColumnIndex];

            // Part number selected
            if (curColumn.Name == CyConst.C_PART_NUMBER_NAME)
            {
                // Checking if selected value is correct.
                var partNumberCell = (DataGridViewComboBoxCell)dataGridView.Rows[e.RowIndex].Cells[CyConst.C_PART_NUMBER_NAME];
                var strvalue = partNumberCell.Value.ToString();
                string memoryConfig = m_zalreTiaMemoryConfigTab.MemorySelect(strvalue, e.RowIndex, m_parameters);
                if (memoryConfig != strvalue)
                {
                    // When the returned name is not among the cell's items, the column is first
                    // bound to the current part number list, so that assigning the value does not
                    // fail on an unlisted item.
                    if (!partNumberCell.Items.Contains(memoryConfig))
                    {
                        (curColumn as DataGridViewComboBoxColumn).DataSource = m_parameters.PartNumbersList;
                        // Mono sets only the column's template; the cells that exist get the list here.
                        foreach (DataGridViewRow row in dataGridView.Rows)
                        {
                            ((DataGridViewComboBoxCell)row.Cells[e.ColumnIndex]).DataSource = (curColumn as DataGridViewComboBoxColumn).DataSource;
                        }
                    }
                    partNumberCell.Value = memoryConfig;
                    // Makes the open editing control show the replaced value.
                    dataGridView.RefreshEdit();
                }

                // SMIF needs memory update and width
                m_zalreTiaSlotConfigTab.ReloadData(null);
            }
        }

        #region menu controls
        /// <summary>
        ///  Close the program.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_menuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Event to load a SMIF configuration file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_menuItemOpenSmifProject_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = CyPathUtil.USER_FOLDER;
                dialog.Filter = Resources.SaveDialogFilterZalretia;
                dialog.Title = Resources.OpenDialogTitleZalretia;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The loaded project replaces the parameters; the memory tab shows the
                    // current slot's memory of it once the slot tab is reloaded.
                    m_parameters = new CyParameters(dialog.FileName);
                    ReadDevice(m_parameters.SlotsConfiguration.DevicePath);
                    SelectDevice(m_parameters.SlotsConfiguration.DevicePath);
                    SetFormTitle(dialog.FileName);
                    var memPath = m_parameters.SlotsConfiguration.Slots[m_zalreTiaSlotConfigTab.CurrentSlaveSlot].MemoryConfigsPath;
                    // Memories are read after the device and before the slot tab reloads, so the
                    // grid is built from this project's memory lists.
                    m_parameters.ReadMemories();
                    m_zalreTiaSlotConfigTab.ReloadData(m_parameters);
                    m_zalreTiaSlotConfigTab.SlotsValidate();
                    // Shows the memory of the current slot from the new project.
                    RefreshForm();
                }
            }
        }

        /// <summary>
        /// Create a memory configuration file for the tool.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void createToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenMemoryForm(string.Empty);
        }

        /// <summary>
        /// Open a memory configuration file for the tool.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                dialog.Filter = Resources.OpenDialogFilterCymem;
                dialog.Title = Resources.OpenDialogTitleCymem;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    OpenMemoryForm(dialog.FileName);
                }
            }
        }

        /// <summary>
        /// An empty path opens the memory editor for a new file. OK reloads the memory list and the
        /// slots' memories, then revalidates the memory tab. Cancel refreshes the memory tab from
        /// the current slot. Any other result changes nothing.
        /// </summary>
        private void OpenMemoryForm(string memoryPath)
        {
            using (var frm = new CyCreateMemoryForm(memoryPath))
            {
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    m_parameters.ReloadMemoryList();
                    // Reading the slots' memories lists again one taken with Browse..., as File, Open does.
                    m_parameters.ReadMemories();
                    m_zalreTiaSlotConfigTab.ReloadData(m_parameters);
                    m_zalreTiaMemoryConfigTab.MemoryValidate();
                }

                if (result == DialogResult.Cancel)
                {
                    RefreshForm();
                }
            }
        }

        private void m_cbDevicePartNumber_SelectedValueChanged(object sender, EventArgs e)
        {
            // Stores the chosen device in the project, reads it, and clears slot sizes and
            // addresses, which depend on the device.
            if (m_cbDevicePartNumber.SelectedValue.ToString() != "")
            {
                // For example, selecting X gives X.xml under C_CY_DEVICES_FOLDER. ReadDevice keeps
                // only the file name and reads it from CyPathUtil.CY_DEVICES_FOLDER.
                var devicePath = Path.Combine(CyConst.C_CY_DEVICES_FOLDER, m_cbDevicePartNumber.SelectedValue.ToString() + ".xml");
                m_parameters.SlotsConfiguration.DevicePath = devicePath;
                ReadDevice(devicePath);
                m_parameters.ResetSizeAndAddresses();
                m_zalreTiaSlotConfigTab.ReloadData(null);
            }
        }

        /// <summary>
        /// Shows the device that the project names when it is listed; selecting it reads it.
        /// </summary>
        private void SelectDevice(string devicePath)
        {
            string device = Path.GetFileNameWithoutExtension(devicePath);
            if (m_parameters.DeviceList.Contains(device))
            {
                m_cbDevicePartNumber.SelectedItem = device;
            }
        }

        /// <summary>
        /// Loads the device file with schema checking into m_parameters.Device. Whatever the
        /// result, the error code and message go to CyDialogs.ShowStatus.
        /// </summary>
        private void ReadDevice(string fileName)
        {
            int err = 0;
            string errMsg = string.Empty;
            m_parameters.Device = CySerializer.DeserializeFromFile<CyDevice>(Path.Combine(CyPathUtil.CY_DEVICES_FOLDER, Path.GetFileName(fileName)),
                CyPathUtil.GetXMLSchemaFilePath(CyConst.XML_SCHEMA_DEVICE_FILE), out err, out errMsg);
            CyDialogs.ShowStatus(err, errMsg);
        }

        private void configurationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog edits the shared AppConfiguration object.
            using (var frm = new CyConfigForm(m_parameters.AppConfiguration))
            {
                frm.ShowDialog();
            }

            // Written after the dialog closes, whatever result the dialog returned.
            CySerializer.SerializeToFile(m_parameters.AppConfiguration, CyPathUtil.APP_CONFIG_FILE);
        }

        /// <summary>
        /// Saving comes first, so the generator only runs on a validated project that is on disk.
        /// </summary>
        private void m_menuItemGenerate_Click(object sender, EventArgs e)
        {
            if (SaveProject(m_parameters.ZalretiaFile) == false)
            {
                return;
            }

            // if output path is empty, ask for the output folder.
            if (string.IsNullOrEmpty(m_parameters.AppConfiguration.OutputFolder))
            {
                var dialog = new CyFolderSelectDialog();

                dialog.Title = Resources.SelectOutputFolder;
                dialog.InitialDirectory = CyPathUtil.USER_FOLDER;
                if (dialog.Show())
                {
                    // Kept in the in-memory configuration, so later runs do not ask again; it is
                    // written to disk only by the Configurations dialog. Cancelling the folder
                    // dialog skips generation.
                    m_parameters.AppConfiguration.OutputFolder = dialog.FileName;
                    StartCodeGenerator();
                }
            }
            else
            { 
                StartCodeGenerator(); 
            }
        }

        /// <summary>
        /// Requires both the generator executable and the project file to exist. CyConst.CMD
        /// receives the project file as argument 0 and the output folder as argument 1. The form
        /// blocks until the child exits.
        /// </summary>
        private void StartCodeGenerator()
        {
            var appPath = CyPathUtil.EXE_PATH;
            if (!File.Exists(appPath))
            {
                MessageBox.Show(string.Format(Resources.NoFileErrorMsg, appPath), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists(m_parameters.ZalretiaFile))
            {
                MessageBox.Show(string.Format(Resources.NoFileErrorMsg, m_parameters.ZalretiaFile), Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using (var p = new Process())
            {
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.FileName = appPath;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.Arguments = string.Format(CyConst.CMD, m_parameters.ZalretiaFile, m_parameters.AppConfiguration.OutputFolder);
                p.Start();
                // Standard output is read to the end before waiting, so the child cannot stall on
                // a full output pipe while this method waits for it.
                var message = p.StandardOutput.ReadToEnd();
                MessageBox.Show(message);
                p.WaitForExit();
            }
        }

        private void m_menuItemSaveSMIFProject_Click(object sender, EventArgs e)
        {
            SaveProject(m_parameters.ZalretiaFile);
        }

        private void saveSMIFProjectAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveProject(string.Empty);
        }

        private void m_aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var aboutForm = new CyAboutForm();
            aboutForm.ShowDialog();
        }

        private void documentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // No guide file is configured; any error from opening it is reported rather than
            // thrown.
            if (string.IsNullOrEmpty(CyPathUtil.UserGuideFile))
            {
                MessageBox.Show(Resources.UserGuideErrorMsg, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                Process.Start(CyPathUtil.UserGuideFile);
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message, Resources.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Reloads the memory tab for the current slot. If its part number has no memory file, a
        /// warning names the path, or the part number when no path was found. The slot is then
        /// reset, sizes and addresses are cleared, and the not-used memory is shown instead.
        /// </summary>
        private void RefreshForm()
        {
            var slotId = m_zalreTiaSlotConfigTab.CurrentSlaveSlot;
            var partNumber = m_parameters.SlotsConfiguration.Slots[slotId].PartNumber;
            var memoryPath = string.Empty;
            if (! m_parameters.GetPathToMemory(partNumber, out memoryPath))
            {
                MessageBox.Show(
                    string.Format(Resources.MemoryNotFoundFMT, string.IsNullOrEmpty(memoryPath) ? partNumber : memoryPath), 
                    Resources.WarningTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_parameters.GetPathToMemory(CyConst.C_CY_NOT_USED, out memoryPath);
                m_parameters.SlotsConfiguration.Slots[slotId].ResetSlot();
                m_parameters.ResetSizeAndAddresses();
            }
            m_zalreTiaMemoryConfigTab.ReloadData(m_parameters.ReadMemoryConfiguration(memoryPath), memoryPath);
        }

        /// <summary>
        /// Form closing, check all slots.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Nothing here sets e.Cancel, so closing proceeds whatever the validation finds.
            CheckAll();                
            base.OnClosing(e);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CyMainForm));
            this.m_menuStrip = new System.Windows.Forms.MenuStrip();
            this.m_menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItemOpenSmifProject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItemSaveSMIFProject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItemSaveSMIFProjectAs = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.createToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItemRun = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItemGenerate = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cbDevicePartNumber = new System.Windows.Forms.ComboBox();
            this.m_menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_menuStrip
            // 
            this.m_menuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuItemFile,
            this.m_menuItemRun,
            this.m_menuItemOptions,
            this.m_menuItemHelp});
            this.m_menuStrip.Location = new System.Drawing.Point(5, 5);
            this.m_menuStrip.Name = "m_menuStrip";
            this.m_menuStrip.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.m_menuStrip.Size = new System.Drawing.Size(1049, 28);
            this.m_menuStrip.TabIndex = 2;
            this.m_menuStrip.Text = "menuStrip1";
            // 
            // m_menuItemFile
            // 
            this.m_menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuItemOpenSmifProject,
            this.m_menuItemSaveSMIFProject,
            this.m_menuItemSaveSMIFProjectAs,
            this.m_toolStripSeparator,
            this.createToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolStripSeparator1,
            this.m_menuItemExit});
            this.m_menuItemFile.Name = "m_menuItemFile";
            this.m_menuItemFile.Size = new System.Drawing.Size(44, 24);
            this.m_menuItemFile.Text = "File";
            // 
            // m_menuItemOpenSmifProject
            // 
            this.m_menuItemOpenSmifProject.Name = "m_menuItemOpenSmifProject";
            this.m_menuItemOpenSmifProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.m_menuItemOpenSmifProject.Size = new System.Drawing.Size(316, 26);
            this.m_menuItemOpenSmifProject.Text = "Open *.zalretia File...";
            this.m_menuItemOpenSmifProject.Click += new System.EventHandler(this.m_menuItemOpenSmifProject_Click);
            // 
            // m_menuItemSaveSMIFProject
            // 
            this.m_menuItemSaveSMIFProject.Name = "m_menuItemSaveSMIFProject";
            this.m_menuItemSaveSMIFProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.m_menuItemSaveSMIFProject.Size = new System.Drawing.Size(316, 26);
            this.m_menuItemSaveSMIFProject.Text = "Save *.zalretia File";
            this.m_menuItemSaveSMIFProject.Click += new System.EventHandler(this.m_menuItemSaveSMIFProject_Click);
            // 
            // m_menuItemSaveSMIFProjectAs
            // 
            this.m_menuItemSaveSMIFProjectAs.Name = "m_menuItemSaveSMIFProjectAs";
            this.m_menuItemSaveSMIFProjectAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
                        | System.Windows.Forms.Keys.S)));
            this.m_menuItemSaveSMIFProjectAs.Size = new System.Drawing.Size(316, 26);
            this.m_menuItemSaveSMIFProjectAs.Text = "Save *.zalretia File As...";
            this.m_menuItemSaveSMIFProjectAs.Click += new System.EventHandler(this.saveSMIFProjectAsToolStripMenuItem_Click);
            // 
            // m_toolStripSeparator
            // 
            this.m_toolStripSeparator.Name = "m_toolStripSeparator";
            this.m_toolStripSeparator.Size = new System.Drawing.Size(313, 6);
            // 
            // createToolStripMenuItem
            // 
            this.createToolStripMenuItem.Name = "createToolStripMenuItem";
            this.createToolStripMenuItem.Size = new System.Drawing.Size(316, 26);
            this.createToolStripMenuItem.Text = "Create *.cymem File...";
            this.createToolStripMenuItem.Click += new System.EventHandler(this.createToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(316, 26);
            this.editToolStripMenuItem.Text = "Open *.cymem File...";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(313, 6);
            // 
            // m_menuItemExit
            // 
            this.m_menuItemExit.Name = "m_menuItemExit";
            this.m_menuItemExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.m_menuItemExit.Size = new System.Drawing.Size(316, 26);
            this.m_menuItemExit.Text = "Exit";
            this.m_menuItemExit.Click += new System.EventHandler(this.m_menuItemExit_Click);
            // 
            // m_menuItemRun
            // 
            this.m_menuItemRun.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuItemGenerate});
            this.m_menuItemRun.Name = "m_menuItemRun";
            this.m_menuItemRun.Size = new System.Drawing.Size(46, 24);
            this.m_menuItemRun.Text = "Run";
            // 
            // m_menuItemGenerate
            // 
            this.m_menuItemGenerate.Name = "m_menuItemGenerate";
            this.m_menuItemGenerate.Size = new System.Drawing.Size(232, 26);
            this.m_menuItemGenerate.Text = "Generate Source Code";
            this.m_menuItemGenerate.Click += new System.EventHandler(this.m_menuItemGenerate_Click);
            // 
            // m_menuItemOptions
            // 
            this.m_menuItemOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configurationsToolStripMenuItem});
            this.m_menuItemOptions.Name = "m_menuItemOptions";
            this.m_menuItemOptions.Size = new System.Drawing.Size(73, 24);
            this.m_menuItemOptions.Text = "Options";
            // 
            // configurationsToolStripMenuItem
            // 
            this.configurationsToolStripMenuItem.Name = "configurationsToolStripMenuItem";
            this.configurationsToolStripMenuItem.Size = new System.Drawing.Size(190, 26);
            this.configurationsToolStripMenuItem.Text = "Configurations...";
            this.configurationsToolStripMenuItem.Click += new System.EventHandler(this.configurationsToolStripMenuItem_Click);
            // 
            // m_menuItemHelp
            // 
            this.m_menuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.documentationToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.m_menuItemHelp.Name = "m_menuItemHelp";
            this.m_menuItemHelp.Size = new System.Drawing.Size(53, 24);
            this.m_menuItemHelp.Text = "Help";
            // 
            // documentationToolStripMenuItem
            // 
            this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            this.documentationToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.documentationToolStripMenuItem.Size = new System.Drawing.Size(211, 26);
            this.documentationToolStripMenuItem.Text = "Documentation";
            this.documentationToolStripMenuItem.Click += new System.EventHandler(this.documentationToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(211, 26);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.m_aboutToolStripMenuItem_Click);
            // 
            // m_cbDevicePartNumber
            // 
            this.m_cbDevicePartNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbDevicePartNumber.Location = new System.Drawing.Point(11, 36);
            this.m_cbDevicePartNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.m_cbDevicePartNumber.Name = "m_cbDevicePartNumber";
            this.m_cbDevicePartNumber.Size = new System.Drawing.Size(160, 24);
            this.m_cbDevicePartNumber.TabIndex = 0;
            this.m_cbDevicePartNumber.SelectedValueChanged += new System.EventHandler(this.m_cbDevicePartNumber_SelectedValueChanged);
            // 
            // m_zalreTiaSlotConfigTab
            // 
            this.m_zalreTiaSlotConfigTab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_zalreTiaSlotConfigTab.AutoScroll = true;
            this.m_zalreTiaSlotConfigTab.Location = new System.Drawing.Point(10, 65);
            this.m_zalreTiaSlotConfigTab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_zalreTiaSlotConfigTab.Name = "m_zalreTiaSlotConfigTab";
            this.m_zalreTiaSlotConfigTab.TabIndex = 1;
            // 
            // m_zalreTiaMemoryConfigTab
            // 
            this.m_zalreTiaMemoryConfigTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_zalreTiaMemoryConfigTab.AutoScroll = true;
            this.m_zalreTiaMemoryConfigTab.Location = new System.Drawing.Point(8, 220);
            this.m_zalreTiaMemoryConfigTab.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_zalreTiaMemoryConfigTab.Name = "m_zalreTiaMemoryConfigTab";
            this.m_zalreTiaMemoryConfigTab.TabIndex = 2;
            this.m_zalreTiaMemoryConfigTab.TabStop = false;
            // 
            // CyMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 786);
            this.Controls.Add(this.m_menuStrip);
            this.Controls.Add(this.m_cbDevicePartNumber);
            this.Controls.Add(this.m_zalreTiaSlotConfigTab);
            this.Controls.Add(this.m_zalreTiaMemoryConfigTab);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.m_menuStrip;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimumSize = new System.Drawing.Size(1074, 827);
            this.Name = "CyMainForm";
            this.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "SMIF Configuration Tool";
            this.m_menuStrip.ResumeLayout(false);
            this.m_menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        // menu controls
        private MenuStrip m_menuStrip;
        private ToolStripMenuItem m_menuItemFile, m_menuItemHelp;
        private ToolStripSeparator m_toolStripSeparator;
        private ComboBox m_cbDevicePartNumber;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem m_menuItemExit;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem createToolStripMenuItem;
        private ToolStripMenuItem m_menuItemSaveSMIFProjectAs;
        private ToolStripMenuItem m_menuItemOptions;
        private ToolStripMenuItem configurationsToolStripMenuItem;
        private ToolStripMenuItem m_menuItemOpenSmifProject, m_menuItemRun, m_menuItemGenerate;
        private ToolStripMenuItem m_menuItemSaveSMIFProject;
        private ToolStripMenuItem aboutToolStripMenuItem, documentationToolStripMenuItem;
    }
}
