/*
 * Static helpers for a three-column Syncfusion grid of definitions (name, value, description).
 * PopulateGrid sets the headers and widths, then appends one row per list entry after any existing
 * rows. AddGridRow appends a row named "New" and puts the cursor into its name cell for editing.
 * AllowString checks a proposed name against column 1 of every data row and accepts it only when
 * no row matches.
 */
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;


namespace VelteVio.Wizard
{
	/// <summary>
	/// An abstraction of class FenmevelGridEdit
	/// </summary>
	public class FenmevelGridEdit	
	{
		public FenmevelGridEdit()
		{
		}
		
		public static void PopulateGrid(GridControl aGrid, FenmevelBudgetDefList aDefList, FenmevelDef.variableScope vs)
		{
			aGrid.ColCount=3;
			aGrid[0,1].Text="Name";
			aGrid[0,2].Text="Value";
			aGrid[0,3].Text="Description";

			aGrid.ColWidths[0]=22;
			aGrid.ColWidths[1]=108;  //name
			aGrid.ColWidths[2]=77;  //value
			aGrid.ColWidths[3]=150;  //desc

				try
				{
					int OldRowCount=aGrid.RowCount;

					// Rows are appended, not replaced: with RowCount 2 and three definitions,
					// RowCount becomes 5 and rows 3, 4 and 5 are filled.
					aGrid.RowCount=OldRowCount + aDefList.Count;
					
					int n=1;
					foreach(FenmevelDef oDef in aDefList)
					{
						aGrid[OldRowCount + n,1].Text=oDef.Name;						
						aGrid[OldRowCount + n,2].Text=oDef.Rate;
						aGrid[OldRowCount + n,2].HorizontalAlignment=GridHorizontalAlignment.Right;
						aGrid[OldRowCount + n,3].Text=oDef.Desc;						
						n++;
					}
					// Without a vertical scrollbar the description column is made 20 wider.
					if(!aGrid.VScroll)
						aGrid.ColWidths[3]=aGrid.ColWidths[3]+20;
				}catch{}
		}
		
		public static void AddGridRow(GridControl aGrid)
		{
			// Inserting at RowCount places the row last, so RowCount-1 below addresses it.
			aGrid.Rows.InsertRange(aGrid.RowCount, 1);

			aGrid[aGrid.RowCount-1,1].Text="New";
			aGrid[aGrid.RowCount-1,2].HorizontalAlignment=GridHorizontalAlignment.Right;
			aGrid[aGrid.RowCount-1,2].Text="0";

			aGrid.Select();
			aGrid.CurrentCell.Lock();
			aGrid.CurrentCell.Activate(aGrid.RowCount-1,1);
			aGrid.CurrentCell.Unlock();

			aGrid.CurrentCell.ActivateOnGotFocus=true;

			aGrid.CurrentCell.BeginEdit(true);

			aGrid.Focus();

			// Cached cell data is dropped and scrollbars recalculated so the inserted row is
			// drawn.
			aGrid.ResetVolatileData();
			aGrid.UpdateScrollBars();
			aGrid.Refresh();
		}

		public static bool AllowString(GridControl aGrid, string s)
		{
			bool toReturn=false;
			int count=0;
			int tmpColIndex=aGrid.CurrentCell.ColIndex;
			
			// Only for these two grids does a missing current column (-1) count as the name
			// column; any column other than 1 returns false.
			if(aGrid.Name=="gridEdit" || aGrid.Name=="gridFringe")
				if(tmpColIndex==-1)
					tmpColIndex=1;

			switch(tmpColIndex)
			{
				case 1:
					if(s!=null && s.Length>0)
					{
						// Row 0 is the header, so the scan starts at 1; the row being edited is
						// scanned too.
						for(int i=1; i<aGrid.RowCount; i++)
						{
							// "(New)" is compared as "New", so it is rejected while any row keeps
							// the default name from AddGridRow.
							if(s!="(New)")
							{
								if(Library.Utilities.IdenticalStrings(aGrid[i,1].Text,s))
									count++;
							}
							else
								if(Library.Utilities.IdenticalStrings(aGrid[i,1].Text, "New"))
									count++;
						}
						// True only when no row matches; a null or empty string is always
						// rejected.
						if(count<1)
							toReturn = true;
					}
					else
						toReturn = false;
					;break;
			}

			return toReturn;
		}

	}
}
