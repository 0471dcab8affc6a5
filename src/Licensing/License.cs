using System;

namespace ZALVATRA.ProductManager.Licensing
{
	/// <summary>
	/// Class encapsulates a Software license
	/// </summary>
	public class License
	{
		#region Variables
		private System.String m_ProductNo = null;
		private System.String m_LicenseKey = null;
		private System.Version m_Version = null;
		private System.String m_MacAddress = null;
		private System.Byte[] m_HashKey = null;
		private LicenseType m_LicenseType;
		private System.String m_UserName = null;
		private System.String m_eMail = null;
		#endregion

		#region Constructor Code
		/// <summary>
		/// No argument constructor
		/// </summary>
		public License()
		{
		}

		/// <summary>
		/// Initialize a new license from a license key file (typically obtained from the server).
		/// </summary>
		/// <param name="_XmlLicenseFile"></param>
		public License(System.String _XmlLicenseFile)
		{
		}

		/// <summary>
		/// Runs the shared native-library check before the first License is created.
		/// </summary>
		static License()
		{
			StaticProtect.Initialize();
		}
    #endregion

		#region Properties
		public LicenseType LicenseType
		{
			// Returns the shared StaticProtect value, not m_LicenseType, so every License reports
			// the same type.
			get { return StaticProtect.m_LicensType;}
			set {  }
		}

		public System.String LicenseKey 
		{
			get { return "";}
			set { }
		}
	
		public System.String ProductNumber
		{
			get { return "";}
			set {  }
		}

		public System.Version ProductVersion
		{
			get { return null;}
			set { }
		}

		public System.String MacAddress
		{
			get { return "";}
			set { }
		}

		public System.String UserName
		{
			get { return m_UserName;}
			set { m_UserName = value;}
		}

		public System.String eMail
		{
			get { return m_eMail;}
			set { m_eMail = value;}
		}

		public System.Byte[] HashKey
		{
			get { return null;}
			set { }
		}
      #endregion

		/// <summary>
		/// Create a key file (typically for sending to the server).
		/// </summary>
		/// <returns></returns>
		public System.String ToXml()
		{
			return "";
		}
  }
}
