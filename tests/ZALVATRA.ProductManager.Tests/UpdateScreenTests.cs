/*
 * These tests build the update screens directly, without a manager, and check what they display
 * from the data they are given. The first test hosts UpdateAvailable in a real dialog and clicks
 * download while the dialog is open. The second test fills an UpdateFailure error list and renders
 * it.
 */
using System;
using System.Windows.Forms;
using Xunit;
using ZALVATRA.ProductManager.Licensing;
using ZALVATRA.ProductManager.Update;

public class UpdateScreenTests
{
    [Fact]
    public void UpdateAvailableShowsBothVersionsAndRaisesDownloadClicked()
    {
        UpdateAvailable screen = new UpdateAvailable();
        UpdateSearcherEventArgs args = new UpdateSearcherEventArgs();
        args.LatestVersion = new Version(9, 1, 0, 0);
        screen.UpdateSearcherEventArgs = args;
        int clicks = 0;
        screen.OnDownloadClicked += delegate { clicks++; };
        Form form = new Form();
        form.Controls.Add(screen);
        // This starts as true, so the assertion fails if the idle callback never ran.
        bool warningShown = true;
        Ui.WhenIdle(delegate
        {
            // Visibility is read while the form is still shown, because the form is closed right
            // after.
            warningShown = screen.WarningPanel.Visible;
            ((Button)screen.DownloadButton).PerformClick();
            form.Close();
        });
        form.ShowDialog();
        Assert.Equal(LicenseManager.ProductVersion.ToString(), Ui.Find(screen, "LabelCurrentVersionValue").Text);
        Assert.Equal("9.1.0.0", Ui.Find(screen, "LabelNewVersionValue").Text);
        Assert.False(warningShown);
        Assert.Equal(1, clicks);
    }

    [Fact]
    public void UpdateFailureShowErrorsListsTheRecordedErrors()
    {
        UpdateFailure screen = new UpdateFailure();
        screen.Errors.Add(new Exception("version.xml not found"));
        screen.Errors.Add(new InvalidOperationException("download cancelled"));
        screen.ShowErrors();
        TextBox console = (TextBox)Ui.Find(screen, "txtErrorConsole");
        // Each recorded error becomes one line of the console, in the order the errors were added.
        Assert.Equal(new[] { "version.xml not found", "download cancelled" }, console.Lines);
        Assert.True(console.ReadOnly);
    }
}
