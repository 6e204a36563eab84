/*
 * Builds a small budget from the program's own classes and checks each way it leaves the program:
 * Excel export, the report data set, the MS Project XML and the budget report in the main form's
 * viewer. Each test instance creates its own randomly named folder under the temp path in a field
 * initializer, and Dispose deletes it with everything in it. The Excel and data-set tests first
 * save the budget into that folder with SaveTempFile and then read from there. Layouts is the
 * Report folder beside the test assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CrystalDecisions.CrystalReports.Engine;
using Greatbudget;
using Main.Tests;
using VelteVio.Classes;
using VelteVio.Export;
using VelteVio.Library;
using Xunit;

[Collection("Registry")]
public class ReportsTests : IDisposable
{
	// The report layouts copied beside the test assembly, as they are beside the exe.
	static readonly string Layouts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report");
	readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

	public void Dispose()
	{
		Directory.Delete(dir, true);
	}

	// Two categories, one account each, three detail lines.
	static FenmevelBudget MakeBudget(bool withDetails = true)
	{
		// Traced for the first row: i=2 gives Operator 10 x 250, i=5 gives Assistant 5 x 120, and
		// i=8 ends the loop. Post gives only Editor 3 x 1000. With withDetails false, both
		// accounts stay without lines.
		FenmevelBudget budget = new FenmevelBudget();
		budget.Name = "Short Film";
		foreach (string[] names in new[] { new[] { "Crew", "Camera", "Operator", "10", "250", "Assistant", "5", "120" }, new[] { "Post", "Editing", "Editor", "3", "1000" } })
		{
			FenmevelCategory cat = new FenmevelCategory(budget.Topsheet) { Name = names[0] };
			FenmevelAccount account = new FenmevelAccount(cat) { Name = names[1] };
			for (int i = 2; withDetails && i < names.Length; i += 3)
				new FenmevelDetail(account) { Desc = names[i], dQ = decimal.Parse(names[i + 1]), dRate = decimal.Parse(names[i + 2]) };
			// Runs after the lines are added, so the account total covers them.
			account.UpdateTotal();
		}
		return budget;
	}

	static FenmevelDetail[] Details(FenmevelBudget budget)
	{
		// Flattens in category, account, line order: Operator, Assistant, Editor. The indexes used
		// further down depend on this order.
		return budget.Topsheet.listCat.Cast<FenmevelCategory>().SelectMany(c => c.listAct.Cast<FenmevelAccount>()).SelectMany(a => a.ListDetail.Cast<FenmevelDetail>()).ToArray();
	}

	[Fact]
	public void ExcelExportHoldsTheDetailLines()
	{
		FenmevelBudget budget = MakeBudget();
		FenmevelBudgetFileIO.SaveTempFile(dir, budget);
		string xls = Path.Combine(dir, "budget.xls");
		Assert.Equal(xls, FenmevelReportHelper.ExportToExcel(xls, dir, Layouts));
		string text = File.ReadAllText(xls);
		foreach (FenmevelDetail d in Details(budget))
			Assert.Contains(string.Join("\t", d.Desc, d.sRate, d.dRate, d.label, d.sX, d.dX, d.sQ, d.dQ), text);
	}

	[Fact]
	public void MSProjectFileHoldsATaskPerItem()
	{
		string xml = Path.Combine(dir, "budget.xml");
		Assert.True(new ToMSP2003XML().ExportToMSProj2003XML(MakeBudget(), xml));
		XNamespace ns = "http://schemas.microsoft.com/project";
		Assert.Equal("budget.xml", XDocument.Load(xml).Root.Element(ns + "Name").Value);
		var tasks = XDocument.Load(xml).Descendants(ns + "Task").Select(t => t.Element(ns + "Name").Value + " " + t.Element(ns + "OutlineNumber").Value + " " + (string)t.Element(ns + "Cost")).ToArray();
		// Costs are written in cents: Operator 10 x 250 = 2500 becomes 250000. Account tasks carry
		// a cost of 0, and the budget, top sheet and category tasks have no Cost element, which
		// gives an empty string.
		Assert.Equal(new[] { "Short Film 0 ", "Top Sheet 1 ", "Crew 1.1 ", "Camera 1.1.1 0", "Operator 1.1.1.1 250000", "Assistant 1.1.1.2 60000", "Post 1.2 ", "Editing 1.2.1 0", "Editor 1.2.1.1 300000" }, tasks);
	}

	[Fact]
	public void MSProjectCostsAreWholeCents()
	{
		FenmevelBudget budget = MakeBudget();
		// Operator becomes 10 x 250.55 = 2505.50, written as 250550.
		Details(budget)[0].dRate = 250.55m;
		// Index 2 is Editor: 3 x 10,000,000 = 30,000,000, written as 3000000000, which is more
		// than Int32 can hold.
		Details(budget)[2].dRate = 10000000m;
		((FenmevelAccount)((FenmevelCategory)budget.Topsheet.listCat[0]).listAct[0]).fringe = 12.6m;
		string xml = Path.Combine(dir, "budget.xml");
		Assert.True(new ToMSP2003XML().ExportToMSProj2003XML(budget, xml));
		XNamespace ns = "http://schemas.microsoft.com/project";
		// Camera's fringe, Operator 10 x 250.55, Assistant, Editing's fringe, Editor 3 x 10,000,000
		Assert.Equal(new[] { "1260", "250550", "60000", "0", "3000000000" }, XDocument.Load(xml).Descendants(ns + "Cost").Select(c => c.Value).ToArray());
	}

	[Fact]
	public void MSProjectExportToAFolderThatIsNotThereFails()
	{
		// The export should report failure rather than create the missing folder.
		Assert.False(new ToMSP2003XML().ExportToMSProj2003XML(MakeBudget(), Path.Combine(dir, "missing", "budget.xml")));
	}

	[Fact]
	public void NoDataSetForABudgetWithoutDetails()
	{
		FenmevelBudgetFileIO.SaveTempFile(dir, MakeBudget(false));
		// A budget whose accounts hold no lines should yield no data set at all.
		Assert.Null(FenmevelReportHelper.CreateDataSet(dir + "\\tempreport.xml"));
	}

	[Fact]
	public void BudgetReportShowsTheDetailLines()
	{
		using (MainForm main = new MainForm(MakeBudget()))
		{
			main.Get<FenmevelRegistry>("myRegistry").pathToReport = Layouts;
			// The Report handler runs before the View handler, and that order is needed before the
			// viewer holds a report.
			main.Call("btnReport_Click", main.Form, EventArgs.Empty);
			main.Call("btnView_Click", main.Form, EventArgs.Empty);
			ReportDocument report = (ReportDocument)main.Get<CrystalDecisions.Windows.Forms.CrystalReportViewer>("mainReportViewer").ReportSource;
			// Backslashes are swapped for slashes before GetFullPath, so the comparison also holds
			// where the separator is '/'.
			Assert.Equal(Path.Combine(Layouts, "Budget.rpt"), Path.GetFullPath(report.FileName.Replace('\\', '/')));
			Assert.Equal(new[] { "Operator", "Assistant", "Editor" }, report.DataSource.Tables["det"].Rows.Cast<System.Data.DataRow>().Select(r => (string)r["detail"]));
		}
	}
}
