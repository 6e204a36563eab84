// Editing the budget in the main window's grid, tree and property panel, driven through frmMain's
// own handlers on a small budget.
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using Xunit;

namespace Main.Tests
{
	/// <summary>
	/// Runs one at a time with the other classes in the "Registry" collection.
	/// </summary>
	[Collection("Registry")]
	public class EditTests : IDisposable
	{
		readonly FenmevelBudget budget;
		readonly MainForm main;
		readonly FenmevelCategory cat;
		readonly FenmevelAccount act;
		readonly GridControl grid;
		readonly TreeView tree;

		// MainForm.OneLineBudget, and DayRate a definition of 250.
		public EditTests()
		{
			FenmevelDetail line;
			// Crew's line is 2 × 100 = 200 with a fringe of 20; DayRate (250) is added unused, for
			// the new lines below.
			budget = MainForm.OneLineBudget(out act, out line);
			cat = (FenmevelCategory)budget.Topsheet.listCat[0];
			FenmevelDef day = new FenmevelDef();
			day.Name = "DayRate";
			day.Rate = "250";
			budget.BudgetDefList.Add(day);

			main = new MainForm(budget);
			grid = main.Get<GridControl>("gridMain");
			tree = main.Get<TreeView>("tvBudget");
		}

		public void Dispose()
		{
			main.Dispose();
		}

		void Select(FenmevelGroup aGroup)
		{
			tree.SelectedNode = aGroup.treenode;
		}

		/// <summary>
		/// Types into a cell and commits, as a user does.
		/// </summary>
		void Type(int aRow, int aCol, string aText)
		{
			// Activate, edit and commit, so the change goes through the grid's own handlers as a
			// user's typing would.
			grid.CurrentCell.Activate(aRow, aCol);
			grid.CurrentCell.BeginEdit(false);
			grid.CurrentCell.ControlText = aText;
			grid.CurrentCell.EndEdit();
		}

		void ClickAddRow()
		{
			// The add button is on the last row, column 1; this raises the grid's button handler
			// as a click there would.
			main.Call("gridMain_CellButtonClicked", grid, new GridCellButtonClickedEventArgs(grid.RowCount, 1, null));
		}

		[Fact]
		public void QuantityAndDefinitionRateOnANewLineGiveItsCostAndTheTotals()
		{
			Select(act);
			ClickAddRow();
			// Column 2 is the quantity and column 5 the rate: 3 × 1 × 250 = 750. Totals: 200 + 750
			// = 950, fringe 10 % = 95, and the total box shows 1045 as currency.
			Type(2, 2, "3");
			Type(2, 5, "DayRate");

			FenmevelDetail d = (FenmevelDetail)act.ListDetail[1];
			Assert.Equal(750m, d.Cost);
			Assert.Equal("750", grid[2, 6].Text);
			Assert.Equal(950m, budget.Topsheet.Cost);
			Assert.Equal(95m, budget.Topsheet.fringe);
			Assert.Equal((950m + 95m).ToString("C2"), main.Get<TextBox>("tbTotal").Text);
		}

		[Fact]
		public void UnknownNameCountsNothingAndAnEmptyXCountsOnce()
		{
			Select(act);
			// Column 4 is X. Typing 3 and then clearing it leaves X counting as 1, so the cost is
			// back to 2 × 100 = 200.
			Type(1, 4, "3");
			Type(1, 4, "");
			Assert.Equal(200m, act.Cost);
			// A quantity naming no definition costs 0, while its text is kept.
			Type(1, 2, "Nobody");
			Assert.Equal(0m, act.Cost);
			Assert.Equal("Nobody", ((FenmevelDetail)act.ListDetail[0]).sQ);
		}

		[Fact]
		public void NumberWithAnExponentIsTakenAsItsValue()
		{
			Select(act);
			// "1e3" is read as 1000, so 1000 × 100 = 100000.
			Type(1, 2, "1e3");
			Assert.Equal(1000m, ((FenmevelDetail)act.ListDetail[0]).dQ);
			Assert.Equal(100000m, act.Cost);
		}

		[Fact]
		public void DeletingAnAccountOrACategorySumsTheFringesAgain()
		{
			// A second category with one fringed line of 1 × 300, fringe 30; with Crew's 20, the
			// topsheet fringe is 50 after DisplayBudget.
			FenmevelCategory post = new FenmevelCategory(budget.Topsheet);
			FenmevelAccount edit = new FenmevelAccount(post);
			new FenmevelFringe(edit, "Tax").Rate = "10";
			FenmevelDetail line = new FenmevelDetail(edit);
			line.dQ = 1;
			line.dRate = 300;
			edit.UpdateTotal();
			main.Call("DisplayBudget");
			Assert.Equal(50m, budget.Topsheet.fringe);
			// The timer answers OK to the delete confirmation and is disposed when the block ends.
			using (MainForm.Answer(DialogResult.OK))
			{
				Select(post);
				// Row 1 in the new category is its only account. Deleting it leaves 20 at the
				// topsheet; deleting Production from the topsheet then leaves 0.
				main.Call("DeleteRow", 1);
				Assert.Equal(0m, post.fringe);
				Assert.Equal(20m, budget.Topsheet.fringe);
				Select(budget.Topsheet);
				main.Call("DeleteRow", 1);
				Assert.Equal(0m, budget.Topsheet.fringe);
			}
		}

		[Fact]
		public void EditDeleteInTheNameBoxDeletesACharacterNotTheRow()
		{
			Select(act);
			TextBox name = main.Get<TextBox>("tbName");
			// With focus in the name box and the caret at 0, Edit > Delete removes one character:
			// "Crew" becomes "rew", and the detail list is untouched.
			main.Form.ActiveControl = name;
			name.Select(0, 0);
			using (MainForm.Answer(DialogResult.OK))
				main.Call("miDelete_Click", null, EventArgs.Empty);
			Assert.Equal("rew", name.Text);
			Assert.Single(act.ListDetail);
		}

		[Fact]
		public void NameAndGoalTypedAtTheTopsheetRenameTheCategoryAndItsTreeNode()
		{
			Select(budget.Topsheet);
			// At the topsheet, column 1 is the category name and column 2 its goal.
			Type(1, 1, "Shoot");
			Type(1, 2, "5000");

			Assert.Equal("Shoot", cat.Name);
			Assert.Equal("Shoot", tree.Nodes[0].Nodes[0].Text);
			Assert.Equal("5000", cat.goal);
		}

		[Fact]
		public void EditInsertAddsACategoryToTheListAndTheTree()
		{
			Select(budget.Topsheet);
			// The new category goes at the end of the list, and its tree node's Tag is that
			// category.
			main.Call("miInsert_Click", null, EventArgs.Empty);

			Assert.Equal(2, budget.Topsheet.listCat.Count);
			Assert.Same(budget.Topsheet.listCat[1], tree.Nodes[0].Nodes[1].Tag);
		}

		[Fact]
		public void EnterOnTheAddRowAddsALine()
		{
			Select(act);
			// Enter on the add row adds a detail and moves the current cell to the new row 2.
			grid.CurrentCell.Activate(grid.RowCount, 1);
			main.Call("gridMain_KeyDown", grid, new KeyEventArgs(Keys.Enter));

			Assert.Equal(2, act.ListDetail.Count);
			Assert.Equal(2, grid.CurrentCell.RowIndex);
		}

		[Fact]
		public void MoveRowUpAndDownReorderListAndTree()
		{
			// The new category is row 2 at the topsheet; Up moves it first in the list, the tree
			// and the grid, and Down puts it back.
			FenmevelCategory post = new FenmevelCategory(budget.Topsheet);
			main.Call("DisplayBudget");
			grid.CurrentCell.Activate(2, 1);
			main.Call("mnuItemUp_Click", null, EventArgs.Empty);

			Assert.Same(post, budget.Topsheet.listCat[0]);
			Assert.Same(post, tree.Nodes[0].Nodes[0].Tag);
			Assert.Equal(post.Name, grid[1, 1].Text);

			main.Call("mnuItemDown_Click", null, EventArgs.Empty);
			Assert.Same(cat, budget.Topsheet.listCat[0]);
			Assert.Same(cat, tree.Nodes[0].Nodes[0].Tag);
		}

		[Fact]
		public void ContextMenuOffersOnlyWhatAppliesToTheRow()
		{
			Select(act);
			// Row 1 is the only detail line, so it can't move and has nothing to drill into,
			// though it can be deleted.
			grid.CurrentCell.Activate(1, 1);
			main.Call("mnuContextgridMain_Popup", null, EventArgs.Empty);
			Assert.False(main.Get<MenuItem>("mnuItemUp").Enabled);
			Assert.False(main.Get<MenuItem>("mnuItemDown").Enabled);
			Assert.True(main.Get<MenuItem>("mnuItemDelete").Enabled);
			Assert.False(main.Get<MenuItem>("mnuItemDrill").Enabled);

			Select(budget.Topsheet);
			// On the topsheet's add row, only Insert applies.
			grid.CurrentCell.Activate(grid.RowCount, 1);
			main.Call("mnuContextgridMain_Popup", null, EventArgs.Empty);
			Assert.False(main.Get<MenuItem>("mnuItemDelete").Enabled);
			Assert.False(main.Get<MenuItem>("mnuItemDrill").Enabled);
			Assert.True(main.Get<MenuItem>("mnuItemInsert").Enabled);
		}

		[Fact]
		public void EditDeleteIsOffOnTheAddRow()
		{
			Select(act);
			grid.CurrentCell.Activate(grid.RowCount, 1);
			// The Delete menu item follows the current cell, off on the add row and on for a line.
			Assert.False(main.Get<MenuItem>("miDelete").Enabled);
			grid.CurrentCell.Activate(1, 1);
			Assert.True(main.Get<MenuItem>("miDelete").Enabled);
		}

		[Fact]
		public void MovingByKeysPassesOverTheComputedColumns()
		{
			Select(act);
			// Activating the cost column moves on to column 1 of the next row, row 2, the add row.
			grid.CurrentCell.Activate(1, 5);
			grid.CurrentCell.Activate(1, 6);

			Assert.Equal(2, grid.CurrentCell.RowIndex);
			Assert.Equal(1, grid.CurrentCell.ColIndex);
		}

		[Fact]
		public void ReviewRiskAndTotalAreKeptWhenTheSelectionMoves()
		{
			Select(cat);
			// Values set for the category are written to its GroupReview when the tree selection
			// moves away.
			main.Get<ComboBox>("cboReviewRisk").SelectedIndex = 2;
			main.Get<TextBox>("tbReviewTotal").Text = "4000";
			Select(act);

			Assert.Equal(2, cat.GroupReview.Risk);
			Assert.Equal("4000", cat.GroupReview.Total);
		}

		[Fact]
		public void ViewMenuTogglesTreeCheckBoxesAndStatusIcons()
		{
			// Each click toggles. After the second click on status icons, the tree has no image
			// list and the checkbox is cleared.
			main.Call("miTreecb_Click", null, EventArgs.Empty);
			Assert.True(tree.CheckBoxes);
			main.Call("miTreeis_Click", null, EventArgs.Empty);
			Assert.Same(main.Get<ImageList>("treeImgList"), tree.ImageList);
			main.Call("miTreeis_Click", null, EventArgs.Empty);
			Assert.Null(tree.ImageList);
			Assert.False(main.Get<CheckBox>("cbShowTreeIcon").Checked);
		}

		[Fact]
		public void UncheckingAndCheckingAFringeChangesTheTotals()
		{
			Select(act);
			ListView fringes = main.Get<ListView>("lvFringes");
			// ItemCheckEventArgs takes the index, new state and old state. Unchecking Tax drops
			// the fringe to 0; checking it again gives 10 % of 200 = 20.
			main.Call("lvFringes_ItemCheck", fringes, new ItemCheckEventArgs(0, CheckState.Unchecked, CheckState.Checked));
			Assert.Equal(0m, act.fringe);
			Assert.Equal(0m, budget.Topsheet.fringe);

			main.Call("lvFringes_ItemCheck", fringes, new ItemCheckEventArgs(0, CheckState.Checked, CheckState.Unchecked));
			Assert.Equal(20m, act.fringe);
			Assert.Equal(20m, budget.Topsheet.fringe);
		}

		[Fact]
		public void PropertyPanelKeepsItsHeightWhenResized()
		{
			// After SetNodePropPanel, resizing the property panel sets the top panel's height back
			// to the property panel's.
			main.Call("SetNodePropPanel");
			Panel top = main.Get<Panel>("pnlRightTop");
			Panel prop = main.Get<Panel>("pnlProperty");
			top.Height = 10;
			prop.Width += 20;
			Assert.Equal(prop.Height, top.Height);
		}
	}
}
