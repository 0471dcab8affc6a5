/*
 * Shown inside the Activation form when an activation request fails. The page shows the exception
 * message in a read-only box and offers a link that mails the sales team. ShowDialog passes the
 * page to Activation.ShowScreen, which makes it the only content of the given form (or of a new
 * Activation form), shows that form modally and returns how it closed. Try again closes the form
 * with DialogResult.Retry.
 */
namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	/// <summary>
	/// Summary description for ActivationFailure.
	/// </summary>
	public class ActivationFailure : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.LinkLabel LinkLabelSalesEmail;
		private System.Windows.Forms.TextBox TextBoxExceptionDetails;
		private System.Windows.Forms.Label LabelFailure;
		private System.Windows.Forms.Label Label2;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLower;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelUpper;
		private System.Windows.Forms.Button ButtonTryAgain;
		private System.Windows.Forms.PictureBox PictureBoxFailure;
		private System.ComponentModel.Container components = null;

		public ActivationFailure()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		static ActivationFailure()
		{
			StaticProtect.Initialize();
		}

		#region Activation holder
		public delegate void CallLicenseManagerDelegate(object sender, ActivationCompletedEventArgs e);

		public event CallLicenseManagerDelegate CallLicenseManager;

		private Activation m_Activation;
		private LicenseType m_LicenseType;

		/// <summary>
		/// Creates the screen for the Activation form that holds it when it is shown.
		/// </summary>
		public ActivationFailure(Activation _Activation, LicenseType _LicenseType) : this()
		{
			// Kept only for ShowDialog. A null value is allowed, and ShowScreen then creates a new
			// Activation form, as it also does for pages built with the parameterless constructor.
			m_Activation = _Activation;
			m_LicenseType = _LicenseType;
		}

		/// <summary>
		/// Shows the screen in its Activation form and returns the form's DialogResult.
		/// </summary>
		public DialogResult ShowDialog()
		{
			return Activation.ShowScreen(m_Activation, this);
		}
		#endregion

    /// <summary>
    /// A write-only property: there is no getter. Shows the message of the error.
    /// </summary>
    public System.Exception Error
    {
      // Shows only Message, not the stack trace or inner exceptions; the assigned exception must
      // not be null.
      set { TextBoxExceptionDetails.Text = value.Message; }
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Designer Component Code
		private void InitializeComponent()
		{
			this.GradientPanelUpper = new GradientPanel();
			this.LabelFailure = new Label();
			this.PictureBoxFailure = new PictureBox();
			this.Label2 = new Label();
			this.TextBoxExceptionDetails = new TextBox();
			this.LinkLabelSalesEmail = new LinkLabel();
			this.GradientPanelLower = new GradientPanel();
			this.ButtonTryAgain = new Button();
			this.SuspendLayout();
			this.GradientPanelUpper.Controls.Add(this.LabelFailure);
			this.GradientPanelUpper.Controls.Add(this.PictureBoxFailure);
			this.GradientPanelUpper.Dock = DockStyle.Top;
			this.GradientPanelUpper.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelUpper.Name = "GradientPanelUpper";
			this.GradientPanelUpper.Size = new System.Drawing.Size(480, 60);
			this.LabelFailure.BackColor = System.Drawing.Color.Transparent;
			this.LabelFailure.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.LabelFailure.Location = new System.Drawing.Point(12, 18);
			this.LabelFailure.Name = "LabelFailure";
			this.LabelFailure.Size = new System.Drawing.Size(390, 24);
			this.LabelFailure.Text = "Activation failed";
			this.PictureBoxFailure.Location = new System.Drawing.Point(420, 6);
			this.PictureBoxFailure.Name = "PictureBoxFailure";
			this.PictureBoxFailure.Size = new System.Drawing.Size(48, 48);
			this.PictureBoxFailure.TabStop = false;
			this.Label2.Location = new System.Drawing.Point(12, 72);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(456, 36);
			this.Label2.Text = "The license could not be activated. The error is shown below. Check your Internet connection and try again, or write to our sales team.";
			this.TextBoxExceptionDetails.Location = new System.Drawing.Point(12, 112);
			this.TextBoxExceptionDetails.Multiline = true;
			this.TextBoxExceptionDetails.Name = "TextBoxExceptionDetails";
			this.TextBoxExceptionDetails.ReadOnly = true;
			this.TextBoxExceptionDetails.ScrollBars = ScrollBars.Vertical;
			this.TextBoxExceptionDetails.Size = new System.Drawing.Size(456, 110);
			this.TextBoxExceptionDetails.TabIndex = 0;
			this.LinkLabelSalesEmail.Location = new System.Drawing.Point(12, 232);
			this.LinkLabelSalesEmail.Name = "LinkLabelSalesEmail";
			this.LinkLabelSalesEmail.Size = new System.Drawing.Size(456, 20);
			this.LinkLabelSalesEmail.TabIndex = 1;
			this.LinkLabelSalesEmail.Text = "Write to our sales team by e-mail";
			this.LinkLabelSalesEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelSalesEmail_LinkClicked);
			this.GradientPanelLower.Controls.Add(this.ButtonTryAgain);
			this.GradientPanelLower.Dock = DockStyle.Bottom;
			this.GradientPanelLower.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelLower.Name = "GradientPanelLower";
			this.GradientPanelLower.Size = new System.Drawing.Size(480, 48);
			this.ButtonTryAgain.DialogResult = DialogResult.Retry;
			this.ButtonTryAgain.Location = new System.Drawing.Point(368, 11);
			this.ButtonTryAgain.Name = "ButtonTryAgain";
			this.ButtonTryAgain.Size = new System.Drawing.Size(100, 26);
			this.ButtonTryAgain.TabIndex = 0;
			this.ButtonTryAgain.Text = "&Try again";
			this.Controls.Add(this.GradientPanelUpper);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.TextBoxExceptionDetails);
			this.Controls.Add(this.LinkLabelSalesEmail);
			this.Controls.Add(this.GradientPanelLower);
			this.Name = "ActivationFailure";
			this.Size = new System.Drawing.Size(480, 320);
			this.ResumeLayout(false);
        }
		#endregion

    private void LinkLabelSalesEmail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      // The sales link, like those on the other pages, goes through ManufacturerLinks.MailSupport.
      ManufacturerLinks.MailSupport();
    }
	}
}
