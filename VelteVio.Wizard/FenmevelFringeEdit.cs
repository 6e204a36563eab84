/*
 * Fills a Syncfusion grid with a fringe list's name, rate and description, one row per item, then
 * appends a read-only "(New)" ellipsis row. AddGridRow inserts an editable row just above that
 * final row, so it relies on PopulateGrid having run first.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VelteVio.Classes;
using Syncfusion.Windows.Forms.Grid;

namespace VelteVio.Wizard
{
	public class FenmevelFringeEdit
	{

#region Grids
		//populate grid
		public static void PopulateGrid(GridControl aGrid, FenmevelUserFringeList aFringeList)
		{
			try
			{
				// Clears earlier data rows while row 0 keeps the headers; any exception from this
				// is ignored so population carries on.
				aGrid.Model.Rows.RemoveRange(1, aGrid.RowCount);
			}
			catch{}

			aGrid.ColCount = 3;
			aGrid[0,1].Text = "Name";
			aGrid[0,2].Text = "Value";
			aGrid[0,3].Text = "Description";

			aGrid.ColWidths[0] = 22;
			aGrid.ColWidths[1] = 88;
			aGrid.ColWidths[2] = 57;
			aGrid.ColWidths[3] = 190;

			if (aFringeList != null)
			{
				// Data rows are 1-based because row 0 holds the column headers.
				aGrid.RowCount = aFringeList.Count;
				int Row = 1;
				foreach (FenmevelFringe aItem in aFringeList)
				{
					aGrid[Row, 1].Text = aItem.Name;
					aGrid[Row, 2].Text = aItem.Rate;
					aGrid[Row, 2].HorizontalAlignment = GridHorizontalAlignment.Right;
					aGrid[Row, 3].Text = aItem.Desc;
					Row++;
				}
			}
			else
				aGrid.RowCount = 0;

			// When no vertical scroll bar shows, the description column gets the extra 20 width.
			if(!aGrid.VScroll)
				aGrid.ColWidths[3] = aGrid.ColWidths[3] + 20;

			//add empty row
			aGrid.RowCount = aGrid.RowCount + 1;
			aGrid[aGrid.RowCount, 1].Text = "(New)";
			aGrid[aGrid.RowCount, 1].CellType = "EllipsisText";
			aGrid[aGrid.RowCount, 1].ReadOnly = true;
			aGrid[aGrid.RowCount, 2].ReadOnly = true;
			aGrid[aGrid.RowCount, 3].ReadOnly = true;
		}//populate grid

		public static void AddGridRow(GridControl aGrid)
		{
			// Inserting at RowCount puts the row above "(New)": with 2 items plus "(New)"
			// (RowCount 3), the new row becomes 3 and "(New)" moves to 4, hence RowCount - 1
			// below.
			aGrid.Rows.InsertRange(aGrid.RowCount,1);
			aGrid[aGrid.RowCount - 1, 1].Text = "";
			aGrid[aGrid.RowCount - 1, 2].HorizontalAlignment = GridHorizontalAlignment.Right;
			aGrid[aGrid.RowCount - 1, 2].Text = "0";
			
			aGrid.Focus();
			aGrid.ResetVolatileData();
			aGrid.UpdateScrollBars();
			aGrid.Refresh();
		}

#endregion
	}
}
