// Stand-in for Syncfusion Essential Grid (paid, not served): event arguments, delegates, flag
// enums of the designer properties, and printing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Grid
{
	[Flags]
	public enum GridSelectionFlags { None = 0, Row = 1, Column = 2, Cell = 4, AlphaBlend = 8 }
	[Flags]
	public enum GridResizeCellsBehavior { None = 0, ResizeSingle = 1 }
	/// <summary>ClickOnCell: a click starts editing, with the text selected; PositionCaret changes nothing here.</summary>
	[Flags]
	public enum GridCellActivateAction { None = 0, ClickOnCell = 1, PositionCaret = 2 }

	public delegate void GridCellsChangedEventHandler(object sender, GridCellsChangedEventArgs e);
	public delegate void GridCurrentCellActivatingEventHandler(object sender, GridCurrentCellActivatingEventArgs e);
	public delegate void GridPrepareViewStyleInfoEventHandler(object sender, GridPrepareViewStyleInfoEventArgs e);
	public delegate void GridCellClickEventHandler(object sender, GridCellClickEventArgs e);
	public delegate void GridCellButtonClickedEventHandler(object sender, GridCellButtonClickedEventArgs e);

	public class GridCellsChangedEventArgs : EventArgs
	{
		public GridCellsChangedEventArgs(GridRangeInfo range)
		{
			Range = range;
		}

		public GridRangeInfo Range { get; private set; }
	}

	/// <summary>A handler may cancel the move or send it to another cell.</summary>
	public class GridCurrentCellActivatingEventArgs : CancelEventArgs
	{
		public GridCurrentCellActivatingEventArgs(int rowIndex, int colIndex)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
		}

		public int RowIndex { get; set; }
		public int ColIndex { get; set; }
	}

	/// <summary>Style is a copy made for drawing this cell; changes to it last for this drawing only.</summary>
	public class GridPrepareViewStyleInfoEventArgs : EventArgs
	{
		public GridPrepareViewStyleInfoEventArgs(int rowIndex, int colIndex, GridStyleInfo style)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Style = style;
		}

		public int RowIndex { get; private set; }
		public int ColIndex { get; private set; }
		public GridStyleInfo Style { get; private set; }
	}

	public class GridCellClickEventArgs : EventArgs
	{
		public GridCellClickEventArgs(int rowIndex, int colIndex, MouseEventArgs mouseEventArgs)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			MouseEventArgs = mouseEventArgs;
		}

		public int RowIndex { get; private set; }
		public int ColIndex { get; private set; }
		public MouseEventArgs MouseEventArgs { get; private set; }
	}

	/// <summary>Button is the renderer's button, or null for a PushButton cell.</summary>
	public class GridCellButtonClickedEventArgs : EventArgs
	{
		public GridCellButtonClickedEventArgs(int rowIndex, int colIndex, GridCellButton button)
		{
			RowIndex = rowIndex;
			ColIndex = colIndex;
			Button = button;
		}

		public int RowIndex { get; private set; }
		public int ColIndex { get; private set; }
		public GridCellButton Button { get; private set; }
	}

	/// <summary>
	/// Prints the column headers and rows 1..RowCount as the grid draws them, over as many pages as
	/// needed, repeating the header row on each page. fitToPageWidth scales a wide grid down to the page.
	/// </summary>
	public class GridPrintDocument : PrintDocument
	{
		readonly GridControlBase grid;
		readonly bool fitToPageWidth;
		int nextRow;

		public GridPrintDocument(GridControlBase grid) : this(grid, false) { }

		public GridPrintDocument(GridControlBase grid, bool fitToPageWidth)
		{
			this.grid = grid;
			this.fitToPageWidth = fitToPageWidth;
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			nextRow = 1;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			Rectangle m = e.MarginBounds;
			int width = grid.PrintWidth;
			int rowHeight = grid.RowHeight;
			float scale = fitToPageWidth && width > m.Width ? (float)m.Width / width : 1f;
			e.Graphics.TranslateTransform(m.Left, m.Top);
			e.Graphics.ScaleTransform(scale, scale);
			grid.PrintRow(e.Graphics, 0, 0);
			int y = rowHeight;
			int first = nextRow;
			while (nextRow <= grid.RowCount && (nextRow == first || (y + rowHeight) * scale <= m.Height))
			{
				grid.PrintRow(e.Graphics, nextRow++, y);
				y += rowHeight;
			}
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, width - 1, 0);
			e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, 0, y - 1);
			e.Graphics.ResetTransform();
			e.HasMorePages = nextRow <= grid.RowCount;
		}
	}
}
