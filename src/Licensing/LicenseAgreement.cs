/*
 * A standalone form that shows the End User License Agreement, with Accept and Save As buttons.
 * Accept closes the form with DialogResult.OK and is also the AcceptButton, so pressing Enter
 * accepts. Closing the window from its title bar returns Cancel. Loading and saving the text go
 * through the static helpers of EndUserAgreement.
 */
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

		static LicenseAgreement()
		{
			StaticProtect.Initialize();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.RichTextBoxEula = new System.Windows.Forms.RichTextBox();
			this.ButtonSaveAs = new System.Windows.Forms.Button();
			this.ButtonAccept = new System.Windows.Forms.Button();
			this.SaveFileDialogEula = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			this.label6.Location = new System.Drawing.Point(12, 12);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(456, 20);
			this.label6.TabIndex = 3;
			this.label6.Text = "End User License Agreement";
			this.label7.Location = new System.Drawing.Point(12, 36);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(456, 20);
			this.label7.TabIndex = 4;
			this.label7.Text = "Please read the following license agreement carefully.";
			this.RichTextBoxEula.Location = new System.Drawing.Point(12, 60);
			this.RichTextBoxEula.Name = "RichTextBoxEula";
			this.RichTextBoxEula.ReadOnly = true;
			this.RichTextBoxEula.Size = new System.Drawing.Size(456, 210);
			this.RichTextBoxEula.TabIndex = 0;
			this.ButtonSaveAs.Location = new System.Drawing.Point(12, 285);
			this.ButtonSaveAs.Name = "ButtonSaveAs";
			this.ButtonSaveAs.Size = new System.Drawing.Size(85, 23);
			this.ButtonSaveAs.TabIndex = 2;
			this.ButtonSaveAs.Text = "Save As...";
			this.ButtonSaveAs.Click += new System.EventHandler(this.ButtonSaveAs_Click);
			this.ButtonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ButtonAccept.Location = new System.Drawing.Point(388, 285);
			this.ButtonAccept.Name = "ButtonAccept";
			this.ButtonAccept.Size = new System.Drawing.Size(80, 23);
			this.ButtonAccept.TabIndex = 1;
			this.ButtonAccept.Text = "Accept";
			this.SaveFileDialogEula.DefaultExt = "rtf";
			this.SaveFileDialogEula.FileName = "EULA.rtf";
			this.SaveFileDialogEula.Filter = "Rich Text Format (*.rtf)|*.rtf";
			this.AcceptButton = this.ButtonAccept;
			this.ClientSize = new System.Drawing.Size(480, 320);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.RichTextBoxEula);
			this.Controls.Add(this.ButtonSaveAs);
			this.Controls.Add(this.ButtonAccept);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LicenseAgreement";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "License Agreement";
			this.Load += new System.EventHandler(this.GetLicenseKey);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event Handling Code
		private void ButtonSaveAs_Click(object sender, System.EventArgs e)
		{
      // Nothing is written if the user cancels the save dialog.
      EndUserAgreement.SaveEula(SaveFileDialogEula, RichTextBoxEula);
		}

    /// <summary>
    /// Wired to Load. It fills the box through EndUserAgreement.LoadEula, so this form shows the
    /// same file, and the same fallback text, as the EndUserAgreement page.
    /// </summary>
    private void GetLicenseKey(object sender, EventArgs e)
    {
      EndUserAgreement.LoadEula(RichTextBoxEula);
    }

		#endregion
	}
}
