namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ActivationLimitReached.
	/// </summary>
	public class ActivationLimitReached : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox PictureBoxLimitReachedDialog;
		private System.Windows.Forms.Button ButtonTryAgainLater;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLimitReachedUpper;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLimitReachedLower;
		private System.Windows.Forms.Label LabelApologize;
		private System.Windows.Forms.Label Label3;

    public ActivationLimitReached()
    {
    }

    /// <summary>
    /// Runs the shared native-library check before the first use of this control.
    /// </summary>
    static ActivationLimitReached()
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
		public ActivationLimitReached(Activation _Activation, LicenseType _LicenseType) : this()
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
