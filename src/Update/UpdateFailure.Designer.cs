using ZALVATRA.ProductManager.Licensing;

namespace ZALVATRA.ProductManager.Update
{
    /**
     * <summary>
     * Control to indicate that an error occurred while searching
     * for updates or downloading them.
     * </summary>
     */
    public class UpdateFailure : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.TextBox txtErrorConsole;

        private System.Windows.Forms.Label labelTitle;

        private System.Windows.Forms.Label labelMessage;

        private System.Windows.Forms.Button ButtonOk;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelDark;

        private ZALVATRA.ProductManager.Diversity.GradientPanel GradientPanelLight;

        private System.Windows.Forms.PictureBox PictureBoxLogo;

        private System.ComponentModel.Container components;

        private System.Collections.Generic.List<System.Exception> m_Errors = new System.Collections.Generic.List<System.Exception>();

        public UpdateFailure()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets all recorded errors.
        /// </summary>
        public System.Collections.Generic.List<System.Exception> Errors
        {
            get
            {
                return m_Errors;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtErrorConsole = new System.Windows.Forms.TextBox();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelMessage = new System.Windows.Forms.Label();
            this.ButtonOk = new System.Windows.Forms.Button();
            this.GradientPanelDark = new ZALVATRA.ProductManager.Diversity.GradientPanel();
            this.GradientPanelLight = new ZALVATRA.ProductManager.Diversity.GradientPanel();
            this.PictureBoxLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLogo)).BeginInit();
            this.GradientPanelDark.SuspendLayout();
            this.GradientPanelLight.SuspendLayout();
            this.SuspendLayout();
            this.PictureBoxLogo.Location = new System.Drawing.Point(12, 8);
            this.PictureBoxLogo.Name = "PictureBoxLogo";
            this.PictureBoxLogo.Size = new System.Drawing.Size(56, 56);
            this.PictureBoxLogo.TabStop = false;
            this.GradientPanelDark.StartColor = System.Drawing.SystemColors.ActiveCaption;
            this.GradientPanelDark.EndColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.GradientPanelDark.Controls.Add(this.PictureBoxLogo);
            this.GradientPanelDark.Location = new System.Drawing.Point(0, 0);
            this.GradientPanelDark.Name = "GradientPanelDark";
            this.GradientPanelDark.Size = new System.Drawing.Size(480, 72);
            this.GradientPanelLight.StartColor = System.Drawing.SystemColors.Window;
            this.GradientPanelLight.EndColor = System.Drawing.SystemColors.ActiveCaption;
            this.GradientPanelLight.Controls.Add(this.labelTitle);
            this.GradientPanelLight.Location = new System.Drawing.Point(0, 72);
            this.GradientPanelLight.Name = "GradientPanelLight";
            this.GradientPanelLight.Size = new System.Drawing.Size(480, 36);
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(12, 9);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(456, 20);
            this.labelTitle.Text = "Update failed";
            this.labelMessage.Location = new System.Drawing.Point(12, 120);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(456, 20);
            this.labelMessage.Text = "An error occurred while searching for or downloading the update:";
            this.txtErrorConsole.Location = new System.Drawing.Point(12, 145);
            this.txtErrorConsole.Multiline = true;
            this.txtErrorConsole.Name = "txtErrorConsole";
            this.txtErrorConsole.ReadOnly = true;
            this.txtErrorConsole.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtErrorConsole.Size = new System.Drawing.Size(456, 125);
            this.txtErrorConsole.TabIndex = 1;
            this.ButtonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonOk.Location = new System.Drawing.Point(393, 285);
            this.ButtonOk.Name = "ButtonOk";
            this.ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.ButtonOk.TabIndex = 0;
            this.ButtonOk.Text = "OK";
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            this.Controls.Add(this.ButtonOk);
            this.Controls.Add(this.txtErrorConsole);
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.GradientPanelLight);
            this.Controls.Add(this.GradientPanelDark);
            this.Name = "UpdateFailure";
            this.Size = new System.Drawing.Size(480, 320);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxLogo)).EndInit();
            this.GradientPanelDark.ResumeLayout(false);
            this.GradientPanelLight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Show all recorded errors in the error-console
        /// </summary>
        public void ShowErrors()
        {
            string[] lines = new string[m_Errors.Count];
            for (int i = 0; i < m_Errors.Count; i++)
            {
                lines[i] = m_Errors[i].Message;
            }
            txtErrorConsole.Lines = lines;
        }

        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            FindForm().Close();
        }
    }
}
