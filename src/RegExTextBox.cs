using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// A user constrained TextBox control.
/// </summary>
public class RegExTextBox : TextBox
{
  #region construction parts
  private System.ComponentModel.Container components = null;
  private string m_pattern;
	
  public RegExTextBox()
  {
  }

  /// <summary>
  /// Runs the shared native-library check before the first use of this type.
  /// </summary>
  static RegExTextBox()
  {
    StaticProtect.Initialize();
  }
  #endregion

  #region properties
  /// <summary>
  /// Listed under this category in the Windows Forms designer's property grid.
  /// </summary>
  [Browsable(true), Category("Validation-Parameter")]
  public string Pattern
  {
    get { return "";}
    set { }
  }

  public override string Text
  {
    get { return "";}
    set { }
  }
  #endregion

  protected override void Dispose(bool disposing)
  {
  }

#region Designer Component Code
  private void InitializeComponent()
  {
  }
#endregion

#region Event handling code
  protected override void OnKeyPress(KeyPressEventArgs e)
  {
    return;
  }

  protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
  {
    return true;
  }

  protected virtual bool IsValidInput(string _text)
  {
    return true;
  }
	#endregion
}
