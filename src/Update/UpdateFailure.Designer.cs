using ZALVATRA.ProductManager.Licensing;

namespace ZALVATRA.ProductManager.Update
{
    /**
     * <summary>
     * Control to indicate that an error occurred while searching
     * for updates or downloading them.
     * </summary>
     */
    public class UpdateFailure : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TextBox txtErrorConsole;

        private System.Windows.Forms.Label labelTitle;

        private System.Windows.Forms.Label labelMessage;

        private System.Windows.Forms.Button ButtonOk;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDark;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLight;

        private System.Windows.Forms.PictureBox PictureBoxLogo;

        private System.ComponentModel.Container components;

        private System.Collections.Generic.List<System.Exception> m_Errors;

        public UpdateFailure()
        {
        }

        /// <summary>
        /// Gets all recorded errors.
        /// </summary>
        public System.Collections.Generic.List<System.Exception> Errors
        {
            get
            {
                return null;
            }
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

        /// <summary>
        /// Show all recorded errors in the error-console
        /// </summary>
        public void ShowErrors()
        {
        }

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
        }
    }
}
