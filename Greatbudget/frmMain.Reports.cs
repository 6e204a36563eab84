using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using VelteVio.Export;
using VelteVio.Library;

namespace Greatbudget
{
	/// <summary>
	/// Reports, exports and print preview.
	/// </summary>
	public partial class frmMain
	{
		private void btnReport_Click(object sender, System.EventArgs e)
		{
			// the reports read the budget from tempreport.xml in the report folder
			SaveAnyChanges(sender);
			FenmevelBudgetFileIO.SaveTempFile(myRegistry.pathToReport, myBudget);
			if (cboReports.SelectedIndex < 0)
				cboReports.SelectedIndex = 0;
			pnlMain.Visible = false;
			pnlReports.Visible = true;
			btnView_Click(sender, e);
		}

		private void miReport_Click(object sender, System.EventArgs e)
		{
			btnReport_Click(sender, e);
		}

		private void btnView_Click(object sender, System.EventArgs e)
		{
			string layout = FenmevelReportHelper.ValidateReport(myRegistry.pathToReport, cboReports.Text + ".rpt");
			string data = myRegistry.pathToReport + "\\tempreport.xml";
			DataSet ds = cboReports.Text == "Fringes" ? FenmevelReportHelper.CreateFringeDataSet(data) : FenmevelReportHelper.CreateDataSet(data);
			if (layout == null)
				MessageBox.Show("The " + cboReports.Text + " report layout was not found in " + myRegistry.pathToReport);
			else if (ds == null)
				MessageBox.Show("The budget holds no data for the " + cboReports.Text + " report.");
			else
			{
				ReportDocument report = new ReportDocument();
				report.Load(layout);
				report.SetDataSource(ds);
				mainReportViewer.ReportSource = report;
			}
		}

		private void btnCloseReport_Click(object sender, System.EventArgs e)
		{
			ShowMainForm();
		}

		private void ShowMainForm()
		{
			pnlReports.Visible = false;
			pnlMain.Visible = true;
		}

		private void miPrint_Click(object sender, System.EventArgs e)
		{
			TopsheetPrint();
			// the preview leaves its own rows in the grid, without the add row
			SetGrid(tvBudget.SelectedNode);
		}

		private void miExcel_Click(object sender, System.EventArgs e)
		{
			if (SaveExportAs("MS Excel (*.xls)|*.xls"))
				ShowExportFailure(FenmevelReportHelper.ExportToExcel(saveFileDialog1.FileName, myRegistry.pathToReport, myRegistry.pathToReport));
		}

		private void miHTML_Click(object sender, System.EventArgs e)
		{
			if (SaveExportAs("Web Page (*.htm)|*.htm"))
				ShowExportFailure(FenmevelReportHelper.ExportToHTML(saveFileDialog1.FileName, myRegistry.pathToReport, myRegistry.pathToReport));
		}

		private void miMSProject_Click(object sender, System.EventArgs e)
		{
			if (SaveExportAs("MS Project XML (*.xml)|*.xml") && !new ToMSP2003XML().ExportToMSProj2003XML(myBudget, saveFileDialog1.FileName))
				MessageBox.Show(saveFileDialog1.FileName + " could not be written.");
		}

		/// <summary>
		/// Tells why an Excel or HTML export wrote nothing: "" is a budget without detail lines,
		/// null a file that could not be written.
		/// </summary>
		private void ShowExportFailure(string aDestinationPath)
		{
			if (aDestinationPath == "")
				MessageBox.Show("Nothing was exported: the budget holds no detail lines.");
			else if (aDestinationPath == null)
				MessageBox.Show(saveFileDialog1.FileName + " could not be written.");
		}

		/// <summary>
		/// Asks for the export file and saves the budget's report data; false when cancelled.
		/// </summary>
		private bool SaveExportAs(string aFilter)
		{
			SaveAnyChanges(this);
			saveFileDialog1.FileName = myBudget.Name;
			saveFileDialog1.InitialDirectory = myRegistry.pathToMyBudgets;
			saveFileDialog1.Filter = aFilter + "|All files (*.*)|*.*";
			saveFileDialog1.FilterIndex = 1;
			saveFileDialog1.RestoreDirectory = true;
			if (saveFileDialog1.ShowDialog() != DialogResult.OK)
				return false;
			FenmevelBudgetFileIO.SaveTempFile(myRegistry.pathToReport, myBudget);
			return true;
		}

	}
}
