/*
 * Static helpers for form code: tests of whether a string is numeric, built on decimal parsing in
 * the current culture; a trimmed, case-insensitive string comparison; starting processes; file
 * existence; straight-line interpolation through two points; and the text after a character. The
 * static FileType field is one value shared by the whole process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace VelteVio.Library
{
    /// <summary>
    /// Several names are aliases: BudgetFile and Budget equal gbFileTypeBudget (0), ModelFile
    /// equals gbFileTypeModel (1), and Review and Entry are 2 and 3.
    /// </summary>
    public enum GBFileType :int {gbFileTypeBudget, gbFileTypeModel, Review, Entry, BudgetFile = gbFileTypeBudget, Budget = gbFileTypeBudget, ModelFile = gbFileTypeModel}
    public enum DetailColumn : int {Description,Quantity,Label,X,Rate,Total}

    public class Utilities
    {

        public static GBFileType FileType;

        public static bool IsEscapeChar(Char c)
        {
            Boolean b = false;
            switch(c)
            {
                // Only the backspace character counts; every other character returns false.
                case(Char)0x08:
                    b = true;
                    break;
            }
            return b;
        }
        private static bool IsInt(string aNumStr)
        {
            try
            {
                // Convert.ToInt32 throws on text that is not an integer or that falls outside the
                // Int32 range, which gives false.
                System.Convert.ToInt32(aNumStr);
                return true;
            }
            catch
            {
                return false;
            }
        }
        private static bool IsFloat(string aNumStr)
        {			        
            try
            {
                // A number is what ToNumber converts. Any string that parses as an int also parses
                // here, so the IsInt check afterwards adds nothing.
                ToNumber(aNumStr);
                return true;
            }
            catch
            {
                return false;
            }

        }			
        /// <summary>
        /// The number aNumStr stands for, read in the current culture, so the decimal separator
        /// follows the user's locale; an exponent is allowed (1e3 is 1000).
        /// </summary>
        public static decimal ToNumber(string aNumStr)
        {
            return Decimal.Parse(aNumStr, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands);
        }
        public static bool IsNumber(string aNumStr)
        {
            if (IsFloat(aNumStr))
                return true;
            else if (IsInt(aNumStr))
                return true;
            else return false;
        }

        public static bool IdenticalStrings(string a1, string a2)
		{
			// A null on either side gives false, even when both are null.
			if ((a1==null)||(a2==null)) return false;
			// Trimming and upper-casing first makes, for example, " abc " and "ABC" compare equal.
			a1 = a1.Trim();a1 = a1.ToUpper();
			a2 = a2.Trim();a2 = a2.ToUpper();
			if( a1.CompareTo(a2) == 0)
				return true;
			else return false;
		}
        public static void LaunchWeb(string url)
        {
            // The url is passed as the command-line argument of the named program.
            Process.Start("IExplore.exe",url);
        }
        public static void LaunchApp(string name)
        {
            Process.Start(name);
        }
        public static bool FileExists(string pathAndName)
		{
			string s = pathAndName;
			if (s.Length == 0) return false;
			// FileInfo.Exists is true only for files, so a path that names a folder gives false.
			FileInfo fi = new System.IO.FileInfo(s);
			if (!fi.Exists)
				return false;
			return true;
		}

        /// <summary>
        /// Simple linear interpolation between two points.
        /// </summary>
        public static double Extrapolate(double x,double xLow,double yLow,double xHigh, double yHigh)

        {
            // Equal x values would make the slope divide by zero, so positive infinity is returned
            // instead.
            if (xHigh-xLow == 0)
                return double.PositiveInfinity;
            try
            {	                
                // For points (0, 10) and (2, 14), the slope is 2 and the intercept a is 10, so x =
                // 5 gives 20; an x outside the two points is extended along the same line.
                double slp = (yHigh-yLow)/(xHigh-xLow);
                double a = yLow - slp*xLow;

                return x*slp + a;
            }
            catch
            {
                return double.NegativeInfinity;
            }
        }

        public static string FindSubStringAfterChar(string s, char c)
        {
            if (s==null)
                return "";

            // IndexOf returns -1 when c is absent, making start 0 and the result empty. For
            // "key=value" with '=', start is 4 and the result is "value"; only the first c counts,
            // and a c at the very end gives an empty string.
            int start = s.IndexOf(c)+1;
            if (start > 0)
                return s.Substring(start);
            else
                return "";
        }

    }
}
