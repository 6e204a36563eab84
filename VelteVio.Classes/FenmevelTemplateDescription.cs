using System.Collections;

namespace VelteVio.Classes
{
	/// <summary>
	/// A model the new-budget wizard offers, as listed in Models.xml.
	/// </summary>
	public class FenmevelTemplateDescription
	{
		public string templateName = "";
		public string templateDesc = "";
		public string filename = "";
		public string modelPath = "";

		public FenmevelTemplateDescription()
		{
		}

		public FenmevelTemplateDescription(string aName, string aDesc)
		{
			templateName = aName;
			templateDesc = aDesc;
		}
	}

	public class FenmevelTemplateDescriptionList : ArrayList
	{
	}
}
