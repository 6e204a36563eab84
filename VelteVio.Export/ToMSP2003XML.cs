using System;
using System.Xml;
using VelteVio.Classes;

namespace VelteVio.Export
{
	public class ToMSP2003XML
	{
		public ToMSP2003XML ()
		{
		}

	#region Public Methods

		public bool ExportToMSProj2003XML (FenmevelBudget aBudget, string nameFileOut)
		{
			// Main driver program to export a project (known to GBS as a budget)
			// to Microsoft Project 2003 XML file
			// Return true if this operation is successful
			try {
				WriteMSP2003XML(aBudget,nameFileOut);
			} catch (Exception) {
				return false;
			}
			return true;
		}

	#endregion Public Methods

	#region Private Methods

		private void WriteMSP2003XML (FenmevelBudget aBudget, string filename)
		{
			// A null encoding makes the writer use UTF-8 and write no encoding attribute in
			// the declaration.
			XmlTextWriter writer = new XmlTextWriter(filename,null);

			try {
				// Microsoft Project XML format

				writer.Formatting = System.Xml.Formatting.Indented;
				writer.WriteStartDocument();

				// Write file name out in XML
				writer.WriteComment(filename);

				writer.WriteComment(" This file was exported from Great Budget Software to "+
					"Microsoft Project 2003 XML specifications.");

				// Pull out just the filename without the path
				string shortFilename = "";
				string [] parts = filename.Split('\\', '/');
				shortFilename = parts.GetValue(parts.Length - 1).ToString();

				// Write out the entire project to Microsoft XML Project file
				SaveToMSP2003XML(aBudget, writer, shortFilename);

				writer.Flush();
			} catch {
				// The file is let go unfinished: the writer's Close would end the open elements
				// and leave part of the project that reads as a whole one.
				writer.BaseStream.Close();
				throw;
			}
			writer.Close();
		}


		private void SaveToMSP2003XML(FenmevelBudget aBudget, XmlTextWriter writer, string shortFilename)
		{
			int UIDCounter = 0;

			writer.WriteStartElement("Project");
			// The default namespace is given as an attribute, so every element written after it
			// falls in this namespace.
			writer.WriteAttributeString("xmlns", "http://schemas.microsoft.com/project");

			// Filename
			writer.WriteElementString("Name",shortFilename);

			// This code looks for return chars, tabs and line feed chars
			// and if any are found it replaces them with space.
			// CRLF can cause Project's XML parser to fail

			string Title = aBudget.Desc;
			// A null description is written as an empty Title element instead of being cleaned.
			if (Title != null) {
				Title = Title.Replace('\r', ' ');
				Title = Title.Replace('\t', ' ');
				Title = Title.Replace('\n', ' ');
				Title = Title.Trim();
			}
			
			// Title must have unique text or else Project will fail to load
			writer.WriteElementString("Title",Title);

			writer.WriteStartElement("Tasks");

			// Project Name
			writer.WriteStartElement("Task");
			// The root project task is the only one at outline level 0 and is marked as a summary.
			writer.WriteElementString("UID",UIDCounter.ToString()); // Required
			writer.WriteElementString("ID", UIDCounter.ToString()); // Required
			writer.WriteElementString("Name",aBudget.Name); // Project name here
			writer.WriteElementString("WBS","0");
			writer.WriteElementString("OutlineNumber","0");
			writer.WriteElementString("OutlineLevel","0");
			writer.WriteElementString("Summary","1");
			writer.WriteElementString("Critical","1");
			writer.WriteElementString("FixedCostAccrual","3");
			writer.WriteEndElement();
			UIDCounter++;

			// Topsheet
			writer.WriteStartElement("Task");
			writer.WriteElementString("UID",UIDCounter.ToString()); // Required
			writer.WriteElementString("ID", UIDCounter.ToString()); // Required
			writer.WriteElementString("Name",aBudget.Topsheet.Name); // "Topsheet"
			writer.WriteElementString("WBS","1");
			writer.WriteElementString("OutlineNumber","1");
			writer.WriteElementString("OutlineLevel","1");
			writer.WriteElementString("Critical","1");
			writer.WriteElementString("FixedCostAccrual","3");
			writer.WriteEndElement();
			UIDCounter++;

			// Look at Categories
			int cIndex = 0; 
			// UIDs and IDs are given out depth first: the project is 0, the topsheet 1, then each
			// category is followed by its accounts, and each account by its details. The first
			// category therefore gets 2 and its first account gets 3.
			foreach (FenmevelCategory aCategory in aBudget.Topsheet.listCat) {
				cIndex++;
				writer.WriteStartElement("Task");
				writer.WriteElementString("UID",UIDCounter.ToString()); // Required
				writer.WriteElementString("ID", UIDCounter.ToString()); // Required
				writer.WriteElementString("Name",aCategory.Name);
				// Outline numbers start at 1 within each parent, so the second category is 1.2 and
				// its third account is 1.2.3.
				writer.WriteElementString("WBS","1."+cIndex.ToString());
				writer.WriteElementString("OutlineNumber","1." + cIndex.ToString());
				writer.WriteElementString("OutlineLevel","2");
				writer.WriteElementString("Critical","1");
				writer.WriteElementString("FixedCostAccrual","3");
				writer.WriteEndElement();
				UIDCounter++;

				// Look at Accounts
				int aIndex = 0;
				// An empty category writes only its own task and does not advance the UID counter
				// further.
				foreach (FenmevelAccount anAccount in aCategory.listAct) {
					aIndex++;
					writer.WriteStartElement("Task");
					writer.WriteElementString("UID",UIDCounter.ToString()); // Required
					writer.WriteElementString("ID", UIDCounter.ToString()); // Required
					
					writer.WriteElementString("Name",anAccount.Name);
					writer.WriteElementString("WBS","1."+cIndex.ToString()+"."+aIndex.ToString());
					writer.WriteElementString("OutlineNumber","1."+cIndex.ToString()+"."+aIndex.ToString());
					writer.WriteElementString("OutlineLevel","3");
					writer.WriteElementString("Critical","1");
					writer.WriteElementString("FixedCostAccrual","3");

					// The account's fringe in cents: a fringe of 12.6 is written as 1260.
					long fringe = Convert.ToInt64(anAccount.fringe * 100);
					writer.WriteElementString("Cost",fringe.ToString());
					// FringeCost, must be in cents

					writer.WriteEndElement();
					UIDCounter++;

					// Look at Details
					int dIndex = 0;
					foreach (FenmevelDetail aDetail in anAccount.ListDetail) {
						dIndex++;
						writer.WriteStartElement("Task");
						writer.WriteElementString("UID",UIDCounter.ToString()); // Required
						writer.WriteElementString("ID", UIDCounter.ToString()); // Required
	
						writer.WriteElementString("Name",aDetail.Desc);
						writer.WriteElementString("WBS","1."+cIndex.ToString()+"."+aIndex.ToString()+"."+dIndex.ToString());
						writer.WriteElementString("OutlineNumber","1."+cIndex.ToString()+"."+aIndex.ToString()+"."+dIndex.ToString());
						writer.WriteElementString("OutlineLevel","4");
						// Detail lines are the only tasks marked as non-summary, since they are
						// the leaves of the outline.
						writer.WriteElementString("Summary","0");
						writer.WriteElementString("Critical","1");
						writer.WriteElementString("FixedCostAccrual","3");
						// Detail costs too: 99.4 is written as 9940.
						long detailCost = Convert.ToInt64(aDetail.Cost * 100);
						writer.WriteElementString("Cost",detailCost.ToString()); // Detail Cost, must be in cents

						writer.WriteEndElement();
						UIDCounter++;
					}
				}
			}
			
			// These end calls must match the Tasks and Project starts above, or the document is
			// not well formed.
			writer.WriteEndElement(); // </Tasks>  

			writer.WriteEndElement();						   // </Project>  

			// That's it!

			writer.WriteEndDocument();
		}
	#endregion Private Methods
		
	}	// End Class
}	// End Namespace
