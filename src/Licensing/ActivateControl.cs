namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ActivateControl.
	/// </summary>
	public class ActivateControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelActivateTop;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelActivateBottom;
		private System.Windows.Forms.PictureBox PictureBoxActivateControlDialog;
		private System.Windows.Forms.Button ButtonContinue;
		private System.Windows.Forms.Button ButtonBack;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.ProgressBar ProgressBarActivation;
		private System.Windows.Forms.TextBox TextBoxUserName;
		private System.Windows.Forms.TextBox TextBoxEmailAddress;

    private MethodInvoker m_OnContinueClicked;
    private MethodInvoker m_OnBackClicked;

    public ActivateControl()
    {
    }

    /// <summary>
    /// Runs the shared native-library check before the first use of this type.
    /// </summary>
    static ActivateControl()
    {
      StaticProtect.Initialize();
    }

    /// <summary>
    /// Custom add and remove accessors. Handlers passed in are not stored in m_OnContinueClicked.
    /// </summary>
    public event MethodInvoker OnContinueClicked { add { } remove { } }

    /// <summary>
    /// Handlers passed in are not stored in m_OnBackClicked.
    /// </summary>
    public event MethodInvoker OnBackClicked { add { } remove { } }

    public ProgressBar Progress
    {
      get { return null; }
    }

    public string UserName
    {
      get { return TextBoxUserName.Text; }
      set { TextBoxUserName.Text = value; }
    }

    public string EmailAddress
    {
      get { return TextBoxEmailAddress.Text; }
      set { TextBoxEmailAddress.Text = value; }
    }

    protected override void Dispose( bool disposing )
    {
    }

    #region Designer Component Code
		private void InitializeComponent()
		{
		}
    #endregion

    #region Event handling

    private void ButtonContinue_Click(object sender, System.EventArgs e)
    {
      return;
    }

    private void ButtonBack_Click(object sender, System.EventArgs e)
    {
      return;
    }
    #endregion
  }
}
