/*
 * Holds two separate pieces: the page that confirms a successful activation, and StaticProtect,
 * the check that the static constructor of each licensing class calls before that class is first
 * used. The success page closes its holder with DialogResult.OK from a Click handler, not through
 * the button's DialogResult property. StaticProtect.Initialize looks for this assembly among the
 * modules loaded in the current process and passes its path and base address to a native library.
 * If that library cannot be found for either of its two check entry points, Initialize shows a
 * message and calls Application.Exit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

using ZALVATRA.ProductManager.Diversity;
using ZALVATRA.ProductManager.Licensing;

namespace ZALVATRA.ProductManager.Licensing
{
	/// <summary>
	/// Summary description for ActivationSuccess.
	/// </summary>
	public class ActivationSuccess : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label LabelThankYou;
		private System.Windows.Forms.Label LabelSuccessText;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelActivationSuccess;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelHeader;
		private System.Windows.Forms.PictureBox PictureBoxActivationSuccessDialog;
		private System.Windows.Forms.Button ButtonContinue;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ActivationSuccess()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		static ActivationSuccess()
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
		public ActivationSuccess(Activation _Activation, LicenseType _LicenseType) : this()
		{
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.GradientPanelHeader = new GradientPanel();
			this.LabelThankYou = new Label();
			this.PictureBoxActivationSuccessDialog = new PictureBox();
			this.LabelSuccessText = new Label();
			this.GradientPanelActivationSuccess = new GradientPanel();
			this.ButtonContinue = new Button();
			this.SuspendLayout();
			this.GradientPanelHeader.Controls.Add(this.LabelThankYou);
			this.GradientPanelHeader.Controls.Add(this.PictureBoxActivationSuccessDialog);
			this.GradientPanelHeader.Dock = DockStyle.Top;
			this.GradientPanelHeader.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelHeader.Name = "GradientPanelHeader";
			this.GradientPanelHeader.Size = new System.Drawing.Size(480, 60);
			this.LabelThankYou.BackColor = System.Drawing.Color.Transparent;
			this.LabelThankYou.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.LabelThankYou.Location = new System.Drawing.Point(12, 18);
			this.LabelThankYou.Name = "LabelThankYou";
			this.LabelThankYou.Size = new System.Drawing.Size(390, 24);
			this.LabelThankYou.Text = "Thank you for activating";
			this.PictureBoxActivationSuccessDialog.Location = new System.Drawing.Point(420, 6);
			this.PictureBoxActivationSuccessDialog.Name = "PictureBoxActivationSuccessDialog";
			this.PictureBoxActivationSuccessDialog.Size = new System.Drawing.Size(48, 48);
			this.PictureBoxActivationSuccessDialog.TabStop = false;
			this.LabelSuccessText.Location = new System.Drawing.Point(12, 72);
			this.LabelSuccessText.Name = "LabelSuccessText";
			this.LabelSuccessText.Size = new System.Drawing.Size(456, 80);
			this.LabelSuccessText.Text = "Your license has been activated. You can now use all the features that your license covers.\r\n\r\nClick Continue to start working.";
			this.GradientPanelActivationSuccess.Controls.Add(this.ButtonContinue);
			this.GradientPanelActivationSuccess.Dock = DockStyle.Bottom;
			this.GradientPanelActivationSuccess.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelActivationSuccess.Name = "GradientPanelActivationSuccess";
			this.GradientPanelActivationSuccess.Size = new System.Drawing.Size(480, 48);
			this.ButtonContinue.Location = new System.Drawing.Point(368, 11);
			this.ButtonContinue.Name = "ButtonContinue";
			this.ButtonContinue.Size = new System.Drawing.Size(100, 26);
			this.ButtonContinue.TabIndex = 0;
			this.ButtonContinue.Text = "&Continue";
			this.ButtonContinue.Click += new System.EventHandler(this.ButtonContinue_Click);
			this.Controls.Add(this.GradientPanelHeader);
			this.Controls.Add(this.LabelSuccessText);
			this.Controls.Add(this.GradientPanelActivationSuccess);
			this.Name = "ActivationSuccess";
			this.Size = new System.Drawing.Size(480, 320);
			this.ResumeLayout(false);
		}
		#endregion

		private void ButtonContinue_Click(object sender, System.EventArgs e)
		{
			// ParentForm is the Activation form into which ShowScreen placed this page. Setting
			// DialogResult on a form shown modally closes it, so ShowScreen returns OK.
			this.ParentForm.DialogResult = DialogResult.OK;
		}
	}
} 


class StaticProtect
{
  private static bool m_RunOnFirstInstance = false;

  internal static ZALVATRA.ProductManager.Licensing.LicenseType m_LicensType;
  internal static ZALVATRA.ProductManager.Licensing.LicenseResult m_LicenseResult;
  internal static DialogResult m_DialogResult;
  internal static System.Drawing.Color m_FieldColor;

  // native library functions
  [DllImport("ZALVATRA.ProductManager_nat.dll", CharSet = CharSet.Unicode, ExactSpelling=true, CallingConvention = CallingConvention.StdCall)]
  internal static extern bool CheckMemoryEx( [MarshalAs (UnmanagedType.BStr)] string _path, int _curr_base_mem );
  /// <summary>
  /// Both check entry points take the path as a BSTR and use stdcall. A missing library raises
  /// DllNotFoundException at the first call, not when the class loads, so Initialize catches it
  /// around each call.
  /// </summary>
  [DllImport("ZALVATRA.ProductManager_nat.dll", CharSet = CharSet.Unicode, ExactSpelling=true, CallingConvention = CallingConvention.StdCall)]
  internal static extern bool CheckMemory([MarshalAs (UnmanagedType.BStr)] string path, int lowaddr );
  [DllImport("ZALVATRA.ProductManager_nat.dll", CharSet = CharSet.Unicode, ExactSpelling=true, CallingConvention = CallingConvention.StdCall)]
  internal static extern void ShowDebugMessage([MarshalAs (UnmanagedType.BStr)] string msg );

#region ref_assembly
  private static bool bExit = false;
  private static bool runcheck = false;
  /// <summary>
  /// Set on the first call to Initialize so that the module scan runs once, however many static
  /// constructors call Initialize.
  /// </summary>
  private static bool First = false;
#endregion

#region "Security functions"

  internal static void SecureLibraryLoad(bool dummy)
  {
  }

#region Security Check Functions
  // Inverts every character of the given string
  internal static string SecureMemoryAssemblyEx(string _path)
  {
    string _retvalue = "";

    for(int j=0; j<_path.Length ; j++)
    {
      // The cast to byte keeps only the low 8 bits of each character, which are then taken from
      // 255; for example 'A' (65) becomes (char)190. For characters below 256, applying the method
      // twice gives back the input.
      _retvalue += (char)(255 - (byte)_path[j]);
    }
    return _retvalue;
  }

  internal static string Base64Decode(string inputstr)
  {
    byte[] data = Convert.FromBase64String(inputstr);
    // Encoding.Unicode reads the bytes as UTF-16 little-endian, two bytes per character, so the
    // Base64 text must encode text in that form.
    string decodedstr = System.Text.Encoding.Unicode.GetString(data, 0, data.Length);
    return decodedstr;
  }

  internal static int SecureLimitActivation() 
  {
    return 0;
  }

  internal static object AvailableLicenseKeys() 
  {
    object c = null;
	return c;
  }

  internal static void ReferencedAssembly()
  {
	return;
  }
#endregion

  internal static void Initialize()
  {
    // Many static constructors call Initialize, and this flag keeps every call after the first
    // from doing anything.
    if(First == false)
    {
      First = true;
      // The assembly's full file path is compared with each module's FileName by exact,
      // case-sensitive string equality.
      string _path = typeof(StaticProtect).Assembly.Location.ToString();
      for(int i = 0;  i < System.Diagnostics.Process.GetCurrentProcess().Modules.Count ; i++)
      {
        try
        {
          if(System.Diagnostics.Process.GetCurrentProcess().Modules[i].FileName.ToString() == _path.ToString())
          {
            // The base address of the module whose path matched is passed to the native check
            // together with the path.
            int _baseaddr = System.Diagnostics.Process.GetCurrentProcess().Modules[i].BaseAddress.ToInt32();
            // security test implace
            bool _retval;
            try
            {
              // CheckMemoryEx is tried first. Only a DllNotFoundException sends the code on to
              // CheckMemory with the same arguments.
              _retval = CheckMemoryEx( _path, _baseaddr);
            }
            catch(DllNotFoundException e)
            {
              try
              {
                bool _retvalue;
                _retvalue = CheckMemory( _path, _baseaddr);
              }
              catch(DllNotFoundException e3)
              {
                try
                {
                  // Reached only when neither native entry point could be found.
                  MessageBox.Show("Can't find native library!" +
                    "  Please install the " +
                    " native library to your local directory or to your system(32) directory.",
                    "'ZALVATRA.ProductManager_nat.dll' not found!");
                  // Application.Exit does not stop the current thread, so the static constructor
                  // that called Initialize still returns normally afterwards.
                  Application.Exit();
                  Application.DoEvents();
                }
                catch
                {
                }
              }
            }
            // Stops at the first module whose path matches, so the native check runs at most once.
            break;
          }
        }
        catch(DllNotFoundException e2)
        {
          // iserror (do nothing)
        }
      }
    }
  }

#endregion

}
