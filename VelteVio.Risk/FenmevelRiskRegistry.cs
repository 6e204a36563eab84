/*
 * Keeps a ShowOnStart flag mirrored in the current user's registry key under Software\Example
 * Vendor\Settings\Risk\Display. The constructor loads the stored value, and every assignment to
 * ShowOnStart writes straight back to that key.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace VelteVio.Risk
{
	/// <summary>
	/// Summary description for FenmevelRiskRegistry.
	/// </summary>
	public class FenmevelRiskRegistry
	{
		private const string tbUserPath = @"Software\Example Vendor";
		private const string pathDisplaySettings = @"\Settings\Risk\Display";

		private bool fShowOnStart;

		protected bool GetShowOnStart()
		{
			return(fShowOnStart);
		}

		protected void SetShowOnStart(bool doShow)
		{
			fShowOnStart = doShow;
			// CreateSubKey opens the key or creates it if absent; SetValue with a bool stores its
			// text form, "True" or "False", which is what ReadRiskRegistry compares against.
			RegistryKey currentUserKey = Registry.CurrentUser.CreateSubKey(tbUserPath+pathDisplaySettings);
			currentUserKey.SetValue("ShowOnStart", fShowOnStart);
			currentUserKey.Close();
		}

		public bool ShowOnStart
		{
			get { return GetShowOnStart(); }
			set { SetShowOnStart(value); }
		}

		public FenmevelRiskRegistry()
		{
			ReadRiskRegistry();
		}

		public void ReadRiskRegistry()
		{
			string tbSubKeyName = tbUserPath+pathDisplaySettings;
			RegistryKey currentUserKey = Registry.CurrentUser.OpenSubKey(tbSubKeyName);

			if (currentUserKey != null)
			{
				try
				{
					// A missing value gives null and so false, while a non-string value throws
					// into the empty catch and leaves the flag as it was. Either assignment goes
					// through the setter, so reading also rewrites the key.
					string tbDisplayText = (string)(currentUserKey.GetValue("ShowOnStart"));
					if (tbDisplayText == "True")
						ShowOnStart = true;
					else
						ShowOnStart = false;
				}
				catch
				{}
				currentUserKey.Close();
			}
		}
	}
}
