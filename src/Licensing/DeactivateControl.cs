/*
 * A wizard page for deactivating the license, with a progress bar for the deactivation request.
 * Like the activation page, it sends nothing itself: Continue and Back only invoke the handlers
 * added to OnContinueClicked and OnBackClicked, and the host updates the bar through Progress.
 * Cancel closes the holding form with DialogResult.Cancel through the button's DialogResult.
 */
namespace ZALVATRA.ProductManager.Licensing
{
	using ZALVATRA.ProductManager.Diversity;

	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for DeactivateControl.
	/// </summary>
	public class DeactivateControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ProgressBar ProgressBarActivation;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDeactivateTop;
		private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelActivateBottom;
		private System.Windows.Forms.PictureBox PictureBoxDeactivateControlDialog;
		private System.Windows.Forms.Button ButtonContinue;
		private System.Windows.Forms.Button ButtonBack;
		private System.Windows.Forms.Button ButtonCancel;

    /// <summary>
    /// Null until a handler is added through OnContinueClicked.
    /// </summary>
    private MethodInvoker m_OnContinueClicked;
    private MethodInvoker m_OnBackClicked;

    public DeactivateControl()
    {
      InitializeComponent();
    }

    static DeactivateControl()
    {
      StaticProtect.Initialize();
    }

    /// <summary>
    /// Custom add and remove accessors. Handlers passed in are stored in m_OnContinueClicked.
    /// </summary>
    public event MethodInvoker OnContinueClicked { add { m_OnContinueClicked += value; } remove { m_OnContinueClicked -= value; } }

    public event MethodInvoker OnBackClicked { add { m_OnBackClicked += value; } remove { m_OnBackClicked -= value; } }

    /// <summary>
    /// Returns the live bar, so the caller sets its range and value directly.
    /// </summary>
    public ProgressBar Progress
    {
      get { return ProgressBarActivation; }
    }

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
			this.GradientPanelDeactivateTop = new GradientPanel();
			this.label1 = new Label();
			this.PictureBoxDeactivateControlDialog = new PictureBox();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.ProgressBarActivation = new ProgressBar();
			this.GradientPanelActivateBottom = new GradientPanel();
			this.ButtonBack = new Button();
			this.ButtonContinue = new Button();
			this.ButtonCancel = new Button();
			this.SuspendLayout();
			this.GradientPanelDeactivateTop.Controls.Add(this.label1);
			this.GradientPanelDeactivateTop.Controls.Add(this.PictureBoxDeactivateControlDialog);
			this.GradientPanelDeactivateTop.Dock = DockStyle.Top;
			this.GradientPanelDeactivateTop.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelDeactivateTop.Name = "GradientPanelDeactivateTop";
			this.GradientPanelDeactivateTop.Size = new System.Drawing.Size(480, 60);
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(12, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(390, 24);
			this.label1.Text = "Deactivate your license";
			this.PictureBoxDeactivateControlDialog.Location = new System.Drawing.Point(420, 6);
			this.PictureBoxDeactivateControlDialog.Name = "PictureBoxDeactivateControlDialog";
			this.PictureBoxDeactivateControlDialog.Size = new System.Drawing.Size(48, 48);
			this.PictureBoxDeactivateControlDialog.TabStop = false;
			this.label2.Location = new System.Drawing.Point(12, 72);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(456, 36);
			this.label2.Text = "Deactivation releases the license on this computer, so that you can activate it on another one.";
			this.label3.Location = new System.Drawing.Point(12, 112);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(456, 20);
			this.label3.Text = "You need a connection to the Internet.";
			this.label4.Location = new System.Drawing.Point(12, 136);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(456, 36);
			this.label4.Text = "Click Continue to send the deactivation request to the license server.";
			this.label5.Location = new System.Drawing.Point(12, 190);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(456, 20);
			this.label5.Text = "Progress of the deactivation request:";
			this.ProgressBarActivation.Location = new System.Drawing.Point(12, 214);
			this.ProgressBarActivation.Name = "ProgressBarActivation";
			this.ProgressBarActivation.Size = new System.Drawing.Size(456, 20);
			this.GradientPanelActivateBottom.Controls.Add(this.ButtonBack);
			this.GradientPanelActivateBottom.Controls.Add(this.ButtonContinue);
			this.GradientPanelActivateBottom.Controls.Add(this.ButtonCancel);
			this.GradientPanelActivateBottom.Dock = DockStyle.Bottom;
			this.GradientPanelActivateBottom.EndColor = System.Drawing.SystemColors.ActiveCaption;
			this.GradientPanelActivateBottom.Name = "GradientPanelActivateBottom";
			this.GradientPanelActivateBottom.Size = new System.Drawing.Size(480, 48);
			this.ButtonBack.Location = new System.Drawing.Point(174, 11);
			this.ButtonBack.Name = "ButtonBack";
			this.ButtonBack.Size = new System.Drawing.Size(90, 26);
			this.ButtonBack.TabIndex = 0;
			this.ButtonBack.Text = "< &Back";
			this.ButtonBack.Click += new System.EventHandler(this.ButtonBack_Click);
			this.ButtonContinue.Location = new System.Drawing.Point(276, 11);
			this.ButtonContinue.Name = "ButtonContinue";
			this.ButtonContinue.Size = new System.Drawing.Size(90, 26);
			this.ButtonContinue.TabIndex = 1;
			this.ButtonContinue.Text = "&Continue";
			this.ButtonContinue.Click += new System.EventHandler(this.ButtonContinue_Click);
			this.ButtonCancel.DialogResult = DialogResult.Cancel;
			this.ButtonCancel.Location = new System.Drawing.Point(378, 11);
			this.ButtonCancel.Name = "ButtonCancel";
			this.ButtonCancel.Size = new System.Drawing.Size(90, 26);
			this.ButtonCancel.TabIndex = 2;
			this.ButtonCancel.Text = "Cancel";
			this.Controls.Add(this.GradientPanelDeactivateTop);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.ProgressBarActivation);
			this.Controls.Add(this.GradientPanelActivateBottom);
			this.Name = "DeactivateControl";
			this.Size = new System.Drawing.Size(480, 320);
			this.ResumeLayout(false);
		}
    #endregion

    #region Event handling

    private void ButtonContinue_Click(object sender, System.EventArgs e)
    {
      // Checked for null because invoking a delegate with no handlers would throw
      // NullReferenceException.
      if (m_OnContinueClicked != null)
        m_OnContinueClicked();
    }

    private void ButtonBack_Click(object sender, System.EventArgs e)
    {
      // Same null check; Back does nothing when no handler was added.
      if (m_OnBackClicked != null)
        m_OnBackClicked();
    }
    #endregion
  }
}
