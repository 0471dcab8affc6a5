using System;
using System.Windows;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Runtime;
using System.Resources;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using System.Runtime.CompilerServices;

namespace ZALVATRA.ProductManager.Licensing
{
  public class Activation : System.Windows.Forms.Form
  {
    #region variables
    private System.ComponentModel.IContainer components = null;
    private string m_Referrer;
    private License m_LicenseInformation = new License();
    #endregion

    #region Constructor code
    public Activation()
	{
      InitializeComponent();
    }

    /// <summary>
    /// Runs the shared native-library check before the first use of the form.
    /// </summary>
    static Activation()
    {
      StaticProtect.Initialize();
    }
    #endregion

    #region Properties
    public string Referrer
    {
      get { return m_Referrer; }
      set { m_Referrer = value; }
    }

    /// <summary>
    /// The licence that the activation screens work on.
    /// </summary>
    public License LicenseInformation
    {
      get { return m_LicenseInformation; }
      set { m_LicenseInformation = value; }
    }
    #endregion

    #region Screen holder
    /// <summary>
    /// Shows _Screen as the only content of _Holder (a new Activation form when none is given),
    /// modally, and returns the DialogResult that the form closed with.
    /// </summary>
    internal static DialogResult ShowScreen(Activation _Holder, Control _Screen)
    {
      if (_Holder == null)
        _Holder = new Activation();
      _Holder.Controls.Clear();
      _Holder.ClientSize = _Screen.Size;
      _Holder.Controls.Add(_Screen);
      DialogResult result = _Holder.ShowDialog();
      _Holder.Controls.Remove(_Screen);
      return result;
    }
    #endregion

    #region Keyboard Shortcut handling
    /// <summary>
    /// Leaves every command key to the base form, so that the keys reach the screen that the form holds.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message _Msg, Keys _KeyData)
    {
      return base.ProcessCmdKey(ref _Msg, _KeyData);
    }
    #endregion

    #region event handling
    private void Activation_Load(object sender, System.EventArgs e) { }
    #endregion
#region automatic code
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
			this.SuspendLayout();
			this.ClientSize = new System.Drawing.Size(480, 320);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Activation";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Activation";
			this.Load += new System.EventHandler(this.Activation_Load);
			this.ResumeLayout(false);
		}
		#endregion
#endregion
	}
}
