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

		/// <summary>
		/// Runs the shared native-library check before the first use of this control.
		/// </summary>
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

		#region Properties
		/// <summary>
		/// A write-only string. The days-left value is passed in already formatted as text.
		/// </summary>
		public string DaysLeft
		{
			set {  }
		}
		#endregion

		#region Designer Component Code
		protected override void Dispose( bool disposing )
		{
		}
		#endregion

		private void InitializeComponent()
		{
		}
	}
}
