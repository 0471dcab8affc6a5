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
        }

        /// <summary>
        /// Fires when the install-button is clicked.
        /// </summary>
        public event System.Windows.Forms.MethodInvoker OnInstallClicked
        {
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label;

        private System.Windows.Forms.Button button;

        private System.Windows.Forms.Button buttonNo;

        private System.Windows.Forms.Label label1;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLight;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDark;

        private System.Windows.Forms.PictureBox PictureBoxLogo;

        private void buttonYes_Click(object sender, System.EventArgs e)
        {
        }

        private void buttonNo_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
