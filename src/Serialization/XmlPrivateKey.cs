namespace ZALVATRA.ProductManager.Serialization
{
    /// <summary>
    /// The private key that LicenseManager hashes to protect its licence store. The host program
    /// sets it; the project holds no key value.
    /// </summary>
    public static class XmlPrivateKey
    {
        private static string privateKey = string.Empty;

        public static string PrivateKey
        {
            get
            {
                return privateKey;
            }
            set
            {
                privateKey = value;
            }
        }
    }
}
