// Tests of the program's own grid code (GridHelper, GridTools, FenmevelGridEdit,
// FenmevelFringeEdit, the Ellipsis cell type) on the grid stand-in shown on a form. Needs a
// display (Xvfb).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using VelteVio.Library;
using VelteVio.Wizard;
using Xunit;

namespace Grid.Tests
{
	/// <summary>
	/// A grid on a shown form that takes clicks the way the mouse gives them, and records the
	/// buttons clicked.
	/// </summary>
	public class TestGrid : GridControl
	{
		/// <summary>
		/// Each CellButtonClicked adds "ButtonClicked row,col", so a test can tell whether a click
		/// reached a cell's button.
		/// </summary>
		public readonly List<string> Events = new List<string>();

		public TestGrid()
		{
			// The grid fills a 600 × 300 form that is shown, so cells have real bounds for the
			// mouse calls below.
			Dock = DockStyle.Fill;
			Form form = new Form();
			form.ClientSize = new Size(600, 300);
			form.Controls.Add(this);
			form.Show();
			CellButtonClicked += (s, e) => Events.Add("ButtonClicked " + e.RowIndex + "," + e.ColIndex);
		}

		/// <summary>The bounds of a cell, or of the covered range holding it.</summary>
		public Rectangle CellBounds(int row, int col)
		{
			// RangeBounds is a non-public method of GridControlBase, reached by reflection; for a
			// cell in a covered range it gives the whole range.
			return (Rectangle)typeof(GridControlBase).GetMethod("RangeBounds", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, new object[] { row, col });
		}

		/// <summary>Left button down and up at an offset from a cell's top left.</summary>
		public void ClickCell(int row, int col, Point offset)
		{
			Rectangle r = CellBounds(row, col);
			// Down and up at the same client point make one click at that spot; the offset picks
			// where in the cell, such as text or button.
			OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, r.X + offset.X, r.Y + offset.Y, 0));
			OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, r.X + offset.X, r.Y + offset.Y, 0));
		}

		public void Close()
		{
			// Disposing the form disposes the grid it holds.
			FindForm().Dispose();
		}
	}

	public class RowTests : IDisposable
	{
		/// <summary>
		/// xunit makes a new instance per test, so each test has its own grid and form, closed in
		/// Dispose.
		/// </summary>
		readonly TestGrid grid = new TestGrid();

		public void Dispose()
		{
			grid.Close();
		}

		/// <summary>Rows as frmMain.SetGrid leaves them: data rows, then a covered "add" button row.</summary>
		void FillTopsheet(int rows)
		{
			grid.ColCount = 6;
			GridHelper.SetTopsheetGridColumns(grid);
			grid.RowCount = rows;
			for (int i = 1; i <= rows; i++)
				grid[i, 1].Text = "Category " + i;
			// The add row goes one past the data rows by raising the model's row count directly.
			// With 3 rows, n = 4, covering columns 1 to 6 with a push button.
			int n = grid.RowCount + 1;
			grid.Model.Data.RowCount = n;
			grid.Model.CoveredRanges.Add(GridRangeInfo.Cells(n, 1, n, 6));
			grid[n, 1].CellType = "PushButton";
			grid[n, 1].Description = "Click to add new category";
		}

		[Fact]
		public void ClearThisGridRemovesEveryRowButTheHeaders()
		{
			FillTopsheet(3);

			// The headers stay, and rows added afterwards are plain TextBox cells with no text or
			// push button left over.
			GridHelper.ClearThisGrid(grid);

			Assert.Equal(0, grid.RowCount);
			Assert.Equal(0, grid.Model.CoveredRanges.Count);
			Assert.Equal("Name", grid[0, 1].Text);
			grid.RowCount = 4;
			Assert.Equal("", grid[1, 1].Text);
			Assert.Equal("TextBox", grid[4, 1].CellType);
		}

		[Fact]
		public void SortColOrdersTheRowsAndTogglesTheDirection()
		{
			grid.ColCount = 2;
			grid.RowCount = 4;
			string[] values = { "10", "9", "100", "abc" };
			for (int i = 0; i < 4; i++)
			{
				grid[i + 1, 1].Text = "row " + values[i];
				grid[i + 1, 2].Text = values[i];
			}

			// Column 2 is compared as numbers where the text parses (9 < 10 < 100), with "abc"
			// after them. The header gets ColumnHeaderCell with Tag Ascending.
			GridTools.SortCol(grid, 2);
			Assert.Equal(new[] { "9", "10", "100", "abc" }, Column(2));
			Assert.Equal("row 9", grid[1, 1].Text);
			Assert.Equal("ColumnHeaderCell", grid[0, 2].CellType);
			Assert.Equal(ListSortDirection.Ascending, grid[0, 2].Tag);

			// A second sort on the same column reverses the order.
			GridTools.SortCol(grid, 2);
			Assert.Equal(new[] { "abc", "100", "10", "9" }, Column(2));

			// Sorting another column sets column 2's header back to "Header". Column 1 sorts as
			// text: "row 10" < "row 100" < "row 9" < "row abc".
			GridTools.SortCol(grid, 1);
			Assert.Equal("Header", grid[0, 2].CellType);
			Assert.Equal(new[] { "row 10", "row 100", "row 9", "row abc" }, Column(1));
		}

		string[] Column(int col)
		{
			return Enumerable.Range(1, grid.RowCount).Select(r => grid[r, col].Text).ToArray();
		}
	}

	public class WizardGridTests : IDisposable
	{
		readonly TestGrid grid = new TestGrid();

		public WizardGridTests()
		{
			grid.Name = "gridEdit";
			grid.ColCount = 3;
			grid.RowCount = 1;
			// Registers the "EllipsisText" cell type, which the "(New)" row uses.
			grid.CellModels.Add("EllipsisText", new EllipsisCellModel(grid.Model));
		}

		public void Dispose()
		{
			grid.Close();
		}

		/// <summary>The definitions page as frmWizard.ModifyDefs fills it: the list, then the "(New)" row.</summary>
		void ShowDefs(params string[] names)
		{
			FenmevelBudgetDefList defs = new FenmevelBudgetDefList();
			foreach (string name in names)
				defs.Add(new FenmevelDef { Name = name, Rate = "2" });
			// Clears every data row so PopulateGrid starts from an empty grid.
			grid.Model.Rows.RemoveRange(1, grid.RowCount);
			FenmevelGridEdit.PopulateGrid(grid, defs, FenmevelDef.variableScope.ScopeUser);
			// The "(New)" row is appended last and is read-only in all three columns, so only its
			// ellipsis button acts.
			grid.RowCount = grid.RowCount + 1;
			grid[grid.RowCount, 1].Text = "(New)";
			grid[grid.RowCount, 1].CellType = "EllipsisText";
			grid[grid.RowCount, 1].ReadOnly = true;
			grid[grid.RowCount, 2].ReadOnly = true;
			grid[grid.RowCount, 3].ReadOnly = true;
		}

		[Fact]
		public void AddGridRowInsertsAnEditedRowAboveTheNewRow()
		{
			ShowDefs("Days", "Rate");

			// Two definitions plus "(New)" make 3 rows. The new row "New" with value "0" becomes
			// row 3 of 4, current and in edit mode, with "(New)" pushed to row 4.
			FenmevelGridEdit.AddGridRow(grid);

			Assert.Equal(4, grid.RowCount);
			Assert.Equal(new[] { "Days", "Rate", "New", "(New)" }, Enumerable.Range(1, 4).Select(r => grid[r, 1].Text));
			Assert.Equal("0", grid[3, 2].Text);
			Assert.Equal("EllipsisText", grid[4, 1].CellType);
			Assert.Equal(3, grid.CurrentCell.RowIndex);
			Assert.True(grid.CurrentCell.IsEditing);
		}

		[Fact]
		public void TheEllipsisButtonRaisesCellButtonClickedAndTheCellTextDoesNot()
		{
			ShowDefs("Days");
			grid.CellButtonClicked += delegate
			{
				// The handler adds a row only when AllowString accepts "New".
				if (FenmevelGridEdit.AllowString(grid, "New"))
					FenmevelGridEdit.AddGridRow(grid);
			};
			Rectangle cell = grid.CellBounds(2, 1);

			// 10 px from the left lands on the text: no button event, and the read-only cell does
			// not start editing.
			grid.ClickCell(2, 1, new Point(10, cell.Height / 2));
			Assert.DoesNotContain("ButtonClicked 2,1", grid.Events);
			Assert.False(grid.CurrentCell.IsEditing);

			// Near the right edge the click hits the ellipsis button. The handler adds "New" at
			// row 2, and the row count goes from 2 to 3.
			grid.ClickCell(2, 1, new Point(cell.Width - 10, cell.Height / 2));
			Assert.Contains("ButtonClicked 2,1", grid.Events);
			Assert.Equal(3, grid.RowCount);
			Assert.Equal("New", grid[2, 1].Text);
		}

		[Fact]
		public void FringeAddGridRowInsertsABlankRowAboveTheNewRow()
		{
			FenmevelUserFringeList fringes = new FenmevelUserFringeList();
			fringes.Add(new FenmevelFringe { Name = "Tax", Rate = "10" });
			// Unlike ShowDefs, the fringe PopulateGrid adds the "(New)" row itself, here row 2
			// after one fringe.
			FenmevelFringeEdit.PopulateGrid(grid, fringes);
			Assert.Equal("(New)", grid[2, 1].Text);

			FenmevelFringeEdit.AddGridRow(grid);

			Assert.Equal(3, grid.RowCount);
			Assert.Equal(new[] { "Tax", "", "(New)" }, Enumerable.Range(1, 3).Select(r => grid[r, 1].Text));
			// The new fringe row has an empty name and a rate of "0".
			Assert.Equal("0", grid[2, 2].Text);
			Assert.Equal("EllipsisText", grid[3, 1].CellType);
		}
	}
}
