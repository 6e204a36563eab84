using System.Collections;
using System.IO;
using System.Xml;
using VelteVio.Library;

namespace VelteVio.Classes
{
	/// <summary>
	/// A rate definition: a name that a detail line can use in place of a number.
	/// </summary>
	public class FenmevelDef
	{
		public enum variableScope { ScopeUser, ScopeModel, ScopeFile }

		public string Name = "";
		public string Rate = "";
		public string Desc = "";
		public variableScope Scope = variableScope.ScopeUser;
	}

	public class FenmevelDefList : ArrayList
	{
		public FenmevelDef GetDefByName(string aName)
		{
			foreach(FenmevelDef d in this)
				if(Utilities.IdenticalStrings(d.Name, aName))
					return d;
			return null;
		}

		/// <summary>
		/// The rate of the named definition; null when there is none.
		/// </summary>
		public string GetRateByName(string aName)
		{
			FenmevelDef d = GetDefByName(aName);
			return d == null ? null : d.Rate;
		}
	}

	/// <summary>
	/// The definitions of a budget, kept in the file beside the budget whose extension ends in
	/// "d" (Film.gmb -> Film.gmd, Home.gbx -> Home.gbd).
	/// </summary>
	public class FenmevelBudgetDefList : FenmevelDefList
	{
		public FenmevelRenamedDefList RenamedDefList;

		/// <summary>
		/// The sibling list file of a budget: its path with the last letter made aLetter.
		/// </summary>
		public static string ListFilePath(string aFullPath, char aLetter)
		{
			return aFullPath.Substring(0, aFullPath.Length - 1) + aLetter;
		}

		/// <summary>
		/// The root element of a list file; null when the file is missing.
		/// </summary>
		public static XmlElement ReadListFile(string aFullPath, char aLetter)
		{
			string path = ListFilePath(aFullPath, aLetter);
			if(!File.Exists(path))
				return null;
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);
			return doc.DocumentElement;
		}

		public void LoadFromFile(string aFullPath)
		{
			Clear();
			XmlElement root = ReadListFile(aFullPath, 'd');
			if(root == null)
				return;
			foreach(XmlElement e in root.GetElementsByTagName("definition"))
			{
				FenmevelDef d = new FenmevelDef();
				d.Name = e["defname"].InnerText;
				d.Rate = e["defrate"].InnerText;
				d.Desc = e["defdesc"].InnerText;
				Add(d);
			}
		}

		public void SaveToFile(string aFullPath)
		{
			XmlTextWriter writer = new XmlTextWriter(ListFilePath(aFullPath, 'd'), null);
			writer.Formatting = Formatting.Indented;
			writer.WriteStartDocument();
			writer.WriteStartElement("definitions");
			foreach(FenmevelDef d in this)
			{
				writer.WriteStartElement("definition");
				writer.WriteElementString("defname", d.Name);
				writer.WriteElementString("defrate", d.Rate);
				writer.WriteElementString("defdesc", d.Desc);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
		}
	}
}
