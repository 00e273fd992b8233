/*
 * Shows the application configuration in a property grid with a single Close button.
 */
using pelnetec.Data;
using System.Windows.Forms;

namespace pelnetec
{
    /// <summary>
    /// Options, Configurations: edits the application configuration in a property grid, with the
    /// editors its attributes name. The caller writes the configuration to file after closing.
    /// </summary>
    public class CyConfigForm : Form
    {
        public CyConfigForm(CyAppConfiguration appConfiguration)
        {
            InitializeComponent();
            // The grid writes each edit straight into this object, so the caller holds the new
            // values once the dialog closes.
            m_propertyGrid.SelectedObject = appConfiguration;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_propertyGrid
            // 
            this.m_propertyGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_propertyGrid.Location = new System.Drawing.Point(8, 8);
            this.m_propertyGrid.Name = "m_propertyGrid";
            this.m_propertyGrid.Size = new System.Drawing.Size(544, 300);
            this.m_propertyGrid.TabIndex = 0;
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonClose.Location = new System.Drawing.Point(464, 316);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(88, 28);
            this.m_buttonClose.TabIndex = 1;
            this.m_buttonClose.Text = "Close";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            // 
            // CyConfigForm
            // 
            this.AcceptButton = this.m_buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(560, 352);
            this.Controls.Add(this.m_propertyGrid);
            this.Controls.Add(this.m_buttonClose);
            this.MinimizeBox = false;
            this.Name = "CyConfigForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configurations";
            this.ResumeLayout(false);
        }

        #endregion

        private PropertyGrid m_propertyGrid;
        /// <summary>
        /// Close is both AcceptButton and CancelButton and returns OK, so Enter and Escape also
        /// close the dialog with OK.
        /// </summary>
        private Button m_buttonClose;
    }
}
