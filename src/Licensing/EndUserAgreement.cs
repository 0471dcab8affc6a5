/*
 * A page that shows the End User License Agreement, with a check box to accept it. Continue
 * invokes the OnContinueClicked handlers only while the box is checked. Deactivate closes the
 * holding form with DialogResult.Abort. Cancel closes the parent form. LoadEula and SaveEula are
 * static, and the LicenseAgreement form also uses them, so both show the same text from the same
 * file.
 */
namespace ZALVATRA.ProductManager.Licensing
{
	using System;
	using System.Reflection;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;
	using ZALVATRA.ProductManager.Properties;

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

		static EndUserAgreement()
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

    #region Designer Component Code
		private void InitializeComponent()
		{
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.RichTextBoxEula = new System.Windows.Forms.RichTextBox();
			this.CheckBoxAgree = new System.Windows.Forms.CheckBox();
			this.ButtonSaveAs = new System.Windows.Forms.Button();
			this.ButtonDeactivate = new System.Windows.Forms.Button();
			this.ButtonContinue = new System.Windows.Forms.Button();
			this.ButtonCancel = new System.Windows.Forms.Button();
			this.SaveFileDialogEula = new System.Windows.Forms.SaveFileDialog();
			this.SuspendLayout();
			this.label6.Location = new System.Drawing.Point(12, 12);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(456, 20);
			this.label6.TabIndex = 6;
			this.label6.Text = "End User License Agreement";
			this.label7.Location = new System.Drawing.Point(12, 36);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(456, 20);
			this.label7.TabIndex = 7;
			this.label7.Text = "Please read the following license agreement carefully.";
			this.RichTextBoxEula.Location = new System.Drawing.Point(12, 60);
			this.RichTextBoxEula.Name = "RichTextBoxEula";
			this.RichTextBoxEula.ReadOnly = true;
			this.RichTextBoxEula.Size = new System.Drawing.Size(456, 180);
			this.RichTextBoxEula.TabIndex = 0;
			this.CheckBoxAgree.Location = new System.Drawing.Point(12, 250);
			this.CheckBoxAgree.Name = "CheckBoxAgree";
			this.CheckBoxAgree.Size = new System.Drawing.Size(456, 20);
			this.CheckBoxAgree.TabIndex = 1;
			this.CheckBoxAgree.Text = "I accept the terms of the license agreement";
			this.ButtonSaveAs.Location = new System.Drawing.Point(12, 285);
			this.ButtonSaveAs.Name = "ButtonSaveAs";
			this.ButtonSaveAs.Size = new System.Drawing.Size(85, 23);
			this.ButtonSaveAs.TabIndex = 4;
			this.ButtonSaveAs.Text = "Save As...";
			this.ButtonSaveAs.Click += new System.EventHandler(this.ButtonSaveAs_Click);
			this.ButtonDeactivate.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.ButtonDeactivate.Location = new System.Drawing.Point(103, 285);
			this.ButtonDeactivate.Name = "ButtonDeactivate";
			this.ButtonDeactivate.Size = new System.Drawing.Size(85, 23);
			this.ButtonDeactivate.TabIndex = 5;
			this.ButtonDeactivate.Text = "Deactivate";
			this.ButtonContinue.Location = new System.Drawing.Point(302, 285);
			this.ButtonContinue.Name = "ButtonContinue";
			this.ButtonContinue.Size = new System.Drawing.Size(80, 23);
			this.ButtonContinue.TabIndex = 2;
			this.ButtonContinue.Text = "Continue";
			this.ButtonContinue.Click += new System.EventHandler(this.ButtonContinue_Click);
			this.ButtonCancel.Location = new System.Drawing.Point(388, 285);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(80, 23);
			this.ButtonCancel.TabIndex = 3;
			this.ButtonCancel.Text = "Cancel";
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			this.SaveFileDialogEula.DefaultExt = "rtf";
			this.SaveFileDialogEula.FileName = "EULA.rtf";
			this.SaveFileDialogEula.Filter = "Rich Text Format (*.rtf)|*.rtf";
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.RichTextBoxEula);
			this.Controls.Add(this.CheckBoxAgree);
			this.Controls.Add(this.ButtonSaveAs);
			this.Controls.Add(this.ButtonDeactivate);
			this.Controls.Add(this.ButtonContinue);
			this.Controls.Add(this.ButtonCancel);
			this.Name = "EndUserAgreement";
			this.Size = new System.Drawing.Size(480, 320);
			this.Load += new System.EventHandler(this.EndUserAgreement_Load);
			this.ResumeLayout(false);
		}
		#endregion

    /// <summary>
    /// Custom add and remove accessors. Handlers passed in are stored in m_OnContinueClicked.
    /// </summary>
    public event MethodInvoker OnContinueClicked { add { m_OnContinueClicked += value; } remove { m_OnContinueClicked -= value; } }

    #region Properties
    public bool Agree
    {
      get { return CheckBoxAgree.Checked; }
      set { CheckBoxAgree.Checked = value; }
    }

    #region Event handling code

    private void ButtonCancel_Click(object sender, System.EventArgs e)
    {
      // For a form shown modally, Close with no DialogResult set makes the form return Cancel.
      ParentForm.Close();
    }

    private void EndUserAgreement_Load(object sender, System.EventArgs e)
    {
      // The EULA is read on the Load event, when the page is first loaded, not in the constructor.
      LoadEula(RichTextBoxEula);
    }
    #endregion

    private void ButtonSaveAs_Click(object sender, System.EventArgs e)
    {
      SaveEula(SaveFileDialogEula, RichTextBoxEula);
    }

    private void ButtonContinue_Click(object sender, System.EventArgs e)
    {
      // Continue does nothing while the box is unchecked or while no handler has been added.
      if (Agree && (m_OnContinueClicked != null))
      {
        m_OnContinueClicked();
      }
    }

    /// <summary>
    /// Shows EULA.rtf from the application's folder in the box, or Resources.MissingEULA when there is none.
    /// </summary>
    internal static void LoadEula(RichTextBox _Box)
    {
      // Application.StartupPath is the folder of the executable, so the file must sit beside it
      // under the exact name EULA.rtf.
      string eula = Path.Combine(Application.StartupPath, "EULA.rtf");
      if (File.Exists(eula))
      {
        // LoadFile(string) expects Rich Text Format and throws ArgumentException if the file is
        // not valid RTF.
        _Box.LoadFile(eula);
      }
      else
      {
        // When the file is missing, the fallback text from the resources is shown as plain text.
        _Box.Text = Resources.MissingEULA;
      }
    }

    /// <summary>
    /// Writes the EULA in the box to the file that the user chooses.
    /// </summary>
    internal static void SaveEula(SaveFileDialog _Dialog, RichTextBox _Box)
    {
      // Nothing is written if the user cancels the dialog.
      if (_Dialog.ShowDialog() == DialogResult.OK)
      {
        // SaveFile(string) writes RTF, which matches the dialog's .rtf filter and its default name
        // EULA.rtf.
        _Box.SaveFile(_Dialog.FileName);
      }
    }
    #endregion
  }
}
