namespace VelteVio.Classes
{
	/// <summary>
	/// FenmevelTopsheet represents the Topsheet tab in the budget. It inherits from FenmevelCatgroup.
	/// </summary>
	public class FenmevelTopsheet: FenmevelCatgroup
	{
		#region Constructors (1) 
		/// <summary>
		/// Constructs a Topsheet with Topsheet name.
		/// </summary>
		public FenmevelTopsheet()
		{
			// This default name is replaced when a name element is read into the top sheet.
			this.Name="Top Sheet";	
		}

		#endregion Constructors 
	}
}
