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
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
