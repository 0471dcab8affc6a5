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
    #endregion

    #region Constructor code
    public Activation()
	{
    }

    /// <summary>
    /// Runs the shared native-library check before the first use of the form.
    /// </summary>
    static Activation()
    {
      StaticProtect.Initialize();
    }
    #endregion

    #region Keyboard Shortcut handling
    /// <summary>
    /// Returning true marks every command key as handled, so none of them reach the base form.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message _Msg, Keys _KeyData)
    {
      return true;
    }
    #endregion

    #region event handling
    private void Activation_Load(object sender, System.EventArgs e) { }
    #endregion
#region automatic code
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
