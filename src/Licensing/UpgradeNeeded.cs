/*
 * Upgrade dialog that shows two version strings and offers to reactivate the trial.
 * CurrentVersionMajor fills UpgradeVersionLabel and PurchasedVersionMajor fills
 * UpgradeToVersionLabel. The enter button raises OnReactivationClicked without closing the form.
 * Exit closes the form and is also its Esc button, and the remaining texts come from resources.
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

    public class UpgradeNeeded : Form
    {
        private Button trialTimeEnterButton;
        private Button trialTimeExitButton;
        private Button trialTimeLeftContinueButton;
        private Label trialTimeUpgradeQ1Label;
        private Label trialTimeUpgradeQ2Label;
        private Label IgnoreTheUpgradeLabel;
        private Label ActivateTrialAgainLabel;
        private Label ConsiderUpgradingLabel;
        private Label UpgradeVersionLabel;
        private Label UpgradeToVersionLabel;
        private Label trialTimeUpgradeLabel;
        private GradientPanel menuPanel;
        /// <summary>
        /// Here MenuPanel contains only the inner menuPanel, with no title label.
        /// </summary>
        private GradientPanel MenuPanel;
        private PictureBox pictureBoximage;
        private Container components;
        private MethodInvoker ActivateTrialAgainClicked;

        public event MethodInvoker OnReactivationClicked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ActivateTrialAgainClicked += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ActivateTrialAgainClicked -= value;
            }
        }

        public UpgradeNeeded()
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UpgradeNeeded));
            this.trialTimeEnterButton = new Button();
            this.trialTimeExitButton = new Button();
            this.trialTimeLeftContinueButton = new Button();
            this.trialTimeUpgradeQ2Label = new Label();
            this.trialTimeUpgradeLabel = new Label();
            this.trialTimeUpgradeQ1Label = new Label();
            this.IgnoreTheUpgradeLabel = new Label();
            this.ActivateTrialAgainLabel = new Label();
            this.ConsiderUpgradingLabel = new Label();
            this.UpgradeVersionLabel = new Label();
            this.UpgradeToVersionLabel = new Label();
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
            resources.ApplyResources(this.trialTimeUpgradeQ2Label, "trialTimeUpgradeQ2Label");
            this.trialTimeUpgradeQ2Label.ForeColor = Color.Navy;
            this.trialTimeUpgradeQ2Label.Name = "trialTimeUpgradeQ2Label";
            resources.ApplyResources(this.trialTimeUpgradeLabel, "trialTimeUpgradeLabel");
            this.trialTimeUpgradeLabel.ForeColor = Color.Navy;
            this.trialTimeUpgradeLabel.Name = "trialTimeUpgradeLabel";
            resources.ApplyResources(this.trialTimeUpgradeQ1Label, "trialTimeUpgradeQ1Label");
            this.trialTimeUpgradeQ1Label.Name = "trialTimeUpgradeQ1Label";
            resources.ApplyResources(this.IgnoreTheUpgradeLabel, "IgnoreTheUpgradeLabel");
            this.IgnoreTheUpgradeLabel.ForeColor = Color.Navy;
            this.IgnoreTheUpgradeLabel.Name = "IgnoreTheUpgradeLabel";
            resources.ApplyResources(this.ActivateTrialAgainLabel, "ActivateTrialAgainLabel");
            this.ActivateTrialAgainLabel.ForeColor = Color.Navy;
            this.ActivateTrialAgainLabel.Name = "ActivateTrialAgainLabel";
            resources.ApplyResources(this.ConsiderUpgradingLabel, "ConsiderUpgradingLabel");
            this.ConsiderUpgradingLabel.Name = "ConsiderUpgradingLabel";
            resources.ApplyResources(this.UpgradeVersionLabel, "UpgradeVersionLabel");
            this.UpgradeVersionLabel.ForeColor = Color.Navy;
            this.UpgradeVersionLabel.Name = "UpgradeVersionLabel";
            resources.ApplyResources(this.UpgradeToVersionLabel, "UpgradeToVersionLabel");
            this.UpgradeToVersionLabel.Name = "UpgradeToVersionLabel";
            resources.ApplyResources(this.MenuPanel, "MenuPanel");
            this.MenuPanel.Controls.Add(this.menuPanel);
            this.MenuPanel.Name = "MenuPanel";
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
            base.Controls.Add(this.UpgradeToVersionLabel);
            base.Controls.Add(this.UpgradeVersionLabel);
            base.Controls.Add(this.ConsiderUpgradingLabel);
            base.Controls.Add(this.ActivateTrialAgainLabel);
            base.Controls.Add(this.IgnoreTheUpgradeLabel);
            base.Controls.Add(this.trialTimeEnterButton);
            base.Controls.Add(this.trialTimeExitButton);
            base.Controls.Add(this.trialTimeUpgradeQ1Label);
            base.Controls.Add(this.trialTimeUpgradeLabel);
            base.Controls.Add(this.MenuPanel);
            base.Controls.Add(this.trialTimeUpgradeQ2Label);
            base.Controls.Add(this.pictureBoximage);
            base.Controls.Add(this.trialTimeLeftContinueButton);
            resources.ApplyResources(this, "$this");
            base.Name = "UpgradeNeeded";
            this.MenuPanel.ResumeLayout(false);
            ((ISupportInitialize) this.pictureBoximage).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// The form stays open after the event is raised; handlers decide what happens next.
        /// </summary>
        private void trialTimeEnterButton_Click(object sender, EventArgs e)
        {
            if (this.ActivateTrialAgainClicked != null)
            {
                this.ActivateTrialAgainClicked();
            }
        }

        private void trialTimeExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Write-only and accepts any text; nothing restricts it to a major version number.
        /// </summary>
        public string CurrentVersionMajor
        {
            set
            {
                this.UpgradeVersionLabel.Text = value;
            }
        }

        public string PurchasedVersionMajor
        {
            set
            {
                this.UpgradeToVersionLabel.Text = value;
            }
        }
    }
}
