namespace ZALVATRA.ProductManager.Licensing
{
	using System;
	using System.Net;
	using System.Text;
	using System.IO.Compression;

	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// A Component, so it can be placed on a form in the designer. The container constructor serves
	/// that hosted case.
	/// </summary>
	public class LicenseActivator : Component
	{
	/// <summary>
	/// Event delegates for sending activation events. For hosting as an event in the parent
	/// user control this should be a public signature.
	/// </summary>
	public delegate void ActivationCompletedEventHandler(object sender, ActivationCompletedEventArgs e);

    #region Variables
    /// <summary>
    /// Holds the WebClient whose upload progress and completion are handled by the two private
    /// handlers below.
    /// </summary>
    private System.Net.WebClient m_WebClient;
    private bool m_IsBusy;
    private object m_UserToken;
    private LicenseType m_LicenseType;
		private System.ComponentModel.IContainer components;
    private System.Net.UploadProgressChangedEventHandler m_ActivationProgressChanged;
    private ActivationCompletedEventHandler m_ActivationCompleted;
    #endregion

    #region Constructor Code
    /// <summary>
    /// Create a license activator.
    /// </summary>
    public LicenseActivator() 
    {
      InitializeComponent();
    }		

    /// <summary>
    /// Create a license activator.
    /// </summary>
    /// <remarks>This constructor is used when LicenseActivator is hosted as an aggregate control in a container
    /// such as a Form.</remarks>
    /// <param name="container">Container for the control.</param>
    public LicenseActivator(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
    }

    /// <summary>
    /// Runs the shared native-library check before the first activator is created.
    /// </summary>
    static LicenseActivator()
    {
      StaticProtect.Initialize();
    }
    #endregion
    
    #region Properties
    public bool IsBusy
    {
      get { return m_IsBusy;}
    }
    #endregion

    #region Events
    /// <summary>
    /// Custom add and remove accessors. Handlers passed in are stored in
    /// m_ActivationProgressChanged.
    /// </summary>
    public event System.Net.UploadProgressChangedEventHandler OnActivationProgressChanged
    {
      add { m_ActivationProgressChanged += value; }
      remove { m_ActivationProgressChanged -= value; }
    }

    /// <summary>
    /// Handlers passed in are stored in m_ActivationCompleted.
    /// </summary>
    public event ActivationCompletedEventHandler OnActivationCompleted
    {
      add { m_ActivationCompleted += value; }
      remove { m_ActivationCompleted -= value; }
    }
    #endregion

    #region Public Methods
    #region Asynchronous Methods
    /// <summary>
    /// Request activation of the specified product for the specified license type.
		/// </summary>
    public void ActivateAsync(Uri _TargetUri, 
      string _ProductName, string _ProductId, System.Version _ProductVersion,
      LicenseType _LicenseType, string _LicenseKey, int _TrialPeriod, object _UserToken)
    { 
      System.Collections.Specialized.NameValueCollection values = new System.Collections.Specialized.NameValueCollection();
      values.Add("ProductName", _ProductName);
      values.Add("ProductId", _ProductId);
      values.Add("ProductVersion", _ProductVersion.ToString());
      values.Add("LicenseType", ((int)_LicenseType).ToString());
      values.Add("LicenseKey", _LicenseKey);
      values.Add("TrialPeriod", _TrialPeriod.ToString());

      m_IsBusy = true;
      m_UserToken = _UserToken;
      m_LicenseType = _LicenseType;
      m_WebClient.UploadValuesAsync(_TargetUri, "POST", values, _UserToken);
    }

    public void CancelActivationAsyc()
    {
      m_WebClient.CancelAsync();
    }
    #endregion
    #endregion

    #region Event Handling Code
    private void m_WebClient_UploadProgressChanged(object sender, System.Net.UploadProgressChangedEventArgs e)
    {
      if (m_ActivationProgressChanged != null)
        m_ActivationProgressChanged(this, e);
			}

    /// <summary>
    /// Parses the server's reply, one Name=Value a line (LicenseResult, TrialDaysLeft, PurchasedVersion).
    /// </summary>
    private void m_WebClient_UploadValuesCompleted(object sender, System.Net.UploadValuesCompletedEventArgs e)
		{
      ActivationCompletedEventArgs args = new ActivationCompletedEventArgs();
      args.UserToken = m_UserToken;
      args.LicenseType = m_LicenseType;
      args.Cancelled = e.Cancelled;
      args.Error = e.Error;
      if (!e.Cancelled && e.Error == null)
      {
        try
        {
          args.ServerResponse = Encoding.UTF8.GetString(e.Result);
          foreach (string line in args.ServerResponse.Split('\n'))
          {
            string[] pair = line.Trim().Split(new char[] { '=' }, 2);
            if (pair.Length < 2)
              continue;
            switch (pair[0])
            {
              case "LicenseResult":
                args.LicenseResult = (LicenseResult)Enum.Parse(typeof(LicenseResult), pair[1]);
                break;
              case "TrialDaysLeft":
                args.TrialDaysLeft = int.Parse(pair[1]);
                break;
              case "PurchasedVersion":
                args.PurchasedVersion = new System.Version(pair[1]);
                break;
            }
          }
        }
        catch (Exception ex)
        {
          args.Error = ex;
        }
      }
      m_IsBusy = false;
      if (m_ActivationCompleted != null)
        m_ActivationCompleted(this, args);
		}
    #endregion
    
		#region Component Designer generated code
    protected override void Dispose( bool disposing )
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
    private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      this.m_WebClient = new System.Net.WebClient();
      this.components.Add(this.m_WebClient);
      this.m_WebClient.UploadProgressChanged += new System.Net.UploadProgressChangedEventHandler(this.m_WebClient_UploadProgressChanged);
      this.m_WebClient.UploadValuesCompleted += new System.Net.UploadValuesCompletedEventHandler(this.m_WebClient_UploadValuesCompleted);
		}
		#endregion
  }
}
