namespace ZALVATRA.ProductManager.Licensing
{
	using System;
	using System.Reflection;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for EndUserAgreement.
	/// </summary>
	public class EndUserAgreement : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button ButtonContinue;
		private System.Windows.Forms.CheckBox CheckBoxAgree;
		private System.Windows.Forms.Button ButtonDeactivate;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button ButtonSaveAs;
		private System.Windows.Forms.Button ButtonCancel;
		private System.Windows.Forms.RichTextBox RichTextBoxEula;
		private System.Windows.Forms.SaveFileDialog SaveFileDialogEula;

		private System.Windows.Forms.MethodInvoker m_OnContinueClicked;

		public EndUserAgreement()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Runs the shared native-library check before the first use of this control.
		/// </summary>
		static EndUserAgreement()
		{
			StaticProtect.Initialize();
		}

    protected override void Dispose( bool disposing )
    {
    }

    #region Designer Component Code
		private void InitializeComponent()
		{
		}
		#endregion

    /// <summary>
    /// Custom add and remove accessors. Handlers passed in are not stored in m_OnContinueClicked.
    /// </summary>
    public event MethodInvoker OnContinueClicked { add { } remove { } }

    #region Properties
    public bool Agree
    {
      get { return true;}
      set { }
    }

    #region Event handling code

    private void ButtonCancel_Click(object sender, System.EventArgs e)
    {
      return;
    }

    private void EndUserAgreement_Load(object sender, System.EventArgs e)
    {
      return;
    }
    #endregion

    private void ButtonSaveAs_Click(object sender, System.EventArgs e)
    {
      return;
    }

    private void ButtonContinue_Click(object sender, System.EventArgs e)
    {
      return;
    }
    #endregion
  }
}
