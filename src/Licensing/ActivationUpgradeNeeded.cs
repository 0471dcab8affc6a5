namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ActivationUpgradeNeeded.
	/// </summary>
	public class ActivationUpgradeNeeded : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox PictureBoxInvalidLicenseTypeDialog;
		private System.Windows.Forms.Button ButtonTryAgainLater;
		private System.Windows.Forms.Button ButtonActivateFullLicense;
		private System.Windows.Forms.Button ButtonTryActivationAgain;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLicenseTypeInvalidUpper;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLicenseTypeInvalidLower;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label LabelCurrentVersion;
		private System.Windows.Forms.Label LabelPurchasedVersion;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		
		public ActivationUpgradeNeeded()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Runs the shared native-library check before the first use of this control.
		/// </summary>
		static ActivationUpgradeNeeded()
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
		public ActivationUpgradeNeeded(Activation _Activation, LicenseType _LicenseType) : this()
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

    #region Properties
    public string CurrentVersion
    {
      get { return "";}
      set { }
    }

    public string PurchasedVersion
    {
      get { return "";}
      set { }
    }
    #endregion

    #region Event handling code
    private void ButtonCancel_Click(object sender, System.EventArgs e)
    {
     return;
    }
    #endregion
  }
}
