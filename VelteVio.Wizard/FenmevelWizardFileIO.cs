/*
 * Reads and writes the Models.xml catalogue of budget templates and loads budget files from a
 * template folder. The static templatePath is the folder they share: LoadModels with a folder
 * argument and ModelPath set it, LoadModelDetails fills it when empty, and the parameterless
 * LoadModels, GetModelListInDir and CreateModelXML read it. The catalogue is a root element of
 * template elements, each with name, description, filename and modelpath children. LoadModels
 * parses this shape, SaveModelXML writes it, and UpdateModelXML reloads, edits one description and
 * rewrites. Most failures are swallowed and show up as partial lists, null results or an unwritten
 * file.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using VelteVio.Classes;

namespace VelteVio.Wizard
{
	/// <summary>
	///Class to handle all input/output operations for fenmevelWizard.cs
	///It is dependent on FenmevelBudgetFileIO
	/// </summary>
	public class FenmevelWizardFileIO
	{
		#region Member Variables
		private static XmlTextReader myXMLTextReader=null;
		private static FenmevelTemplateDescriptionList myTemplateList;
		private static string templatePath="";
		#endregion

		#region Public Properties

		public static string ModelPath
		{
			get{return templatePath;}
			set{templatePath=value;}
		}

		#endregion

		#region Public Methods

		public static FenmevelTemplateDescriptionList LoadModels(string aTemplatePath,string aFileName)
		{
			templatePath=aTemplatePath;
			// Joined with a backslash: "Templates" and "Models.xml" give "Templates\Models.xml";
			// templatePath stays set for later calls.
			myTemplateList = LoadModels(templatePath + "\\" + aFileName);
			return myTemplateList;
		}

		public static FenmevelTemplateDescriptionList LoadModels()
		{
			return LoadModels(templatePath + "\\Models.xml");
		}

		public static FenmevelTemplateDescriptionList LoadModels(string aPath)
		{
			string tmpStr="";

			// A new list on each call, also kept in myTemplateList.
			myTemplateList = new FenmevelTemplateDescriptionList();
			FenmevelTemplateDescription tmpTemplateDesc=null;
			
			try
			{
				myXMLTextReader = new XmlTextReader( aPath );
				// With no resolver, external references such as DTDs are not fetched.
				myXMLTextReader.XmlResolver=null;
				myXMLTextReader.WhitespaceHandling=WhitespaceHandling.None;
				try
				{
					// On malformed XML the inner catch ends the read and keeps the templates
					// parsed so far.
					while(myXMLTextReader.Read())
					{
						switch(myXMLTextReader.NodeType)
						{
							case XmlNodeType.Element:
								// tmpStr remembers the latest element name so the following text
								// node can be routed to the matching field.
								tmpStr = myXMLTextReader.Name;
								if(myXMLTextReader.Name=="template")
								{
									tmpTemplateDesc=new FenmevelTemplateDescription();
									myTemplateList.Add(tmpTemplateDesc);
								}
								break;
							case XmlNodeType.Text:
								// Text is stored on the most recent template; a known field before
								// any template element meets a null tmpTemplateDesc, and the
								// exception ends the read.
								if(tmpStr=="name")
									tmpTemplateDesc.templateName=myXMLTextReader.Value;
								if(tmpStr=="description")
									tmpTemplateDesc.templateDesc=myXMLTextReader.Value;
								if(tmpStr=="filename")
									tmpTemplateDesc.filename=myXMLTextReader.Value;
								if(tmpStr=="modelpath")
									tmpTemplateDesc.modelPath=myXMLTextReader.Value;
								break;
						}
					}
				}
				catch{}
			}
			finally
			{
				if(myXMLTextReader!=null)
					myXMLTextReader.Close();
			}

			return myTemplateList;
		}

		public static FenmevelBudget LoadModelDetails(string aFileName)
		{
			FenmevelBudget toReturn=null;
			try
			{
				// Only an empty path triggers the default; a null path is joined as is.
				if(templatePath!=null && templatePath.Length==0)
				{
					string	module = "fenmevelWizard.dll";
							// GetFullPath resolves the bare file name against the current working
							// directory, so the result is a Models folder under that directory.
							templatePath = System.IO.Path.GetFullPath(module);				// Location of assembly
							templatePath = System.IO.Path.GetDirectoryName(templatePath);	// Directory of assembly
							templatePath += "\\Models";										// Construct path to models folder
				}
				string fullPath=templatePath + "\\" + aFileName;
				toReturn= FenmevelBudgetFileIO.LoadBudgetFromFile(fullPath);
			}
			catch{toReturn=null;}
			return toReturn;
		}

		public static FenmevelBudgetDefList LoadDefList(string aFileName)
		{
			// The file name is used as given, not joined with templatePath.
			FenmevelBudgetDefList toReturn=new FenmevelBudgetDefList();
			toReturn.LoadFromFile(aFileName);
			return toReturn;
		}

		public static FenmevelTemplateDescriptionList GetModelListInDir()
		{
			FenmevelTemplateDescriptionList toReturn=new FenmevelTemplateDescriptionList();

			try
			{
				// Only *.gmb files directly in templatePath are listed, and each is fully loaded
				// to read its name and description.
				string[] files = Directory.GetFiles(templatePath, "*.gmb");

				foreach(string curpath in files)
				{
					FenmevelBudget tmpBudget=FenmevelBudgetFileIO.LoadBudgetFromFile(curpath);
					FenmevelTemplateDescription tmpTemplate=new FenmevelTemplateDescription();
					tmpTemplate.templateName=tmpBudget.Name;
					tmpTemplate.templateDesc=tmpBudget.Topsheet.Desc;
					// Both separators split the path: "Templates\Sub\x.gmb" gives filename "x.gmb"
					// and modelPath "Templates\Sub", rejoined with backslashes.
					string[] foldersInPath=curpath.Split('\\', '/');
					int lastIndex=foldersInPath.Length-1;
					tmpTemplate.filename=foldersInPath.GetValue(lastIndex).ToString();
					for(int i=0; i<lastIndex; i++)
					{
						tmpTemplate.modelPath=tmpTemplate.modelPath + foldersInPath.GetValue(i).ToString();
						if(i<lastIndex-1)
							tmpTemplate.modelPath=tmpTemplate.modelPath + "\\";
					}
					toReturn.Add(tmpTemplate);
				}
			}
			catch
			{
				// One unreadable file makes the whole result null rather than a partial list.
				toReturn=null;
			}

			return toReturn;
		}

		public static void CreateModelXML(FenmevelTemplateDescriptionList plannedModelList)
		{
			// A null list leaves the existing file untouched.
			if(plannedModelList==null)
				return;

			try
			{
				// The catalogue is overwritten in place; if writing fails the exception is
				// swallowed and the file may be left truncated.
				// using closes the file also when writing fails.
				using(XmlTextWriter writer=new XmlTextWriter(templatePath + "\\Models.xml", null))
				{
					writer.Formatting=System.Xml.Formatting.Indented;
					writer.WriteStartDocument();
					//This is to add a stylesheet reference in the xml file
					FenmevelBudgetFileIO.WriteHeaderCode(writer);
					//This will add all <template>, etc. tags to file
					SaveModelXML(plannedModelList, writer);
					writer.Flush();
					writer.Close();
				}
			}catch{}
		}

		
		#endregion

		#region Private Methods

		/// <summary>
		/// Closes root and ends the document, so it must follow WriteStartDocument and the header
		/// and nothing may be written after it.
		/// </summary>
		private static void SaveModelXML(FenmevelTemplateDescriptionList plannedModelList, XmlTextWriter writer)
		{
			writer.WriteStartElement("root");
			foreach(FenmevelTemplateDescription plannedModel in plannedModelList)
			{
				writer.WriteStartElement("template");
				writer.WriteElementString("name",plannedModel.templateName);
				writer.WriteElementString("description",plannedModel.templateDesc);
				writer.WriteElementString("filename",plannedModel.filename);
				writer.WriteElementString("modelpath",plannedModel.modelPath);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
			writer.WriteEndDocument();
		}

		public static void UpdateModelXML(FenmevelBudget model, string aTemplatePath)
		{
			string curName=model.Name;
			string curDesc=model.Topsheet.Desc;
			// Also sets templatePath to aTemplatePath, which is where CreateModelXML then writes.
			myTemplateList=LoadModels(aTemplatePath, "Models.xml");

			foreach(FenmevelTemplateDescription anItem in myTemplateList)
			{
				// Matching is by exact name and only the first match is changed; with no match the
				// catalogue is rewritten unchanged.
				if(anItem.templateName==curName)
				{
					anItem.templateDesc=curDesc;
					break;
				}
			}
			
			CreateModelXML(myTemplateList);
		}
		#endregion
	}
}
