namespace ZALVATRA.ProductManager.Update
{
    /**
     * <summary>
     * Control that asks to install the update.
     * </summary>
     */
    public class UpdateInstall : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.MethodInvoker m_OnInstallClicked;

        public UpdateInstall()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fires when the install-button is clicked.
        /// </summary>
        public event System.Windows.Forms.MethodInvoker OnInstallClicked
        {
            add
            {
                m_OnInstallClicked += value;
            }
            remove
            {
                m_OnInstallClicked -= value;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label;

        private System.Windows.Forms.Button buttonYes;

        private System.Windows.Forms.Button buttonNo;

        private System.Windows.Forms.Label label1;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLight;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDark;

        private System.Windows.Forms.PictureBox PictureBoxLogo;

        private void buttonYes_Click(object sender, System.EventArgs e)
        {
            if (m_OnInstallClicked != null)
            {
                m_OnInstallClicked();
            }
        }

        private void buttonNo_Click(object sender, System.EventArgs e)
        {
            FindForm().Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label = new System.Windows.Forms.Label();
            this.buttonYes = new System.Windows.Forms.Button();
            this.buttonNo = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.GradientPanelLight = new ZALVATRA.ProductManager.Diversity.GradientPanel();
            this.GradientPanelDark = new ZALVATRA.ProductManager.Diversity.GradientPanel();
            this.PictureBoxLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLogo)).BeginInit();
            this.GradientPanelLight.SuspendLayout();
            this.GradientPanelDark.SuspendLayout();
            this.SuspendLayout();
            this.PictureBoxLogo.Location = new System.Drawing.Point(12, 8);
            this.PictureBoxLogo.Name = "PictureBoxLogo";
            this.PictureBoxLogo.Size = new System.Drawing.Size(56, 56);
            this.PictureBoxLogo.TabStop = false;
            this.GradientPanelDark.StartColor = System.Drawing.SystemColors.ActiveCaption;
            this.GradientPanelDark.EndColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.GradientPanelDark.Controls.Add(this.PictureBoxLogo);
            this.GradientPanelDark.Location = new System.Drawing.Point(0, 0);
            this.GradientPanelDark.Name = "GradientPanelDark";
            this.GradientPanelDark.Size = new System.Drawing.Size(480, 72);
            this.GradientPanelLight.StartColor = System.Drawing.SystemColors.Window;
            this.GradientPanelLight.EndColor = System.Drawing.SystemColors.ActiveCaption;
            this.GradientPanelLight.Controls.Add(this.label);
            this.GradientPanelLight.Location = new System.Drawing.Point(0, 72);
            this.GradientPanelLight.Name = "GradientPanelLight";
            this.GradientPanelLight.Size = new System.Drawing.Size(480, 36);
            this.label.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.label.Location = new System.Drawing.Point(12, 9);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(456, 20);
            this.label.Text = "Install the update";
            this.label1.Location = new System.Drawing.Point(12, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(456, 40);
            this.label1.Text = "The update has been downloaded. Do you want to install it now?";
            this.buttonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonYes.Location = new System.Drawing.Point(312, 285);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(75, 23);
            this.buttonYes.TabIndex = 0;
            this.buttonYes.Text = "Yes";
            this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
            this.buttonNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNo.Location = new System.Drawing.Point(393, 285);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(75, 23);
            this.buttonNo.TabIndex = 1;
            this.buttonNo.Text = "No";
            this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.GradientPanelLight);
            this.Controls.Add(this.GradientPanelDark);
            this.Name = "UpdateInstall";
            this.Size = new System.Drawing.Size(480, 320);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLogo)).EndInit();
            this.GradientPanelLight.ResumeLayout(false);
            this.GradientPanelDark.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
