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
    private LicenseResult m_LicenseResult;

	/// <summary>
	/// These static flags are shared by every ChooseLicense form. The static properties below do
	/// not read them.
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
    }

    /// <summary>
    /// Runs the shared native-library check before the first use of the form.
    /// </summary>
    static ChooseLicense()
    {
      StaticProtect.Initialize();
    }

	public event MethodInvoker OnPrivateVersionClicked { add {} remove {} }

	public event MethodInvoker OnTrialVersionClicked { add {} remove {} }

	public event MethodInvoker OnFullVersionClicked { add {} remove {} }

	public event MethodInvoker OnDeactivationClicked { add {} remove {} }

    #region Properties
    public string LicenseKey
    {
      get { return "";
      }
      set
      {
      }
    }

    public LicenseType LicenseType
    {
      // Returns the shared StaticProtect value, not m_LicenseType.
      get { return StaticProtect.m_LicensType; }
      set { }
    }

    public LicenseResult LicenseResult
    {
      // Returns the shared StaticProtect value, not m_LicenseResult.
      get { return StaticProtect.m_LicenseResult; }
      set { }
    }

    /// <summary>
    /// Static, so it applies to every ChooseLicense form rather than to one instance.
    /// </summary>
    public static bool PrivateEnabled
    {
      get { return true;}
      set { }
    }

    public static bool TrialEnabled
    {
      get { return true;}
      set { }
    }

    public static bool FullEnabled
    {
      get { return true;}
      set { }
    }
    #endregion

    #region Event handling code

    private void button1_Click(object sender, EventArgs e) { }
    private void button2_Click(object sender, EventArgs e) { }
    private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) { }
    private void button3_Click(object sender, EventArgs e) { }
    private void button4_Click(object sender, EventArgs e) { }
    private void ChooseLicense_Load(object sender, EventArgs e) { }
    private void licenseKeyInput1_TextChanged(object sender, EventArgs e) { }

    private void pictureBox1_Click(object sender, EventArgs e) { }
    #endregion

    #region automatic
    protected override void Dispose( bool disposing )
    {
    }

    #region Designer Component Code
		private void InitializeComponent()
		{
	    }
		#endregion
  #endregion
	}
}
