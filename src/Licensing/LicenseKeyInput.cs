/*
 * A key entry made of four boxes. Each box takes at most five letters or digits, enforced by
 * RegExTextBox's pattern and by MaxLength. Focus moves to the next box when one is full, and any
 * change in any box raises this control's own TextChanged. Text joins the boxes with dashes when
 * read and splits the value at dashes when set.
 */
namespace ZALVATRA.ProductManager.Licensing
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
	
	public class LicenseKeyInput : UserControl
	{
		private System.ComponentModel.IContainer components;
		private RegExTextBox LicenseInput1;
		private RegExTextBox LicenseInput2;
		private RegExTextBox LicenseInput3;
		private RegExTextBox LicenseInputField4;
		private Label label1;
		private Label label2;
		private Label label3;

		public LicenseKeyInput()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		static LicenseKeyInput()
		{
			StaticProtect.Initialize();
		}

		#region Component Designer generated code
      protected override void Dispose(bool disposing)
      {
        if (disposing && components != null)
          components.Dispose();
        base.Dispose(disposing);
      }

		private void InitializeComponent() 
		{
			this.LicenseInput1 = new RegExTextBox();
			this.LicenseInput2 = new RegExTextBox();
			this.LicenseInput3 = new RegExTextBox();
			this.LicenseInputField4 = new RegExTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.LicenseInput1.Location = new System.Drawing.Point(0, 0);
			this.LicenseInput1.MaxLength = 5;
			this.LicenseInput1.Name = "LicenseInput1";
			this.LicenseInput1.Pattern = "[A-Za-z0-9]{0,5}";
			this.LicenseInput1.Size = new System.Drawing.Size(50, 20);
			this.LicenseInput1.TabIndex = 0;
			this.LicenseInput1.TextChanged += new System.EventHandler(this.LicenseInput1_TextChanged);
			this.LicenseInput2.Location = new System.Drawing.Point(64, 0);
			this.LicenseInput2.MaxLength = 5;
			this.LicenseInput2.Name = "LicenseInput2";
			this.LicenseInput2.Pattern = "[A-Za-z0-9]{0,5}";
			this.LicenseInput2.Size = new System.Drawing.Size(50, 20);
			this.LicenseInput2.TabIndex = 1;
			this.LicenseInput2.TextChanged += new System.EventHandler(this.LicenseInput2_TextChanged);
			this.LicenseInput3.Location = new System.Drawing.Point(128, 0);
			this.LicenseInput3.MaxLength = 5;
			this.LicenseInput3.Name = "LicenseInput3";
			this.LicenseInput3.Pattern = "[A-Za-z0-9]{0,5}";
			this.LicenseInput3.Size = new System.Drawing.Size(50, 20);
			this.LicenseInput3.TabIndex = 2;
			this.LicenseInput3.TextChanged += new System.EventHandler(this.LicenseInput3_TextChanged);
			this.LicenseInputField4.Location = new System.Drawing.Point(192, 0);
			this.LicenseInputField4.MaxLength = 5;
			this.LicenseInputField4.Name = "LicenseInputField4";
			this.LicenseInputField4.Pattern = "[A-Za-z0-9]{0,5}";
			this.LicenseInputField4.Size = new System.Drawing.Size(50, 20);
			this.LicenseInputField4.TabIndex = 3;
			this.LicenseInputField4.TextChanged += new System.EventHandler(this.LicenseInput4_TextChanged);
			this.label1.Location = new System.Drawing.Point(52, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(10, 16);
			this.label1.Text = "-";
			this.label2.Location = new System.Drawing.Point(116, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(10, 16);
			this.label2.Text = "-";
			this.label3.Location = new System.Drawing.Point(180, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(10, 16);
			this.label3.Text = "-";
			this.Controls.Add(this.LicenseInput1);
			this.Controls.Add(this.LicenseInput2);
			this.Controls.Add(this.LicenseInput3);
			this.Controls.Add(this.LicenseInputField4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Name = "LicenseKeyInput";
			this.Size = new System.Drawing.Size(242, 20);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
#endregion

    #region Properties

    public override string Text
    {
      // Boxes holding AB12C, DE34F, GH56I and JK78L give "AB12C-DE34F-GH56I-JK78L"; empty boxes
      // still keep their dashes.
      get { return LicenseInput1.Text + "-" + LicenseInput2.Text + "-" + LicenseInput3.Text + "-" + LicenseInputField4.Text; }
      set
      {
        // Appending three dashes makes sure there are at least four parts, so a value with fewer
        // dashes, even an empty one, leaves the later boxes empty. For "AB-CD" the boxes become
        // AB, CD, "" and "". Parts after the fourth are dropped. Values set here are not checked
        // against the pattern or MaxLength, which apply only to typing and pasting.
        string[] parts = (value + "---").Split('-');
        LicenseInput1.Text = parts[0];
        LicenseInput2.Text = parts[1];
        LicenseInput3.Text = parts[2];
        LicenseInputField4.Text = parts[3];
      }
    }

		public TextBox LicenseInput4
		{
			get { return LicenseInputField4; }
		}
    #endregion

    #region Event handling
    private void LicenseInput1_TextChanged(object sender, System.EventArgs e)
    {
      // Focus moves once the box holds MaxLength (5) characters; the last box has no next box to
      // move to.
      if (LicenseInput1.TextLength == LicenseInput1.MaxLength)
        LicenseInput2.Focus();
      // Each box's change is raised as this control's TextChanged, which ChooseLicense uses to
      // make Activate the accept button.
      OnTextChanged(e);
    }

    private void LicenseInput2_TextChanged(object sender, System.EventArgs e)
    {
      if (LicenseInput2.TextLength == LicenseInput2.MaxLength)
        LicenseInput3.Focus();
      OnTextChanged(e);
    }

    private void LicenseInput3_TextChanged(object sender, System.EventArgs e)
    {
      if (LicenseInput3.TextLength == LicenseInput3.MaxLength)
        LicenseInputField4.Focus();
      OnTextChanged(e);
    }

    private void LicenseInput4_TextChanged(object sender, System.EventArgs e)
    {
      OnTextChanged(e);
    }
    #endregion
  }
}
