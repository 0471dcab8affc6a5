namespace ZALVATRA.ProductManager.Licensing
{
	using System;
	using System.Net;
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
    }		

    /// <summary>
    /// Create a license activator.
    /// </summary>
    /// <remarks>This constructor is used when LicenseActivator is hosted as an aggregate control in a container
    /// such as a Form.</remarks>
    /// <param name="container">Container for the control.</param>
    public LicenseActivator(IContainer container)
    {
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
      get { return true;}
    }
    #endregion

    #region Events
    /// <summary>
    /// Custom add and remove accessors. Handlers passed in are not stored in
    /// m_ActivationProgressChanged.
    /// </summary>
    public event System.Net.UploadProgressChangedEventHandler OnActivationProgressChanged { add {} remove {} }

    /// <summary>
    /// Handlers passed in are not stored in m_ActivationCompleted.
    /// </summary>
    public event ActivationCompletedEventHandler OnActivationCompleted { add {} remove {} }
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
    }

    public void CancelActivationAsyc()
    {
    }
    #endregion
    #endregion

    #region Event Handling Code
    private void m_WebClient_UploadProgressChanged(object sender, System.Net.UploadProgressChangedEventArgs e)
    {
      return;
			}

    private void m_WebClient_UploadValuesCompleted(object sender, System.Net.UploadValuesCompletedEventArgs e)
		{
      return;
		}
    #endregion
    
		#region Component Designer generated code
    protected override void Dispose( bool disposing )
    {
    }

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
    private void InitializeComponent()
		{
		}
		#endregion
  }
}
