/*
 * Static helpers for a Syncfusion GridControl: printing through a dialog, clearing data rows, and
 * configuring columns. GridLayout sets widths and value types for columns 0 to 6. The three
 * Set...Columns methods write header texts into row 0 and styles into column styles 1 to 6.
 * SetTopsheetGridColumns and SetCatGridColumns write identical settings, but only the first also
 * sets ColCount. SetActGridColumns switches the same six columns to a mostly editable text layout.
 * Because each method overwrites only some properties, settings left by one layout can remain
 * after another is applied to the same grid.
 */
using System.Drawing;
using Syncfusion.Windows.Forms.Grid;
using System.Windows.Forms;
using System.Drawing.Printing;



namespace VelteVio.Library
{
    public class GridHelper
    {

        /// <summary>
        /// With a null grid it does nothing. Otherwise it wraps the grid in a print document, shows
        /// the dialog, and prints only when the user answers OK. Any exception from the dialog or
        /// from printing is caught and dropped, so the caller gets no signal that printing failed.
        /// </summary>
        public static void PrintGrid(GridControl aGrid)
        {
            try
            {
                if ((aGrid != null))
                {
                    GridPrintDocument pDoc = new GridPrintDocument(aGrid);
                    // The dialog edits the printer settings of the document assigned here.
                    // Enabling selection and page ranges lets the user restrict what pDoc prints.
                    PrintDialog PrintDialog1 = new PrintDialog();
                    PrintDialog1.Document = pDoc;
                    PrintDialog1.AllowSelection = true;
                    PrintDialog1.AllowSomePages = true;
                    DialogResult result = PrintDialog1.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        pDoc.Print();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Removes the rows from 1 up to RowCount, keeping header row 0. Any exception, such as one
        /// from a null grid, is caught and ignored.
        /// </summary>
        public static void ClearThisGrid(GridControl aGrid)
        {
            try
            {
                aGrid.Model.Rows.RemoveRange(1, aGrid.RowCount);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Widths are 22 for row-header column 0, 150 for column 1, and 80 for each of columns 2 to
        /// 6. Columns 1 and 2 are typed as strings, which SetActGridColumns later changes for
        /// column 2.
        /// </summary>
        public static void GridLayout(GridControl aGrid)
        {
            aGrid.ColWidths[0] = 22;
            aGrid.ColWidths[1] = 150;
            aGrid.ColStyles[1].CellValueType = typeof(string);
            aGrid.ColWidths[2] = 80;
            aGrid.ColStyles[2].CellValueType = typeof(string);
            aGrid.ColWidths[3] = 80;
            aGrid.ColWidths[4] = 80;
            aGrid.ColWidths[5] = 80;
            aGrid.ColWidths[6] = 80;
        }

        public static void SetTopsheetGridColumns(GridControl aGrid)
        {
            aGrid[0, 1].Text = "Name";
            aGrid[0, 1].CellType = "Header";
            aGrid[0, 2].Text = "Goal";
            aGrid[0, 2].CellType = "Header";
            aGrid[0, 3].Text = "Initial";
            // SetActGridColumns makes this header italic, so setting false here undoes that when
            // the same grid is switched back to this layout.
            aGrid[0, 3].Font.Italic = false;
            aGrid[0, 3].CellType = "Header";
            aGrid.ColStyles[3].CellValueType = typeof(double);
            // "C2" is the standard currency format with two decimals in the current culture. It is
            // applied to columns 3 to 6, which store doubles.
            aGrid.ColStyles[3].Format = "C2";
            aGrid[0, 4].Text = "Cost";
            aGrid[0, 4].CellType = "Header";
            aGrid.ColStyles[4].CellValueType = typeof(double);
            aGrid.ColStyles[4].Format = "C2";
            aGrid[0, 5].Text = "Fringes";
            aGrid[0, 5].CellType = "Header";
            aGrid.ColStyles[5].CellValueType = typeof(double);
            aGrid.ColStyles[5].Format = "C2";
            aGrid[0, 6].Text = "Total";
            aGrid[0, 6].CellType = "Header";
            aGrid.ColStyles[6].CellValueType = typeof(double);
            aGrid.ColStyles[6].Format = "C2";

            // The whole grid is made editable. Columns 3 to 6 are then given the Static cell type,
            // which displays values without an editor.
            aGrid.ReadOnly = false;

            aGrid.BackColor = System.Drawing.SystemColors.Window;
            //name
            aGrid.ColStyles[1].AllowEnter = false;
            // Columns 1 and 2 are TextBox cells on the Window background colour, while columns 3
            // to 6 use the Control colour. This makes the editable and display-only columns look
            // different.
            aGrid.ColStyles[1].CellType = "TextBox";
            aGrid.ColStyles[1].BackColor = System.Drawing.SystemColors.Window;
            //goal
            aGrid.ColStyles[2].AllowEnter = false;
            aGrid.ColStyles[2].CellType = "TextBox";
            aGrid.ColStyles[2].BackColor = System.Drawing.SystemColors.Window;
            aGrid.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;

            aGrid.ColStyles[3].AllowEnter = false;
            aGrid.ColStyles[3].CellType = "Static";
            aGrid.ColStyles[3].BackColor = System.Drawing.SystemColors.Control;
            aGrid.ColStyles[3].HorizontalAlignment = GridHorizontalAlignment.Center;
            //cost
            aGrid.ColStyles[4].AllowEnter = false;
            aGrid.ColStyles[4].CellType = "Static";
            aGrid.ColStyles[4].BackColor = System.Drawing.SystemColors.Control;
            aGrid.ColStyles[4].HorizontalAlignment = GridHorizontalAlignment.Center;
            //fringe
            aGrid.ColStyles[5].AllowEnter = false;
            aGrid.ColStyles[5].CellType = "Static";
            aGrid.ColStyles[5].BackColor = System.Drawing.SystemColors.Control;
            aGrid.ColStyles[5].HorizontalAlignment = GridHorizontalAlignment.Center;
            //total
            aGrid.ColStyles[6].AllowEnter = false;
            aGrid.ColStyles[6].CellType = "Static";
            aGrid.ColStyles[6].BackColor = System.Drawing.SystemColors.Control;
            aGrid.ColStyles[6].HorizontalAlignment = GridHorizontalAlignment.Center;
            // ColCount is fixed at 6 only after styling. SetCatGridColumns never changes ColCount.
            aGrid.ColCount = 6;
        }

        /// <summary>
        /// Writes the same headers, value types, formats and cell types as SetTopsheetGridColumns.
        /// It leaves ColCount as the caller set it.
        /// </summary>
        public static void SetCatGridColumns(GridControl aGrid)
        {
            aGrid[0, 1].Text = "Name";
            aGrid[0, 1].CellType = "Header";
            aGrid[0, 2].Text = "Goal";
            aGrid[0, 2].CellType = "Header";
            aGrid[0, 3].Text = "Initial";
            aGrid[0, 3].Font.Italic = false;
            aGrid[0, 3].CellType = "Header";
            aGrid.ColStyles[3].CellValueType = typeof(double);
            aGrid.ColStyles[3].Format = "C2";
            aGrid[0, 4].Text = "Cost";
            aGrid[0, 4].CellType = "Header";
            aGrid.ColStyles[4].CellValueType = typeof(double);
            aGrid.ColStyles[4].Format = "C2";
            aGrid[0, 5].Text = "Fringes";
            aGrid[0, 5].CellType = "Header";
            aGrid.ColStyles[5].CellValueType = typeof(double);
            aGrid.ColStyles[5].Format = "C2";
            aGrid[0, 6].Text = "Total";
            aGrid[0, 6].CellType = "Header";
            aGrid.ColStyles[6].CellValueType = typeof(double);
            aGrid.ColStyles[6].Format = "C2";

            aGrid.ReadOnly = false;

            aGrid.BackColor = System.Drawing.SystemColors.Window;
            //name
            aGrid.ColStyles[1].AllowEnter = false;
            aGrid.ColStyles[1].CellType = "TextBox";
            aGrid.ColStyles[1].BackColor = System.Drawing.SystemColors.Window;
            //goal
            aGrid.ColStyles[2].AllowEnter = false;
            aGrid.ColStyles[2].CellType = "TextBox";
            aGrid.ColStyles[2].BackColor = System.Drawing.SystemColors.Window;
            aGrid.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Left;

            aGrid.ColStyles[3].AllowEnter = false;
            aGrid.ColStyles[3].CellType = "Static";
            aGrid.ColStyles[3].BackColor = System.Drawing.SystemColors.Control;
            aGrid.ColStyles[3].HorizontalAlignment = GridHorizontalAlignment.Center;
            //cost
            aGrid.ColStyles[4].AllowEnter = false;
            aGrid.ColStyles[4].CellType = "Static";
            aGrid.ColStyles[4].BackColor = System.Drawing.SystemColors.Control;
            aGrid.ColStyles[4].HorizontalAlignment = GridHorizontalAlignment.Center;
            //fringe
            aGrid.ColStyles[5].AllowEnter = false;
            aGrid.ColStyles[5].CellType = "Static";
            aGrid.ColStyles[5].BackColor = System.Drawing.SystemColors.Control;
            aGrid.ColStyles[5].HorizontalAlignment = GridHorizontalAlignment.Center;
            //total
            aGrid.ColStyles[6].AllowEnter = false;
            aGrid.ColStyles[6].CellType = "Static";
            aGrid.ColStyles[6].BackColor = System.Drawing.SystemColors.Control;
            aGrid.ColStyles[6].HorizontalAlignment = GridHorizontalAlignment.Center;
        }

        /// <summary>
        /// Turns columns 1 to 5 into TextBox cells on the Window background and keeps column 6 as
        /// the only Static currency column. Headers again go in row 0.
        /// </summary>
        public static void SetActGridColumns(GridControl aGrid)
        {
            aGrid[0, 1].Text = "Details";
            aGrid[0, 1].CellType = "Header";
            aGrid[0, 2].Text = "Quantity";
            aGrid[0, 2].CellType = "Header";
            // Clears column 2's value type, replacing the string type that GridLayout gives it.
            aGrid.ColStyles[2].CellValueType = null;
            aGrid.ColStyles[2].HorizontalAlignment = GridHorizontalAlignment.Center;
            aGrid[0, 3].Text = "[Type]";
            // Italic only in this layout; the other two layouts set this header back to
            // non-italic.
            aGrid[0, 3].Font.Italic = true;
            aGrid[0, 3].CellType = "Header";
            aGrid.ColStyles[3].CellValueType = typeof(string);
            aGrid.ColStyles[3].HorizontalAlignment = GridHorizontalAlignment.Left;
            aGrid[0, 4].Text = "X";
            aGrid[0, 4].CellType = "Header";
            // Columns 3 to 5 are retyped as strings here. Any Format another layout left on their
            // styles is not reset.
            aGrid.ColStyles[4].CellValueType = typeof(string);
            aGrid.ColStyles[4].HorizontalAlignment = GridHorizontalAlignment.Center;
            aGrid[0, 5].Text = "Rate";
            aGrid[0, 5].CellType = "Header";
            aGrid.ColStyles[5].CellValueType = typeof(string);
            aGrid.ColStyles[5].HorizontalAlignment = GridHorizontalAlignment.Center;
            aGrid[0, 6].Text = "Cost";
            aGrid[0, 6].CellType = "Header";
            // Column 6 is the only double column in this layout and keeps the "C2" currency
            // format.
            aGrid.ColStyles[6].CellValueType = typeof(double);
            aGrid.ColStyles[6].Format = "C2";

            aGrid.ReadOnly = false;

            aGrid.BackColor = System.Drawing.SystemColors.Window;
            //details
            aGrid.ColStyles[1].AllowEnter = false;
            aGrid.ColStyles[1].CellType = "TextBox";
            aGrid.ColStyles[1].BackColor = System.Drawing.SystemColors.Window;
            //qty
            aGrid.ColStyles[2].AllowEnter = false;
            aGrid.ColStyles[2].CellType = "TextBox";
            aGrid.ColStyles[2].BackColor = System.Drawing.SystemColors.Window;
            //type
            aGrid.ColStyles[3].AllowEnter = false;
            aGrid.ColStyles[3].CellType = "TextBox";
            aGrid.ColStyles[3].BackColor = System.Drawing.SystemColors.Window;
            //x
            aGrid.ColStyles[4].AllowEnter = false;
            aGrid.ColStyles[4].CellType = "TextBox";
            aGrid.ColStyles[4].BackColor = System.Drawing.SystemColors.Window;
            //rate
            aGrid.ColStyles[5].AllowEnter = false;
            aGrid.ColStyles[5].CellType = "TextBox";
            aGrid.ColStyles[5].BackColor = System.Drawing.SystemColors.Window;

            // The one Static, Control-coloured column in this layout. It matches how the money
            // columns look in the other two layouts.
            aGrid.ColStyles[6].AllowEnter = false;
            aGrid.ColStyles[6].CellType = "Static";
            aGrid.ColStyles[6].BackColor = System.Drawing.SystemColors.Control;
            aGrid.ColStyles[6].HorizontalAlignment = GridHorizontalAlignment.Center;
        }

    }


}
