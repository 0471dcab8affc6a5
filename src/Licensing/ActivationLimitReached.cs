/*
 * Tells the user that the license key has been activated on as many computers as it allows. The
 * single button closes the holding form with DialogResult.Cancel. Closing the window from its
 * title bar gives Cancel as well, so the caller sees the same result either way. ShowDialog runs
 * the page through Activation.ShowScreen and returns that result.
 */
namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ActivationLimitReached.
	/// </summary>
	public class ActivationLimitReached : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox PictureBoxLimitReachedDialog;
		private System.Windows.Forms.Button ButtonTryAgainLater;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLimitReachedUpper;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLimitReachedLower;
		private System.Windows.Forms.Label LabelApologize;
		private System.Windows.Forms.Label Label3;

    public ActivationLimitReached()
    {
      InitializeComponent();
    }

    static ActivationLimitReached()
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
		public ActivationLimitReached(Activation _Activation, LicenseType _LicenseType) : this()
		{
			// A null holder is allowed: Activation.ShowScreen then creates a new Activation form
			// to show the page in.
			m_Activation = _Activation;
			m_LicenseType = _LicenseType;
		}

		/// <summary>
		/// Shows the screen in its Activation form and returns the form's DialogResult.
		/// </summary>
		public DialogResult ShowDialog()
		{
			// ShowScreen removes the page from the form again after the dialog closes, so the same
			// page can be shown a second time.
			return Activation.ShowScreen(m_Activation, this);
		}
		#endregion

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
			this.GradientPanelLimitReachedUpper = new GradientPanel();
			this.Label3 = new Label();
			this.PictureBoxLimitReachedDialog = new PictureBox();
			this.LabelApologize = new Label();
			this.GradientPanelLimitReachedLower = new GradientPanel();
			this.ButtonTryAgainLater = new Button();
			this.SuspendLayout();
			this.GradientPanelLimitReachedUpper.Controls.Add(this.Label3);
			this.GradientPanelLimitReachedUpper.Controls.Add(this.PictureBoxLimitReachedDialog);
			this.GradientPanelLimitReachedUpper.Dock = DockStyle.Top;
			this.GradientPanelLimitReachedUpper.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelLimitReachedUpper.Name = "GradientPanelLimitReachedUpper";
			this.GradientPanelLimitReachedUpper.Size = new System.Drawing.Size(480, 60);
			this.Label3.BackColor = System.Drawing.Color.Transparent;
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.Label3.Location = new System.Drawing.Point(12, 18);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(390, 24);
			this.Label3.Text = "Activation limit reached";
			this.PictureBoxLimitReachedDialog.Location = new System.Drawing.Point(420, 6);
			this.PictureBoxLimitReachedDialog.Name = "PictureBoxLimitReachedDialog";
			this.PictureBoxLimitReachedDialog.Size = new System.Drawing.Size(48, 48);
			this.PictureBoxLimitReachedDialog.TabStop = false;
			this.LabelApologize.Location = new System.Drawing.Point(12, 72);
			this.LabelApologize.Name = "LabelApologize";
			this.LabelApologize.Size = new System.Drawing.Size(456, 80);
			this.LabelApologize.Text = "We are sorry: this license key has already been activated on as many computers as it allows.\r\n\r\nDeactivate the license on a computer where you no longer use it, then try again.";
			this.GradientPanelLimitReachedLower.Controls.Add(this.ButtonTryAgainLater);
			this.GradientPanelLimitReachedLower.Dock = DockStyle.Bottom;
			this.GradientPanelLimitReachedLower.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelLimitReachedLower.Name = "GradientPanelLimitReachedLower";
			this.GradientPanelLimitReachedLower.Size = new System.Drawing.Size(480, 48);
			this.ButtonTryAgainLater.DialogResult = DialogResult.Cancel;
			this.ButtonTryAgainLater.Location = new System.Drawing.Point(348, 11);
			this.ButtonTryAgainLater.Name = "ButtonTryAgainLater";
			this.ButtonTryAgainLater.Size = new System.Drawing.Size(120, 26);
			this.ButtonTryAgainLater.TabIndex = 0;
			this.ButtonTryAgainLater.Text = "Try again &later";
			this.Controls.Add(this.GradientPanelLimitReachedUpper);
			this.Controls.Add(this.LabelApologize);
			this.Controls.Add(this.GradientPanelLimitReachedLower);
			this.Name = "ActivationLimitReached";
			this.Size = new System.Drawing.Size(480, 320);
			this.ResumeLayout(false);
		}
		#endregion
  }
}
