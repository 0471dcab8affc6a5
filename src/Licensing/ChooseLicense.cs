/*
 * A standalone form where the user picks how to license the product: full with a key, trial,
 * private, or deactivation. Each button stores the matching LicenseType, invokes the handlers
 * added to its event and closes the form with OK. After ShowDialog returns OK, the caller reads
 * LicenseType and LicenseKey. The full, trial and private buttons are enabled from static flags
 * that are shared by all instances and read only when a form loads, so the flags must be set
 * before ShowDialog. The deactivation button is never disabled by this code.
 */
namespace ZALVATRA.ProductManager.Licensing
{
  using ZALVATRA.ProductManager.Diversity;
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  /// <summary>
  /// Summary description for ChooseLicense.
  /// </summary>
  public class ChooseLicense : System.Windows.Forms.Form
  {
    private LicenseType m_LicenseType;
    /// <summary>
    /// Only stored and returned through LicenseResult; nothing in this form sets or reads it
    /// otherwise.
    /// </summary>
    private LicenseResult m_LicenseResult;

	/// <summary>
	/// These static flags are shared by every ChooseLicense form. The static properties below read
	/// and write them; each form enables its buttons from them when it loads.
	/// </summary>
	private static bool m_PrivateEnabled = true;
	private static bool m_TrialEnabled = true;
	private static bool m_FullEnabled = true;

    private System.ComponentModel.IContainer components;
    private Panel panel1;
    private Button button1;
    private Label label1;
    private Label label2;
    private Panel panel2;
    private Button button2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private Panel panel3;
    private PictureBox pictureBox1;
    private LinkLabel linkLabel1;
    private GradientPanel gradientPanel1;
    private Panel panel4;
    private PictureBox pictureBox2;
    private Label label8;
    private LicenseKeyInput licenseKeyInput1;
    private PictureBox pictureBox3;
    private Button button3;
    private Panel panel5;
    private Button button4;
    private Label label9;
    private Label label10;
	private MethodInvoker m_OnFullVersionClicked;
	private MethodInvoker m_OnTrialVersionClicked;
	private MethodInvoker m_OnPrivateVersionClicked;
	private MethodInvoker m_OnDeactivationClicked;

    public ChooseLicense()
	{
      InitializeComponent();
    }

    static ChooseLicense()
    {
      StaticProtect.Initialize();
    }

	public event MethodInvoker OnPrivateVersionClicked { add { m_OnPrivateVersionClicked += value; } remove { m_OnPrivateVersionClicked -= value; } }

	public event MethodInvoker OnTrialVersionClicked { add { m_OnTrialVersionClicked += value; } remove { m_OnTrialVersionClicked -= value; } }

	public event MethodInvoker OnFullVersionClicked { add { m_OnFullVersionClicked += value; } remove { m_OnFullVersionClicked -= value; } }

	public event MethodInvoker OnDeactivationClicked { add { m_OnDeactivationClicked += value; } remove { m_OnDeactivationClicked -= value; } }

    #region Properties
    public string LicenseKey
    {
      // Joins the four key fields with dashes; an empty input gives "---".
      get { return licenseKeyInput1.Text;
      }
      set
      {
        // LicenseKeyInput splits the value at its dashes, so "AB12C-DE34F-GH56I-JK78L" fills the
        // four fields in order.
        licenseKeyInput1.Text = value;
      }
    }

    public LicenseType LicenseType
    {
      get { return m_LicenseType; }
      set { m_LicenseType = value; }
    }

    public LicenseResult LicenseResult
    {
      get { return m_LicenseResult; }
      set { m_LicenseResult = value; }
    }

    public static bool PrivateEnabled
    {
      get { return m_PrivateEnabled;}
      set { m_PrivateEnabled = value; }
    }

    public static bool TrialEnabled
    {
      get { return m_TrialEnabled;}
      set { m_TrialEnabled = value; }
    }

    public static bool FullEnabled
    {
      get { return m_FullEnabled;}
      set { m_FullEnabled = value; }
    }
    #endregion

    #region Event handling code

    /// <summary>
    /// Keeps the chosen licence type, tells the listeners and closes the form with OK.
    /// </summary>
    private void Choose(LicenseType _LicenseType, MethodInvoker _Clicked)
    {
      // Stored before the handlers run, so a handler that reads LicenseType already sees the new
      // choice.
      m_LicenseType = _LicenseType;
      if (_Clicked != null)
        _Clicked();
      // Setting DialogResult on a form shown modally closes it. The handlers have already returned
      // by then.
      this.DialogResult = DialogResult.OK;
    }

    private void button1_Click(object sender, EventArgs e) { Choose(LicenseType.Private, m_OnPrivateVersionClicked); }
    private void button2_Click(object sender, EventArgs e) { Choose(LicenseType.Trial, m_OnTrialVersionClicked); }
    private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
    {
      ManufacturerLinks.MailSupport();
    }
    private void button3_Click(object sender, EventArgs e) { Choose(LicenseType.Full, m_OnFullVersionClicked); }
    /// <summary>
    /// Deactivation also goes through Choose, so LicenseType becomes Deactivated and the form
    /// closes with OK, the same as the other choices.
    /// </summary>
    private void button4_Click(object sender, EventArgs e) { Choose(LicenseType.Deactivated, m_OnDeactivationClicked); }
    private void ChooseLicense_Load(object sender, EventArgs e)
    {
      // Read once at load, so changing the static flags while the form is open leaves these
      // buttons as they are.
      button1.Enabled = m_PrivateEnabled;
      button2.Enabled = m_TrialEnabled;
      button3.Enabled = m_FullEnabled;
    }
    /// <summary>
    /// Once the key text changes, pressing Enter clicks button3 and chooses the full license.
    /// </summary>
    private void licenseKeyInput1_TextChanged(object sender, EventArgs e) { this.AcceptButton = button3; }

    /// <summary>
    /// Passes null event arguments, which linkLabel1_LinkClicked does not read.
    /// </summary>
    private void pictureBox1_Click(object sender, EventArgs e) { linkLabel1_LinkClicked(sender, null); }
    #endregion

    #region automatic
    protected override void Dispose( bool disposing )
    {
      if( disposing && components != null )
        components.Dispose();
      base.Dispose( disposing );
    }

    #region Designer Component Code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button2 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.gradientPanel1 = new ZALVATRA.ProductManager.Diversity.GradientPanel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.label8 = new System.Windows.Forms.Label();
			this.licenseKeyInput1 = new ZALVATRA.ProductManager.Licensing.LicenseKeyInput();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.button3 = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.button4 = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.gradientPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label5, this.label6 });
			this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
			this.gradientPanel1.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.gradientPanel1.Name = "gradientPanel1";
			this.gradientPanel1.Size = new System.Drawing.Size(460, 56);
			this.gradientPanel1.TabIndex = 0;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(12, 8);
			this.label5.Size = new System.Drawing.Size(430, 20);
			this.label5.Text = "Choose your license";
			this.label5.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(12, 30);
			this.label6.Size = new System.Drawing.Size(430, 18);
			this.label6.Text = "Select how you want to use this product.";
			this.panel4.Controls.AddRange(new System.Windows.Forms.Control[] { this.pictureBox2, this.label8, this.licenseKeyInput1, this.pictureBox3, this.button3 });
			this.panel4.Location = new System.Drawing.Point(0, 60);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(460, 84);
			this.panel4.TabIndex = 1;
			this.pictureBox2.Location = new System.Drawing.Point(12, 8);
			this.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.label8.Location = new System.Drawing.Point(52, 8);
			this.label8.Size = new System.Drawing.Size(396, 18);
			this.label8.Text = "Full license: enter the license key that you bought.";
			this.label8.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.licenseKeyInput1.Location = new System.Drawing.Point(52, 34);
			this.licenseKeyInput1.Name = "licenseKeyInput1";
			this.licenseKeyInput1.Size = new System.Drawing.Size(242, 20);
			this.licenseKeyInput1.TabIndex = 2;
			this.licenseKeyInput1.TextChanged += new System.EventHandler(this.licenseKeyInput1_TextChanged);
			this.pictureBox3.Location = new System.Drawing.Point(300, 34);
			this.pictureBox3.Size = new System.Drawing.Size(20, 20);
			this.button3.Location = new System.Drawing.Point(364, 32);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(84, 26);
			this.button3.TabIndex = 3;
			this.button3.Text = "Activate";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] { this.label3, this.label4, this.button2 });
			this.panel2.Location = new System.Drawing.Point(0, 148);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(460, 64);
			this.panel2.TabIndex = 4;
			this.label3.Location = new System.Drawing.Point(12, 8);
			this.label3.Size = new System.Drawing.Size(340, 18);
			this.label3.Text = "Trial version";
			this.label3.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.label4.Location = new System.Drawing.Point(12, 28);
			this.label4.Size = new System.Drawing.Size(340, 30);
			this.label4.Text = "Use the full product free of charge for the trial period.";
			this.button2.Location = new System.Drawing.Point(364, 18);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(84, 26);
			this.button2.TabIndex = 5;
			this.button2.Text = "Trial";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.label2, this.button1 });
			this.panel1.Location = new System.Drawing.Point(0, 216);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(460, 64);
			this.panel1.TabIndex = 6;
			this.label1.Location = new System.Drawing.Point(12, 8);
			this.label1.Size = new System.Drawing.Size(340, 18);
			this.label1.Text = "Private license";
			this.label1.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(12, 28);
			this.label2.Size = new System.Drawing.Size(340, 30);
			this.label2.Text = "Free of charge for private, non-commercial use.";
			this.button1.Location = new System.Drawing.Point(364, 18);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(84, 26);
			this.button1.TabIndex = 7;
			this.button1.Text = "Private";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.panel5.Controls.AddRange(new System.Windows.Forms.Control[] { this.label9, this.label10, this.button4 });
			this.panel5.Location = new System.Drawing.Point(0, 284);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(460, 64);
			this.panel5.TabIndex = 8;
			this.label9.Location = new System.Drawing.Point(12, 8);
			this.label9.Size = new System.Drawing.Size(340, 18);
			this.label9.Text = "Deactivation";
			this.label9.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.label10.Location = new System.Drawing.Point(12, 28);
			this.label10.Size = new System.Drawing.Size(340, 30);
			this.label10.Text = "Remove the license from this computer.";
			this.button4.Location = new System.Drawing.Point(364, 18);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(84, 26);
			this.button4.TabIndex = 9;
			this.button4.Text = "Deactivate";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] { this.pictureBox1, this.label7, this.linkLabel1 });
			this.panel3.Location = new System.Drawing.Point(0, 352);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(460, 40);
			this.panel3.TabIndex = 10;
			this.pictureBox1.Location = new System.Drawing.Point(12, 10);
			this.pictureBox1.Size = new System.Drawing.Size(20, 20);
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			this.label7.Location = new System.Drawing.Point(38, 12);
			this.label7.Size = new System.Drawing.Size(150, 18);
			this.label7.Text = "Need a license key?";
			this.linkLabel1.Location = new System.Drawing.Point(190, 12);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(200, 18);
			this.linkLabel1.TabIndex = 11;
			this.linkLabel1.Text = "Write to sales";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			this.ClientSize = new System.Drawing.Size(460, 396);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.gradientPanel1, this.panel4, this.panel2, this.panel1, this.panel5, this.panel3 });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChooseLicense";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "License activation";
			this.Load += new System.EventHandler(this.ChooseLicense_Load);
			this.ResumeLayout(false);
		}
		#endregion
  #endregion
	}
}
