using System;

namespace ZALVATRA.ProductManager.Licensing
{
	/// <summary>
	/// This exception is thrown when the LicenseManager class encounters
	/// tampering with the license file.
	/// </summary>
	public class InvalidLicenseFileException : System.Exception
	{
        /// <summary>
        /// Runs the shared native-library check the first time this exception type is used,
        /// including when it is first thrown.
        /// </summary>
        static InvalidLicenseFileException()
        {
          StaticProtect.Initialize();
        }

	} 
} 
