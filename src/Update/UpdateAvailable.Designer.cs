using ZALVATRA.ProductManager.Licensing;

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
            InitializeComponent();
        }

        /// <summary>
        /// Fires, when the download-button was clicked
        /// </summary>
        public event System.Windows.Forms.MethodInvoker OnDownloadClicked
        {
            add
            {
                m_OnDownloadClicked += value;
            }
            remove
            {
                m_OnDownloadClicked -= value;
            }
        }

        /// <summary>
        /// Get the warning text panel
        /// </summary>
        public System.Windows.Forms.Control WarningPanel
        {
            get
            {
                return PanelHighlighted;
            }
        }

        /// <summary>
        /// Get the download button.
        /// </summary>
        public System.Windows.Forms.Control DownloadButton
        {
            get
            {
                return ButtonDownload;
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
                m_UpdateSearcherEventArgs = value;
                UpdateView();
            }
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
            this.LabelCurrentVersion = new System.Windows.Forms.Label();
            this.LabelCurrentVersionValue = new System.Windows.Forms.Label();
            this.PanelHighlighted = new System.Windows.Forms.Panel();
            System.Windows.Forms.Label labelWarning = new System.Windows.Forms.Label();
            this.LabelNewVersion = new System.Windows.Forms.Label();
            this.LabelNewVersionValue = new System.Windows.Forms.Label();
            this.ButtonDownload = new System.Windows.Forms.Button();
            this.ButtonExit = new System.Windows.Forms.Button();
            this.GradientPanelLight = new ZALVATRA.ProductManager.Diversity.GradientPanel();
            this.GradientPanelDark = new ZALVATRA.ProductManager.Diversity.GradientPanel();
            this.PictureBoxLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLogo)).BeginInit();
            this.PanelHighlighted.SuspendLayout();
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
            this.LabelTitle.Text = "A new version is available";
            this.LabelCurrentVersion.Location = new System.Drawing.Point(12, 130);
            this.LabelCurrentVersion.Name = "LabelCurrentVersion";
            this.LabelCurrentVersion.Size = new System.Drawing.Size(120, 20);
            this.LabelCurrentVersion.Text = "Current version:";
            this.LabelCurrentVersionValue.Location = new System.Drawing.Point(140, 130);
            this.LabelCurrentVersionValue.Name = "LabelCurrentVersionValue";
            this.LabelCurrentVersionValue.Size = new System.Drawing.Size(200, 20);
            this.LabelNewVersion.Location = new System.Drawing.Point(12, 160);
            this.LabelNewVersion.Name = "LabelNewVersion";
            this.LabelNewVersion.Size = new System.Drawing.Size(120, 20);
            this.LabelNewVersion.Text = "New version:";
            this.LabelNewVersionValue.Location = new System.Drawing.Point(140, 160);
            this.LabelNewVersionValue.Name = "LabelNewVersionValue";
            this.LabelNewVersionValue.Size = new System.Drawing.Size(200, 20);
            labelWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            labelWarning.Text = "The new version is a new major version.";
            labelWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PanelHighlighted.BackColor = System.Drawing.SystemColors.Info;
            this.PanelHighlighted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelHighlighted.Controls.Add(labelWarning);
            this.PanelHighlighted.Location = new System.Drawing.Point(12, 200);
            this.PanelHighlighted.Name = "PanelHighlighted";
            this.PanelHighlighted.Padding = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.PanelHighlighted.Size = new System.Drawing.Size(456, 40);
            this.PanelHighlighted.Visible = false;
            this.ButtonDownload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonDownload.Location = new System.Drawing.Point(312, 285);
            this.ButtonDownload.Name = "ButtonDownload";
            this.ButtonDownload.Size = new System.Drawing.Size(75, 23);
            this.ButtonDownload.TabIndex = 0;
            this.ButtonDownload.Text = "Download";
            this.ButtonDownload.Click += new System.EventHandler(this.ButtonDownload_Click);
            this.ButtonExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExit.Location = new System.Drawing.Point(393, 285);
            this.ButtonExit.Name = "ButtonExit";
            this.ButtonExit.Size = new System.Drawing.Size(75, 23);
            this.ButtonExit.TabIndex = 1;
            this.ButtonExit.Text = "Close";
            this.ButtonExit.Click += new System.EventHandler(this.ButtonExit_Click);
            this.Controls.Add(this.ButtonExit);
            this.Controls.Add(this.ButtonDownload);
            this.Controls.Add(this.PanelHighlighted);
            this.Controls.Add(this.LabelNewVersionValue);
            this.Controls.Add(this.LabelNewVersion);
            this.Controls.Add(this.LabelCurrentVersionValue);
            this.Controls.Add(this.LabelCurrentVersion);
            this.Controls.Add(this.GradientPanelLight);
            this.Controls.Add(this.GradientPanelDark);
            this.Name = "UpdateAvailable";
            this.Size = new System.Drawing.Size(480, 320);
            this.Load += new System.EventHandler(this.UpdateAvailable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLogo)).EndInit();
            this.PanelHighlighted.ResumeLayout(false);
            this.GradientPanelLight.ResumeLayout(false);
            this.GradientPanelDark.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void UpdateView()
        {
            LabelCurrentVersionValue.Text = LicenseManager.ProductVersion.ToString();
            if (m_UpdateSearcherEventArgs != null)
            {
                LabelNewVersionValue.Text = System.Convert.ToString(m_UpdateSearcherEventArgs.LatestVersion);
            }
        }

        private void ButtonDownload_Click(object sender, System.EventArgs e)
        {
            if (m_OnDownloadClicked != null)
            {
                m_OnDownloadClicked();
            }
        }

        private void ButtonExit_Click(object sender, System.EventArgs e)
        {
            FindForm().Close();
        }

        private void UpdateAvailable_Load(object sender, System.EventArgs e)
        {
            UpdateView();
        }
    }
}
