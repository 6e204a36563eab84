using System.Collections;
using System.IO;
using System.Xml;
using VelteVio.Library;

namespace VelteVio.Classes
{
	public enum FringeType { Percent, Flat }

	/// <summary>
	/// A fringe: a named rate (a percentage) charged on a group's cost. Cost holds the amount.
	/// </summary>
	public class FenmevelFringe : FenmevelBase
	{
		public string Rate = "0";
		public FringeType fringeType = FringeType.Percent;

		public FenmevelFringe() : base()
		{
		}

		/// <summary>
		/// Adds the new fringe to the group's fringe list.
		/// </summary>
		public FenmevelFringe(FenmevelGroup aGroup, string aName) : base(aGroup)
		{
			Name = aName;
			aGroup.listFringe.Add(this);
		}
	}

	public class FenmevelFringeList : ArrayList
	{
		public FenmevelFringe FindFringeByName(string aName)
		{
			foreach(FenmevelFringe f in this)
				if(Utilities.IdenticalStrings(f.Name, aName))
					return f;
			return null;
		}

		public decimal GetFringeCostByName(string aName)
		{
			FenmevelFringe f = FindFringeByName(aName);
			return f == null ? 0 : f.Cost;
		}

		public decimal GetCost()
		{
			decimal total = 0;
			foreach(FenmevelFringe f in this)
				total += f.Cost;
			return total;
		}

		public void RenameFringe(string aOldName, string aNewName)
		{
			FenmevelFringe f = FindFringeByName(aOldName);
			if(f != null)
				f.Name = aNewName;
		}
	}

	/// <summary>
	/// The fringes a budget offers, kept in the file beside the budget whose extension ends in
	/// "f" (Film.gmb -> Film.gmf, Home.gbx -> Home.gbf).
	/// </summary>
	public class FenmevelUserFringeList : FenmevelFringeList
	{
		public FenmevelRenamedFringeList RenamedFringeList;

		public void LoadFromFile(string aFullPath)
		{
			Clear();
			XmlElement root = FenmevelBudgetDefList.ReadListFile(aFullPath, 'f');
			if(root == null)
				return;
			foreach(XmlElement e in root.GetElementsByTagName("userfringe"))
			{
				FenmevelFringe f = new FenmevelFringe();
				f.Name = e["ufname"].InnerText;
				f.Rate = e["ufrate"].InnerText;
				f.Desc = e["ufdesc"].InnerText;
				f.fringeType = e["uftype"].InnerText == FringeType.Flat.ToString() ? FringeType.Flat : FringeType.Percent;
				Add(f);
			}
		}

		public void SaveToFile(string aFullPath)
		{
			XmlTextWriter writer = new XmlTextWriter(FenmevelBudgetDefList.ListFilePath(aFullPath, 'f'), null);
			writer.Formatting = Formatting.Indented;
			writer.WriteStartDocument();
			writer.WriteStartElement("userfringes");
			foreach(FenmevelFringe f in this)
			{
				writer.WriteStartElement("userfringe");
				writer.WriteElementString("ufname", f.Name);
				writer.WriteElementString("ufrate", f.Rate);
				writer.WriteElementString("ufdesc", f.Desc);
				writer.WriteElementString("uftype", f.fringeType.ToString());
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
		}
	}
}
