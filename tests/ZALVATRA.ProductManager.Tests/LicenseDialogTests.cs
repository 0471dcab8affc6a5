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
            daysShown = screen.Controls.Find("LabelDaysLeft", true)[0].Text;
            screen.FindForm().DialogResult = DialogResult.OK;
        });

        manager.LicenseResult = LicenseResult.Undefined;
        manager.ShowDialog();
        Assert.Null(daysShown);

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
            manager.PrivateEnabled = false;
            bool privateEnabled = true, noLicenseShown = false;
            WhenShown<ActivationTrialInProgress>(trial =>
            {
                trial.FindForm().DialogResult = DialogResult.Yes;
                WhenShown<ChooseLicense>(choose =>
                {
                    privateEnabled = choose.Controls.Find("button1", true)[0].Enabled;
                    choose.LicenseKey = "AAAA-BBBB-CCCC-DDDD";
                    WhenShown<ActivationNoLicense>(screen =>
                    {
                        noLicenseShown = true;
                        screen.FindForm().DialogResult = DialogResult.OK;
                    });
                    ((Button)choose.Controls.Find("button3", true)[0]).PerformClick();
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
            again.CheckLicense("PID-DIALOG", file);
            Assert.Equal(LicenseResult.TrialInProgress, again.LicenseResult);
            File.Delete(file);
        }
    }
}
