// Stand-in for Syncfusion Essential Grid (paid, not served): a range of grid cells.
namespace Syncfusion.Windows.Forms.Grid
{
	public class GridRangeInfo
	{
		/// <summary>
		/// These fields are writable here, unlike Syncfusion's GridRangeInfo, which is immutable.
		/// </summary>
		public int Top, Left, Bottom, Right;

		public static GridRangeInfo Cells(int top, int left, int bottom, int right)
		{
			GridRangeInfo r = new GridRangeInfo();
			r.Top = top; r.Left = left; r.Bottom = bottom; r.Right = right;
			return r;
		}
		public static GridRangeInfo Cell(int row, int col) { return Cells(row, col, row, col); }
		public int Width { get { return Right - Left + 1; } }
		public int Height { get { return Bottom - Top + 1; } }
		public bool Contains(int row, int col) { return row >= Top && row <= Bottom && col >= Left && col <= Right; }
	}
}
