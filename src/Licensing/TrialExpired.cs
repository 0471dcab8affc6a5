/*
 * Dialog shown when the trial has expired. The enter-key button raises OnEnterLicenseKeyClicked
 * and leaves the form open. Exit closes the form and is also the cancel button, so Esc triggers
 * it. All texts and layout come from the form's resources, and no property sets text at run time.
 */
namespace ZALVATRA.ProductManager.Licensing
{
    using Diversity;
    using ZALVATRA.ProductManager.Properties;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class TrialExpired : Form
    {
        private Button trialTimeEnterButton;
        private Label trialTimeExpiredLabel;
        private Label trialTimeExpiredQ1Label;
        private Button trialTimeExitButton;
        private Label trialTimeExpiredQ1Label1;
        private Label trialTimeExpiredTitle;
        private GradientPanel menuPanel;
        private GradientPanel MenuPanel;
        private PictureBox pictureBoximage;
        private Button trialTimeLeftContinueButton;
        private Container components;
        private MethodInvoker LicenseKeyEntered;

        public event MethodInvoker OnEnterLicenseKeyClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LicenseKeyEntered += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LicenseKeyEntered -= value;
            }
        }

        public TrialExpired()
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

        /// <summary>
        /// Builds the controls from resources keyed by their names. trialTimeLeftContinueButton is
        /// the accept button for Enter, and Exit is the cancel button for Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TrialExpired));
            this.trialTimeEnterButton = new Button();
            this.trialTimeExitButton = new Button();
            this.trialTimeLeftContinueButton = new Button();
            this.trialTimeExpiredQ1Label1 = new Label();
            this.trialTimeExpiredLabel = new Label();
            this.trialTimeExpiredQ1Label = new Label();
            this.trialTimeExpiredTitle = new Label();
            this.MenuPanel = new GradientPanel();
            this.menuPanel = new GradientPanel();
            this.pictureBoximage = new PictureBox();
            this.MenuPanel.SuspendLayout();
            ((ISupportInitialize) this.pictureBoximage).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.trialTimeEnterButton, "trialTimeEnterButton");
            this.trialTimeEnterButton.Name = "trialTimeEnterButton";
            this.trialTimeEnterButton.Click += new EventHandler(this.trialTimeEnterButton_Click);
            resources.ApplyResources(this.trialTimeExitButton, "trialTimeExitButton");
            this.trialTimeExitButton.Name = "trialTimeExitButton";
            this.trialTimeExitButton.Click += new EventHandler(this.trialTimeExitButton_Click);
            resources.ApplyResources(this.trialTimeLeftContinueButton, "trialTimeLeftContinueButton");
            this.trialTimeLeftContinueButton.Name = "trialTimeLeftContinueButton";
            resources.ApplyResources(this.trialTimeExpiredQ1Label1, "trialTimeExpiredQ1Label1");
            this.trialTimeExpiredQ1Label1.Name = "trialTimeExpiredQ1Label1";
            resources.ApplyResources(this.trialTimeExpiredLabel, "trialTimeExpiredLabel");
            this.trialTimeExpiredLabel.Name = "trialTimeExpiredLabel";
            resources.ApplyResources(this.trialTimeExpiredQ1Label, "trialTimeExpiredQ1Label");
            this.trialTimeExpiredQ1Label.Name = "trialTimeExpiredQ1Label";
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            this.MenuPanel.Controls.Add(this.trialTimeExpiredTitle);
            this.MenuPanel.Controls.Add(this.menuPanel);
            this.MenuPanel.Name = "MenuPanel";
            resources.ApplyResources(this.trialTimeExpiredTitle, "trialTimeExpiredTitle");
            this.trialTimeExpiredTitle.Name = "trialTimeExpiredTitle";
            resources.ApplyResources(this.menuPanel, "menuPanel");
            this.menuPanel.EndColor = SystemColors.ActiveCaption;
            this.menuPanel.BackgroundImage = null;
            this.menuPanel.BackgroundImageLayout = ImageLayout.None;
            this.menuPanel.Location = new Point(1, 72);
            this.menuPanel.Name = "menuPanel";
            resources.ApplyResources(this.pictureBoximage, "pictureBoximage");
            this.pictureBoximage.Name = "pictureBoximage";
            this.pictureBoximage.TabStop = false;
            this.AcceptButton = this.trialTimeLeftContinueButton;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.CancelButton = this.trialTimeExitButton;
            base.Controls.Add(this.trialTimeEnterButton);
            base.Controls.Add(this.trialTimeExitButton);
            base.Controls.Add(this.trialTimeExpiredQ1Label1);
            base.Controls.Add(this.trialTimeExpiredLabel);
            base.Controls.Add(this.trialTimeExpiredQ1Label);
            base.Controls.Add(this.MenuPanel);
            base.Controls.Add(this.pictureBoximage);
            base.Controls.Add(this.trialTimeLeftContinueButton);
            resources.ApplyResources(this, "$this");
            base.Name = "TrialExpired";
            this.MenuPanel.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBoximage).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Unlike TrialDaysLeft, the form stays open after subscribers run, so closing is left to
        /// them or to the Exit button.
        /// </summary>
        private void trialTimeEnterButton_Click(object sender, EventArgs e)
        {
            if (this.LicenseKeyEntered != null)
            {
                this.LicenseKeyEntered();
            }
        }

        private void trialTimeExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
