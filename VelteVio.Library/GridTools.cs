using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.ComponentModel;


namespace VelteVio.Library
{
    public class GridTools
    {
        public GridTools()
        {
        }

        /// <summary>
        /// Sorts by the clicked column, toggling ascending and descending on each click of the same
        /// header. The grid is always refreshed, even after an error.
        /// </summary>
        public static void SortCol(GridControl gridControl1, int col)
        {
            try
            {
                // Ends any edit so the pending value is committed before rows move.
                if (gridControl1.CurrentCell.IsEditing)
                    gridControl1.CurrentCell.EndEdit();
                GridStyleInfo headerStyle = new GridStyleInfo();
                headerStyle.Tag = "";
                // Reset any other column(s) if sorted before
                for (int k = 1; k <= gridControl1.ColCount; k++)
                {
                    // Only one header should show a sort arrow, so the loop stops at the first
                    // other column it resets. That column's stored direction stays in its Tag.
                    if (k != col && gridControl1[0, k].CellType == "ColumnHeaderCell")
                    {
                        gridControl1[0, k].CellType = "Header";
                        break;
                    }
                }

                // Change the CellType of header cell at the column clicked to display the sort indicator
                gridControl1[0, col].CellType = "ColumnHeaderCell";

                // Toggle the header cells sorting sequence (from none, to Ascending to Descending, if any)
                if (gridControl1[0, col].HasTag)
                {
                    // The Tag holds the last direction; a first click, or a Tag not set here,
                    // starts ascending.
                    if ((ListSortDirection) gridControl1[0, col].Tag == ListSortDirection.Ascending)
                        gridControl1[0, col].Tag = ListSortDirection.Descending;
                    else
                        gridControl1[0, col].Tag = ListSortDirection.Ascending;
                }
                else
                    gridControl1[0, col].Tag = ListSortDirection.Ascending;

                // Sort the grid data by the clicked column
                gridControl1.Data.SortByColumn(col, (ListSortDirection) gridControl1[0, col].Tag);
            }
            finally
            {
                gridControl1.Refresh();
            }
        }





    }
}
