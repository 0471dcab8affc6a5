/*
 * User control that shows a download's progress. Callers drive the exposed progress bar directly
 * and set the file name and percentage text through write-only properties. The Cancel button
 * closes whatever form hosts the control. Layout and texts come from resources.
 */
namespace ZALVATRA.ProductManager.Update
{
    using Diversity;
    using ZALVATRA.ProductManager.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class DownloadUpdate : UserControl
    {
        private ProgressBar downloadProgressBar;
        private Label downloadPercentLabelText;
        private Label downloadDetailsLabel;
        private IContainer components;
        private Label xmlDownloadLabel;
        private Button downloadCancelButton;
        private Label downloadLabel;
        private PictureBox pictureBox1;
        private GradientPanel gradientPanel1;
        private GradientPanel gradientPanel2;
        private Label downloadUpdateLbl;

        public DownloadUpdate()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DownloadUpdate));
            this.downloadDetailsLabel = new Label();
            this.downloadLabel = new Label();
            this.downloadProgressBar = new ProgressBar();
            this.downloadPercentLabelText = new Label();
            this.xmlDownloadLabel = new Label();
            this.downloadCancelButton = new Button();
            this.pictureBox1 = new PictureBox();
            this.gradientPanel1 = new GradientPanel();
            this.gradientPanel2 = new GradientPanel();
            this.downloadUpdateLbl = new Label();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.downloadDetailsLabel, "downloadDetailsLabel");
            this.downloadDetailsLabel.Name = "downloadDetailsLabel";
            resources.ApplyResources(this.downloadLabel, "downloadLabel");
            this.downloadLabel.Name = "downloadLabel";
            resources.ApplyResources(this.downloadProgressBar, "downloadProgressBar");
            this.downloadProgressBar.Name = "downloadProgressBar";
            resources.ApplyResources(this.downloadPercentLabelText, "downloadPercentLabelText");
            this.downloadPercentLabelText.Name = "downloadPercentLabelText";
            resources.ApplyResources(this.xmlDownloadLabel, "xmlDownloadLabel");
            this.xmlDownloadLabel.Name = "xmlDownloadLabel";
            resources.ApplyResources(this.downloadCancelButton, "downloadCancelButton");
            this.downloadCancelButton.Name = "downloadCancelButton";
            this.downloadCancelButton.Click += new EventHandler(this.downloadCancelButton_Click);
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            resources.ApplyResources(this.gradientPanel1, "gradientPanel1");
            this.gradientPanel1.Name = "gradientPanel1";
            resources.ApplyResources(this.gradientPanel2, "gradientPanel2");
            this.gradientPanel2.EndColor = SystemColors.ActiveCaption;
            this.gradientPanel2.BackgroundImage = null;
            this.gradientPanel2.BackgroundImageLayout = ImageLayout.None;
            this.gradientPanel2.Controls.Add(this.downloadUpdateLbl);
            this.gradientPanel2.Location = new Point(0, 72);
            this.gradientPanel2.Name = "gradientPanel2";
            resources.ApplyResources(this.downloadUpdateLbl, "downloadUpdateLbl");
            this.downloadUpdateLbl.Name = "downloadUpdateLbl";
            resources.ApplyResources(this, "$this");
            base.Controls.Add(this.downloadCancelButton);
            base.Controls.Add(this.gradientPanel2);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.xmlDownloadLabel);
            base.Controls.Add(this.downloadProgressBar);
            base.Controls.Add(this.downloadPercentLabelText);
            base.Controls.Add(this.downloadDetailsLabel);
            base.Controls.Add(this.downloadLabel);
            base.Controls.Add(this.gradientPanel1);
            base.Name = "DownloadUpdate";
            ((ISupportInitialize) this.pictureBox1).EndInit();
            this.gradientPanel2.ResumeLayout(false);
            this.gradientPanel2.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// FindForm returns null while the control is not placed on a form, and in that case the
        /// click does nothing.
        /// </summary>
        private void downloadCancelButton_Click(object sender, EventArgs e)
        {
            Form parentForm = this.FindForm();
            if (parentForm != null)
            {
                parentForm.Close();
            }
        }

        /// <summary>
        /// Returns the live control, so callers set its Maximum and Value directly.
        /// </summary>
        public ProgressBar ProgressBar
        {
            get
            {
                return this.downloadProgressBar;
            }
        }

        /// <summary>
        /// Shown as is in xmlDownloadLabel; nothing formats or shortens it.
        /// </summary>
        public string FileName
        {
            set
            {
                this.xmlDownloadLabel.Text = value;
            }
        }

        public string PercentageProgressText
        {
            set
            {
                this.downloadPercentLabelText.Text = value;
            }
        }

        public string Host { get; set; }
    }
}
