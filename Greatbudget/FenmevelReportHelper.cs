using System;
using System.Data;

namespace Greatbudget {
	/// <summary>
	/// utility class for interacting with crystal reports.
	/// </summary>
	public class FenmevelReportHelper {
		public FenmevelReportHelper() { }

		/// <summary>
		/// create a DataSet appropriate to this job's existing - active - categories.
		/// </summary>
		public static DataSet CreateDataSet(string aFullPath) {
			DataSet ds = new DataSet();
			System.IO.FileStream stream = null;
			try {
				stream = new System.IO.FileStream(aFullPath,
				                                                       System.IO.FileMode.Open);
				System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(stream);
				// External resolution is turned off, so a DTD or entity reference in the file is
				// not fetched from disk or network while reading.
				xmlReader.XmlResolver = null;
				ds.ReadXml(xmlReader);
				xmlReader.Close();
				stream.Close();
				// Without a "det" table the file is treated as unusable and null is returned, so
				// callers only ever get a DataSet holding "det".
				DataTable activityTable = ds.Tables["det"];
				if (activityTable != null) {
					DataTable actTable = ds.Tables["act"];
					DataTable catTable = ds.Tables["cat"];
				} else {
					ds = null;
				}
			} catch (Exception) {
				// Any failure (missing file, locked file, malformed XML) yields null rather than
				// an exception; the stream is closed all the same.
				ds = null;
			} finally {
				if (stream != null)
					stream.Close();
			}
			return ds;
		}

		/// <summary>
		/// create a DataSet appropriate to this job's existing - active - categories.
		/// </summary>
		public static DataSet CreateFringeDataSet(string aFullPath) {
			DataSet ds = new DataSet();
			System.IO.FileStream stream = null;
			try {
				stream = new System.IO.FileStream(aFullPath,
				                                                       System.IO.FileMode.Open);
				System.Xml.XmlTextReader xmlReader = new System.Xml.XmlTextReader(stream);
				xmlReader.XmlResolver = null;
				ds.ReadXml(xmlReader);
				xmlReader.Close();
				stream.Close();
				// The fringe file must hold a "fringe" table; a missing "det" table is accepted
				// here, unlike CreateDataSet.
				DataTable fringeTable = ds.Tables["fringe"];
				if (fringeTable != null) {
					DataTable activityTable = ds.Tables["det"];
					if (activityTable != null) {
						DataTable actTable = ds.Tables["act"];
						DataTable catTable = ds.Tables["cat"];
					}
				} else {
					ds = null;
				}
			} catch (Exception) {
				ds = null;
			} finally {
				if (stream != null)
					stream.Close();
			}
			return ds;
		}

		/// <summary>
		/// Make sure the specified file exists.
		/// </summary>
		/// <returns>the full path to the report. null path is invalid (doesn't exist).</returns>
		public static string ValidateReport(string pathToReport, string aReportName) {
			string fullPath = "";

			try {
				// Joined with a backslash, so a pathToReport ending in one gives a doubled
				// separator, e.g. "C:\r\" + "Budget.rpt" -> "C:\r\\Budget.rpt".
				fullPath = pathToReport + "\\" + aReportName;
				if (!System.IO.File.Exists(fullPath)) {
					fullPath = null;
				}
			} catch (Exception) {
				fullPath = null;
			}

			return fullPath;
		}

		/// <summary>
		/// export the summary reports to an Excel file at aDestinationPath.
		/// </summary>
		public static string ExportToExcel(string aDestinationPath, 
		                                   string aDataPath, 
		                                   string aReportLayoutPath) {
			CrystalDecisions.CrystalReports.Engine.ReportDocument reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
			string destinationPath = "";
			// Returns an empty string whenever the layout or data is missing or "det" has no rows,
			// and null when the export throws (the file could not be written).
			string templatePath = ValidateReport(aReportLayoutPath, "Budget.rpt");
			if (templatePath != null) {
				DataSet ds = CreateDataSet(aDataPath + "\\tempreport.xml");
				if (ds != null) {
					try {
						// A report with no detail rows is not exported, so no empty file is
						// written.
						if (ds.Tables["det"].Rows.Count > 0) {
							reportDoc.Load(templatePath);
							reportDoc.SetDataSource(ds);
							CrystalDecisions.Shared.ExportOptions exportOptions = new CrystalDecisions.Shared.ExportOptions();
							CrystalDecisions.Shared.DiskFileDestinationOptions diskDestOpts = new CrystalDecisions.Shared.DiskFileDestinationOptions();
							// The new ExportOptions is replaced by the document's own options
							// object, so the settings below apply to this report.
							exportOptions = reportDoc.ExportOptions;
							exportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.Excel;
							exportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
							diskDestOpts.DiskFileName = aDestinationPath;
							exportOptions.DestinationOptions = diskDestOpts;
							reportDoc.Export();
							destinationPath = aDestinationPath;
						}
					}
					catch { destinationPath = null; }
				}
			}
			reportDoc.Close();
			return destinationPath;
		}


		/// <summary>
		/// export the summary reports to HTML file at aDestinationPath.
		/// </summary>
		public static string ExportToHTML(string aDestinationPath, string aDataPath, string aReportLayoutPath) {
			CrystalDecisions.CrystalReports.Engine.ReportDocument reportDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
			string destinationPath = "";
			string templatePath = ValidateReport(aReportLayoutPath, "Budget.rpt");
			if (templatePath != null) {
				DataSet ds = CreateDataSet(aDataPath + "\\tempreport.xml");
				if (ds != null) {
					try {
						if (ds.Tables["det"].Rows.Count > 0) {
							reportDoc.Load(templatePath);
							reportDoc.SetDataSource(ds);
							CrystalDecisions.Shared.HTMLFormatOptions htmlOpts = new
								CrystalDecisions.Shared.HTMLFormatOptions();
							CrystalDecisions.Shared.ExportOptions exportOptions = new CrystalDecisions.Shared.ExportOptions();
							CrystalDecisions.Shared.DiskFileDestinationOptions diskDestOpts = new CrystalDecisions.Shared.DiskFileDestinationOptions();
							// The same path serves as base folder and file name, so the paged
							// output lands in a folder named after the destination.
							htmlOpts.HTMLBaseFolderName = aDestinationPath;
							htmlOpts.HTMLFileName = System.IO.Path.GetFileName(aDestinationPath);
							// Separate pages with a navigator give one HTML file per report page
							// plus links between them.
							htmlOpts.HTMLEnableSeparatedPages = true;
							htmlOpts.HTMLHasPageNavigator = true;
							reportDoc.ExportOptions.FormatOptions = htmlOpts;
							diskDestOpts.DiskFileName = aDestinationPath;
							reportDoc.ExportOptions.DestinationOptions = diskDestOpts;
							reportDoc.ExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
							reportDoc.ExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.HTML40;
							reportDoc.Export();
							destinationPath = aDestinationPath;
						}
					}
					catch { destinationPath = null; }
				}
			}
			reportDoc.Close();
			return destinationPath;
		}


	}
}
