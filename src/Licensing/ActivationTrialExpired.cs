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
		private System.Windows.Forms.Label LabelApoligies;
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

		/// <summary>
		/// Runs the shared native-library check before the first use of this control.
		/// </summary>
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
			m_Activation = _Activation;
			m_LicenseType = _LicenseType;
		}

		/// <summary>
		/// Shows the screen in its Activation form and returns the form's DialogResult.
		/// </summary>
		public DialogResult ShowDialog()
		{
			return Activation.ShowScreen(m_Activation, this);
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
		}

		#region Designer Component Code
		private void InitializeComponent()
		{
		}
		#endregion

		private void LinkLabelSalesEmail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			return;
		}
	}
}
