/*
 * Tests LicenseManager.CheckLicense against a fresh store file in the temp folder. The first check
 * starts a trial, and later checks read the store back. Patch rewrites chosen fields in place with
 * the store's own single-byte XOR, so a test can turn a trial into a full licence or change its
 * major version without a server. Dispose deletes the file and sets the static TrialPeriod back to
 * 30, because every test shares that static.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Xunit;
using ZALVATRA.ProductManager.Licensing;
using ZALVATRA.ProductManager.Serialization;

public class LicenseCheckTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own file name.
    /// </summary>
    private readonly string m_Store = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".lic");

    public void Dispose()
    {
        File.Delete(m_Store);
        LicenseManager.TrialPeriod = 30;
    }

    private LicenseManager Check(string _ProductId)
    {
        LicenseManager manager = new LicenseManager();
        manager.CheckLicense(_ProductId, m_Store);
        return manager;
    }

    // Writes _Value over the stored bytes at _Offset, encrypted as the store is (XOR with the private key's SHA1).
    private void Patch(int _Offset, byte[] _Value)
    {
        byte[] store = File.ReadAllBytes(m_Store);
        // The 20 SHA1 bytes are folded by XOR into one byte, and each value byte is XORed with it.
        // For example, if the fold gave 0x5A, the int 3 (03 00 00 00) would be stored as 59 5A 5A
        // 5A.
        byte key = new SHA1Managed().ComputeHash(Encoding.UTF8.GetBytes(XmlPrivateKey.PrivateKey)).Aggregate((a, b) => (byte)(a ^ b));
        for (int i = 0; i < _Value.Length; i++)
            store[_Offset + i] = (byte)(_Value[i] ^ key);
        File.WriteAllBytes(m_Store, store);
    }

    [Fact]
    public void FirstCheckStartsTheTrialAndRaisesOnLicenseChecked()
    {
        LicenseManager.TrialPeriod = 30;
        LicenseManager manager = new LicenseManager();
        LicenseCheckedEventArgs checkedArgs = null;
        manager.OnLicenseChecked += (sender, e) => checkedArgs = e;
        manager.CheckLicense("PM-TEST", m_Store);

        Assert.Equal("PM-TEST", LicenseManager.ProductId);
        Assert.True(File.Exists(m_Store));
        Assert.Equal(LicenseResult.TrialInProgress, manager.LicenseResult);
        Assert.Equal(30, manager.TrialDaysLeft);
        Assert.True(manager.LicenseDialogRequired);
        Assert.False(manager.TrialExpired || manager.ShouldExit || manager.LicenseUpgradeRequired);
        Assert.NotNull(checkedArgs);
        Assert.Equal(LicenseType.Trial, checkedArgs.LicenseType);
        Assert.Equal(LicenseResult.TrialInProgress, checkedArgs.LicenseResult);
        Assert.Equal(30, checkedArgs.TrialDaysLeft);

        // The running trial keeps the period it was written with.
        LicenseManager.TrialPeriod = 365;
        // This check also sets TrialPeriod back to the stored 30, as the next assert shows.
        Assert.Equal(30, Check("PM-TEST").TrialDaysLeft);
        Assert.Equal(30, LicenseManager.TrialPeriod);
    }

    [Fact]
    public void TrialOfNoDaysExpiresAtOnceAndStaysExpired()
    {
        // With a period of 0 the first check already finds the trial over and raises
        // OnLicenseChanged. The expired state is kept in the store, so a later check with 30 days
        // still reports 0 days left.
        LicenseManager.TrialPeriod = 0;
        LicenseManager manager = new LicenseManager();
        LicenseChangedEventArgs changedArgs = null;
        manager.OnLicenseChanged += (sender, e) => changedArgs = e;
        manager.CheckLicense("PM-TEST", m_Store);

        Assert.True(manager.TrialExpired);
        Assert.True(manager.ShouldExit);
        Assert.Equal(LicenseResult.TrialExpired, manager.LicenseResult);
        Assert.NotNull(changedArgs);
        Assert.Equal(LicenseResult.TrialExpired, changedArgs.LicenseResult);

        LicenseManager.TrialPeriod = 30;
        LicenseManager again = Check("PM-TEST");
        Assert.True(again.TrialExpired && again.ShouldExit);
        Assert.Equal(0, again.TrialDaysLeft);
    }

    [Fact]
    public void FullLicenceIsAllowedOnlyForItsMajorVersion()
    {
        Check("PM-TEST");
        // As these tests use the store, the int licence type sits at offset 4 and the int licence
        // result at offset 8.
        Patch(4, BitConverter.GetBytes((int)LicenseType.Full));
        Patch(8, BitConverter.GetBytes((int)LicenseResult.Allowed));
        LicenseManager full = Check("PM-TEST");
        Assert.Equal(LicenseResult.Allowed, full.LicenseResult);
        Assert.False(full.LicenseDialogRequired || full.LicenseUpgradeRequired || full.ShouldExit);

        // A store of major version 0 under product version 1: an upgrade is needed, also on the next check.
        Patch(28, BitConverter.GetBytes(0.0));
        Assert.Equal(LicenseResult.LicenseUpgradeRequired, Check("PM-TEST").LicenseResult);
        LicenseManager again = Check("PM-TEST");
        Assert.True(again.LicenseUpgradeRequired && again.LicenseDialogRequired);
        Assert.Equal(LicenseResult.LicenseUpgradeRequired, again.LicenseResult);
    }

    [Fact]
    public void StoreOfAnotherProductOrTruncatedThrows()
    {
        Check("PM-TEST");
        // A store is bound to the product id it was created with. A store one byte short is
        // refused as well, rather than read in part.
        Assert.Throws<InvalidLicenseFileException>(() => Check("PM-OTHER"));

        byte[] store = File.ReadAllBytes(m_Store);
        File.WriteAllBytes(m_Store, store.Take(store.Length - 1).ToArray());
        Assert.Throws<InvalidLicenseFileException>(() => Check("PM-TEST"));
    }

    [Fact]
    public void MacAddressOfThisMachineIsFoundAndAMadeUpOneIsNot()
    {
        // The positive check runs only when an up Ethernet interface with eth in its description
        // exists. The made-up address must be rejected on any machine.
        bool hasEth = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet && n.Description.Contains("eth") && n.OperationalStatus == OperationalStatus.Up);
        if (hasEth)
            Assert.True(LicenseManager.IsMacAddressExistent(LicenseManager.GetMacAddress()));
        Assert.False(LicenseManager.IsMacAddressExistent("01:23:45:67:89:AB"));
    }
}
