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
			set { }
		}

    /// <summary>
    /// An app specific object containing arbitrary data that can be used to identify the asychronous operation.
    /// </summary>
    public object UserToken
    {
      get { return m_UserToken; }
      set { }
    }

		/// <summary>
		/// Whether the activation operation was cancelled.
		/// </summary>
    public bool Cancelled
    {
      get { return true; }
      set { }
    }

		/// <summary>
		/// The result of the activation operation. See LicenseResult for the various values.
		/// </summary>
    public LicenseResult LicenseResult
    {
      // Returns the process-wide StaticProtect value, not m_LicenseResult, so all instances report
      // the same result.
      get { return StaticProtect.m_LicenseResult; }
      set { }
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
      set { }
    }

		/// <summary>
		/// Upgrade version of the product.
		/// </summary>
    public System.Version PurchasedVersion
    {
      get { return m_PurchasedVersion; }
      set { }
    }

		/// <summary>
		/// A text response from the server. Mainly for debugging activation issues.
		/// </summary>
    public string ServerResponse
    {
      get { return ""; }
      set { }
    }
	}
}
