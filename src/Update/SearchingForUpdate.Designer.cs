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
            InitializeComponent();
        }

        /// <summary>
        /// Get progress bar.
        /// </summary>
        public System.Windows.Forms.ProgressBar ProgressBar
        {
            get
            {
                return progressBar;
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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.label = new System.Windows.Forms.Label();
            this.button = new System.Windows.Forms.Button();
            this.GradientPanelLight = new ZALVATRA.ProductManager.Diversity.GradientPanel();
            this.GradientPanelDark = new ZALVATRA.ProductManager.Diversity.GradientPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.GradientPanelLight.SuspendLayout();
            this.GradientPanelDark.SuspendLayout();
            this.SuspendLayout();
            this.pictureBox1.Location = new System.Drawing.Point(12, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(56, 56);
            this.pictureBox1.TabStop = false;
            this.GradientPanelDark.StartColor = System.Drawing.SystemColors.ActiveCaption;
            this.GradientPanelDark.EndColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.GradientPanelDark.Controls.Add(this.pictureBox1);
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
            this.label.Text = "Searching for updates, please wait...";
            this.progressBar.Location = new System.Drawing.Point(12, 160);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(456, 23);
            this.progressBar.TabIndex = 0;
            this.button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button.Location = new System.Drawing.Point(393, 285);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(75, 23);
            this.button.TabIndex = 1;
            this.button.Text = "Cancel";
            this.button.Click += new System.EventHandler(this.button_Click);
            this.Controls.Add(this.button);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.GradientPanelLight);
            this.Controls.Add(this.GradientPanelDark);
            this.Name = "SearchingForUpdate";
            this.Size = new System.Drawing.Size(480, 320);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.GradientPanelLight.ResumeLayout(false);
            this.GradientPanelDark.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
