using System.Windows.Forms;

namespace ZALVATRA.ProductManager.Update
{
    /**
     * <summary>
     * A simple form to hold a ShowDialog.
     * </summary>
     */
    public class UpdateForm : Form
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel;

        public UpdateForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows _Screen as the only content of the panel and sizes the form to it.
        /// </summary>
        internal void ShowScreen(Control _Screen)
        {
            panel.Controls.Clear();
            ClientSize = _Screen.Size;
            panel.Controls.Add(_Screen);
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
            this.panel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Name = "panel";
            this.panel.TabIndex = 0;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update";
            this.ResumeLayout(false);
        }
    }
}
