/*
 * Confirms that the license was deactivated on this computer. The single Continue button closes
 * the holding form with DialogResult.OK. ShowDialog shows the page through Activation.ShowScreen,
 * either in the form given to the constructor or in a new Activation form, and returns that form's
 * result.
 */
namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for DeactivationSuccess.
	/// </summary>
	public class DeactivationSuccess : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label LabelDeactivationSuccess;
		private System.Windows.Forms.Label Label2;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDeactivationSuccessBottom;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDeactivationSuccessTop;
		private System.Windows.Forms.PictureBox PictureBoxDeactivationSuccess;
		private System.Windows.Forms.Button ButtonContinue;
		private System.ComponentModel.Container components = null;

		public DeactivationSuccess()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		static DeactivationSuccess()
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
		public DeactivationSuccess(Activation _Activation, LicenseType _LicenseType) : this()
		{
			// Kept for ShowDialog; a null holder makes ShowScreen create its own form.
			m_Activation = _Activation;
			m_LicenseType = _LicenseType;
		}

		/// <summary>
		/// Shows the screen in its Activation form and returns the form's DialogResult.
		/// </summary>
		public DialogResult ShowDialog()
		{
			// Returns OK from Continue, or Cancel when the window is closed from its title bar.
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
			this.GradientPanelDeactivationSuccessTop = new GradientPanel();
			this.LabelDeactivationSuccess = new Label();
			this.PictureBoxDeactivationSuccess = new PictureBox();
			this.Label2 = new Label();
			this.GradientPanelDeactivationSuccessBottom = new GradientPanel();
			this.ButtonContinue = new Button();
			this.SuspendLayout();
			this.GradientPanelDeactivationSuccessTop.Controls.Add(this.LabelDeactivationSuccess);
			this.GradientPanelDeactivationSuccessTop.Controls.Add(this.PictureBoxDeactivationSuccess);
			this.GradientPanelDeactivationSuccessTop.Dock = DockStyle.Top;
			this.GradientPanelDeactivationSuccessTop.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelDeactivationSuccessTop.Name = "GradientPanelDeactivationSuccessTop";
			this.GradientPanelDeactivationSuccessTop.Size = new System.Drawing.Size(480, 60);
			this.LabelDeactivationSuccess.BackColor = System.Drawing.Color.Transparent;
			this.LabelDeactivationSuccess.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.LabelDeactivationSuccess.Location = new System.Drawing.Point(12, 18);
			this.LabelDeactivationSuccess.Name = "LabelDeactivationSuccess";
			this.LabelDeactivationSuccess.Size = new System.Drawing.Size(390, 24);
			this.LabelDeactivationSuccess.Text = "License deactivated";
			this.PictureBoxDeactivationSuccess.Location = new System.Drawing.Point(420, 6);
			this.PictureBoxDeactivationSuccess.Name = "PictureBoxDeactivationSuccess";
			this.PictureBoxDeactivationSuccess.Size = new System.Drawing.Size(48, 48);
			this.PictureBoxDeactivationSuccess.TabStop = false;
			this.Label2.Location = new System.Drawing.Point(12, 72);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(456, 64);
			this.Label2.Text = "Your license has been deactivated on this computer. You can now activate it on another computer.";
			this.GradientPanelDeactivationSuccessBottom.Controls.Add(this.ButtonContinue);
			this.GradientPanelDeactivationSuccessBottom.Dock = DockStyle.Bottom;
			this.GradientPanelDeactivationSuccessBottom.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelDeactivationSuccessBottom.Name = "GradientPanelDeactivationSuccessBottom";
			this.GradientPanelDeactivationSuccessBottom.Size = new System.Drawing.Size(480, 48);
			this.ButtonContinue.DialogResult = DialogResult.OK;
			this.ButtonContinue.Location = new System.Drawing.Point(368, 11);
			this.ButtonContinue.Name = "ButtonContinue";
			this.ButtonContinue.Size = new System.Drawing.Size(100, 26);
			this.ButtonContinue.TabIndex = 0;
			this.ButtonContinue.Text = "&Continue";
			this.Controls.Add(this.GradientPanelDeactivationSuccessTop);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.GradientPanelDeactivationSuccessBottom);
			this.Name = "DeactivationSuccess";
			this.Size = new System.Drawing.Size(480, 320);
			this.ResumeLayout(false);
		}
 #endregion

	}
}
