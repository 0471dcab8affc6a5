namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Shows a message on the activation dialog and license followed 
	/// by a link to email address for buying a valid license.
	/// </summary>
	public class ActivationNoLicense : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.LinkLabel LinkLabelSalesEmail;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label Label4;
		private string m_LicenseKey;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelActivationNoLicenseText;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelActivationNoLicenseHeader;
		private System.Windows.Forms.PictureBox PictureBoxActivationFailure;
		private System.Windows.Forms.Button ButtonContinue;
		private System.ComponentModel.Container components = null;
		
		public ActivationNoLicense()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Runs the shared native-library check before the first use of this control.
		/// </summary>
		static ActivationNoLicense()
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
		public ActivationNoLicense(Activation _Activation, LicenseType _LicenseType) : this()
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
		public string LicenseKey
		{
			get { return "";}
			set { }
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
