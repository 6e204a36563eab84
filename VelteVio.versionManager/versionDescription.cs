namespace VelteVio.versionManager
{
	/// <summary>
	/// One entry of versions.xml: a snapshot named after its budget, kept in directory\name, whose
	/// files are name;1.gbx up to name;versionCount.gbx.
	/// </summary>
	public class versionDescription
	{
		public string name;
		public string directory;
		public string createdOn;
		public string createdBy;
		public string versionCount;
		public string description;
	}
}
