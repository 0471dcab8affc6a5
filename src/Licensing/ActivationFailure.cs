namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	/// <summary>
	/// Summary description for ActivationFailure.
	/// </summary>
	public class ActivationFailure : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.LinkLabel LinkLabelSalesEmail;
		private System.Windows.Forms.TextBox TextBoxExceptionDetails;
		private System.Windows.Forms.Label LabelFailure;
		private System.Windows.Forms.Label Label2;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLower;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelUpper;
		private System.Windows.Forms.Button ButtonTryAgain;
		private System.Windows.Forms.PictureBox PictureBoxFailure;
		private System.ComponentModel.Container components = null;

		public ActivationFailure()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Runs the shared native-library check before the first use of this control.
		/// </summary>
		static ActivationFailure()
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
		public ActivationFailure(Activation _Activation, LicenseType _LicenseType) : this()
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

    /// <summary>
    /// A write-only property: there is no getter.
    /// </summary>
    public System.Exception Error
    {
      set {   }
    }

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
