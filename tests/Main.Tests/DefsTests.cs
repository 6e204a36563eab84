// Definitions and fringes, the view menu and quick find in the main window, driven through
// frmMain's own handlers on a small budget.
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using Xunit;

namespace Main.Tests
{
	/// <summary>
	/// Classes in the "Registry" collection run one after another, not in parallel, since each main
	/// window uses the registry.
	/// </summary>
	[Collection("Registry")]
	public class DefsTests : IDisposable
	{
		readonly FenmevelBudget budget;
		readonly MainForm main;
		readonly FenmevelAccount act;
		readonly FenmevelDetail detail;

		public DefsTests()
		{
			// The budget holds one detail of 2 × Crew (100), so cost 200 and a 10 % fringe of 20.
			budget = MainForm.OneLineBudget(out act, out detail);
			main = new MainForm(budget);
			TreeView tree = Get<TreeView>("tvBudget");
			// Topsheet, then Production, then the Crew account; selecting it fills the main grid
			// through AfterSelect.
			tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
		}

		public void Dispose()
		{
			main.Dispose();
		}

		[Fact]
		public void DefinitionValueEditedInTheGridChangesTheDetailAndTheTotals()
		{
			GridControl defs = Get<GridControl>("lvDefs");
			// Row 1, column 2 of lvDefs is Crew's value. "1.5e2" is kept as typed, while the
			// detail uses 150: 2 × 150 = 300.
			defs.CurrentCell.Activate(1, 2);
			defs.CurrentCell.BeginEdit(false);
			defs.CurrentCell.ControlText = "1.5e2";
			defs.CurrentCell.EndEdit();

			Assert.Equal("1.5e2", budget.BudgetDefList.GetRateByName("Crew"));
			Assert.Equal(300m, detail.Cost);
			Assert.Equal(300m, budget.Topsheet.Cost);
			Assert.Equal("300", Get<GridControl>("gridMain")[1, 6].Text);
		}

		[Fact]
		public void HeaderClickSortsKeepingTheAddRowLastAndARowClickShowsItsDescription()
		{
			FenmevelDef bulbs = new FenmevelDef();
			bulbs.Name = "Bulbs";
			bulbs.Rate = "4";
			bulbs.Desc = "Lamps for the set";
			budget.BudgetDefList.Add(bulbs);
			Call("UpdateUserDefPanel");
			GridControl defs = Get<GridControl>("lvDefs");

			// Clicking the header of column 1 sorts by name, putting Bulbs before Crew with the
			// add button still last at row 3. Clicking row 1 then shows Bulbs' description.
			Call("lvDefs_CellClick", defs, new GridCellClickEventArgs(0, 1, null));
			Call("lvDefs_CellClick", defs, new GridCellClickEventArgs(1, 2, null));

			Assert.Equal(new[] {"Bulbs", "Crew"}, new[] {defs[1, 1].Text, defs[2, 1].Text});
			Assert.Equal("PushButton", defs[3, 1].CellType);
			Assert.Equal("Lamps for the set", Get<RichTextBox>("rtbDefDesc").Text);
		}

		[Fact]
		public void NewDefinitionWithANameTakenIsRefused()
		{
			// " crew " differs from "Crew" only in case and spaces, yet counts as taken. AddNewDef
			// returns something non-null and the list keeps its single entry.
			Get<TextBox>("tbNewDefName").Text = " crew ";
			Get<TextBox>("tbNewDefValue").Text = "5";

			Assert.NotNull(Call("AddNewDef"));
			Assert.Single(budget.BudgetDefList);
			Assert.Equal("100", budget.BudgetDefList.GetRateByName("Crew"));
		}

		[Fact]
		public void NewDefinitionReachesTheDetailsThatNameIt()
		{
			// The quantity names "Days" before it exists. After AddNewDef returns null, the detail
			// costs 3 × 100 = 300.
			detail.sQ = "Days";
			Get<TextBox>("tbNewDefName").Text = "Days";
			Get<TextBox>("tbNewDefValue").Text = "3";

			Assert.Null(Call("AddNewDef"));
			Assert.Equal("3", budget.BudgetDefList.GetRateByName("Days"));
			Assert.Equal(300m, detail.Cost);
		}

		[Fact]
		public void ViewMenuHidesAndShowsTheDefinitionsAndGivesTheGridTheWindow()
		{
			MenuItem defTable = Get<MenuItem>("miDefTable");
			Panel leftBottom = Get<Panel>("pnlLeftBottom");
			// With the item checked, SetDefTableView puts the bottom-left panel under pnlLeft; the
			// menu click then unchecks it and detaches the panel.
			defTable.Checked = true;
			Call("SetDefTableView");
			Assert.Same(Get<Panel>("pnlLeft"), leftBottom.Parent);
			Call("miDefTable_Click", null, EventArgs.Empty);
			Assert.Null(leftBottom.Parent);

			// Panels report Visible only on a shown window; a bare one holds them without running Load.
			Form host = new Form();
			host.Controls.Add(Get<Panel>("pnlMain"));
			host.Show();
			MenuItem maxGrid = Get<MenuItem>("miMaxGrid");
			maxGrid.Checked = false;
			// Maximising the grid hides the left panel. The search button then undoes that and
			// shows the find panel in place of the property panel.
			Call("miMaxGrid_Click", null, EventArgs.Empty);
			Assert.False(Get<Panel>("pnlLeft").Visible);
			Call("btnSearch_Click", null, EventArgs.Empty);
			Assert.False(maxGrid.Checked);
			Assert.True(Get<Panel>("pnlLeft").Visible);
			Assert.True(Get<Panel>("pnlFind").Visible);
			Assert.False(Get<Panel>("pnlProperty").Visible);
			host.Dispose();
		}

		[Fact]
		public void ClickingAFoundItemSelectsItsNode()
		{
			TreeView tree = Get<TreeView>("tvBudget");
			tree.SelectedNode = tree.Nodes[0];
			detail.Desc = "Grip";
			Get<TextBox>("tbFindText").Text = "Grip";
			Call("btnFind_Click", null, EventArgs.Empty);
			ListView found = Get<ListView>("lvFound");
			// Reading Handle creates the list's handle before one of its items is selected.
			IntPtr handle = found.Handle;
			found.Items[0].Selected = true;

			Call("lvFound_Click", found, EventArgs.Empty);

			// The hit is in the detail, so the node selected is its account's, the node above it.
			Assert.Same(act.treenode, tree.SelectedNode);
		}

		T Get<T>(string name)
		{
			return main.Get<T>(name);
		}

		object Call(string name, params object[] args)
		{
			return main.Call(name, args);
		}
	}
}
