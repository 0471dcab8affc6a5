/*
 * Shown when the license covers an older version than the one running. The caller fills
 * CurrentVersion and PurchasedVersion as text before ShowDialog. Try activation again closes the
 * holding form with DialogResult.Retry, and Activate full license closes it with Yes, both through
 * the buttons' DialogResult property. Try again later sets Cancel from a Click handler instead.
 * ShowDialog runs the page through Activation.ShowScreen and returns whichever result closed the
 * form.
 */
namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ActivationUpgradeNeeded.
	/// </summary>
	public class ActivationUpgradeNeeded : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox PictureBoxInvalidLicenseTypeDialog;
		private System.Windows.Forms.Button ButtonTryAgainLater;
		private System.Windows.Forms.Button ButtonActivateFullLicense;
		private System.Windows.Forms.Button ButtonTryActivationAgain;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLicenseTypeInvalidUpper;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLicenseTypeInvalidLower;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label LabelCurrentVersion;
		private System.Windows.Forms.Label LabelPurchasedVersion;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		
		public ActivationUpgradeNeeded()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		static ActivationUpgradeNeeded()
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
		public ActivationUpgradeNeeded(Activation _Activation, LicenseType _LicenseType) : this()
		{
			// A null holder is allowed; ShowScreen then creates a new Activation form.
			m_Activation = _Activation;
			m_LicenseType = _LicenseType;
		}

		/// <summary>
		/// Shows the screen in its Activation form and returns the form's DialogResult.
		/// </summary>
		public DialogResult ShowDialog()
		{
			// Returns Retry, Yes or Cancel, and Cancel also when the window is closed from its
			// title bar.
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
			this.GradientPanelLicenseTypeInvalidUpper = new GradientPanel();
			this.label1 = new Label();
			this.PictureBoxInvalidLicenseTypeDialog = new PictureBox();
			this.label2 = new Label();
			this.label3 = new Label();
			this.LabelCurrentVersion = new Label();
			this.label4 = new Label();
			this.LabelPurchasedVersion = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.GradientPanelLicenseTypeInvalidLower = new GradientPanel();
			this.ButtonTryActivationAgain = new Button();
			this.ButtonActivateFullLicense = new Button();
			this.ButtonTryAgainLater = new Button();
			this.SuspendLayout();
			this.GradientPanelLicenseTypeInvalidUpper.Controls.Add(this.label1);
			this.GradientPanelLicenseTypeInvalidUpper.Controls.Add(this.PictureBoxInvalidLicenseTypeDialog);
			this.GradientPanelLicenseTypeInvalidUpper.Dock = DockStyle.Top;
			this.GradientPanelLicenseTypeInvalidUpper.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelLicenseTypeInvalidUpper.Name = "GradientPanelLicenseTypeInvalidUpper";
			this.GradientPanelLicenseTypeInvalidUpper.Size = new System.Drawing.Size(480, 60);
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(390, 24);
			this.label1.Text = "License upgrade needed";
			this.PictureBoxInvalidLicenseTypeDialog.Location = new System.Drawing.Point(420, 6);
			this.PictureBoxInvalidLicenseTypeDialog.Name = "PictureBoxInvalidLicenseTypeDialog";
			this.PictureBoxInvalidLicenseTypeDialog.Size = new System.Drawing.Size(48, 48);
			this.PictureBoxInvalidLicenseTypeDialog.TabStop = false;
			this.label2.Location = new System.Drawing.Point(12, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(456, 36);
			this.label2.Text = "Your license is for an older version of this product. This version needs an upgraded license.";
			this.label3.Location = new System.Drawing.Point(12, 116);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(150, 20);
			this.label3.Text = "Current version:";
			this.LabelCurrentVersion.Location = new System.Drawing.Point(168, 116);
			this.LabelCurrentVersion.Name = "LabelCurrentVersion";
			this.LabelCurrentVersion.Size = new System.Drawing.Size(200, 20);
			this.label4.Location = new System.Drawing.Point(12, 140);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(150, 20);
			this.label4.Text = "Purchased version:";
			this.LabelPurchasedVersion.Location = new System.Drawing.Point(168, 140);
			this.LabelPurchasedVersion.Name = "LabelPurchasedVersion";
			this.LabelPurchasedVersion.Size = new System.Drawing.Size(200, 20);
			this.label7.Location = new System.Drawing.Point(12, 172);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(456, 36);
			this.label7.Text = "To upgrade, activate a full license for this version.";
			this.label8.Location = new System.Drawing.Point(12, 212);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(456, 36);
			this.label8.Text = "If you have already bought the upgrade, try the activation again.";
			this.GradientPanelLicenseTypeInvalidLower.Controls.Add(this.ButtonTryActivationAgain);
			this.GradientPanelLicenseTypeInvalidLower.Controls.Add(this.ButtonActivateFullLicense);
			this.GradientPanelLicenseTypeInvalidLower.Controls.Add(this.ButtonTryAgainLater);
			this.GradientPanelLicenseTypeInvalidLower.Dock = DockStyle.Bottom;
			this.GradientPanelLicenseTypeInvalidLower.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelLicenseTypeInvalidLower.Name = "GradientPanelLicenseTypeInvalidLower";
			this.GradientPanelLicenseTypeInvalidLower.Size = new System.Drawing.Size(480, 48);
			this.ButtonTryActivationAgain.DialogResult = DialogResult.Retry;
			this.ButtonTryActivationAgain.Location = new System.Drawing.Point(44, 11);
			this.ButtonTryActivationAgain.Name = "ButtonTryActivationAgain";
			this.ButtonTryActivationAgain.Size = new System.Drawing.Size(140, 26);
			this.ButtonTryActivationAgain.TabIndex = 0;
			this.ButtonTryActivationAgain.Text = "Try activation &again";
			this.ButtonActivateFullLicense.DialogResult = DialogResult.Yes;
			this.ButtonActivateFullLicense.Location = new System.Drawing.Point(196, 11);
			this.ButtonActivateFullLicense.Name = "ButtonActivateFullLicense";
			this.ButtonActivateFullLicense.Size = new System.Drawing.Size(140, 26);
			this.ButtonActivateFullLicense.TabIndex = 1;
			this.ButtonActivateFullLicense.Text = "Activate &full license";
			this.ButtonTryAgainLater.Location = new System.Drawing.Point(348, 11);
			this.ButtonTryAgainLater.Name = "ButtonTryAgainLater";
			this.ButtonTryAgainLater.Size = new System.Drawing.Size(120, 26);
			this.ButtonTryAgainLater.TabIndex = 2;
			this.ButtonTryAgainLater.Text = "Try again &later";
			this.ButtonTryAgainLater.Click += new System.EventHandler(this.ButtonCancel_Click);
			this.Controls.Add(this.GradientPanelLicenseTypeInvalidUpper);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.LabelCurrentVersion);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.LabelPurchasedVersion);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.GradientPanelLicenseTypeInvalidLower);
			this.Name = "ActivationUpgradeNeeded";
			this.Size = new System.Drawing.Size(480, 320);
			this.ResumeLayout(false);
        }
		#endregion

    #region Properties
    /// <summary>
    /// Text only: the caller formats the version itself, for example Version 2.1 passed as its
    /// ToString value "2.1".
    /// </summary>
    public string CurrentVersion
    {
      get { return LabelCurrentVersion.Text;}
      set { LabelCurrentVersion.Text = value; }
    }

    /// <summary>
    /// Like CurrentVersion, reads and writes the label text with no parsing.
    /// </summary>
    public string PurchasedVersion
    {
      get { return LabelPurchasedVersion.Text;}
      set { LabelPurchasedVersion.Text = value; }
    }
    #endregion

    #region Event handling code
    private void ButtonCancel_Click(object sender, System.EventArgs e)
    {
      // Gives the same result as a button DialogResult of Cancel: the modal holder closes and
      // ShowScreen returns Cancel.
      this.ParentForm.DialogResult = DialogResult.Cancel;
    }
    #endregion
  }
}
