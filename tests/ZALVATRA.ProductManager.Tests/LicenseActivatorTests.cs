/*
 * Runs LicenseActivator against TestServer. Activate starts an asynchronous activation, pumps
 * messages until OnActivationCompleted fires, and checks that the user token and licence type come
 * back unchanged. The tests then check the posted form and the parsed reply, or the error from a
 * port nothing listens on.
 */
using System;
using Xunit;
using ZALVATRA.ProductManager.Licensing;

public class LicenseActivatorTests
{
    static ActivationCompletedEventArgs Activate(string _Uri, LicenseType _Type)
    {
        ActivationCompletedEventArgs result = null;
        LicenseActivator activator = new LicenseActivator();
        activator.OnActivationCompleted += delegate(object sender, ActivationCompletedEventArgs e) { result = e; };
        activator.ActivateAsync(new Uri(_Uri), "Product", "PID-1", new Version(1, 2, 3, 4), _Type, "AB-CD", 30, "token");
        Ui.WaitFor(() => result != null);
        Assert.False(activator.IsBusy);
        Assert.Equal("token", result.UserToken);
        Assert.Equal(_Type, result.LicenseType);
        return result;
    }

    [Fact]
    public void ActivationPostsTheFieldsAndParsesTheReply()
    {
        using (TestServer server = new TestServer())
        {
            server.PostReply = "LicenseResult=ActivationLimitReached\nTrialDaysLeft=12\nPurchasedVersion=2.0.0.0";
            ActivationCompletedEventArgs e = Activate(server.BaseUri + "activate", LicenseType.Full);
            // The body is form fields in a fixed order. The licence type goes as its integer value
            // (3 for Full), and the version goes as its full four-part string.
            Assert.Equal("ProductName=Product&ProductId=PID-1&ProductVersion=1.2.3.4&LicenseType=3&LicenseKey=AB-CD&TrialPeriod=30", server.LastPost);
            Assert.Null(e.Error);
            Assert.False(e.Cancelled);
            Assert.Equal(LicenseResult.ActivationLimitReached, e.LicenseResult);
            Assert.Equal(12, e.TrialDaysLeft);
            Assert.Equal(new Version(2, 0, 0, 0), e.PurchasedVersion);
            Assert.Equal(server.PostReply, e.ServerResponse);
        }
    }

    [Fact]
    public void UnreachableServerCompletesWithError()
    {
        // FreePort gives a port that was free a moment ago and is no longer bound, so the
        // connection fails, Error is set and LicenseResult stays Undefined.
        ActivationCompletedEventArgs e = Activate("http://127.0.0.1:" + TestServer.FreePort() + "/activate", LicenseType.Trial);
        Assert.NotNull(e.Error);
        Assert.Equal(LicenseResult.Undefined, e.LicenseResult);
    }
}
