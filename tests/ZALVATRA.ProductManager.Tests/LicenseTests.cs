/*
 * Round-trips a full License through ToXml and the file constructor, comparing every field and
 * HashKey. It then shows that the reader refuses a file whose type was edited after writing, and a
 * file that is not a key file at all. Both cases throw InvalidLicenseFileException.
 */
using System;
using System.IO;
using Xunit;
using ZALVATRA.ProductManager.Licensing;

public class LicenseTests
{
    [Fact]
    public void KeyFileRoundTripAndTampering()
    {
        License license = new License();
        license.LicenseType = LicenseType.Full;
        license.LicenseKey = "AAAAA-BBBBB-CCCCC-DDDDD";
        license.ProductNumber = "PID-1";
        license.ProductVersion = new Version(1, 2, 3, 4);
        license.MacAddress = "00-11-22-33-44-55";
        license.UserName = "Jo";
        license.eMail = "jo@example.org";
        string path = Path.GetTempFileName();
        try
        {
            File.WriteAllText(path, license.ToXml());
            License read = new License(path);
            Assert.Equal(LicenseType.Full, read.LicenseType);
            Assert.Equal(license.LicenseKey, read.LicenseKey);
            Assert.Equal(license.ProductNumber, read.ProductNumber);
            Assert.Equal(license.ProductVersion, read.ProductVersion);
            Assert.Equal(license.MacAddress, read.MacAddress);
            Assert.Equal(license.UserName, read.UserName);
            Assert.Equal(license.eMail, read.eMail);
            Assert.Equal(license.HashKey, read.HashKey);

            // Editing only the type value after writing is enough for the reader to reject the
            // file.
            File.WriteAllText(path, license.ToXml().Replace(">Full<", ">Trial<"));
            Assert.Throws<InvalidLicenseFileException>(() => new License(path));
            File.WriteAllText(path, "not a key file");
            Assert.Throws<InvalidLicenseFileException>(() => new License(path));
        }
        finally
        {
            File.Delete(path);
        }
    }
}
