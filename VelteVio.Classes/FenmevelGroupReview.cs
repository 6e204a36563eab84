namespace VelteVio.Classes
{
	/// <summary>
	/// Review notes of a group. Status is also the index of the group's image in the budget tree.
	/// </summary>
	public class FenmevelGroupReview
	{
		public string Goal = "";
		public string Reviewer = "";
		public string Total = "";
		public int Risk = 0;
		public int Status = 0;
	}
}
