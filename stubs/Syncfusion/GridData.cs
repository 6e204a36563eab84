// Stand-in for Syncfusion Essential Grid (paid, not served): the cell data store behind a grid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Grid
{
	/// <summary>
	/// Cell styles by row; row 0 holds the column headers. Storage may run past RowCount (a caller
	/// may write one row beyond), but rows that RowCount adds always start empty.
	/// </summary>
	[Serializable]
	public class GridData : ISerializable
	{
		readonly List<GridStyleInfo[]> rows = new List<GridStyleInfo[]>();
		int rowCount, colCount;
		internal GridModel Model;
		internal bool FromResource;

		public GridData()
		{
			rows.Add(new GridStyleInfo[0]);
		}

		// A designer-serialized GridData carries no cells here; the grid fills its data at run time.
		protected GridData(SerializationInfo info, StreamingContext context) : this()
		{
			FromResource = true;
		}

		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) { }

		public int RowCount
		{
			get { return rowCount; }
			set
			{
				value = Math.Max(0, value);
				int old = rowCount;
				// Rows past the old count are dropped, so rows added now start empty.
				if (rows.Count > Math.Min(old, value) + 1)
					rows.RemoveRange(Math.Min(old, value) + 1, rows.Count - Math.Min(old, value) - 1);
				while (rows.Count < value + 1)
					rows.Add(new GridStyleInfo[0]);
				rowCount = value;
				if (Model != null)
					Model.OnDataResized();
			}
		}

		public int ColCount
		{
			get { return colCount; }
			set
			{
				colCount = Math.Max(0, value);
				if (Model != null)
					Model.OnDataResized();
			}
		}

		/// <summary>The stored style of a cell, created on first use.</summary>
		internal GridStyleInfo this[int row, int col]
		{
			get
			{
				if (row < 0 || col < 0)
					throw new ArgumentOutOfRangeException(row < 0 ? "row" : "col");
				while (rows.Count <= row)
					rows.Add(new GridStyleInfo[0]);
				GridStyleInfo[] cells = rows[row];
				if (cells.Length <= col)
				{
					Array.Resize(ref cells, Math.Max(col + 1, colCount + 1));
					rows[row] = cells;
				}
				return cells[col] ?? (cells[col] = new GridStyleInfo());
			}
		}

		/// <summary>The stored style of a cell, or null when nothing was ever set there.</summary>
		internal GridStyleInfo Peek(int row, int col)
		{
			if (row < 0 || row >= rows.Count || col < 0 || col >= rows[row].Length)
				return null;
			return rows[row][col];
		}

		internal void InsertRows(int at, int count)
		{
			while (rows.Count < at)
				rows.Add(new GridStyleInfo[0]);
			for (int i = 0; i < count; i++)
				rows.Insert(at, new GridStyleInfo[0]);
			rowCount += count;
		}

		internal void RemoveRows(int from, int to)
		{
			rows.RemoveRange(from, Math.Min(to, rows.Count - 1) - from + 1);
			rowCount -= to - from + 1;
			while (rows.Count < rowCount + 1)
				rows.Add(new GridStyleInfo[0]);
		}

		/// <summary>
		/// Orders rows 1..RowCount by the text in colIndex: numbers by value and before text, text
		/// without regard to case. Rows that compare equal keep their order.
		/// </summary>
		public void SortByColumn(int colIndex, ListSortDirection direction)
		{
			if (rowCount < 2)
				return;
			List<GridStyleInfo[]> body = rows.GetRange(1, rowCount);
			Func<GridStyleInfo[], string> key = r => colIndex < r.Length && r[colIndex] != null ? r[colIndex].Text.Trim() : "";
			IComparer<string> comparer = Comparer<string>.Create(CompareCellText);
			body = (direction == ListSortDirection.Ascending ? body.OrderBy(key, comparer) : body.OrderByDescending(key, comparer)).ToList();
			rows.RemoveRange(1, rowCount);
			rows.InsertRange(1, body);
			if (Model != null)
				Model.OnDataResized();
		}

		static int CompareCellText(string a, string b)
		{
			double x, y;
			bool nx = double.TryParse(a, NumberStyles.Any, CultureInfo.CurrentCulture, out x);
			bool ny = double.TryParse(b, NumberStyles.Any, CultureInfo.CurrentCulture, out y);
			if (nx && ny)
				return x.CompareTo(y);
			if (nx != ny)
				return nx ? -1 : 1;
			return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
		}
	}
}
