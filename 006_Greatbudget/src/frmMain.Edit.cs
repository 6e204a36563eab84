using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using VelteVio.Library;

namespace Greatbudget
{
	/// <summary>
	/// Editing the budget in the grid and the tree, and the property and review panels.
	/// </summary>
	public partial class frmMain
	{
		private void UpdateDataAfterCellChange()
		{
		}

		private void gridMain_CellButtonClicked(object sender, GridCellButtonClickedEventArgs e)
		{
		}

		private void gridMain_CurrentCellActivating(object sender, GridCurrentCellActivatingEventArgs e)
		{
		}

		private void gridMain_CurrentCellActivated(object sender, System.EventArgs e)
		{
		}

		private void gridMain_KeyDown(object sender, KeyEventArgs e)
		{
		}

		private void MakeNewFenmevelGroup()
		{
		}

		private void MoveRowUp(int aRow)
		{
		}

		private void MoveRowDown(int aRow)
		{
		}

		private void mnuContextgridMain_Popup(object sender, System.EventArgs e)
		{
		}

		private void miInsert_Click(object sender, System.EventArgs e)
		{
		}

		private void miDelete_Click(object sender, System.EventArgs e)
		{
		}

		private void tvBudget_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void SetNodePropPanel()
		{
		}

		private void SetReviewNotes()
		{
		}

		private void cboRisk_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void cbAdjusted_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void cboReviewStatus_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void cbShowTreeIcon_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void SetTreeIcons()
		{
		}

		private void miTreecb_Click(object sender, System.EventArgs e)
		{
		}

		private void miTreeis_Click(object sender, System.EventArgs e)
		{
		}

	}
}
