using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using VelteVio.Library;
using VelteVio.Wizard;

namespace Greatbudget
{
	/// <summary>
	/// Definitions and fringes, the view menu and quick find.
	/// </summary>
	public partial class frmMain
	{
		private void SetGlobalDefGrid()
		{
			lvDefs.ColCount = 2;
			lvDefs.RowCount = 0;
			lvDefs[0, 1].Text = "Name";
			lvDefs[0, 2].Text = "Value";
		}

		private void UpdateUserDefPanel()
		{
			SetUserDefDisplay(myBudget.BudgetDefList);
			SetUserFringeDisplay(myBudget.UserFringeList);
		}

		private void SetDefTableView()
		{
			// Like NullBudgetDisplay, the panel is hidden by taking it out of pnlLeft; put back, it
			// docks at the bottom again, under splitLeft. Without a budget it stays hidden.
			bool show = miDefTable.Checked && myBudget != null;
			pnlLeftBottom.Parent = show ? pnlLeft : null;
			splitLeft.Visible = show;
		}

		private void lvDefs_CellButtonClicked(object sender, GridCellButtonClickedEventArgs e)
		{
			// The only button is the add-definition row.
			pnlNewDef.Visible = true;
		}

		private void lvDefs_CellClick(object sender, GridCellClickEventArgs e)
		{
			if (e.RowIndex == 0 && e.ColIndex > 0)
			{
				// The add-definition row leaves the grid while it sorts, then goes back last.
				lvDefs.RowCount--;
				GridTools.SortCol(lvDefs, e.ColIndex);
				AddNewDefButtonRow();
			}
			else
				ShowDefDesc(e.RowIndex);
		}

		private void lvDefs_CurrentCellActivated(object sender, System.EventArgs e)
		{
			ShowDefDesc(lvDefs.CurrentCell.RowIndex);
		}

		/// <summary>
		/// Shows the description of the definition in that row of lvDefs. Rows are found by name,
		/// since sorting changes their order; the add-definition row has none.
		/// </summary>
		private void ShowDefDesc(int aRow)
		{
			FenmevelDef d = aRow > 0 && aRow < lvDefs.RowCount ? myBudget.BudgetDefList.GetDefByName(lvDefs[aRow, 1].Text) : null;
			if (d != null)
			{
				lblDefName.Text = d.Name + ":";
				rtbDefDesc.Text = d.Desc;
			}
		}

		private void lvDefs_CurrentCellEditingComplete(object sender, System.EventArgs e)
		{
			int row = lvDefs.CurrentCell.RowIndex;
			FenmevelDef d = myBudget.BudgetDefList.GetDefByName(lvDefs[row, 1].Text);
			if (d == null)
				return;
			// A value that is not a number is put back.
			string rate = lvDefs[row, 2].Text.Trim();
			if (!Utilities.IsNumber(rate))
			{
				lvDefs[row, 2].Text = d.Rate;
				return;
			}
			d.Rate = rate;
			// Each detail that names it retotals its account.
			myBudget.ModifyValueAllDefInBudget(d.Name, d.Rate);
			SetGrid(treeNodeToEdit);
			SetPropertyPanel(treeNodeToEdit);
		}

		private void pnlNewDef_VisibleChanged(object sender, System.EventArgs e)
		{
			// Both fill the same space, so one shows at a time. While the new-definition panel
			// shows, the bottom panel is at least its default height, so the whole form fits.
			lvDefs.Visible = !pnlNewDef.Visible;
			if (pnlNewDef.Visible)
			{
				originalLeftBottomHeight = pnlLeftBottom.Height;
				pnlLeftBottom.Height = Math.Max(originalLeftBottomHeight, SPLITLEFTDEFAULT);
				tbNewDefName.Text = "";
				tbNewDefValue.Text = "";
				ebNewDefDesc.Text = "";
				tbNewDefName.Focus();
			}
			else
				pnlLeftBottom.Height = originalLeftBottomHeight;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string refusal = AddNewDef();
			if (refusal != null)
				MessageBox.Show(this, refusal, "New Definition", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Adds the definition typed in pnlNewDef to the budget and closes the panel. Returns why it
		/// was refused, or null.
		/// </summary>
		private string AddNewDef()
		{
			string name = tbNewDefName.Text.Trim();
			string rate = tbNewDefValue.Text.Trim();
			if (name.Length == 0)
				return "Please give the definition a name.";
			if (myBudget.BudgetDefList.GetDefByName(name) != null)
				return name + " already exists.";
			if (!Utilities.IsNumber(rate))
				return "The value must be a number.";
			FenmevelDef d = new FenmevelDef();
			d.Name = name;
			d.Rate = rate;
			d.Desc = ebNewDefDesc.Text;
			myBudget.BudgetDefList.Add(d);
			pnlNewDef.Visible = false;
			UpdateUserDefPanel();
			// Details that already name it take its value.
			myBudget.ModifyValueAllDefInBudget(d.Name, d.Rate);
			SetGrid(treeNodeToEdit);
			SetPropertyPanel(treeNodeToEdit);
			return null;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			pnlNewDef.Visible = false;
		}

		private void btnEditDef_Click(object sender, System.EventArgs e)
		{
			TakeDefList(FenmevelWizard.EditBudgetDefList(myBudget.BudgetDefList));
			// Finish leaves the wizard's wait message up.
			FenmevelWizard.CloseWizardWaitMessage();
		}

		/// <summary>
		/// The budget takes the list the definition editor returned (null on Cancel changes
		/// nothing): the renames it recorded, in order, and the values reach the details; a
		/// name no longer defined counts 0, as on reopening, and the totals follow.
		/// </summary>
		private void TakeDefList(FenmevelBudgetDefList aList)
		{
			if (aList == null)
				return;
			myBudget.BudgetDefList = aList;
			if (aList.RenamedDefList != null)
				foreach (FenmevelStringPair p in aList.RenamedDefList)
					myBudget.RenameDefInBudget(p.oldString, p.newString);
			// Done once: the next edit records its own renames.
			aList.RenamedDefList = null;
			TotalBudget();
			UpdateUserDefPanel();
			SetGrid(treeNodeToEdit);
			SetPropertyPanel(treeNodeToEdit);
		}

		private void miDefs_Click(object sender, System.EventArgs e)
		{
			btnEditDef_Click(sender, e);
		}

		private void btnEditFringe_Click(object sender, System.EventArgs e)
		{
			TakeFringeList(FenmevelWizard.EditUserFringeList(myBudget.UserFringeList));
			FenmevelWizard.CloseWizardWaitMessage();
		}

		/// <summary>
		/// The budget takes the list the fringe editor returned (null on Cancel changes nothing):
		/// renames and rates reach every account's fringes, and the totals follow.
		/// </summary>
		private void TakeFringeList(FenmevelUserFringeList aList)
		{
			if (aList == null)
				return;
			myBudget.UserFringeList = aList;
			if (aList.RenamedFringeList != null)
				foreach (FenmevelStringPair p in aList.RenamedFringeList)
					myBudget.RenameFringeInBudget(p.oldString, p.newString);
			aList.RenamedFringeList = null;
			myBudget.UpdateFringeValues();
			UpdateUserDefPanel();
			SetGrid(treeNodeToEdit);
			SetPropertyPanel(treeNodeToEdit);
		}

		private void miFringes_Click(object sender, System.EventArgs e)
		{
			btnEditFringe_Click(sender, e);
		}

		private void miDefTable_Click(object sender, System.EventArgs e)
		{
			miDefTable.Checked = !miDefTable.Checked;
			SetDefTableView();
		}

		private void miMaxGrid_Click(object sender, System.EventArgs e)
		{
			miMaxGrid.Checked = !miMaxGrid.Checked;
			pnlLeft.Visible = splitMain.Visible = pnlRightTop.Visible = splitRight.Visible = !miMaxGrid.Checked;
		}

		private void btnAllGrid_Click(object sender, System.EventArgs e)
		{
			miMaxGrid_Click(sender, e);
		}

		private void btnProp_Click(object sender, System.EventArgs e)
		{
			ShowTopRightPanel(pnlProperty);
		}

		/// <summary>
		/// Shows the properties or the find panel at the top right, bringing the panels back first
		/// when the grid has the whole window.
		/// </summary>
		private void ShowTopRightPanel(Panel aPanel)
		{
			if (miMaxGrid.Checked)
				miMaxGrid_Click(this, EventArgs.Empty);
			bool find = aPanel == pnlFind;
			pnlFind.Dock = DockStyle.Fill;
			pnlFind.Visible = btnSearch.Checked = find;
			pnlProperty.Visible = btnProp.Checked = !find;
		}

		private void splitMain_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// The property panel is laid out for the new width of the right side.
			SetNodePropPanel();
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			ShowTopRightPanel(pnlFind);
		}

		private void miFind_Click(object sender, System.EventArgs e)
		{
			ShowTopRightPanel(pnlFind);
			tbFindText.Focus();
		}

		private void lvFound_Click(object sender, System.EventArgs e)
		{
			// Selecting the node shows it in the grid and the property panel (tvBudget_AfterSelect).
			if (lvFound.SelectedItems.Count > 0)
				tvBudget.SelectedNode = (TreeNode)lvFound.SelectedItems[0].Tag;
		}

	}
}
