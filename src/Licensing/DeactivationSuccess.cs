namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for DeactivationSuccess.
	/// </summary>
	public class DeactivationSuccess : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label LabelDeactivationSuccess;
		private System.Windows.Forms.Label Label2;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDeactivationSuccessBottom;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDeactivationSuccessTop;
		private System.Windows.Forms.PictureBox PictureBoxDeactivationSuccess;
		private System.Windows.Forms.Button ButtonContinue;
		private System.ComponentModel.Container components = null;

		public DeactivationSuccess()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Runs the shared native-library check before the first use of this control.
		/// </summary>
		static DeactivationSuccess()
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
		public DeactivationSuccess(Activation _Activation, LicenseType _LicenseType) : this()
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

	}
}
