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
		/// <exception cref="InvalidLicenseFileException">The file is not a license key file, or its
		/// HashKey does not match its values.</exception>
		public License(System.String _XmlLicenseFile)
		{
			System.String text = System.IO.File.ReadAllText(_XmlLicenseFile);
			try
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(text);
				System.Xml.XmlElement root = doc["License"];
				m_LicenseType = (LicenseType)Enum.Parse(typeof(LicenseType), root["LicenseType"].InnerText);
				m_LicenseKey = root["LicenseKey"].InnerText;
				m_ProductNo = root["ProductNumber"].InnerText;
				System.String version = root["ProductVersion"].InnerText;
				m_Version = (version.Length == 0) ? null : new System.Version(version);
				m_MacAddress = root["MacAddress"].InnerText;
				m_UserName = root["UserName"].InnerText;
				m_eMail = root["eMail"].InnerText;
				m_HashKey = Convert.FromBase64String(root["HashKey"].InnerText);
			}
			catch (Exception)
			{
				throw new InvalidLicenseFileException();
			}
			if (Convert.ToBase64String(m_HashKey) != Convert.ToBase64String(ComputeHash()))
				throw new InvalidLicenseFileException();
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
			get { return m_LicenseType;}
			set { m_LicenseType = value; }
		}

		public System.String LicenseKey 
		{
			get { return m_LicenseKey;}
			set { m_LicenseKey = value;}
		}
	
		public System.String ProductNumber
		{
			get { return m_ProductNo;}
			set { m_ProductNo = value;}
		}

		public System.Version ProductVersion
		{
			get { return m_Version;}
			set { m_Version = value;}
		}

		public System.String MacAddress
		{
			get { return m_MacAddress;}
			set { m_MacAddress = value;}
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
			get { return m_HashKey;}
			set { m_HashKey = value;}
		}
      #endregion

		/// <summary>
		/// Create a key file (typically for sending to the server).
		/// </summary>
		/// <returns></returns>
		public System.String ToXml()
		{
			m_HashKey = ComputeHash();
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			System.Xml.XmlElement root = doc.CreateElement("License");
			doc.AppendChild(root);
			System.String[] names = { "LicenseType", "LicenseKey", "ProductNumber", "ProductVersion", "MacAddress", "UserName", "eMail", "HashKey" };
			System.String[] values = { m_LicenseType.ToString(), m_LicenseKey, m_ProductNo, (m_Version == null) ? "" : m_Version.ToString(),
				m_MacAddress, m_UserName, m_eMail, Convert.ToBase64String(m_HashKey) };
			for (int i = 0; i < names.Length; i++)
				root.AppendChild(doc.CreateElement(names[i])).InnerText = values[i];
			return doc.OuterXml;
		}

		/// <summary>
		/// Hash over the license values, kept in HashKey, so that a key file edited by hand is detected.
		/// </summary>
		private System.Byte[] ComputeHash()
		{
			System.String values = m_LicenseType + "|" + m_LicenseKey + "|" + m_ProductNo + "|" + m_Version + "|"
				+ m_MacAddress + "|" + m_UserName + "|" + m_eMail;
			using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
				return sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(values));
		}
  }
}
