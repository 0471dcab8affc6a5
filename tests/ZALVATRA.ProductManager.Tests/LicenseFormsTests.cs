/*
 * Opens the licence forms modally and inspects them from an idle callback. Show queues the
 * inspection, closes the form if it is still up, and returns the DialogResult. The tests cover the
 * trial, expired and upgrade forms' texts and click events, and the EULA loaded from EULA.rtf in
 * the application folder or the not-found text. They also check that the agreement's Continue
 * fires only after Agree is checked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using ZALVATRA.ProductManager.Licensing;

public class LicenseFormsTests
{
    private static string TextOf(Control _Parent, string _Name)
    {
        return Ui.Find(_Parent, _Name).Text;
    }

    // Shows _Form modally, runs _Inspect once it is up, and returns how it closed.
    private static DialogResult Show(Form _Form, Action _Inspect)
    {
        Ui.WhenIdle(delegate
        {
            _Inspect();
            // Some inspections close the form themselves with a click, so Close is called only
            // while the form is still visible. Without it, ShowDialog would never return.
            if (_Form.Visible)
                _Form.Close();
        });
        return _Form.ShowDialog();
    }

    [Fact]
    public void TrialFormsOpenWithTheirTextsAndRaiseTheirEvents()
    {
        int entered = 0;
        TrialDaysLeft daysLeft = new TrialDaysLeft();
        daysLeft.TrialDays = "12";
        daysLeft.OnEnterLicenseKeyClicked += delegate { entered++; };
        Show(daysLeft, delegate
        {
            Assert.Equal("Trial version", daysLeft.Text);
            Assert.Equal("12", TextOf(daysLeft, "remainingDaysLabel"));
            Assert.Equal("Enter license key...", TextOf(daysLeft, "trialtimeLeftEnterButton"));
            Ui.Click(daysLeft, "trialtimeLeftEnterButton");
        });
        Assert.Equal(1, entered);

        TrialExpired expired = new TrialExpired();
        expired.OnEnterLicenseKeyClicked += delegate { entered++; };
        Show(expired, delegate
        {
            Assert.Equal("Your trial period has expired", TextOf(expired, "trialTimeExpiredTitle"));
            Ui.Click(expired, "trialTimeEnterButton");
        });
        Assert.Equal(2, entered);

        UpgradeNeeded upgrade = new UpgradeNeeded();
        upgrade.CurrentVersionMajor = "2";
        upgrade.PurchasedVersionMajor = "1";
        upgrade.OnReactivationClicked += delegate { entered++; };
        DialogResult result = Show(upgrade, delegate
        {
            Assert.Equal("2", TextOf(upgrade, "UpgradeVersionLabel"));
            Assert.Equal("1", TextOf(upgrade, "UpgradeToVersionLabel"));
            Ui.Click(upgrade, "trialTimeEnterButton");
            // Continue closes the form with OK before Show would close it itself.
            Ui.Click(upgrade, "trialTimeLeftContinueButton");
        });
        Assert.Equal(3, entered);
        Assert.Equal(DialogResult.OK, result);
    }

    [Fact]
    public void AgreementShowsTheEulaBesideTheApplicationOrTheMissingText()
    {
        // The file is written beside the running test host, where the agreement looks for it. It
        // is deleted in finally so that the last part sees the not-found text.
        string eula = Path.Combine(Application.StartupPath, "EULA.rtf");
        File.WriteAllText(eula, @"{\rtf1\ansi Terms of the test EULA.\par}");
        try
        {
            Ui.WhenIdle(delegate
            {
                // The newest open form is the agreement that ShowLicenseAgreement just opened, and
                // Accept closes it with OK.
                Form shown = Application.OpenForms[Application.OpenForms.Count - 1];
                Assert.IsType<LicenseAgreement>(shown);
                Assert.Contains("Terms of the test EULA.", TextOf(shown, "RichTextBoxEula"));
                Ui.Click(shown, "ButtonAccept");
            });
            Assert.Equal(DialogResult.OK, new LicenseManager().ShowLicenseAgreement());

            Form host = new Form();
            host.Controls.Add(new EndUserAgreement());
            Show(host, () => Assert.Contains("Terms of the test EULA.", TextOf(host, "RichTextBoxEula")));
        }
        finally
        {
            File.Delete(eula);
        }
        Form without = new Form();
        without.Controls.Add(new EndUserAgreement());
        Show(without, () => Assert.Contains("EULA.rtf) was not found", TextOf(without, "RichTextBoxEula")));
    }

    [Fact]
    public void ContinueIsRefusedUntilAgreedAndCancelClosesTheForm()
    {
        int continued = 0;
        EndUserAgreement agreement = new EndUserAgreement();
        agreement.OnContinueClicked += delegate { continued++; };
        Form host = new Form();
        host.Controls.Add(agreement);
        bool closedByCancel = false;
        Show(host, delegate
        {
            Assert.False(agreement.Agree);
            // Continue with Agree unchecked raises nothing. Once CheckBoxAgree is checked, Agree
            // follows it, and the click raises OnContinueClicked once.
            Ui.Click(agreement, "ButtonContinue");
            Assert.Equal(0, continued);

            ((CheckBox)Ui.Find(agreement, "CheckBoxAgree")).Checked = true;
            Assert.True(agreement.Agree);
            Ui.Click(agreement, "ButtonContinue");
            Assert.Equal(1, continued);

            Ui.Click(agreement, "ButtonCancel");
            // Read inside the callback, right after Cancel has closed the hosting form.
            closedByCancel = !host.Visible;
        });
        Assert.True(closedByCancel);
    }
}
