using System.Collections;

namespace VelteVio.Classes
{
	/// <summary>
	/// List of budget items: the categories of a sheet, the accounts of a category and the detail
	/// lines of an account.
	/// </summary>
	public class FenmevelList : ArrayList
	{
	}
}
