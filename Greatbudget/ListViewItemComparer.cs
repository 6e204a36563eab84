using System.Collections;
using System.Windows.Forms;

namespace Greatbudget
{
	/// <summary>
	/// Orders list view items by the text of one column.
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int col;

		public ListViewItemComparer(int column)
		{
			col = column;
		}

		public int Compare(object x, object y)
		{
			return string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
		}
	}
}
