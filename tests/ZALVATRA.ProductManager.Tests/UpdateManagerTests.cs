/*
 * These tests drive UpdateManager end to end against a local TestServer that serves version files,
 * checking which screen its update dialog ends on for each case. Xml builds a version file for
 * product P-1 at a chosen version. Check starts a check and runs assertions inside the open
 * dialog. Screen polls that dialog for the screen being tested. Both helpers pick the most
 * recently opened UpdateForm, so each check must close its dialog before the next one starts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZALVATRA.ProductManager.Update;

public class UpdateManagerTests
{
    /// <summary>
    /// The readme entry is marked not to execute and Setup.exe to execute, and both point back at
    /// the same server, so a download request can succeed.
    /// </summary>
    static string Xml(TestServer _Server, string _Version)
    {
        return "<Products><Product Id=\"P-1\" Name=\"Product\" Version=\"" + _Version + "\">"
            + "<File Execute=\"false\">" + _Server.BaseUri + "readme.txt</File><File Execute=\"true\">" + _Server.BaseUri + "Setup.exe</File>"
            + "</Product></Products>";
    }

    /// <summary>
    /// Runs a check against _Uri; once its dialog is idle, runs _Steps on it and closes it, then
    /// rethrows what _Steps threw.
    /// </summary>
    static void Check(UpdateManager _Manager, string _Uri, Action _Steps)
    {
        Exception error = null;
        Ui.WhenIdle(delegate
        {
            // The exception is caught so that a failing assertion still reaches Close below;
            // without the catch, the dialog would stay open.
            try { _Steps(); } catch (Exception ex) { error = ex; }
            Application.OpenForms.OfType<UpdateForm>().Last().Close();
        });
        _Manager.CheckUpdateAsync("P-1", false, new Uri(_Uri), null);
        // The failure is rethrown after CheckUpdateAsync returns, so an assertion inside _Steps
        // fails the test itself.
        if (error != null)
            throw error;
    }

    static T Screen<T>() where T : Control
    {
        T screen = null;
        // The assignment inside the lambda keeps the control that ended the wait. It searches only
        // the children of the form's first control, which is where the screens are expected to be
        // hosted.
        Ui.WaitFor(() => (screen = Application.OpenForms.OfType<UpdateForm>().Last().Controls[0].Controls.OfType<T>().FirstOrDefault()) != null);
        return screen;
    }

    [Fact]
    public void NewerVersionIsOfferedDownloadedAndReadyToInstall()
    {
        using (TestServer server = new TestServer())
        {
            server.Add("/version.xml", Xml(server, "1.1.0.0"));
            server.Add("/readme.txt", "read me");
            server.Add("/Setup.exe", "setup");
            UpdateManager manager = new UpdateManager();
            manager.AllowUpdateDownloadAndInstall = true;
            Check(manager, server.BaseUri + "version.xml", delegate
            {
                UpdateAvailable available = Screen<UpdateAvailable>();
                Assert.Contains(available.Controls.Cast<Control>(), c => c.Text == "1.0.0.0");
                Assert.Contains(available.Controls.Cast<Control>(), c => c.Text == "1.1.0.0");
                Assert.False(available.WarningPanel.Visible);
                ((Button)available.DownloadButton).PerformClick();
                // Clicking download must replace the screen with the manager's own Installer
                // instance rather than a new one.
                Assert.Same(manager.Installer, Screen<UpdateInstall>());
            });
        }
    }

    [Fact]
    public void SameOrUncheckedMajorVersionGivesNoUpdateAndServerErrorGivesFailure()
    {
        using (TestServer server = new TestServer())
        {
            server.Add("/same.xml", Xml(server, "1.0.0.0"));
            server.Add("/major.xml", Xml(server, "2.0.0.0"));
            UpdateManager manager = new UpdateManager();
            Check(manager, server.BaseUri + "same.xml", () => Screen<NoUpdateAvailable>());
            Check(manager, server.BaseUri + "major.xml", () => Screen<NoUpdateAvailable>());
            Check(manager, server.BaseUri + "missing.xml", () => Assert.Contains("404", Screen<UpdateFailure>().Errors[0].Message));
            manager.CheckMajorVersionChanged = true;
            Check(manager, server.BaseUri + "major.xml", delegate
            {
                UpdateAvailable available = Screen<UpdateAvailable>();
                Assert.True(available.WarningPanel.Visible);
                Assert.False(available.DownloadButton.Visible);
            });
        }
    }
}
