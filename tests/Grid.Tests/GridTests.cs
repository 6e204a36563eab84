// Tests of the grid stand-in through the program's own grid code (GridHelper, GridTools,
// FenmevelGridEdit, FenmevelFringeEdit, the Ellipsis cell type) on a real GridControl shown on a
// form. Needs a display (Xvfb).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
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
	/// A grid on a shown form that takes clicks and keys the way the mouse and keyboard give them,
	/// and records the events it raises.
	/// </summary>
	public class TestGrid : GridControl
	{
		public readonly List<string> Events = new List<string>();

		public TestGrid()
		{
			Dock = DockStyle.Fill;
			Form form = new Form();
			form.ClientSize = new Size(600, 300);
			form.Controls.Add(this);
			form.Show();
			CurrentCellDeactivating += delegate { Events.Add("Deactivating"); };
			CurrentCellActivated += delegate { Events.Add("Activated " + CurrentCell.RowIndex + "," + CurrentCell.ColIndex); };
			CurrentCellEditingComplete += delegate { Events.Add("EditingComplete"); };
			CellsChanged += (s, e) => Events.Add("CellsChanged " + e.Range.Top + "," + e.Range.Left);
			CellButtonClicked += (s, e) => Events.Add("ButtonClicked " + e.RowIndex + "," + e.ColIndex);
		}

		/// <summary>Left button down and up at a point of a cell: its middle, or an offset from its top left.</summary>
		public void ClickCell(int row, int col, Point? offset = null)
		{
			Rectangle r = RangeBounds(row, col);
			Point p = offset.HasValue ? new Point(r.X + offset.Value.X, r.Y + offset.Value.Y) : new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
			OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
			OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
		}

		public void Type(char c)
		{
			OnKeyPress(new KeyPressEventArgs(c));
		}

		/// <summary>A key pressed in the cell editor while editing, else in the grid.</summary>
		public void Press(Keys key)
		{
			Control target = CurrentCell.IsEditing ? (Control)Editor : this;
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { new KeyEventArgs(key) });
		}

		public void Close()
		{
			FindForm().Dispose();
		}
	}

	public class EditingTests : IDisposable
	{
		readonly TestGrid grid = new TestGrid();

		public EditingTests()
		{
			grid.ColCount = 6;
			GridHelper.SetActGridColumns(grid);
			GridHelper.GridLayout(grid);
			grid.RowCount = 2;
			grid[1, 1].Text = "Camera";
			grid[1, 6].Text = "2500";
		}

		public void Dispose()
		{
			grid.Close();
		}

		[Fact]
		public void EnterCommitsTheEditStoresTheTextAndRaisesCellsChanged()
		{
			grid.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
			grid.ClickCell(1, 1, new Point(12, 10));
			Assert.True(grid.CurrentCell.IsEditing);
			grid.CurrentCellInfo.CellView.ControlText = "Lens";
			Assert.True(grid.CurrentCell.IsModified);
			Assert.Equal("Camera", grid[1, 1].Text);
			grid.Events.Clear();

			grid.Press(Keys.Enter);

			Assert.Equal("Lens", grid[1, 1].Text);
			Assert.False(grid.CurrentCell.IsEditing);
			Assert.Equal(new[] { "Deactivating", "EditingComplete", "CellsChanged 1,1", "Activated 2,1" }, grid.Events);
		}

		[Fact]
		public void TypingStartsAnEditThatEscapeCancels()
		{
			grid.CurrentCell.Activate(1, 2);
			grid.Type('7');
			Assert.True(grid.CurrentCell.IsEditing);
			Assert.Equal("7", grid.CurrentCellInfo.CellView.ControlText);

			grid.Press(Keys.Escape);

			Assert.False(grid.CurrentCell.IsEditing);
			Assert.Equal("", grid[1, 2].Text);
			Assert.DoesNotContain(grid.Events, e => e.StartsWith("CellsChanged"));
		}

		[Fact]
		public void StaticReadOnlyAndDisabledCellsRefuseTheEdit()
		{
			grid[2, 1].ReadOnly = true;
			grid[2, 2].Enabled = false;
			foreach (Point cell in new[] { new Point(1, 6), new Point(2, 1), new Point(2, 2) })
			{
				grid.ClickCell(cell.X, cell.Y);
				grid.Type('9');
				Assert.Equal(cell, new Point(grid.CurrentCell.RowIndex, grid.CurrentCell.ColIndex));
				Assert.False(grid.CurrentCell.IsEditing);
				Assert.False(grid.CurrentCell.BeginEdit(true));
			}
			Assert.Equal("2500", grid[1, 6].Text);
		}

		[Fact]
		public void CancelledDeactivationKeepsTheEditOpen()
		{
			grid.ClickCell(1, 1);
			grid.CurrentCellInfo.CellView.ControlText = "Lens";
			grid.CurrentCellDeactivating += (s, e) => e.Cancel = true;

			grid.ClickCell(2, 3);

			Assert.Equal(1, grid.CurrentCell.RowIndex);
			Assert.True(grid.CurrentCell.IsEditing);
			Assert.Equal("Camera", grid[1, 1].Text);
		}

		[Fact]
		public void ConfirmChangesCommitsWithoutMoving()
		{
			grid.ClickCell(1, 2);
			grid.CurrentCellInfo.CellView.ControlText = "12";
			grid.Events.Clear();

			grid.CurrentCell.ConfirmChanges();

			Assert.Equal("12", grid[1, 2].Text);
			Assert.Equal(new[] { "EditingComplete", "CellsChanged 1,2" }, grid.Events);
			Assert.Equal(2, grid.CurrentCell.ColIndex);
		}

		[Fact]
		public void PrepareViewStyleInfoChangesOnlyTheDrawnCopy()
		{
			grid.PrepareViewStyleInfo += (s, e) =>
			{
				if (e.RowIndex == 1 && e.ColIndex == 3)
					e.Style.BackColor = Color.Red;
			};
			Rectangle r = grid.RangeBounds(1, 3);
			using (Bitmap b = new Bitmap(grid.Width, grid.Height))
			{
				grid.DrawToBitmap(b, new Rectangle(Point.Empty, grid.Size));
				Assert.Equal(Color.Red.ToArgb(), b.GetPixel(r.X + 3, r.Y + 3).ToArgb());
			}
			Assert.Equal(SystemColors.Window, grid[1, 3].BackColor);
		}
	}

	public class RowTests : IDisposable
	{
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

			GridHelper.ClearThisGrid(grid);

			Assert.Equal(0, grid.RowCount);
			Assert.Equal(0, grid.Model.CoveredRanges.Count);
			Assert.Equal("Name", grid[0, 1].Text);
			grid.RowCount = 4;
			Assert.Equal("", grid[1, 1].Text);
			Assert.Equal("TextBox", grid[4, 1].CellType);
		}

		[Fact]
		public void AClickAnywhereOnTheCoveredButtonRowRaisesCellButtonClicked()
		{
			FillTopsheet(2);

			grid.ClickCell(3, 1, new Point(grid.RangeBounds(3, 1).Width - 30, 10));

			Assert.Contains("ButtonClicked 3,1", grid.Events);
			Assert.Equal(3, grid.CurrentCell.RowIndex);
			Assert.Equal(1, grid.CurrentCell.ColIndex);
		}

		[Fact]
		public void RemovingARowMovesTheRowsAndTheCurrentCellBelowIt()
		{
			FillTopsheet(3);
			grid.CurrentCell.Activate(3, 1);

			grid.Rows.RemoveRange(1, 1);

			Assert.Equal(3, grid.RowCount);
			Assert.Equal("Category 3", grid[2, 1].Text);
			Assert.Equal(2, grid.CurrentCell.RowIndex);
			Assert.Equal("PushButton", grid[3, 1].CellType);
			Assert.NotNull(grid.Model.CoveredRanges.Find(3, 6));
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

			GridTools.SortCol(grid, 2);
			Assert.Equal(new[] { "9", "10", "100", "abc" }, Column(2));
			Assert.Equal("row 9", grid[1, 1].Text);
			Assert.Equal("ColumnHeaderCell", grid[0, 2].CellType);
			Assert.Equal(ListSortDirection.Ascending, grid[0, 2].Tag);

			GridTools.SortCol(grid, 2);
			Assert.Equal(new[] { "abc", "100", "10", "9" }, Column(2));

			GridTools.SortCol(grid, 1);
			Assert.Equal("Header", grid[0, 2].CellType);
			Assert.Equal(new[] { "row 10", "row 100", "row 9", "row abc" }, Column(1));
		}

		string[] Column(int col)
		{
			return Enumerable.Range(1, grid.RowCount).Select(r => grid[r, col].Text).ToArray();
		}

		[Fact]
		public void GridPrintDocumentPrintsTheCellsOverAsManyPagesAsNeeded()
		{
			FillTopsheet(3);
			grid.RowCount = 120;
			grid[1, 3].Text = "1234.5";
			PageByPage doc = new PageByPage(grid);

			using (Bitmap page = new Bitmap(850, 1100))
			{
				using (Graphics g = Graphics.FromImage(page))
				{
					g.Clear(Color.White);
					Assert.True(doc.PrintFirstPage(g));
				}
				Assert.True(Enumerable.Range(140, 400).Any(y => page.GetPixel(300, y).ToArgb() != Color.White.ToArgb()));
			}
		}

		/// <summary>Prints a page the way PrintDocument.Print does, with no printer installed (Mono asks for one).</summary>
		class PageByPage : GridPrintDocument
		{
			public PageByPage(GridControlBase grid) : base(grid, true) { }

			public bool PrintFirstPage(Graphics g)
			{
				OnBeginPrint(new PrintEventArgs());
				PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
				OnPrintPage(e);
				return e.HasMorePages;
			}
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
			grid.Model.Rows.RemoveRange(1, grid.RowCount);
			FenmevelGridEdit.PopulateGrid(grid, defs, FenmevelDef.variableScope.ScopeUser);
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
				if (FenmevelGridEdit.AllowString(grid, "New"))
					FenmevelGridEdit.AddGridRow(grid);
			};
			Rectangle cell = grid.RangeBounds(2, 1);

			grid.ClickCell(2, 1, new Point(10, cell.Height / 2));
			Assert.DoesNotContain("ButtonClicked 2,1", grid.Events);
			Assert.False(grid.CurrentCell.IsEditing);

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
			FenmevelFringeEdit.PopulateGrid(grid, fringes);
			Assert.Equal("(New)", grid[2, 1].Text);

			FenmevelFringeEdit.AddGridRow(grid);

			Assert.Equal(3, grid.RowCount);
			Assert.Equal(new[] { "Tax", "", "(New)" }, Enumerable.Range(1, 3).Select(r => grid[r, 1].Text));
			Assert.Equal("0", grid[2, 2].Text);
			Assert.Equal("EllipsisText", grid[3, 1].CellType);
		}
	}
}
