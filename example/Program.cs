using System;
using System.Windows.Forms;
using ZALVATRA.ProductManager;
using ZALVATRA.ProductManager.Licensing;
using ZALVATRA.ProductManager.Update;

/// <summary>
/// A host program's part: point the library at the manufacturer's server (the stub server here),
/// check the licence, show the licence dialog when it is required, and offer an update check.
/// </summary>
static class Program
{
    private const string ProductId = "EXAMPLE-PRODUCT";

    [STAThread]
    static void Main(string[] args)
    {
        string server = args.Length > 0 ? args[0] : "http://127.0.0.1:8123/";
        ManufacturerLinks.ProductActivation = server + "activate";
        ManufacturerLinks.ProductUpdate = server + "version.xml";

        Label status = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
        LicenseManager licenseManager = new LicenseManager();
        licenseManager.OnLicenseChecked += delegate(object sender, LicenseCheckedEventArgs e)
        {
            status.Text = "Licence: " + e.LicenseType + ", " + e.TrialDaysLeft + " days left";
        };
        licenseManager.CheckLicense(ProductId);
        if (licenseManager.LicenseDialogRequired)
            licenseManager.ShowDialog();
        if (licenseManager.ShouldExit)
            return;

        Button update = new Button { Text = "Check for updates", Dock = DockStyle.Bottom };
        update.Click += delegate
        {
            UpdateManager updateManager = new UpdateManager();
            updateManager.AllowUpdateDownloadAndInstall = true;
            updateManager.CheckUpdateAsync(ProductId, false, null);
        };
        Form main = new Form { Text = LicenseManager.ProductName };
        main.Controls.Add(status);
        main.Controls.Add(update);
        Application.Run(main);
    }
}
