namespace ZALVATRA.ProductManager.Licensing
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class LicenseAgreement : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RichTextBox RichTextBoxEula;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button ButtonSaveAs;
		private System.Windows.Forms.Button ButtonAccept;
		private System.Windows.Forms.SaveFileDialog SaveFileDialogEula;

		public LicenseAgreement()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Runs the shared native-library check before the first use of the form.
		/// </summary>
		static LicenseAgreement()
		{
			StaticProtect.Initialize();
		}

		protected override void Dispose( bool disposing )
		{
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		#region Event Handling Code
		private void ButtonSaveAs_Click(object sender, System.EventArgs e)
		{
      return;
		}

    private void GetLicenseKey(object sender, EventArgs e)
    {
      return;
    }

		#endregion
	}
}
