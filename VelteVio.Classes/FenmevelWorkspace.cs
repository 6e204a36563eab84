namespace VelteVio.Classes
{
	/// <summary>
	/// FenmevelWorkspace represents a worksheet in the dataset. It inherits from FenmevelCatgroup
	/// </summary>
	public class FenmevelWorkspace:FenmevelCatgroup
	{
		

		#region Constructors (1) 
		/// <summary>
		/// Constructor without parameters.
		/// </summary>
		public FenmevelWorkspace()
		{
			// This default name is replaced when a name element is read while the workspace is the
			// current sheet.
			this.Name="Work Sheet";
		}

		#endregion Constructors 
	}
}
