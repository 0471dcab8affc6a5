namespace ZALVATRA.ProductManager.Licensing
{
	using System;

	public delegate void LicenseChangedEventHandler(object sender, LicenseChangedEventArgs e);

	/// <summary>
	/// Event argument class for license changed event.
	/// <p>This event is thrown when a the license check results in a "new"
	/// license. For example when the user activates a full license
	/// from within a Trial status license. </p>
	/// </summary>
	public class LicenseChangedEventArgs : System.EventArgs
	{
    #region Variables
    private LicenseType m_LicenseType;
    private LicenseResult m_LicenseResult;
    private string m_LicenseKey;
    private bool m_ShouldExit = false;
    private int m_TrialDaysLeft;
    private bool m_TrialExpired = false;
    private bool m_UpgradeRequired = false;
    private string m_ProductId;
    private string m_ProductName;
    private System.Version m_ProductVersion;
    private System.Version m_PurchasedVersion;
    #endregion

    #region Constructor Code
    public LicenseChangedEventArgs()
		{
		}

    /// <summary>
    /// Runs the shared native-library check before the first use of this type.
    /// </summary>
    static LicenseChangedEventArgs()
    {
      StaticProtect.Initialize();
    }
    #endregion

    #region Properties
    /// <summary>
    /// The new kind of License obtained from the license check.
    /// </summary>
    public LicenseType LicenseType
    {
      get { return m_LicenseType; }
      set { m_LicenseType = value; }
    }

    /// <summary>
    /// The result of the license check.
    /// </summary>
    public LicenseResult LicenseResult
    {
      get { return m_LicenseResult; }
      set { m_LicenseResult = value; }
    }

    /// <summary>
    /// The new license key (if any).
    /// </summary>
    public string LicenseKey
    {
      get { return m_LicenseKey; }
      set { m_LicenseKey = value; }
    }

    /// <summary>
    /// If the application should exit.
    /// </summary>
		public bool ShouldExit
		{
			get { return m_ShouldExit; }
			set { m_ShouldExit = value; }
		}

    /// <summary>
    /// If the license system returned "Trial" then this property will have the number of days left in the trial period.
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
    /// If the license system returned "UpgradeRequired" then
    /// this property will be true if the user needs to purchase an upgrade to use the desired version of the software.
    /// </summary>
    public bool LicenseUpgradeRequired
    {
      get { return m_UpgradeRequired; }
      set { m_UpgradeRequired = value; }
    }

    /// <summary>
    /// The platform specific product ID.
    /// </summary>
    public string ProductId
    {
      get { return m_ProductId; }
      set { m_ProductId = value; }
    }

    /// <summary>
    /// The name of the product as specified in ProductProfile.
    /// </summary>
    public string ProductName
    {
      get { return m_ProductName; }
      set { m_ProductName = value; }
    }

    /// <summary>
    /// The version of the product as specified in ProductProfile.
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
    #endregion
  }
}
