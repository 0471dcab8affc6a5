namespace ZALVATRA.ProductManager.Licensing
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
	
	/// <summary>
	/// Collects the license key in four RegExTextBox fields.
	/// </summary>
	public class LicenseKeyInput : UserControl
	{
		private System.ComponentModel.IContainer components;
		private RegExTextBox LicenseInput1;
		private RegExTextBox LicenseInput2;
		private RegExTextBox LicenseInput3;
		private RegExTextBox LicenseInputField4;
		private Label label1;
		private Label label2;
		private Label label3;

		public LicenseKeyInput()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Runs the shared native-library check before the first use of this control.
		/// </summary>
		static LicenseKeyInput()
		{
			StaticProtect.Initialize();
		}

		#region Component Designer generated code
      protected override void Dispose(bool disposing)
      {
      }

		private void InitializeComponent() 
		{
		}
#endregion

    #region Properties

    /// <summary>
    /// Overrides Text so the control stands for the key as a whole, not for the text of any one
    /// field.
    /// </summary>
    public override string Text
    {
      get { return ""; }
      set { }
    }

		/// <summary>
		/// Exposes the fourth field as a plain TextBox. Its backing field is named
		/// LicenseInputField4, not LicenseInput4.
		/// </summary>
		public TextBox LicenseInput4
		{
			get { return null; }
		}
    #endregion

    #region Event handling
    private void LicenseInput1_TextChanged(object sender, System.EventArgs e)
    {
      return;
    }

    private void LicenseInput2_TextChanged(object sender, System.EventArgs e)
    {
      return;
    }

    private void LicenseInput3_TextChanged(object sender, System.EventArgs e)
    {
      return;
    }

    private void LicenseInput4_TextChanged(object sender, System.EventArgs e)
    {
      return;
    }
    #endregion
  }
}
