/*
 * Reverses the dotted five-part license built by LicenseEncoder.MakeLicense. GetLicValues splits
 * the string and checks the third part against the user's email checksum. Only when that matches
 * does it decode the product, edition and version codes, the expiry date and the distributor into
 * its out strings. Failure is reported only as a message in o_Product.
 */
using System;
using Syncfusion.Windows.Forms.Grid;


namespace VelteVio.License
{
	/// <summary>
	/// License decoder
	/// </summary>
	public class fenmevelLicDecoder
	{
		public fenmevelLicDecoder()
		{

		}
		public static void GetLicValues(string license, string email, out string o_Product, out string o_Edition, out string o_Version, out string o_Expdate, out string o_Dist)
		{
			o_Product="";
			o_Edition="";
			o_Version="";
			o_Expdate="";
			o_Dist="";
			// A null or empty license sets only the not-found message, and the other outputs stay
			// empty.
			if(license != null && license.Length > 0)
			{
				string[] lcList = null;

				string del = ".";
				char[] delims = del.ToCharArray();

				lcList = license.Split(delims);

				// With fewer than five parts, the index reads throw and the catch reports an
				// invalid license; extra parts are ignored. Parse errors in the decode steps land
				// in the same catch.
				try{
					string s1 = lcList[0];
					string s2 = lcList[1];
					string s3 = lcList[2];
					string s4 = lcList[3];
					string s5 = lcList[4];

					// The third part must equal the padded checksum string exactly.
					if(isUserLicense(s3, email))
					{
						DecodeSoftware(s1, out o_Product, out o_Edition, out o_Version);
						DateTime expDate = DecodeExpDate(s2, s5);
						// "d" formats the date with the current culture's short date pattern.
						o_Expdate = Convert.ToString(expDate.Date.ToString("d"));

						o_Dist = DecodeDist(s4);
					}
					else
						o_Product = "Not a valid license.";

				}
				catch
				{
					o_Product = "Not a valid license.";
				}
			}
			else
				o_Product="No product license found.";
		}

		public static void DecodeSoftware(string s, out string o_Product, out string o_Edition, out string o_Version)
		{
			o_Product = "";
			o_Edition = "";
			o_Version="";
			
			// An unknown letter or digit leaves that output empty. A segment shorter than four
			// characters throws.
			switch(s[0])
			{
				case 'A': o_Product="Great Budget"; break;
				case 'B': o_Product="Time Record"; break;
			}

			switch(s[1])
			{
				case '1': o_Edition="Elite"; break;
				case '2': o_Edition="Personal"; break;
				case '3': o_Edition="Executive"; break;
				case '4': o_Edition="Professional"; break;
				case '5': o_Edition="Enterprise"; break;
			}

			string versionCode = s.Substring(2,2);
			if(versionCode == "00") o_Version="Standard";
			if(versionCode == "01") o_Version="Exhbition";
			if(versionCode == "02") o_Version="Software";
			if(versionCode == "03") o_Version="IVA";
			
		}
		private static DateTime DecodeExpDate(string s1, string s4)
		{
			DateTime retVal;
			string s11;
			// Leading zeros are stripped before parsing. For example, "0035" becomes "035" here
			// and "35" on the next line, which gives 35/5 = 7 days.
			if(s1[0] == '0')
			{
				s11 = s1.Substring(1,s1.Length-1);
			}
			else
				s11 = s1;

			if(s11[0]=='0') s11 = s11.Substring(1,2);
			if(s11[0]=='0') s11 = s11.Substring(1,1);
			
			int i = Convert.ToInt32(s11);
			i = i/5;

			// Expiry is the base date plus s4/4 days (the issue date) plus the length in days. For
			// example, s4 "1460" gives 365 days and s1 "0150" adds 30 more.
			DateTime temp = new DateTime(2003,1,1);
			DateTime temp2 = temp.AddDays(Convert.ToInt32(s4)/4);
			DateTime temp3 = temp2.AddDays(i);

			retVal = temp3;
			return retVal;

		}

		private static string DecodeDist(string s3)
		{
			string retVal="";
			// Only an 'R' in the first character names a distributor; any other code yields an
			// empty string.
			if(s3[0]=='R') retVal = "VelteVio";

			return retVal;
		}
		/// <summary>
		/// check whether the email and license match
		/// </summary>
		private static bool isUserLicense(string licEmailAsSum, string userEmail)
		{
			// The email is lowercased here and again inside EncodeEmail.
			string  s = userEmail.ToLower();
			bool rVal = false;
			if(LicenseEncoder.EncodeEmail(s) == licEmailAsSum) rVal=true;
			return rVal;
		}

	}
}
