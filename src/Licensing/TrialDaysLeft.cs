/*
 * Fixed-size dialog that shows the remaining trial days and offers three buttons. Continue closes
 * it, the enter-key button raises OnEnterLicenseKeyClicked and then closes it, and Exit is the
 * form's cancel button. The day count is written into remainingDaysLabel through the write-only
 * TrialDays property; all other text and layout come from the form's resources.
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

    public class TrialDaysLeft : Form
    {
        /// <summary>
        /// Differs from menuPanel below only by case; MenuPanel holds the title label and the inner
        /// menuPanel.
        /// </summary>
        private GradientPanel MenuPanel;
        private GradientPanel menuPanel;
        private PictureBox pictureBoximage;
        private Label remainingDaysLabel;
        private Label remainingDaysMilestoneLabel;
        private Button trialtimeLeftEnterButton;
        private Button trialTimeLeftContinueButton;
        private Button trialTimeLeftExitButton;
        private Label trialTimeLeftQ1Label;
        private Label trialTimeLeftQ2Label;
        private Label trialTimeLeftTitle;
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

        public TrialDaysLeft()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                GC.SuppressFinalize(this);
            }

            base.Dispose(disposing);

        }
        /// <summary>
        /// Control properties come from resources keyed by control name. Values assigned after
        /// ApplyResources, such as menuPanel's Location, override the resource values. The Enter
        /// key triggers Continue and Esc triggers Exit.
        /// </summary>
        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrialDaysLeft));
            this.remainingDaysMilestoneLabel = new System.Windows.Forms.Label();
            this.trialtimeLeftEnterButton = new System.Windows.Forms.Button();
            this.trialTimeLeftContinueButton = new System.Windows.Forms.Button();
            this.trialTimeLeftExitButton = new System.Windows.Forms.Button();
            this.remainingDaysLabel = new System.Windows.Forms.Label();
            this.trialTimeLeftQ2Label = new System.Windows.Forms.Label();
            this.trialTimeLeftQ1Label = new System.Windows.Forms.Label();
            this.MenuPanel = new ZALVATRA.ProductManager.Diversity.GradientPanel();
            this.trialTimeLeftTitle = new System.Windows.Forms.Label();
            this.menuPanel = new ZALVATRA.ProductManager.Diversity.GradientPanel();
            this.pictureBoximage = new System.Windows.Forms.PictureBox();
            this.MenuPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoximage)).BeginInit();
            this.SuspendLayout();
            // remainingDaysMilestoneLabel
            resources.ApplyResources(this.remainingDaysMilestoneLabel, "remainingDaysMilestoneLabel");
            this.remainingDaysMilestoneLabel.Name = "remainingDaysMilestoneLabel";
            // trialtimeLeftEnterButton
            resources.ApplyResources(this.trialtimeLeftEnterButton, "trialtimeLeftEnterButton");
            this.trialtimeLeftEnterButton.Name = "trialtimeLeftEnterButton";
            this.trialtimeLeftEnterButton.Click += new System.EventHandler(this.trialtimeLeftEnterButton_Click);
            // trialTimeLeftContinueButton
            resources.ApplyResources(this.trialTimeLeftContinueButton, "trialTimeLeftContinueButton");
            this.trialTimeLeftContinueButton.Name = "trialTimeLeftContinueButton";
            this.trialTimeLeftContinueButton.Click += new System.EventHandler(this.trialTimeLeftContinueButton_Click);
            // trialTimeLeftExitButton
            resources.ApplyResources(this.trialTimeLeftExitButton, "trialTimeLeftExitButton");
            this.trialTimeLeftExitButton.Name = "trialTimeLeftExitButton";
            // remainingDaysLabel
            resources.ApplyResources(this.remainingDaysLabel, "remainingDaysLabel");
            this.remainingDaysLabel.ForeColor = System.Drawing.Color.Navy;
            this.remainingDaysLabel.Name = "remainingDaysLabel";
            // trialTimeLeftQ2Label
            resources.ApplyResources(this.trialTimeLeftQ2Label, "trialTimeLeftQ2Label");
            this.trialTimeLeftQ2Label.Name = "trialTimeLeftQ2Label";
            // trialTimeLeftQ1Label
            resources.ApplyResources(this.trialTimeLeftQ1Label, "trialTimeLeftQ1Label");
            this.trialTimeLeftQ1Label.Name = "trialTimeLeftQ1Label";
            // MenuPanel
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            this.MenuPanel.Controls.Add(this.trialTimeLeftTitle);
            this.MenuPanel.Controls.Add(this.menuPanel);
            this.MenuPanel.Name = "MenuPanel";
            // trialTimeLeftTitle
            resources.ApplyResources(this.trialTimeLeftTitle, "trialTimeLeftTitle");
            this.trialTimeLeftTitle.Name = "trialTimeLeftTitle";
            // menuPanel
            resources.ApplyResources(this.menuPanel, "menuPanel");
            this.menuPanel.EndColor = System.Drawing.SystemColors.ActiveCaption;
            this.menuPanel.BackgroundImage = null;
            this.menuPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuPanel.Location = new System.Drawing.Point(1, 72);
            this.menuPanel.Name = "menuPanel";
            // pictureBoximage
            resources.ApplyResources(this.pictureBoximage, "pictureBoximage");
            this.pictureBoximage.Name = "pictureBoximage";
            this.pictureBoximage.TabStop = false;
            // TrialDaysLeft
            this.AcceptButton = this.trialTimeLeftContinueButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.trialTimeLeftExitButton;
            this.Controls.Add(this.remainingDaysMilestoneLabel);
            this.Controls.Add(this.pictureBoximage);
            this.Controls.Add(this.trialtimeLeftEnterButton);
            this.Controls.Add(this.trialTimeLeftContinueButton);
            this.Controls.Add(this.trialTimeLeftExitButton);
            this.Controls.Add(this.remainingDaysLabel);
            this.Controls.Add(this.trialTimeLeftQ2Label);
            this.Controls.Add(this.trialTimeLeftQ1Label);
            this.Controls.Add(this.MenuPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrialDaysLeft";
            this.MenuPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoximage)).EndInit();
            this.ResumeLayout(false);

        }

        private void trialTimeLeftContinueButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void trialtimeLeftEnterButton_Click(object sender, EventArgs e)
        {
            // Subscribers run while the form is still open; Close follows whether or not anyone
            // subscribed.
            if (this.LicenseKeyEntered != null)
            {
                this.LicenseKeyEntered();
            }
            this.Close();
        }

        /// <summary>
        /// Write-only; the caller supplies the day count already formatted as text.
        /// </summary>
        public string TrialDays
        {
            set
            {
                this.remainingDaysLabel.Text = value;
            }
        }
    }
}
