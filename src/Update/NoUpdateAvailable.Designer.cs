namespace ZALVATRA.ProductManager.Update
{
    /**
     * <summary>
     * Control to indicate that no new version is available.
     * </summary>
     */
    public class NoUpdateAvailable : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label LabelTitle;

        private System.Windows.Forms.Label LabelMessage;

        private System.Windows.Forms.Button ButtonOk;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLight;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDark;

        private System.Windows.Forms.PictureBox PictureBoxLogo;

        private System.ComponentModel.Container components;

        public NoUpdateAvailable()
        {
            InitializeComponent();
        }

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
            this.LabelTitle = new System.Windows.Forms.Label();
            this.LabelMessage = new System.Windows.Forms.Label();
            this.ButtonOk = new System.Windows.Forms.Button();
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
            this.GradientPanelLight.Controls.Add(this.LabelTitle);
            this.GradientPanelLight.Location = new System.Drawing.Point(0, 72);
            this.GradientPanelLight.Name = "GradientPanelLight";
            this.GradientPanelLight.Size = new System.Drawing.Size(480, 36);
            this.LabelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.LabelTitle.Location = new System.Drawing.Point(12, 9);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Size = new System.Drawing.Size(456, 20);
            this.LabelTitle.Text = "No update available";
            this.LabelMessage.Location = new System.Drawing.Point(12, 130);
            this.LabelMessage.Name = "LabelMessage";
            this.LabelMessage.Size = new System.Drawing.Size(456, 40);
            this.LabelMessage.Text = "You are using the latest version of this product.";
            this.ButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOk.Location = new System.Drawing.Point(393, 285);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ButtonOk.TabIndex = 0;
            this.ButtonOk.Text = "OK";
            this.ButtonOk.Click += new System.EventHandler(this.m_ButtonOk_Click);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.LabelMessage);
            this.Controls.Add(this.GradientPanelLight);
            this.Controls.Add(this.GradientPanelDark);
            this.Name = "NoUpdateAvailable";
            this.Size = new System.Drawing.Size(480, 320);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLogo)).EndInit();
            this.GradientPanelLight.ResumeLayout(false);
            this.GradientPanelDark.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void m_ButtonOk_Click(object sender, System.EventArgs e)
        {
            FindForm().Close();
        }
    }
}
