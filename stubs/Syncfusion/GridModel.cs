// Stand-in for Syncfusion Essential Grid (paid, not served): the grid model (data, column styles
// and widths, covered ranges, row operations, registered cell models).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Grid
{
	public class GridModel
	{
		readonly GridControlBase grid;
		GridData data;
		internal readonly GridStyleInfo HeaderStyle = new GridStyleInfo();

		internal GridModel(GridControlBase grid)
		{
			this.grid = grid;
			HeaderStyle.CellType = "Header";
			HeaderStyle.BackColor = SystemColors.Control;
			HeaderStyle.TextColor = SystemColors.ControlText;
			HeaderStyle.HorizontalAlignment = GridHorizontalAlignment.Center;
			Rows = new GridModelRowOperations(this);
			CoveredRanges = new GridModelCoveredRanges(this);
			ColStyles = new GridModelColStyles();
			ColWidths = new GridModelColWidths(grid);
			CellModels = new GridCellModelCollection();
			Properties = new GridProperties(grid);
			Data = new GridData();
		}

		public GridModelRowOperations Rows { get; private set; }
		public GridModelCoveredRanges CoveredRanges { get; private set; }
		public GridModelColStyles ColStyles { get; private set; }
		public GridModelColWidths ColWidths { get; private set; }
		public GridCellModelCollection CellModels { get; private set; }
		public GridProperties Properties { get; private set; }

		public GridData Data
		{
			get { return data; }
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				// A designer-serialized data object holds no cells: it keeps the sizes set so far.
				if (value.FromResource && data != null)
				{
					value.FromResource = false;
					value.ColCount = data.ColCount;
					value.RowCount = data.RowCount;
				}
				data = value;
				data.Model = this;
				OnDataResized();
			}
		}

		public int RowCount { get { return data.RowCount; } set { data.RowCount = value; } }
		public int ColCount { get { return data.ColCount; } set { data.ColCount = value; } }

		/// <summary>The live style of a cell: headers fall back to the header style, others to their column's.</summary>
		public GridStyleInfo this[int rowIndex, int colIndex]
		{
			get
			{
				GridStyleInfo cell = data[rowIndex, colIndex];
				cell.BaseStyle = BaseStyleOf(rowIndex, colIndex);
				return cell;
			}
		}

		internal GridStyleInfo BaseStyleOf(int rowIndex, int colIndex)
		{
			return rowIndex == 0 || colIndex == 0 ? HeaderStyle : ColStyles[colIndex];
		}

		/// <summary>The cell's resolved style, without creating a stored style for an untouched cell.</summary>
		internal GridStyleInfo ResolvedStyle(int rowIndex, int colIndex)
		{
			GridStyleInfo cell = data.Peek(rowIndex, colIndex);
			if (cell == null)
				return BaseStyleOf(rowIndex, colIndex).Resolve();
			cell.BaseStyle = BaseStyleOf(rowIndex, colIndex);
			return cell.Resolve();
		}

		internal void OnDataResized()
		{
			CoveredRanges.RemoveAll(r => r.Top > data.RowCount || r.Left > data.ColCount);
			grid.OnModelChanged(-1, 0);
		}

		internal void OnRowsInserted(int at, int count)
		{
			CoveredRanges.ShiftRows(at, count);
			grid.OnModelChanged(at, count);
		}

		internal void OnRowsRemoved(int from, int to)
		{
			CoveredRanges.RemoveAll(r => r.Bottom >= from && r.Top <= to);
			CoveredRanges.ShiftRows(to + 1, from - to - 1);
			grid.OnRowsRemoved(from, to);
		}
	}

	/// <summary>Row insertion and removal; rows below move, with their covered ranges.</summary>
	public class GridModelRowOperations
	{
		readonly GridModel model;

		internal GridModelRowOperations(GridModel model)
		{
			this.model = model;
		}

		/// <summary>Removes rows from..to, both included; a range outside 1..RowCount is clipped.</summary>
		public bool RemoveRange(int from, int to)
		{
			from = Math.Max(1, from);
			to = Math.Min(to, model.RowCount);
			if (to < from)
				return false;
			model.Data.RemoveRows(from, to);
			model.OnRowsRemoved(from, to);
			return true;
		}

		/// <summary>Inserts count empty rows so that the first of them becomes row insertBefore.</summary>
		public bool InsertRange(int insertBefore, int count)
		{
			insertBefore = Math.Min(Math.Max(1, insertBefore), model.RowCount + 1);
			if (count <= 0)
				return false;
			model.Data.InsertRows(insertBefore, count);
			model.OnRowsInserted(insertBefore, count);
			return true;
		}
	}

	/// <summary>Ranges of cells drawn and edited as one cell, anchored at their top-left cell.</summary>
	public class GridModelCoveredRanges
	{
		readonly List<GridRangeInfo> ranges = new List<GridRangeInfo>();
		readonly GridModel model;

		internal GridModelCoveredRanges(GridModel model)
		{
			this.model = model;
		}

		public int Count { get { return ranges.Count; } }

		public void Add(GridRangeInfo range)
		{
			RemoveAll(r => r.Top <= range.Bottom && r.Bottom >= range.Top && r.Left <= range.Right && r.Right >= range.Left);
			ranges.Add(GridRangeInfo.Cells(range.Top, range.Left, range.Bottom, range.Right));
			model.OnDataResized();
		}

		/// <summary>The covered range holding the cell, or null.</summary>
		public GridRangeInfo Find(int rowIndex, int colIndex)
		{
			foreach (GridRangeInfo r in ranges)
				if (r.Contains(rowIndex, colIndex))
					return r;
			return null;
		}

		internal void RemoveAll(Predicate<GridRangeInfo> match)
		{
			ranges.RemoveAll(match);
		}

		internal void ShiftRows(int from, int by)
		{
			foreach (GridRangeInfo r in ranges)
				if (r.Top >= from)
				{
					r.Top += by;
					r.Bottom += by;
				}
		}
	}

	/// <summary>Base styles of columns; every cell of a column below the header inherits from it.</summary>
	public class GridModelColStyles
	{
		readonly Dictionary<int, GridStyleInfo> styles = new Dictionary<int, GridStyleInfo>();

		public GridStyleInfo this[int colIndex]
		{
			get
			{
				GridStyleInfo s;
				if (!styles.TryGetValue(colIndex, out s))
					styles[colIndex] = s = new GridStyleInfo();
				return s;
			}
		}
	}

	/// <summary>Column widths in pixels; column 0 is the row header.</summary>
	public class GridModelColWidths
	{
		readonly Dictionary<int, int> widths = new Dictionary<int, int>();
		readonly GridControlBase grid;

		internal GridModelColWidths(GridControlBase grid)
		{
			this.grid = grid;
		}

		public int this[int colIndex]
		{
			get
			{
				int w;
				return widths.TryGetValue(colIndex, out w) ? w : (colIndex == 0 ? 35 : 65);
			}
			set
			{
				widths[colIndex] = Math.Max(0, value);
				grid.OnModelChanged(-1, 0);
			}
		}
	}

	/// <summary>Cell types registered by name, such as "EllipsisText".</summary>
	public class GridCellModelCollection
	{
		readonly Dictionary<string, GridCellModelBase> models = new Dictionary<string, GridCellModelBase>();

		public void Add(string name, GridCellModelBase model)
		{
			models[name] = model;
		}

		public GridCellModelBase this[string name]
		{
			get
			{
				GridCellModelBase m;
				return name != null && models.TryGetValue(name, out m) ? m : null;
			}
		}
	}

	public class GridProperties
	{
		readonly GridControlBase grid;
		bool rowHeaders = true;

		internal GridProperties(GridControlBase grid)
		{
			this.grid = grid;
		}

		/// <summary>False hides column 0, the row header column.</summary>
		public bool RowHeaders
		{
			get { return rowHeaders; }
			set { rowHeaders = value; grid.OnModelChanged(-1, 0); }
		}
	}
}
