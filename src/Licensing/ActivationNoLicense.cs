/*
 * Shown when the license server did not accept the license. The page offers a mail link to the
 * sales team and a Continue button that closes the holding form with DialogResult.OK. The caller
 * can hand in a license key through LicenseKey, but the page only stores it. ShowDialog shows the
 * page through Activation.ShowScreen in the form given to the constructor, or in a new one when
 * none was given.
 */
namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Shows a message on the activation dialog and license followed 
	/// by a link to email address for buying a valid license.
	/// </summary>
	public class ActivationNoLicense : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.LinkLabel LinkLabelSalesEmail;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Label Label4;
		/// <summary>
		/// Only stored and returned through LicenseKey; no control on this page displays it.
		/// </summary>
		private string m_LicenseKey;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelActivationNoLicenseText;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelActivationNoLicenseHeader;
		private System.Windows.Forms.PictureBox PictureBoxActivationFailure;
		private System.Windows.Forms.Button ButtonContinue;
		private System.ComponentModel.Container components = null;
		
		public ActivationNoLicense()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		static ActivationNoLicense()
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
		public ActivationNoLicense(Activation _Activation, LicenseType _LicenseType) : this()
		{
			// The holder and license type are kept for ShowDialog; a null holder makes ShowScreen
			// create a new form.
			m_Activation = _Activation;
			m_LicenseType = _LicenseType;
		}

		/// <summary>
		/// Shows the screen in its Activation form and returns the form's DialogResult.
		/// </summary>
		public DialogResult ShowDialog()
		{
			// Returns OK when Continue was clicked and Cancel when the window was closed from its
			// title bar.
			return Activation.ShowScreen(m_Activation, this);
		}
		#endregion

		#region Properties
		public string LicenseKey
		{
			get { return m_LicenseKey;}
			set { m_LicenseKey = value; }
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
			this.GradientPanelActivationNoLicenseHeader = new GradientPanel();
			this.Label2 = new Label();
			this.PictureBoxActivationFailure = new PictureBox();
			this.Label4 = new Label();
			this.LinkLabelSalesEmail = new LinkLabel();
			this.GradientPanelActivationNoLicenseText = new GradientPanel();
			this.ButtonContinue = new Button();
			this.SuspendLayout();
			this.GradientPanelActivationNoLicenseHeader.Controls.Add(this.Label2);
			this.GradientPanelActivationNoLicenseHeader.Controls.Add(this.PictureBoxActivationFailure);
			this.GradientPanelActivationNoLicenseHeader.Dock = DockStyle.Top;
			this.GradientPanelActivationNoLicenseHeader.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelActivationNoLicenseHeader.Name = "GradientPanelActivationNoLicenseHeader";
			this.GradientPanelActivationNoLicenseHeader.Size = new System.Drawing.Size(480, 60);
			this.Label2.BackColor = System.Drawing.Color.Transparent;
			this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.Label2.Location = new System.Drawing.Point(12, 18);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(390, 24);
			this.Label2.Text = "No valid license";
			this.PictureBoxActivationFailure.Location = new System.Drawing.Point(420, 6);
			this.PictureBoxActivationFailure.Name = "PictureBoxActivationFailure";
			this.PictureBoxActivationFailure.Size = new System.Drawing.Size(48, 48);
			this.PictureBoxActivationFailure.TabStop = false;
			this.Label4.Location = new System.Drawing.Point(12, 72);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(456, 64);
			this.Label4.Text = "The license server did not accept the license. You need a valid license to use this product.\r\n\r\nTo buy a license, write to our sales team:";
			this.LinkLabelSalesEmail.Location = new System.Drawing.Point(12, 140);
			this.LinkLabelSalesEmail.Name = "LinkLabelSalesEmail";
			this.LinkLabelSalesEmail.Size = new System.Drawing.Size(456, 20);
			this.LinkLabelSalesEmail.TabIndex = 0;
			this.LinkLabelSalesEmail.Text = "Write to our sales team by e-mail";
			this.LinkLabelSalesEmail.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabelSalesEmail_LinkClicked);
			this.GradientPanelActivationNoLicenseText.Controls.Add(this.ButtonContinue);
			this.GradientPanelActivationNoLicenseText.Dock = DockStyle.Bottom;
			this.GradientPanelActivationNoLicenseText.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelActivationNoLicenseText.Name = "GradientPanelActivationNoLicenseText";
			this.GradientPanelActivationNoLicenseText.Size = new System.Drawing.Size(480, 48);
			this.ButtonContinue.DialogResult = DialogResult.OK;
			this.ButtonContinue.Location = new System.Drawing.Point(368, 11);
			this.ButtonContinue.Name = "ButtonContinue";
			this.ButtonContinue.Size = new System.Drawing.Size(100, 26);
			this.ButtonContinue.TabIndex = 0;
			this.ButtonContinue.Text = "&Continue";
			this.Controls.Add(this.GradientPanelActivationNoLicenseHeader);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.LinkLabelSalesEmail);
			this.Controls.Add(this.GradientPanelActivationNoLicenseText);
			this.Name = "ActivationNoLicense";
			this.Size = new System.Drawing.Size(480, 320);
			this.ResumeLayout(false);
		}
	#endregion

		private void LinkLabelSalesEmail_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the sales mail through the same helper that the other pages use.
			ManufacturerLinks.MailSupport();
		}
	}
}
