/*
 * Shown while a trial is running, telling the user how many days are left. The caller fills the
 * days through DaysLeft before calling ShowDialog. The only button, Continue trial, closes the
 * holding form with DialogResult.OK. ShowDialog shows the page through Activation.ShowScreen in
 * the form given to the constructor, or in a new Activation form when none was given.
 */
namespace ZALVATRA.ProductManager.Licensing
{
	using System.Windows;
	using System.ComponentModel;
	using System.Windows.Forms;

	using ZALVATRA.ProductManager.Diversity;

	/// <summary>
	/// Summary description for ActivationTrialInProgress.
	/// </summary>
	public class ActivationTrialInProgress : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Label LabelTrialInProgress;
		private System.Windows.Forms.Label LabelTrialTotalDays;
		private System.Windows.Forms.Label LabelTrialDaysLeft;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelTrialInProgress;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelTrialInProgressBottom;
		private System.Windows.Forms.PictureBox PictureBoxTrialInProgress;
		private System.Windows.Forms.Button ButtonContinueTrial;
		private System.Windows.Forms.Label LabelDaysLeft;
		private System.ComponentModel.Container components = null;

		public ActivationTrialInProgress()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		static ActivationTrialInProgress()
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
		public ActivationTrialInProgress(Activation _Activation, LicenseType _LicenseType) : this()
		{
			// Kept for ShowDialog; a null holder makes ShowScreen create its own form.
			m_Activation = _Activation;
			m_LicenseType = _LicenseType;
		}

		/// <summary>
		/// Shows the screen in its Activation form and returns the form's DialogResult.
		/// </summary>
		public DialogResult ShowDialog()
		{
			// Returns OK when Continue trial is clicked, and Cancel when the window is closed from
			// its title bar.
			return Activation.ShowScreen(m_Activation, this);
		}
		#endregion

		#region Properties
		/// <summary>
		/// A write-only string. The days-left value is passed in already formatted as text and shown as it is.
		/// </summary>
		public string DaysLeft
		{
			// LabelDaysLeft starts empty and shows nothing until this is set. With 12 days left, a
			// caller passes "12" and the label reads 12.
			set { LabelDaysLeft.Text = value; }
		}
		#endregion

		#region Designer Component Code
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
		#endregion

		private void InitializeComponent()
		{
			this.GradientPanelTrialInProgress = new GradientPanel();
			this.LabelTrialInProgress = new Label();
			this.PictureBoxTrialInProgress = new PictureBox();
			this.Label1 = new Label();
			this.LabelTrialTotalDays = new Label();
			this.LabelTrialDaysLeft = new Label();
			this.LabelDaysLeft = new Label();
			this.GradientPanelTrialInProgressBottom = new GradientPanel();
			this.ButtonContinueTrial = new Button();
			this.SuspendLayout();
			this.GradientPanelTrialInProgress.Controls.Add(this.LabelTrialInProgress);
			this.GradientPanelTrialInProgress.Controls.Add(this.PictureBoxTrialInProgress);
			this.GradientPanelTrialInProgress.Dock = DockStyle.Top;
			this.GradientPanelTrialInProgress.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelTrialInProgress.Name = "GradientPanelTrialInProgress";
			this.GradientPanelTrialInProgress.Size = new System.Drawing.Size(480, 60);
			this.LabelTrialInProgress.BackColor = System.Drawing.Color.Transparent;
			this.LabelTrialInProgress.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.LabelTrialInProgress.Location = new System.Drawing.Point(12, 18);
			this.LabelTrialInProgress.Name = "LabelTrialInProgress";
			this.LabelTrialInProgress.Size = new System.Drawing.Size(390, 24);
			this.LabelTrialInProgress.Text = "Trial in progress";
			this.PictureBoxTrialInProgress.Location = new System.Drawing.Point(420, 6);
			this.PictureBoxTrialInProgress.Name = "PictureBoxTrialInProgress";
			this.PictureBoxTrialInProgress.Size = new System.Drawing.Size(48, 48);
			this.PictureBoxTrialInProgress.TabStop = false;
			this.Label1.Location = new System.Drawing.Point(12, 72);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(456, 36);
			this.Label1.Text = "Thank you for trying this product. During the trial period you can use all of its features.";
			this.LabelTrialTotalDays.Location = new System.Drawing.Point(12, 112);
			this.LabelTrialTotalDays.Name = "LabelTrialTotalDays";
			this.LabelTrialTotalDays.Size = new System.Drawing.Size(456, 36);
			this.LabelTrialTotalDays.Text = "When the trial period ends, you need a full license to go on using the product.";
			this.LabelTrialDaysLeft.Location = new System.Drawing.Point(12, 160);
			this.LabelTrialDaysLeft.Name = "LabelTrialDaysLeft";
			this.LabelTrialDaysLeft.Size = new System.Drawing.Size(160, 20);
			this.LabelTrialDaysLeft.Text = "Days left in the trial:";
			this.LabelDaysLeft.Location = new System.Drawing.Point(176, 160);
			this.LabelDaysLeft.Name = "LabelDaysLeft";
			this.LabelDaysLeft.Size = new System.Drawing.Size(100, 20);
			this.GradientPanelTrialInProgressBottom.Controls.Add(this.ButtonContinueTrial);
			this.GradientPanelTrialInProgressBottom.Dock = DockStyle.Bottom;
			this.GradientPanelTrialInProgressBottom.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelTrialInProgressBottom.Name = "GradientPanelTrialInProgressBottom";
			this.GradientPanelTrialInProgressBottom.Size = new System.Drawing.Size(480, 48);
			this.ButtonContinueTrial.DialogResult = DialogResult.OK;
			this.ButtonContinueTrial.Location = new System.Drawing.Point(348, 11);
			this.ButtonContinueTrial.Name = "ButtonContinueTrial";
			this.ButtonContinueTrial.Size = new System.Drawing.Size(120, 26);
			this.ButtonContinueTrial.TabIndex = 0;
			this.ButtonContinueTrial.Text = "&Continue trial";
			this.Controls.Add(this.GradientPanelTrialInProgress);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.LabelTrialTotalDays);
			this.Controls.Add(this.LabelTrialDaysLeft);
			this.Controls.Add(this.LabelDaysLeft);
			this.Controls.Add(this.GradientPanelTrialInProgressBottom);
			this.Name = "ActivationTrialInProgress";
			this.Size = new System.Drawing.Size(480, 320);
			this.ResumeLayout(false);
		}
	}
}
