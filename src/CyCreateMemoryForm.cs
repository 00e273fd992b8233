using pelnetec.Data;
using pelnetec.Properties;
using pelnetec.Tabs;
using pelnetec.Utils;
using System;
using System.Windows.Forms;

namespace pelnetec
{
    /// <summary>
    /// File, Create/Open *.cymem: the memory tab in a dialog of its own. The dialog ends with OK
    /// only when the memory was written; validation and the refusal to overwrite the default
    /// memory are the tab's own.
    /// </summary>
    public class CyCreateMemoryForm : Form
    {
        private ZalreTiaMemoryConfigTab m_memoryConfigTab;

        /// <summary>
        /// An empty path starts a new memory with no location yet; any other path is read with the
        /// memory schema, and a supported memory opens read-only.
        /// </summary>
        public CyCreateMemoryForm(string memoryPath)
        {
            if (string.IsNullOrEmpty(memoryPath))
            {
                // The tab takes the default memory path for a new memory: it shows no location
                // for it, so the first save asks for one.
                m_memoryConfigTab = new ZalreTiaMemoryConfigTab(new CyMemoryConfiguration(true), CyPathUtil.CY_DEFAULT_MEMORY_FILE_PATH, true);
                m_memoryConfigTab.SetEnabled(true);
                Text = Resources.CreateMemoryFormText;
            }
            else
            {
                int status;
                string message;
                CyMemoryConfiguration memory = CySerializer.DeserializeFromFile<CyMemoryConfiguration>(memoryPath,
                    CyPathUtil.GetXMLSchemaFilePath(CyConst.XML_SCHEMA_MEMORY_FILE), out status, out message);
                CyDialogs.ShowStatus(status, message);
                m_memoryConfigTab = new ZalreTiaMemoryConfigTab(memory ?? new CyMemoryConfiguration(true), memoryPath, true);
                Text = Resources.EditMemoryFormText;
            }

            InitializeComponent();
        }

        private void m_buttonSave_Click(object sender, EventArgs e)
        {
            m_memoryConfigTab.SetMemoryConfiguration();
            if (string.IsNullOrEmpty(m_memoryConfigTab.GetLocation()) && !m_memoryConfigTab.SelectLocation())
            {
                return;
            }

            if (m_memoryConfigTab.SaveMemoryConfiguration())
            {
                DialogResult = DialogResult.OK;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonSave = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_memoryConfigTab
            // 
            this.m_memoryConfigTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_memoryConfigTab.Location = new System.Drawing.Point(4, 4);
            this.m_memoryConfigTab.Name = "m_memoryConfigTab";
            this.m_memoryConfigTab.TabIndex = 0;
            // 
            // m_buttonSave
            // 
            this.m_buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSave.Location = new System.Drawing.Point(852, 598);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(88, 28);
            this.m_buttonSave.TabIndex = 1;
            this.m_buttonSave.Text = "Save";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(948, 598);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(88, 28);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // CyCreateMemoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(1044, 634);
            this.Controls.Add(this.m_memoryConfigTab);
            this.Controls.Add(this.m_buttonSave);
            this.Controls.Add(this.m_buttonCancel);
            this.MinimizeBox = false;
            this.Name = "CyCreateMemoryForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        private Button m_buttonSave;
        private Button m_buttonCancel;
    }
}
