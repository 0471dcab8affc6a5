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
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        private void m_ButtonOk_Click(object sender, System.EventArgs e)
        {
        }
    }
}
