namespace Greatbudget
{
	/// <summary>
	/// Settings the program falls back on when none are given.
	/// </summary>
	public class DefaultSettings
	{
		/// <summary>
		/// The argument used when no budget file is named on the command line: no file.
		/// </summary>
		public static string GetDefaultArg()
		{
			return "";
		}
	}
}
