namespace ZALVATRA.ProductManager.Licensing
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	/// <summary>
	/// Event argument class for the License Activator's "ActivationCompleted" event.
	/// </summary>
	public class ActivationCompletedEventArgs : System.EventArgs
	{
    private Exception m_Error = null;
    private object m_UserToken = null;
    private bool m_Cancelled = false;
    private LicenseResult m_LicenseResult;
    private LicenseType m_LicenseType;
    private int m_TrialDaysLeft;
    private System.Version m_PurchasedVersion = null;
    private string m_ServerResponse = null;

		/// <summary>
    /// Initialize new instance of the ActivationCompletedEventArgs class
		/// </summary>
		public ActivationCompletedEventArgs()
		{
		}

		/// <summary>
		/// Runs the shared native-library check before the first use of this type.
		/// </summary>
		static ActivationCompletedEventArgs()
		{
      StaticProtect.Initialize();
		}

		/// <summary>
		/// An Exception instance containing details of an error occured while requesting activation.
		/// </summary>
		public Exception Error
		{
			get { return m_Error; }
			set { m_Error = value; }
		}

    /// <summary>
    /// An app specific object containing arbitrary data that can be used to identify the asychronous operation.
    /// </summary>
    public object UserToken
    {
      get { return m_UserToken; }
      set { m_UserToken = value; }
    }

		/// <summary>
		/// Whether the activation operation was cancelled.
		/// </summary>
    public bool Cancelled
    {
      get { return m_Cancelled; }
      set { m_Cancelled = value; }
    }

		/// <summary>
		/// The result of the activation operation. See LicenseResult for the various values.
		/// </summary>
    public LicenseResult LicenseResult
    {
      get { return m_LicenseResult; }
      set { m_LicenseResult = value; }
    }

		/// <summary>
		/// The license type that the activation was requested for.
		/// </summary>
    public LicenseType LicenseType
    {
      get { return m_LicenseType; }
      set { m_LicenseType = value; }
    }

		/// <summary>
		/// If the activation operation succeded, this gives how many days were left in the trial period of
		/// the product.
		/// </summary>
    public int TrialDaysLeft
    {
      get { return m_TrialDaysLeft; }
      set { m_TrialDaysLeft = value; }
    }

		/// <summary>
		/// Upgrade version of the product.
		/// </summary>
    public System.Version PurchasedVersion
    {
      get { return m_PurchasedVersion; }
      set { m_PurchasedVersion = value; }
    }

		/// <summary>
		/// A text response from the server. Mainly for debugging activation issues.
		/// </summary>
    public string ServerResponse
    {
      get { return m_ServerResponse; }
      set { m_ServerResponse = value; }
    }
	}
}
