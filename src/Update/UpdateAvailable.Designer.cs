namespace ZALVATRA.ProductManager.Update
{
    /**
     * <summary>
     * Control that shows a list of changes
     * according to the version.xml file.
     * </summary>
     */
    public class UpdateAvailable : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label LabelTitle;

        private System.Windows.Forms.Label LabelCurrentVersion;

        private System.Windows.Forms.Label LabelCurrentVersionValue;

        private System.Windows.Forms.Panel PanelHighlighted;

        private System.Windows.Forms.Label LabelNewVersion;

        private System.Windows.Forms.Label LabelNewVersionValue;

        private System.Windows.Forms.Button ButtonDownload;

        private System.Windows.Forms.Button ButtonExit;

        private System.ComponentModel.Container components;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLight;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDark;

        private System.Windows.Forms.PictureBox PictureBoxLogo;

        private UpdateSearcherEventArgs m_UpdateSearcherEventArgs;

        private System.Windows.Forms.MethodInvoker m_OnDownloadClicked;

        public UpdateAvailable()
        {
        }

        /// <summary>
        /// Fires, when the download-button was clicked
        /// </summary>
        public event System.Windows.Forms.MethodInvoker OnDownloadClicked
        {
            add
            {
            }
            remove
            {
            }
        }

        /// <summary>
        /// Get the warning text panel
        /// </summary>
        public System.Windows.Forms.Control WarningPanel
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Get the download button.
        /// </summary>
        public System.Windows.Forms.Control DownloadButton
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Set the event arguments. This will raise a new event which
        /// informs the updateManager that the (download)-form is ready
        /// to get shown.
        /// </summary>
        public UpdateSearcherEventArgs UpdateSearcherEventArgs
        {
            set
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }

        private void UpdateView()
        {
        }

        private void ButtonDownload_Click(object sender, System.EventArgs e)
        {
        }

        private void ButtonExit_Click(object sender, System.EventArgs e)
        {
        }

        private void UpdateAvailable_Load(object sender, System.EventArgs e)
        {
        }
    }
}
