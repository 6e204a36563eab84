/*
 * Keeps a versions.xml index of saved budget snapshots in a folder, and creates and deletes the
 * snapshot files and folders it lists. Loading reads the index into a list of versionDescription
 * entries and caches that list in m_listOfversionProjects. Saving a version reloads that index,
 * takes the next number for the budget's name, writes the budget file into a folder named after
 * it, then rewrites the whole index. DeleteDirectory works on the cached list by position, so a
 * load or a save must come first. Failures come back as null, DialogResult.Abort or message text,
 * and some are also shown in message boxes.
 */
using System;
using System.Windows.Forms;
using VelteVio.Classes;
using System.Collections;
using System.Xml;
using System.IO;
using System.Text;

namespace VelteVio.versionManager
{
	/// <summary>
	/// Summary description for VersionManagerHelper.
	/// </summary>
	public class VersionManagerHelper
	{
		/// <summary>
		/// Last list read or changed; versionList, SaveProjectFile and DeleteDirectory all share
		/// it. It is null until a load runs.
		/// </summary>
		private ArrayList m_listOfversionProjects;

		public VersionManagerHelper()
		{
		}

		public ArrayList versionList(string versionPath)
		{
			// The list shows a damaged index as far as it reads.
			try
			{
				return LoadversionList(versionPath);
			}
			catch
			{
				// Load stores the entries read before the error in the field before rethrowing, so
				// those entries are returned here.
				return m_listOfversionProjects;
			}
		}

		private ArrayList LoadversionList(string versionPath)
		{
			versionDescription version = null;
			XmlTextReader reader = null;
			ArrayList list;
			string currentElement="";
			list = new ArrayList();
			try
			{
				// The index is always the file versions.xml inside the given folder.
				reader = new XmlTextReader(versionPath + @"\versions.xml");
				reader.WhitespaceHandling = WhitespaceHandling.None;
				reader.XmlResolver = null;
				try
				{
					while (reader.Read())
					{
						switch (reader.NodeType)
						{
							case XmlNodeType.Element: // The node is an element.
								currentElement = reader.Name;
								// Each version element starts a new entry, and later child text
								// fills it, so the order of the fields inside a version does not
								// matter.
								if (reader.Name == "version")
								{
									version = new versionDescription();
									list.Add(version);	
								}
								break;
							// Text is assigned to the last opened element, so a name or other
							// field that appears before any version element throws and ends
							// reading.
							case XmlNodeType.Text:
								// Text under any other element name is ignored, and a repeated
								// field overwrites the earlier value.
								if (currentElement == "name")
									version.name = reader.Value;
								if (currentElement == "directory")
									version.directory = reader.Value;
								if (currentElement == "createdon")
									version.createdOn = reader.Value;
								if (currentElement == "createdby")
									version.createdBy = reader.Value;
								if (currentElement == "versionNumber")
									version.versionCount = reader.Value;
								if (currentElement == "description")
									version.description = reader.Value;
							
								break;
						}
					}
				}
			catch (FileNotFoundException)
				{
					// no index yet: no snapshots
				}
			catch
				{
					// The entries read so far are kept for the list; a save must not write the
					// index over without the rest.
					m_listOfversionProjects = list;
					throw;
				}
			}
			finally
			{
				// Close the file
				if (reader!=null)
					reader.Close();
			}
			// When there is no index file, this point is reached with an empty list.
			m_listOfversionProjects = list;
			return m_listOfversionProjects;
		}

		private void SaveversionList(ArrayList versionList, string fullDir)
		{
			if (versionList == null)
				return;
			// The whole index is replaced by the given list, written in the system default
			// encoding.
			XmlTextWriter textWriter = new XmlTextWriter(fullDir + @"\versions.xml", Encoding.Default);
			try 
			{
				// Write the Xml declaration
				textWriter.Formatting = Formatting.Indented;
				textWriter.WriteStartDocument();
				FenmevelBudgetFileIO.WriteHeaderCode(textWriter);

				// Write the root element
				textWriter.WriteStartElement("root");
                		foreach (versionDescription versionItem in versionList)
				{
					textWriter.WriteStartElement("version");
					textWriter.WriteElementString("name", versionItem.name);
					textWriter.WriteElementString("directory", versionItem.directory);
					textWriter.WriteElementString("createdon", versionItem.createdOn);
					textWriter.WriteElementString("createdby", versionItem.createdBy);
					textWriter.WriteElementString("versionNumber", versionItem.versionCount);
					// Description is optional: an entry without one gets no element, and a later
					// load leaves it null.
					if (versionItem.description != null)
						textWriter.WriteElementString("description", versionItem.description);
					textWriter.WriteEndElement();
				}
			}
			catch(Exception e)
			{
				// Write errors are shown in a message box and not rethrown.
				MessageBox.Show(e.Message);
			}
			finally
			{
				try
				{
					// Closes the root element opened before the loop, then ends and flushes the
					// document; Close runs even if these steps throw.
					textWriter.WriteEndElement();
					// Ends the document.
					textWriter.WriteEndDocument();
					textWriter.Flush();
				}
				finally
				{
					// close the XmlTextWriter
					textWriter.Close();
				}
			}
		}

		public string SaveVersion(FenmevelBudget budget, string versionComment, string fullDir, string filename)
		{
			try
			{
				// OK (created) and Ignore (already there) both go on to the save.
				DialogResult result = CreateNewDirectory(fullDir + @"\" + filename);
				// Abort means the folder could not be created: null, as for a failed save.
				if (result == DialogResult.Abort)
					return null;
                try
                {
                    // SaveProjectFile shows its own message and rethrows; here any failure, a
                    // damaged index included, becomes null.
                    SaveProjectFile(budget, fullDir, versionComment);
                }
                catch 
                {
                    return null;
                }
			}
			catch { return null; }
			return fullDir + @"\" + filename;
		}

		private DialogResult CreateNewDirectory(string fullDir)
		{
			DirectoryInfo info = new DirectoryInfo(fullDir);
			try
			{
				if (!info.Exists)
				{
					info.Create();	
					return DialogResult.OK;
				}
				// An existing folder is not an error; only an exception gives Abort.
				return DialogResult.Ignore;
			}
			catch 
			{
				return DialogResult.Abort;
			}
		}

		public DialogResult DeleteFile(string versionPath, string filename)
		{
			DirectoryInfo dInfo = new DirectoryInfo(versionPath);
			// Matches every file named filename followed by a dot and any extension. The listing
			// is outside the try, so a missing folder throws to the caller.
			FileInfo[] fInfo = dInfo.GetFiles(filename+@".*");
			try
			{
				for (int i=0;i<fInfo.Length;i++)
					fInfo[i].Delete();
			}
			catch (Exception excep)
			{
				MessageBox.Show(excep.Message);
				// Files deleted before the failing one stay deleted.
				return DialogResult.Abort;
			}
			return DialogResult.OK;
		}

		public string DeleteDirectory(int index, string versionPath)
		{
			// index is a position in the cached list. This line is outside the try, so a bad index
			// or a list never loaded throws to the caller.
			versionDescription version = (versionDescription)m_listOfversionProjects[index];
			// The snapshot folder is the entry's directory plus its name, the same layout
			// SaveProjectFile writes.
			DirectoryInfo info = new DirectoryInfo(version.directory + @"\" + version.name);
			try
			{
				if (info.Exists)
					info.Delete(true);
				m_listOfversionProjects.RemoveAt(index);
				try
				{	
					// A failed index write is only shown, and the success text is still returned.
					SaveversionList(m_listOfversionProjects, versionPath);
				}
				catch (Exception excp)
				{
					MessageBox.Show(excp.Message);
				}
				return "Project deleted successfully.";
			}
			catch (Exception excep)
			{
				// Other errors come back as their message text instead of an exception.
				return excep.Message;
			}
		}

		private void SaveProjectFile(FenmevelBudget budget, string fullDir, string description)
		{
			int count = 1;
			// Reloads the index from disk first; a damaged index throws out of here, so nothing is
			// written over it.
			m_listOfversionProjects = LoadversionList(fullDir);
			foreach (versionDescription version in m_listOfversionProjects)
			{
				if (version.name == budget.Name)
				{
					// For example, a stored versionNumber of 3 gives count 4, the file Name;4.gbx,
					// and an entry set to 4. A count that is not a number throws here, before
					// anything is written.
					count = Convert.ToInt32(version.versionCount);
					count++;
					version.versionCount = count.ToString();
					break;
				}
			}
			// With the name Plan, the first save goes to fullDir\Plan\Plan;1.gbx.
			budget.FullPath = fullDir + @"\" + budget.Name + @"\" + budget.Name + @";" + count + @".gbx";
			try
			{
				FenmevelBudgetFileIO.SaveBudgetToFile(budget);
				// count stays 1 only when no entry had this name, so a new entry is added only
				// after the budget file was written; createdBy is left unset.
				if (count == 1)
				{
					versionDescription version = new versionDescription();
					version.name = budget.Name;
					version.directory = fullDir;
					version.createdOn = DateTime.Now.Date.ToString("D");
					version.description = description;
					version.versionCount = count.ToString();
					m_listOfversionProjects.Add(version);
				}
				SaveversionList(m_listOfversionProjects, fullDir);
			}
			catch (Exception excep)
			{
				MessageBox.Show(excep.Message);
				// The rethrow makes SaveVersion return null.
				throw;
			}
		}
	}
}
