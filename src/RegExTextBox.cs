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
    InitializeComponent();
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
    get { return m_pattern;}
    set { m_pattern = value; }
  }

  public override string Text
  {
    get { return base.Text;}
    set { base.Text = value; }
  }
  #endregion

  protected override void Dispose(bool disposing)
  {
    if (disposing && components != null)
      components.Dispose();
    base.Dispose(disposing);
  }

#region Designer Component Code
  private void InitializeComponent()
  {
    components = new System.ComponentModel.Container();
  }
#endregion

#region Event handling code
  /// <summary>
  /// Refuses a typed character that would make the text fail the pattern.
  /// </summary>
  protected override void OnKeyPress(KeyPressEventArgs e)
  {
    if (!char.IsControl(e.KeyChar) && !IsValidInput(WouldBeText(e.KeyChar.ToString())))
      e.Handled = true;
    base.OnKeyPress(e);
  }

  /// <summary>
  /// Refuses a paste (Ctrl+V, Shift+Insert) that would make the text fail the pattern.
  /// </summary>
  protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
  {
    if ((keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
      && Clipboard.ContainsText() && !IsValidInput(WouldBeText(Clipboard.GetText())))
      return true;
    return base.ProcessCmdKey(ref msg, keyData);
  }

  /// <summary>
  /// Whether the whole text matches the pattern; an empty pattern allows everything.
  /// </summary>
  protected virtual bool IsValidInput(string _text)
  {
    return string.IsNullOrEmpty(m_pattern) || System.Text.RegularExpressions.Regex.IsMatch(_text, "^(?:" + m_pattern + ")$");
  }

  /// <summary>
  /// The text as it would be with _insert in place of the selection.
  /// </summary>
  private string WouldBeText(string _insert)
  {
    return base.Text.Substring(0, SelectionStart) + _insert + base.Text.Substring(SelectionStart + SelectionLength);
  }
	#endregion
}
