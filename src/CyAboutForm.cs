/*
 * Shows the product name and version that the Application class reports, in a fixed dialog closed
 * with OK.
 */
using System;
using System.Windows.Forms;

namespace pelnetec
{
    /// <summary>
    /// Help, About: the program's name and version, both read from the assembly.
    /// </summary>
    public class CyAboutForm : Form
    {
        public CyAboutForm()
        {
            // Must come first, because the labels are created here and are null before it.
            InitializeComponent();
            Text = "About " + Application.ProductName;
            m_labelProduct.Text = Application.ProductName;
            m_labelVersion.Text = "Version " + Application.ProductVersion;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelProduct = new System.Windows.Forms.Label();
            this.m_labelVersion = new System.Windows.Forms.Label();
            this.m_buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_labelProduct
            // 
            this.m_labelProduct.AutoSize = true;
            this.m_labelProduct.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.m_labelProduct.Location = new System.Drawing.Point(16, 16);
            this.m_labelProduct.Name = "m_labelProduct";
            this.m_labelProduct.TabIndex = 0;
            // 
            // m_labelVersion
            // 
            this.m_labelVersion.AutoSize = true;
            this.m_labelVersion.Location = new System.Drawing.Point(16, 44);
            this.m_labelVersion.Name = "m_labelVersion";
            this.m_labelVersion.TabIndex = 1;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOk.Location = new System.Drawing.Point(232, 80);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(88, 28);
            this.m_buttonOk.TabIndex = 2;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            // 
            // CyAboutForm
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 122);
            this.Controls.Add(this.m_labelProduct);
            this.Controls.Add(this.m_labelVersion);
            this.Controls.Add(this.m_buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CyAboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label m_labelProduct;
        private Label m_labelVersion;
        /// <summary>
        /// OK is also the AcceptButton, so Enter closes the dialog with OK.
        /// </summary>
        private Button m_buttonOk;
    }
}
