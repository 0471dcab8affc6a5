namespace ZALVATRA.ProductManager.Update
{
    /**
     * <summary>
     * Control to indicate that Update-Manager is checking the
     * website for avaliable updates.
     * </summary>
     */
    public class SearchingForUpdate : System.Windows.Forms.UserControl
    {
        public SearchingForUpdate()
        {
        }

        /// <summary>
        /// Get progress bar.
        /// </summary>
        public System.Windows.Forms.ProgressBar ProgressBar
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ProgressBar progressBar;

        private System.Windows.Forms.Label label;

        private System.Windows.Forms.Button button;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLight;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDark;

        private System.Windows.Forms.PictureBox pictureBox1;

        private void button_Click(object sender, System.EventArgs e)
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
