/*
 * Stores and reads per-product licensing details as string values in the current user's registry:
 * a license text, a user email, a user name and an install date. Each getter opens the key
 * read-only and falls back to an empty string on any failure, and each setter opens or creates the
 * key before writing. SetInstalled seeds the key with fresh defaults, so it belongs before the
 * other setters, because calling it later erases their values.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;

namespace VelteVio.License
{
    /// <summary>
    /// Every method works under HKCU\Software\VelteVio\&lt;aSubKey&gt;, so the getter and setter for
    /// a value must be given the same aSubKey.
    /// </summary>
    public class RegistryLicense
    {
        /// <summary>
        /// Assigned 7 by the static constructor; nothing in this class reads it.
        /// </summary>
        public static int FREELICENSE;

        static RegistryLicense()
        {
            RegistryLicense.FREELICENSE = 7;
        }

        /// <summary>
        /// CreateSubKey opens or creates the whole path, so the first call builds the key; it sits
        /// outside the try, so a failure there reaches the caller, while a failing SetValue is
        /// caught and nothing is written.
        /// </summary>
        public static void SetRegistry(string aSubKey, string aLic)
        {
            string lsRegKey = "Software\\VelteVio\\" + aSubKey;
            RegistryKey lRegKey = Registry.CurrentUser.CreateSubKey(lsRegKey);
            try
            {
                lRegKey.SetValue("License", aLic);
            }
            catch (Exception lEx)
            {
                Debug.Assert(true, lEx.Source, lEx.Message);
            }
        }
        public static string GetRegistry(string aSubKey)
        {
            string lLicense = "";
            string lsRegKey = "Software\\VelteVio\\" + aSubKey;
            // OpenSubKey returns null for a missing key, which the check below turns into the
            // empty result.
            RegistryKey lRegKey = Registry.CurrentUser.OpenSubKey(lsRegKey);
            try
            {
                if (lRegKey != null)
                {
                    // The "" default covers a missing value; a value of a non-string type makes
                    // the cast throw, which is caught, leaving "".
                    lLicense = (string)lRegKey.GetValue("License", "");
                }
            }
            catch (Exception lEx)
            {
                Debug.Assert(true, lEx.Source, lEx.Message);
            }
            return lLicense;
        }

        public static string GetEmail(string aSubKey)
        {
            string lMail = "";
            string lsRegKey = "Software\\VelteVio\\" + aSubKey;
            try
            {
                // With no null check, a missing key makes GetValue throw NullReferenceException,
                // which is caught, so the method returns "".
                RegistryKey lKey = Registry.CurrentUser.OpenSubKey(lsRegKey);
                lMail = (string)lKey.GetValue("UserEmail", "");
            }
            catch (Exception lEx)
            {
                Debug.Assert(true, lEx.Source, lEx.Message);
            }
            return lMail;
        }
        public static void SetEmail(string aSubKey, string aMail)
        {
            string lsRegKey = "Software\\VelteVio\\" + aSubKey;
            RegistryKey lRegKey = Registry.CurrentUser.CreateSubKey(lsRegKey);
            try
            {
                lRegKey.SetValue("UserEmail", aMail);
            }
            catch (Exception lEx)
            {
                Debug.Assert(true, lEx.Source, lEx.Message);
            }
        }

        public static string GetUserName(string aSubKey)
        {
            string lName = "";
            string lsRegKey = "Software\\VelteVio\\" + aSubKey;
            try
            {
                // A missing key ends here as a caught exception and an empty name.
                RegistryKey lKey = Registry.CurrentUser.OpenSubKey(lsRegKey);
                lName = (string)lKey.GetValue("UserName", "");
            }
            catch (Exception lEx)
            {
                Debug.Assert(true, lEx.Source, lEx.Message);
            }
            return lName;
        }
        public static void SetUserName(string aSubKey, string aName)
        {
            string lsRegKey = "Software\\VelteVio\\" + aSubKey;
            RegistryKey lRegKey = Registry.CurrentUser.CreateSubKey(lsRegKey);
            try
            {
                lRegKey.SetValue("UserName", aName);
            }
            catch (Exception lEx)
            {
                Debug.Assert(true, lEx.Source, lEx.Message);
            }
        }

        public static string GetInstalled(string aSubKey)
        {
            string lInstalled = "";
            string lsRegKey = "Software\\VelteVio\\" + aSubKey;
            try
            {
                // A missing key ends here as a caught exception and an empty result.
                RegistryKey lKey = Registry.CurrentUser.OpenSubKey(lsRegKey);
                lInstalled = (string)lKey.GetValue("Installed", "");
            }
            catch (Exception lEx)
            {
                Debug.Assert(true, lEx.Source, lEx.Message);
            }
            return lInstalled;
        }
        /// <summary>
        /// Besides stamping the install date, this resets License and UserEmail to "" and UserName
        /// to a default text, overwriting anything stored by the other setters.
        /// </summary>
        public static void SetInstalled(string aSubKey)
        {
            DateTime dt = DateTime.Now.Date;
            // The "d" short-date pattern follows the current culture, so a string read back
            // through GetInstalled must be parsed with that culture's format.
            string lsInstalled = dt.ToString("d");

            string lsRegKey = "Software\\VelteVio\\" + aSubKey;
            RegistryKey lRegKey = Registry.CurrentUser.CreateSubKey(lsRegKey);
            try
            {
                lRegKey.SetValue("Installed", lsInstalled);
                lRegKey.SetValue("License", "");
                lRegKey.SetValue("UserEmail", "");
                lRegKey.SetValue("UserName", "Great Budget Creator");
            }
            catch (Exception lEx)
            {
                Debug.Assert(true, lEx.Source, lEx.Message);
            }
        }
    }
}
