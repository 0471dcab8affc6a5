using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZALVATRA.ProductManager;
using ZALVATRA.ProductManager.Licensing;

public class LicenseDialogTests
{
    /// <summary>The visible form of type T, or null.</summary>
    static T Shown<T>() where T : Form
    {
        return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
    }

    /// <summary>
    /// When the screen T is shown in an Activation form, keeps it in _Seen, then closes the form
    /// with _Result (checked each time the dialog loop goes idle).
    /// </summary>
    static void CloseWhenShown<T>(T[] _Seen, DialogResult _Result) where T : Control
    {
        Ui.WhenIdle(delegate
        {
            Activation holder = Shown<Activation>();
            T screen = holder == null ? null : holder.Controls.OfType<T>().FirstOrDefault();
            if (screen == null)
            {
                CloseWhenShown(_Seen, _Result);
                return;
            }
            _Seen[0] = screen;
            holder.DialogResult = _Result;
        });
    }

    [Fact]
    public void ShowDialogShowsTheScreenOfTheResultOnceAndReturns()
    {
        LicenseManager manager = new LicenseManager();
        ActivationTrialInProgress[] seen = new ActivationTrialInProgress[1];
        CloseWhenShown(seen, DialogResult.OK);

        manager.LicenseResult = LicenseResult.Undefined;
        manager.ShowDialog();
        Assert.Null(seen[0]);

        manager.LicenseResult = LicenseResult.TrialInProgress;
        manager.TrialDaysLeft = 12;
        manager.ShowDialog();
        Assert.NotNull(seen[0]);
        Assert.Contains("12", seen[0].Controls.Find("LabelDaysLeft", true)[0].Text);
        Assert.False(manager.ShouldExit);
    }

    [Fact]
    public void RefusedFullActivationEndsOnTheNoLicenseScreen()
    {
        using (TestServer server = new TestServer())
        {
            server.PostReply = "LicenseResult=NoLicense";
            ManufacturerLinks.ProductActivation = server.BaseUri + "activate";
            LicenseManager manager = new LicenseManager();
            manager.LicenseResult = LicenseResult.LicenseUpgradeRequired;
            ActivationNoLicense[] seen = new ActivationNoLicense[1];
            Ui.WhenIdle(delegate
            {
                ChooseLicense choose = Shown<ChooseLicense>();
                choose.LicenseKey = "AAAA-BBBB-CCCC-DDDD";
                CloseWhenShown(seen, DialogResult.OK);
                ((Button)choose.Controls.Find("button3", true)[0]).PerformClick();
            });
            manager.ShowDialog();
            Assert.NotNull(seen[0]);
            Assert.Contains("LicenseType=3&LicenseKey=", server.LastPost);
            Assert.Equal(LicenseResult.NoLicense, manager.LicenseResult);
            Assert.Equal(LicenseType.Full, manager.LicenseType);
            Assert.True(manager.ShouldExit);
        }
    }
}
