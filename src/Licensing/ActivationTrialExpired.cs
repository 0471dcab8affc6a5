/*
 * Shown when the trial period has run out. Its three buttons close the holding form with different
 * results: Try activation again gives Retry, Activate full license gives Yes, and Try again later
 * gives Cancel. A mail link reaches the sales team. ShowDialog runs the page through
 * Activation.ShowScreen and returns the result, from which the caller chooses the next step.
 */
namespace ZALVATRA.ProductManager.Licensing
{
	using System.Windows;
	using System.ComponentModel;
	using System.Windows.Forms;

	using ZALVATRA.ProductManager.Diversity;

	/// <summary>
	/// Summary description for ActivationTrialExpired.
	/// </summary>
	public class ActivationTrialExpired : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label LabelTrialExpired;
		private System.Windows.Forms.Label LabelApologies;
		private System.Windows.Forms.Label LabelApologize;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.LinkLabel LinkLabelSalesEmail;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelTrialExpiredUpper;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelTrialExpiredLower;
		private System.Windows.Forms.PictureBox PictureBoxTrialExpired;
		private System.Windows.Forms.Button ButtonTryAgainLater;
		private System.Windows.Forms.Button ButtonActivateFullLicense;
		private System.Windows.Forms.Button ButtonTryActivationAgain;
		private System.ComponentModel.Container components = null;

		public ActivationTrialExpired()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		static ActivationTrialExpired()
		{
			StaticProtect.Initialize();
		}

		#region Activation holder
		public delegate void CallLicenseManagerDelegate(object sender, ActivationCompletedEventArgs e);

		public event CallLicenseManagerDelegate CallLicenseManager;

		private Activation m_Activation;
		private LicenseType m_LicenseType;

		/// <summary>
		/// Creates the screen for the Activation form that holds it when it is shown.
		/// </summary>
		public ActivationTrialExpired(Activation _Activation, LicenseType _LicenseType) : this()
		{
			// The holder may be null; ShowScreen then creates a new Activation form.
			m_Activation = _Activation;
			m_LicenseType = _LicenseType;
		}

		/// <summary>
		/// Shows the screen in its Activation form and returns the form's DialogResult.
		/// </summary>
		public DialogResult ShowDialog()
		{
			// Closing the window from its title bar also returns Cancel, the same as Try again
			// later.
			return Activation.ShowScreen(m_Activation, this);
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer Component Code
		private void InitializeComponent()
		{
			this.GradientPanelTrialExpiredUpper = new GradientPanel();
			this.LabelTrialExpired = new Label();
			this.PictureBoxTrialExpired = new PictureBox();
			this.LabelApologize = new Label();
			this.LabelApologies = new Label();
			this.Label2 = new Label();
			this.LinkLabelSalesEmail = new LinkLabel();
			this.GradientPanelTrialExpiredLower = new GradientPanel();
			this.ButtonTryActivationAgain = new Button();
			this.ButtonActivateFullLicense = new Button();
			this.ButtonTryAgainLater = new Button();
			this.SuspendLayout();
			this.GradientPanelTrialExpiredUpper.Controls.Add(this.LabelTrialExpired);
			this.GradientPanelTrialExpiredUpper.Controls.Add(this.PictureBoxTrialExpired);
			this.GradientPanelTrialExpiredUpper.Dock = DockStyle.Top;
			this.GradientPanelTrialExpiredUpper.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelTrialExpiredUpper.Name = "GradientPanelTrialExpiredUpper";
			this.GradientPanelTrialExpiredUpper.Size = new System.Drawing.Size(480, 60);
			this.LabelTrialExpired.BackColor = System.Drawing.Color.Transparent;
			this.LabelTrialExpired.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.LabelTrialExpired.Location = new System.Drawing.Point(12, 18);
			this.LabelTrialExpired.Name = "LabelTrialExpired";
			this.LabelTrialExpired.Size = new System.Drawing.Size(390, 24);
			this.LabelTrialExpired.Text = "Your trial period has expired";
			this.PictureBoxTrialExpired.Location = new System.Drawing.Point(420, 6);
			this.PictureBoxTrialExpired.Name = "PictureBoxTrialExpired";
			this.PictureBoxTrialExpired.Size = new System.Drawing.Size(48, 48);
			this.PictureBoxTrialExpired.TabStop = false;
			this.LabelApologize.Location = new System.Drawing.Point(12, 72);
			this.LabelApologize.Name = "LabelApologize";
			this.LabelApologize.Size = new System.Drawing.Size(456, 36);
			this.LabelApologize.Text = "The trial period of this product is over. To go on using it, activate a full license.";
			this.LabelApologies.Location = new System.Drawing.Point(12, 112);
			this.LabelApologies.Name = "LabelApologies";
			this.LabelApologies.Size = new System.Drawing.Size(456, 36);
			this.LabelApologies.Text = "We apologize for any inconvenience. If you think that the trial ended too early, try the activation again.";
			this.Label2.Location = new System.Drawing.Point(12, 160);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(456, 20);
			this.Label2.Text = "To buy a full license, write to our sales team:";
			this.LinkLabelSalesEmail.Location = new System.Drawing.Point(12, 184);
			this.LinkLabelSalesEmail.Name = "LinkLabelSalesEmail";
			this.LinkLabelSalesEmail.Size = new System.Drawing.Size(456, 20);
			this.LinkLabelSalesEmail.TabIndex = 0;
			this.LinkLabelSalesEmail.Text = "Write to our sales team by e-mail";
			this.LinkLabelSalesEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelSalesEmail_LinkClicked);
			this.GradientPanelTrialExpiredLower.Controls.Add(this.ButtonTryActivationAgain);
			this.GradientPanelTrialExpiredLower.Controls.Add(this.ButtonActivateFullLicense);
			this.GradientPanelTrialExpiredLower.Controls.Add(this.ButtonTryAgainLater);
			this.GradientPanelTrialExpiredLower.Dock = DockStyle.Bottom;
			this.GradientPanelTrialExpiredLower.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelTrialExpiredLower.Name = "GradientPanelTrialExpiredLower";
			this.GradientPanelTrialExpiredLower.Size = new System.Drawing.Size(480, 48);
			this.ButtonTryActivationAgain.DialogResult = DialogResult.Retry;
			this.ButtonTryActivationAgain.Location = new System.Drawing.Point(44, 11);
			this.ButtonTryActivationAgain.Name = "ButtonTryActivationAgain";
			this.ButtonTryActivationAgain.Size = new System.Drawing.Size(140, 26);
			this.ButtonTryActivationAgain.TabIndex = 0;
			this.ButtonTryActivationAgain.Text = "Try activation &again";
			this.ButtonActivateFullLicense.DialogResult = DialogResult.Yes;
			this.ButtonActivateFullLicense.Location = new System.Drawing.Point(196, 11);
			this.ButtonActivateFullLicense.Name = "ButtonActivateFullLicense";
			this.ButtonActivateFullLicense.Size = new System.Drawing.Size(140, 26);
			this.ButtonActivateFullLicense.TabIndex = 1;
			this.ButtonActivateFullLicense.Text = "Activate &full license";
			this.ButtonTryAgainLater.DialogResult = DialogResult.Cancel;
			this.ButtonTryAgainLater.Location = new System.Drawing.Point(348, 11);
			this.ButtonTryAgainLater.Name = "ButtonTryAgainLater";
			this.ButtonTryAgainLater.Size = new System.Drawing.Size(120, 26);
			this.ButtonTryAgainLater.TabIndex = 2;
			this.ButtonTryAgainLater.Text = "Try again &later";
			this.Controls.Add(this.GradientPanelTrialExpiredUpper);
			this.Controls.Add(this.LabelApologize);
			this.Controls.Add(this.LabelApologies);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.LinkLabelSalesEmail);
			this.Controls.Add(this.GradientPanelTrialExpiredLower);
			this.Name = "ActivationTrialExpired";
			this.Size = new System.Drawing.Size(480, 320);
			this.ResumeLayout(false);
		}
		#endregion

		private void LinkLabelSalesEmail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The sales link, like those on the other pages, uses ManufacturerLinks.MailSupport.
			ManufacturerLinks.MailSupport();
		}
	}
}
