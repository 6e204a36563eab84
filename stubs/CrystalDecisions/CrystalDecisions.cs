// Stand-in for Crystal Reports (a paid report renderer that can't be had): the members Great Budget
// calls. It renders no .rpt layout: a ReportDocument keeps the layout path and its DataSet, exports
// that data table by table, and the viewer shows the data as read-only tables.
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
	public enum ExportFormatType { NoFormat, Excel, HTML40 }
	public enum ExportDestinationType { NoDestination, DiskFile }

	public class DiskFileDestinationOptions
	{
		public string DiskFileName;
	}

	public class HTMLFormatOptions
	{
		public string HTMLBaseFolderName;
		public string HTMLFileName;
		public bool HTMLEnableSeparatedPages;
		public bool HTMLHasPageNavigator;
	}

	public class ExportOptions
	{
		public ExportFormatType ExportFormatType;
		public ExportDestinationType ExportDestinationType;
		public object DestinationOptions;
		public object FormatOptions;
	}
}

namespace CrystalDecisions.CrystalReports.Engine
{
	using CrystalDecisions.Shared;

	public class ReportDocument
	{
		public string FileName;
		public DataSet DataSource;
		public ExportOptions ExportOptions = new ExportOptions();

		public void Load(string aFileName)
		{
			if (!File.Exists(aFileName))
				throw new FileNotFoundException("Report layout not found", aFileName);
			FileName = aFileName;
		}

		public void SetDataSource(DataSet aDataSet)
		{
			DataSource = aDataSet;
		}

		/// <summary>
		/// Writes the data to the disk file of the export options: an HTML page of tables (HTML40),
		/// or tab-separated text that Excel opens (Excel).
		/// </summary>
		public void Export()
		{
			DiskFileDestinationOptions dest = (DiskFileDestinationOptions)ExportOptions.DestinationOptions;
			bool html = ExportOptions.ExportFormatType == ExportFormatType.HTML40;
			StringBuilder sb = new StringBuilder();
			if (html)
				sb.Append("<html><head><title>").Append(Path.GetFileNameWithoutExtension(FileName)).Append("</title></head><body>\n");
			foreach (DataTable table in DataSource.Tables)
			{
				if (html)
				{
					sb.Append("<h2>").Append(Encode(table.TableName)).Append("</h2>\n<table border=\"1\">\n<tr>");
					foreach (DataColumn c in table.Columns)
						sb.Append("<th>").Append(Encode(c.ColumnName)).Append("</th>");
					sb.Append("</tr>\n");
					foreach (DataRow r in table.Rows)
					{
						sb.Append("<tr>");
						foreach (object o in r.ItemArray)
							sb.Append("<td>").Append(Encode(Convert.ToString(o))).Append("</td>");
						sb.Append("</tr>\n");
					}
					sb.Append("</table>\n");
				}
				else
				{
					sb.Append(table.TableName).Append("\r\n");
					foreach (DataColumn c in table.Columns)
						sb.Append(c.ColumnName).Append('\t');
					sb.Append("\r\n");
					foreach (DataRow r in table.Rows)
						sb.Append(string.Join("\t", Array.ConvertAll(r.ItemArray, o => Convert.ToString(o).Replace('\t', ' ')))).Append("\r\n");
					sb.Append("\r\n");
				}
			}
			if (html)
				sb.Append("</body></html>\n");
			File.WriteAllText(dest.DiskFileName, sb.ToString(), Encoding.UTF8);
		}

		/// <summary>
		/// Lets go of the layout and the data; the stand-in holds nothing else.
		/// </summary>
		public void Close()
		{
			FileName = null;
			DataSource = null;
		}

		static string Encode(string s)
		{
			return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
		}
	}
}

namespace CrystalDecisions.Windows.Forms
{
	using CrystalDecisions.CrystalReports.Engine;

	/// <summary>
	/// Shows each table of its ReportSource's data, one under another, read-only.
	/// </summary>
	public class CrystalReportViewer : Panel
	{
		private object _source;
		public int ActiveViewIndex;

		public CrystalReportViewer()
		{
			AutoScroll = true;
			BackColor = System.Drawing.SystemColors.Window;
		}

		public object ReportSource
		{
			get { return _source; }
			set { _source = value; ShowData(); }
		}

		private void ShowData()
		{
			Controls.Clear();
			ReportDocument doc = _source as ReportDocument;
			if (doc == null || doc.DataSource == null)
				return;
			// Docked to the top in reverse order, so the first table stands first.
			for (int i = doc.DataSource.Tables.Count - 1; i >= 0; i--)
			{
				DataTable table = doc.DataSource.Tables[i];
				DataGridView view = new DataGridView();
				view.ReadOnly = true;
				view.AllowUserToAddRows = false;
				view.RowHeadersVisible = false;
				view.DataSource = table;
				view.BackgroundColor = BackColor;
				view.Dock = DockStyle.Top;
				view.Height = view.ColumnHeadersHeight + view.RowTemplate.Height * Math.Min(table.Rows.Count, 12) + SystemInformation.HorizontalScrollBarHeight + 4;
				Label title = new Label();
				title.Text = table.TableName;
				title.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
				title.Dock = DockStyle.Top;
				Controls.Add(view);
				Controls.Add(title);
			}
		}
	}
}
