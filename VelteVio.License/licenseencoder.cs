/*
 * Builds license strings of five dot-separated parts: a software code, a length code, an email
 * checksum, a distribution code and an issue-date code. fenmevelLicDecoder reads these back by
 * position. Software, LicenseLength and LicenseVersion only carry strings. The encoders compare
 * those strings against fixed texts, and any text that doesn't match adds nothing to the code.
 */
using System;
using Syncfusion.Windows.Forms.Grid;


namespace VelteVio.License
{
	public class Software
	{
		public string m_product;
		public string m_edition;
		public string m_version;

		public Software(string product, string edition, string version)
		{
			m_product = product;
			m_edition = edition;
			m_version = version;
		}
	}

	public class LicenseLength
	{
		public string m_timeType;
		public string m_timeCount;

		public LicenseLength(string timeType, string timeCount)
		{
			m_timeType = timeType;
			m_timeCount = timeCount;
		}
	}

	public class LicenseVersion
	{
		public string m_distributor;
		public string m_distMethod;

		public LicenseVersion(string distributor, string distMethod)
		{
			m_distributor = distributor;
			m_distMethod = distMethod;
		}
	}
	
	/// <summary>
	/// used for encode: licensing
	/// </summary>
	public class LicenseEncoder
	{
		public LicenseEncoder()
		{

		}

		public static string MakeLicense(Software software, LicenseLength licLen, string email, LicenseVersion licVer, DateTime dt)
		{
			string license="";

			string s1 = EncodeSoftware(software);
			string s2 = EncodeLicLength(licLen);
			string s3 = EncodeEmail(email);
			string s4 = EncodeLicVer(licVer);

			string s5 = EncodeDate(dt);

			// The part order must match the decoder's indices: it adds part two (length) to part
			// five (issue date) to get expiry.
			license = s1 + "." + s2 + "." + s3 + "." + s4 + "." + s5;

			return license;
		}

		/// <summary>
		/// Production,Edition,Version
		/// </summary>
		private static string EncodeSoftware(Software s)
		{
			string enc = "";
			if(s.m_product == "Great Budget") enc = "A";
			if(s.m_product == "Time Record" ) enc = "B";

			if(s.m_edition == "Elite"		) enc = enc + "1";
			if(s.m_edition == "Personal"	) enc = enc + "2";
			if(s.m_edition == "Executive"	) enc = enc + "3";
			if(s.m_edition == "Professional") enc = enc + "4";
			if(s.m_edition == "Enterprise"	) enc = enc + "5";

			if(s.m_version == "Standard"	) enc = enc + "00";
			if(s.m_version == "Exhbition"	) enc = enc + "01";
			if(s.m_version == "Software"	) enc = enc + "02";

			return enc;
		}
		private static string EncodeLicLength(LicenseLength l)
		{
			int newLen=0;
			string retVal="";

			// The length is stored as days times five. For example, 3 Months gives (90 + 1) * 5 =
			// 455, 2 Weeks gives 70, and 1 Year gives 1830. An unknown type gives 0.
			if(l.m_timeType == "Days") newLen = Convert.ToInt32(l.m_timeCount) * 5;
			if(l.m_timeType == "Weeks") newLen = Convert.ToInt32(l.m_timeCount) * 35;
			if(l.m_timeType == "Months") { int cnt = Convert.ToInt32(l.m_timeCount); newLen = ((cnt * 30) + (cnt/2)) * 5;  }
			if(l.m_timeType == "Years") newLen = Convert.ToInt32(l.m_timeCount) * 366 * 5;

			retVal = newLen.ToString();
			// Padding to four digits: 455 becomes "0455" and 70 becomes "0070". Values of 1000 or
			// more, such as 1830, stay unpadded.
			if(newLen < 9   ) retVal= "0" + retVal;
			if(newLen < 99  ) retVal= "0" + retVal;
			if(newLen < 999 ) retVal= "0" + retVal;

			return retVal;
		}
		public static string EncodeEmail(string aStr) 
		{
			string retVal="";
			string s = aStr.ToLower();
			int retValNum=0;

			// The checksum is the sum of the character codes of the lowercased email. For example,
			// "ab" gives 97 + 98 = 195, which pads to "0195". Different emails with equal sums
			// produce the same value.
			foreach(char x in s.ToCharArray())
				retValNum = retValNum + Convert.ToInt32(x);

			retVal = retValNum.ToString();
			if(retValNum < 9) retVal= "0" + retVal;
			if(retValNum < 99) retVal= "0" + retVal;
			if(retValNum < 999) retVal= "0" + retVal;

			return retVal;
		}
		/// <summary>
		/// R - distributor,
		/// W - website
		/// 10 = version number
		/// </summary>
		private static string EncodeLicVer(LicenseVersion l)
		{
			// For example, distributor VelteVio with method Website gives "RW10". The decoder
			// reads only the first character.
			string retVal="";
			if(l.m_distributor == "VelteVio") retVal="R";
			if(l.m_distMethod == "Website")       retVal= retVal+ "W";
			retVal = retVal + "10";

			return retVal;
		}
		private static string EncodeDate(DateTime dt)
		{
			string retVal="";
			DateTime temp = new DateTime(2003,1,1);
			// Stores four times the whole days since the base date. One year later gives 365 * 4 =
			// 1460, while 30 days gives 120, padded to "0120". The decoder divides by four to
			// recover the days.
			TimeSpan tS = dt.Date-temp;
			int l = tS.Days;
			l = l*4;
			if(l<1000) retVal = "0" + l.ToString();
			else
				retVal = l.ToString();

			return retVal;
		}
	}
}
