using System.Collections;

namespace VelteVio.Classes
{
	/// <summary>
	/// An old name and the new name it was renamed to.
	/// </summary>
	public class FenmevelStringPair
	{
		public string oldString;
		public string newString;

		public FenmevelStringPair(string aOld, string aNew)
		{
			oldString = aOld;
			newString = aNew;
		}
	}

	/// <summary>
	/// Renames of definitions made in the definition editor, in the order they were made.
	/// </summary>
	public class FenmevelRenamedDefList : ArrayList
	{
	}

	/// <summary>
	/// Renames of fringes made in the fringe editor, in the order they were made.
	/// </summary>
	public class FenmevelRenamedFringeList : ArrayList
	{
	}
}
