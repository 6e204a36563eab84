/*
 * Fills a static 5×7×5 table of doubles, with the first index choosing a slice, the second a row 0
 * to 6, the third a column 0 to 4.
 */
using System;
using VelteVio.Classes;

namespace VelteVio.Risk
{
	public class RangeTable
	{
		public RangeTable()
		{
		}

		/// <summary>
		/// Holds zeros until SetRangeTable is called; the constructor fills nothing.
		/// </summary>
		public static System.Array arRTable = System.Array.CreateInstance(typeof(double), 5, 7, 5);
		public static void SetRangeTable()
		{
				// Slice 0 rises and falls symmetrically: with d=(i+2)*2, row 0 gives d=4 and
				// columns 2, 3.5, 4, 3.5, 2.
				for (int i=arRTable.GetLowerBound(1); i<=arRTable.GetUpperBound(1);i++)
				{
					arRTable.SetValue(2, 0, i,0);
					double tempDuration = (i+2)*2;
					arRTable.SetValue((tempDuration * 0.875), 0, i,1);
					arRTable.SetValue(tempDuration, 0, i,2);
					arRTable.SetValue((tempDuration * 0.875), 0, i, 3);
					arRTable.SetValue(2, 0, i, 4);
				}
				// Slice 1 is all ones.
				for (int i=arRTable.GetLowerBound(1); i <=arRTable.GetUpperBound(1); i++)
				{
					for (int j=arRTable.GetLowerBound(2); j<=arRTable.GetUpperBound(2); j++)
						arRTable.SetValue(1, 1, i, j);
				}
				// With d=(i+2)*1.5, row 0 gives d=3 and columns 2, 2.625, 3, 2, 1.
				for (int i=arRTable.GetLowerBound(1); i<=arRTable.GetUpperBound(1);i++)
				{
					arRTable.SetValue(2, 2, i,0);
					double tempDuration = (i+2)*1.5;
					arRTable.SetValue((tempDuration * 0.875), 2, i,1);
					arRTable.SetValue(tempDuration, 2, i,2);
					arRTable.SetValue(((tempDuration+1)/2), 2, i, 3);
					arRTable.SetValue(1, 2, i, 4);
				}
				// Slice 3 is slice 2 reversed, so row 0 reads 1, 2, 3, 2.625, 2; slice 4 stays all
				// zero.
				for (int i=arRTable.GetLowerBound(1); i<=arRTable.GetUpperBound(1); i++)
				{
					arRTable.SetValue(2, 3, i,4);
					double tempDuration = (i+2)*1.5;
					arRTable.SetValue((tempDuration * 0.875), 3, i,3);
					arRTable.SetValue(tempDuration, 3, i,2);
					arRTable.SetValue(((tempDuration+1)/2), 3, i, 1);
					arRTable.SetValue(1, 3, i, 0);
				}
		}
	}
}
