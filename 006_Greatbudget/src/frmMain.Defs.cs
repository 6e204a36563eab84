using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using VelteVio.Library;

namespace Greatbudget
{
	/// <summary>
	/// Definitions and fringes, the view menu and quick find.
	/// </summary>
	public partial class frmMain
	{
		private void SetGlobalDefGrid()
		{
		}

		private void UpdateUserDefPanel()
		{
		}

		private void SetDefTableView()
		{
		}

		private void lvDefs_CellButtonClicked(object sender, GridCellButtonClickedEventArgs e)
		{
		}

		private void lvDefs_CellClick(object sender, GridCellClickEventArgs e)
		{
		}

		private void lvDefs_CurrentCellActivated(object sender, System.EventArgs e)
		{
		}

		private void lvDefs_CurrentCellEditingComplete(object sender, System.EventArgs e)
		{
		}

		private void pnlNewDef_VisibleChanged(object sender, System.EventArgs e)
		{
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
		}

		private void btnEditDef_Click(object sender, System.EventArgs e)
		{
		}

		private void miDefs_Click(object sender, System.EventArgs e)
		{
		}

		private void btnEditFringe_Click(object sender, System.EventArgs e)
		{
		}

		private void miFringes_Click(object sender, System.EventArgs e)
		{
		}

		private void miDefTable_Click(object sender, System.EventArgs e)
		{
		}

		private void miMaxGrid_Click(object sender, System.EventArgs e)
		{
		}

		private void btnAllGrid_Click(object sender, System.EventArgs e)
		{
		}

		private void btnProp_Click(object sender, System.EventArgs e)
		{
		}

		private void splitMain_SplitterMoved(object sender, SplitterEventArgs e)
		{
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
		}

		private void miFind_Click(object sender, System.EventArgs e)
		{
		}

		private void lvFound_Click(object sender, System.EventArgs e)
		{
		}

	}
}
