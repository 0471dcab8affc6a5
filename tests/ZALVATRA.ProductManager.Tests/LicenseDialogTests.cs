/*
 * Drives LicenseManager.ShowDialog through its screens by queuing actions that run when the modal
 * loop goes idle. WhenShown finds the open form that is, or contains, the wanted screen, and
 * retries on each idle until it appears. Nested WhenShown calls are queued before the click that
 * leads to the next screen, so each handler is already waiting when that screen opens.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZALVATRA.ProductManager;
using ZALVATRA.ProductManager.Licensing;

public class LicenseDialogTests
{
    /// <summary>
    /// Runs _Action on T (a form, or a screen in a form) once the dialog loop goes idle with T shown.
    /// </summary>
    static void WhenShown<T>(Action<T> _Action) where T : Control
    {
        Ui.WhenIdle(delegate
        {
            // Only visible forms count, so a hidden form is skipped. With no match, the search
            // queues itself again for the next idle.
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f is T || f.Controls.OfType<T>().Any()));
            if (form == null)
                WhenShown(_Action);
            else
                _Action(form as T ?? form.Controls.OfType<T>().First());
        });
    }

    [Fact]
    public void ShowDialogShowsTheScreenOfTheResultOnceAndReturns()
    {
        LicenseManager manager = new LicenseManager();
        string daysShown = null;
        WhenShown<ActivationTrialInProgress>(screen =>
        {
            daysShown = Ui.Find(screen, "LabelDaysLeft").Text;
            Ui.Click(screen, "ButtonContinueTrial");
        });

        LicenseManager undefined = new LicenseManager(); // LicenseResult Undefined: never checked
        // An unchecked manager shows no trial screen, so the handler queued above is still
        // waiting. It runs during the second ShowDialog and reads the 12 days there.
        undefined.ShowDialog();
        Assert.Null(daysShown);
        Assert.True(undefined.ShouldExit);

        manager.LicenseResult = LicenseResult.TrialInProgress;
        manager.TrialDaysLeft = 12;
        manager.ShowDialog();
        Assert.Contains("12", daysShown);
        Assert.False(manager.ShouldExit);
    }

    [Fact]
    public void RefusedFullActivationEndsOnTheNoLicenseScreen()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lic");
        using (TestServer server = new TestServer())
        {
            server.PostReply = "LicenseResult=NoLicense";
            ManufacturerLinks.ProductActivation = server.BaseUri + "activate";
        LicenseManager manager = new LicenseManager();
            manager.CheckLicense("PID-DIALOG", file);
            // The result is forced to TrialExpired after the check so that the dialog opens on the
            // expired screen. With PrivateEnabled off, ChooseLicense shows button1 disabled.
            manager.LicenseResult = LicenseResult.TrialExpired;
            manager.PrivateEnabled = false;
            bool privateEnabled = true, noLicenseShown = false;
            WhenShown<ActivationTrialExpired>(expired =>
            {
                Ui.Click(expired, "ButtonActivateFullLicense");
                WhenShown<ChooseLicense>(choose =>
                {
                    privateEnabled = Ui.Find(choose, "button1").Enabled;
                    choose.LicenseKey = "AAAA-BBBB-CCCC-DDDD";
                    WhenShown<ActivateControl>(activate =>
                    {
                        WhenShown<ActivationNoLicense>(screen =>
                        {
                            noLicenseShown = true;
                            Ui.Click(screen, "ButtonContinue");
                        });
                        Ui.Click(activate, "ButtonContinue");
                    });
                    // button3 goes on with the entered key to ActivateControl, whose Continue
                    // posts a full activation that the server refuses.
                    Ui.Click(choose, "button3");
                });
            });
            try
            {
                manager.ShowDialog();
            }
            finally
            {
                manager.PrivateEnabled = true;
            }
            Assert.False(privateEnabled);
            Assert.True(noLicenseShown);
            Assert.Contains("LicenseType=3&LicenseKey=AAAA-BBBB-CCCC-DDDD&", server.LastPost);
            Assert.Equal(LicenseResult.NoLicense, manager.LicenseResult);
            Assert.True(manager.ShouldExit);

            LicenseManager again = new LicenseManager();
            // The refused activation left the stored trial untouched, so a new check still finds
            // the trial in progress.
            again.CheckLicense("PID-DIALOG", file);
            Assert.Equal(LicenseResult.TrialInProgress, again.LicenseResult);
            File.Delete(file);
        }
    }

    [Fact]
    public void UnreachableServerShowsTheFailureOnceAndBackReturnsToTheChoice()
    {
        ManufacturerLinks.ProductActivation = "http://127.0.0.1:" + TestServer.FreePort() + "/activate";
        LicenseManager manager = new LicenseManager();
        manager.LicenseResult = LicenseResult.LicenseUpgradeRequired;
        string errorShown = null;
        int choices = 0;
        Action<ChooseLicense> choose = null;
        // choose runs each time ChooseLicense appears. The first pass goes Back from
        // ActivateControl, and the second continues into the failure screen, whose Try again
        // returns to the choice. The third pass cancels, so choices ends at 3.
        choose = form =>
        {
            if (++choices == 3)
            {
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            WhenShown<ActivateControl>(activate =>
            {
                // Queued again before the click, so it is waiting for the next ChooseLicense
                // whichever path leads back to it.
                WhenShown(choose);
                Ui.Click(activate, choices == 1 ? "ButtonBack" : "ButtonContinue");
            });
            Ui.Click(form, "button2");
        };
        WhenShown(choose);
        WhenShown<ActivationFailure>(failure =>
        {
            errorShown = Ui.Find(failure, "TextBoxExceptionDetails").Text;
            Ui.Click(failure, "ButtonTryAgain");
        });
        manager.ShowDialog();
        Assert.Equal(3, choices);
        Assert.NotEmpty(errorShown);
        // Cancelling after the failed attempt leaves ActivationFailed and the Trial type, and the
        // host should exit.
        Assert.Equal(LicenseResult.ActivationFailed, manager.LicenseResult);
        Assert.Equal(LicenseType.Trial, manager.LicenseType);
        Assert.True(manager.ShouldExit);
    }
}
