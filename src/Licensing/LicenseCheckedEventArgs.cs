namespace ZALVATRA.ProductManager.Licensing
{
	using System;

	public delegate void LicenseCheckedEventHandler(object sender, LicenseCheckedEventArgs e);

	/// <summary>
	/// Event argument for license checked event.
	/// <p>This is the event that is fired when the security
	/// system runs it license check on the machine.
	/// </p><p>An application can also use the license type
	/// information to decide how to display the
	/// version in the title bar.</p>
	/// </summary>
	public class LicenseCheckedEventArgs : System.EventArgs
	{
    #region Variables
    private LicenseType m_LicenseType;
    private LicenseResult m_LicenseResult;
    private string m_LicenseKey;
    private int m_TrialDaysLeft;
    private bool m_TrialExpired = false;
    private bool m_UpgradeRequired = false;
    private string m_ProductId;
    private string m_ProductName;
    private System.Version m_ProductVersion;
    private System.Version m_PurchasedVersion;
    private bool m_LicenseDialogRequired = false;
    #endregion

    #region Constructor Code
    public LicenseCheckedEventArgs()
    {
    }

    /// <summary>
    /// Runs the shared native-library check before the first use of this type.
    /// </summary>
    static LicenseCheckedEventArgs()
    {
      StaticProtect.Initialize();
    }
    #endregion

    #region Properties
    /// <summary>
    /// Returns the type of license in effect (of enum type LicenseType).
    /// </summary>
    public LicenseType LicenseType
    {
      get { return m_LicenseType; }
      set { m_LicenseType = value; }
    }

    /// <summary>
    /// Returns the result of the license check (of enum type LicenseResult).
    /// </summary>
    public LicenseResult LicenseResult
    {
      get { return m_LicenseResult; }
      set { m_LicenseResult = value; }
    }

    public string LicenseKey
    {
      get { return m_LicenseKey; }
      set { m_LicenseKey = value; } 
    }

    /// <summary>
    /// If the license system returned "Trial" then this property will have the
		/// number of days left in the trial period.
    /// </summary>
    public int TrialDaysLeft
    {
      get { return m_TrialDaysLeft; }
      set { m_TrialDaysLeft = value; }
    }

    /// <summary>
    /// If the license system returned "Trial" then this property will be true if the trial period has expired.
    /// </summary>
    public bool TrialExpired
    {
      get { return m_TrialExpired; }
      set { m_TrialExpired = value; }
    }

    /// <summary>
    /// If the license system returned "UpgradeRequired" then this property will be true if the user
    /// needs to purchase an upgrade to use the desired version of the software.
		///</summary>
    public bool LicenseUpgradeRequired
    {
      get { return m_UpgradeRequired; }
      set { m_UpgradeRequired = value; }
    }

    /// <summary>
    /// As given in the LicenseProfileRelease:ProductId.
    /// </summary>
    public string ProductId
    {
      get { return m_ProductId; }
      set { m_ProductId = value; }
    }

    /// <summary>
    /// As given in the LicenseProfileRelease:ProductName.
    /// </summary>
    public string ProductName
    {
      get { return m_ProductName; }
      set { m_ProductName = value; }
    }

    /// <summary>
    /// As given in the LicenseProfileRelease:ProductVersion.
    /// </summary>
    public System.Version ProductVersion
    {
      get { return m_ProductVersion; }
      set { m_ProductVersion = value; }
    }

    /// <summary>
    /// The version of the product purchased by the user.
    /// </summary>
    public System.Version PurchasedVersion
    {
      get { return m_PurchasedVersion; }
      set { m_PurchasedVersion = value; }
    }

		/// <summary>
		/// Whether the dialog needs to pop up on the screen to get a license key.
		/// </summary>
		public bool LicenseDialogRequired
		{
			get { return m_LicenseDialogRequired; }
			set { m_LicenseDialogRequired = value; }
		}
    #endregion
  }
}
