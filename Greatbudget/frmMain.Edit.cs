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
		/// <summary>
		/// Writes the edited cell into the item of its row, retotals and shows the new figures.
		/// Grid row r is item r-1 of the list the node's grid shows.
		/// </summary>
		private void UpdateDataAfterCellChange()
		{
			int iRow = gridMain.CurrentCell.RowIndex;
			int iCol = gridMain.CurrentCell.ColIndex;
			string s = gridMain[iRow, iCol].Text;
			object item = GridList(treeNodeToEdit.Tag)[iRow - 1];
			if (item is FenmevelDetail)
			{
				FenmevelDetail d = (FenmevelDetail)item;
				switch ((DetailColumn)(iCol - 1))
				{
					case DetailColumn.Description:
						d.Desc = s;
						break;
					case DetailColumn.Quantity:
						d.sQ = s;
						d.dQ = DefValue(s, 0);
						break;
					case DetailColumn.Label:
						d.label = s;
						break;
					case DetailColumn.X:
						d.sX = s;
						d.dX = DefValue(s, 1);
						break;
					case DetailColumn.Rate:
						d.sRate = s;
						d.dRate = DefValue(s, 0);
						break;
				}
				((FenmevelAccount)treeNodeToEdit.Tag).UpdateTotal();
			}
			else if (iCol == 1 && s.Trim().Length > 0)
			{
				// the tree shows the new name too; a blank name is put back by SetGrid
				((FenmevelGroup)item).Name = s;
				((FenmevelGroup)item).treenode.Text = s;
			}
			else if (iCol == 2)
			{
				((FenmevelGroup)item).goal = s;
			}
			SetGrid(treeNodeToEdit);
			SetPropertyPanel(treeNodeToEdit);
			gridMain.CurrentCell.Activate(iRow, iCol);
		}

		/// <summary>
		/// The number a quantity, X or rate text stands for: the number typed, or the rate of the
		/// budget definition it names (0 for an unknown name). Empty text gives aEmpty.
		/// </summary>
		private decimal DefValue(string aText, decimal aEmpty)
		{
			string s = aText.Trim();
			if (s.Length == 0)
				return aEmpty;
			if (!Utilities.IsNumber(s))
				s = myBudget.BudgetDefList.GetRateByName(s);
			if (s == null || s.Length == 0)
				return 0;
			return Utilities.ToNumber(s);
		}

		/// <summary>
		/// The list the grid rows of a node stand for: an account's details, a category's accounts
		/// or a sheet's categories.
		/// </summary>
		private FenmevelList GridList(object aTag)
		{
			if (aTag is FenmevelAccount)
				return ((FenmevelAccount)aTag).ListDetail;
			if (aTag is FenmevelCategory)
				return ((FenmevelCategory)aTag).listAct;
			return ((FenmevelCatgroup)aTag).listCat;
		}

		private void gridMain_CellButtonClicked(object sender, GridCellButtonClickedEventArgs e)
		{
			// the only button is the add row, the last one
			if (e.RowIndex == gridMain.RowCount)
				MakeNewFenmevelGroup();
		}

		private void gridMain_CurrentCellActivating(object sender, GridCurrentCellActivatingEventArgs e)
		{
			// moving by keys passes over the computed columns, on to the next row; a click may
			// still land on them
			if (Control.MouseButtons == MouseButtons.None && gridMain.ColStyles[e.ColIndex].CellType == "Static")
			{
				e.RowIndex = Math.Min(e.RowIndex + 1, gridMain.RowCount);
				e.ColIndex = 1;
			}
		}

		private void gridMain_CurrentCellActivated(object sender, System.EventArgs e)
		{
			// Edit > Delete (and its Del key) applies to an item's row, not to the add row
			miDelete.Enabled = gridMain.CurrentCell.RowIndex < gridMain.RowCount;
		}

		private void gridMain_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on the add row adds, as its button does
			if (e.KeyCode == Keys.Enter && gridMain.CurrentCell.RowIndex == gridMain.RowCount)
			{
				MakeNewFenmevelGroup();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Adds a detail line to an account, an account to a category or a category to the sheet,
		/// last in the list; new accounts and categories also get their tree node.
		/// </summary>
		private void MakeNewFenmevelGroup()
		{
			object tag = treeNodeToEdit.Tag;
			if (tag is FenmevelAccount)
			{
				new FenmevelDetail((FenmevelAccount)tag);
			}
			else
			{
				FenmevelGroup g = tag is FenmevelCategory ? (FenmevelGroup)new FenmevelAccount((FenmevelGroup)tag) : new FenmevelCategory((FenmevelGroup)tag);
				g.treenode.Text = g.Name;
				g.treenode.Tag = g;
				treeNodeToEdit.Nodes.Add(g.treenode);
				treeNodeToEdit.Expand();
			}
			SetGrid(treeNodeToEdit);
			SetPropertyPanel(treeNodeToEdit);
			// the new row's first cell is ready for its name
			gridMain.CurrentCell.Activate(gridMain.RowCount - 1, 1);
		}

		private void MoveRowUp(int aRow)
		{
			MoveRow(aRow, aRow - 1);
		}

		private void MoveRowDown(int aRow)
		{
			MoveRow(aRow, aRow + 1);
		}

		/// <summary>
		/// Moves the item of grid row aRow to row aTo, in its list and, for accounts and
		/// categories, in the tree.
		/// </summary>
		private void MoveRow(int aRow, int aTo)
		{
			FenmevelList list = GridList(treeNodeToEdit.Tag);
			object item = list[aRow - 1];
			list.RemoveAt(aRow - 1);
			list.Insert(aTo - 1, item);
			if (item is FenmevelGroup)
			{
				TreeNode node = treeNodeToEdit.Nodes[aRow - 1];
				node.Remove();
				treeNodeToEdit.Nodes.Insert(aTo - 1, node);
			}
			SetGrid(treeNodeToEdit);
			gridMain.CurrentCell.Activate(aTo, 1);
		}

		/// <summary>
		/// Offers only what applies to the current row: not the header or the add row, no move past
		/// either end, no drill down from details.
		/// </summary>
		private void mnuContextgridMain_Popup(object sender, System.EventArgs e)
		{
			int iRow = gridMain.CurrentCell.RowIndex;
			bool bItem = treeNodeToEdit != null && iRow > 0 && iRow < gridMain.RowCount;
			mnuItemUp.Enabled = bItem && iRow > 1;
			mnuItemDown.Enabled = bItem && iRow < gridMain.RowCount - 1;
			mnuItemDelete.Enabled = bItem;
			mnuItemInsert.Enabled = treeNodeToEdit != null;
			mnuItemDrill.Enabled = bItem && !(treeNodeToEdit.Tag is FenmevelAccount);
		}

		private void miInsert_Click(object sender, System.EventArgs e)
		{
			MakeNewFenmevelGroup();
		}

		/// <summary>
		/// Del is this item's shortcut: it removes a row only from the tree or the grid (not while a
		/// cell is edited); a text box, or a cell's editor, deletes at the caret as the key does.
		/// </summary>
		private void miDelete_Click(object sender, System.EventArgs e)
		{
			TextBoxBase box = ActiveControl as TextBoxBase;
			if (box != null && !box.ReadOnly)
			{
				if (box.SelectionLength == 0)
					box.SelectionLength = 1;
				box.SelectedText = "";
			}
			if (!tvBudget.Focused && !(gridMain.Focused && !gridMain.CurrentCell.IsEditing))
				return;
			int iRow = gridMain.CurrentCell.RowIndex;
			if (iRow > 0 && iRow < gridMain.RowCount)
				DeleteRow(iRow);
		}

		private void tvBudget_KeyUp(object sender, KeyEventArgs e)
		{
			// Enter goes on from the tree to the grid of the selected node
			if (e.KeyCode == Keys.Enter)
				gridMain.Focus();
		}

		/// <summary>
		/// Shows the top of the right side, unless the grid has the window, as tall as the property
		/// panel (the find panel fills the same space).
		/// </summary>
		private void SetNodePropPanel()
		{
			// lays itself out again whenever the panel's size changes
			pnlProperty.Resize -= new System.EventHandler(pnlProperty_Resize);
			pnlProperty.Resize += new System.EventHandler(pnlProperty_Resize);
			pnlRightTop.Visible = !miMaxGrid.Checked;
			pnlRightTop.Height = pnlProperty.Height;
		}

		/// <summary>
		/// Writes the review tab back into the review of the node being edited.
		/// </summary>
		private void SetReviewNotes()
		{
			FenmevelGroup g = treeNodeToEdit == null ? null : treeNodeToEdit.Tag as FenmevelGroup;
			if (g == null)
				return;
			g.GroupReview.Risk = cboReviewRisk.SelectedIndex;
			g.GroupReview.Status = cboReviewStatus.SelectedIndex;
			g.GroupReview.Total = tbReviewTotal.Text;
			g.IsAdjusted = cbAdjusted.Checked;
		}

		private void cboRisk_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// the risk calculation sets the account's range from this level (SetBasedOnDropDown)
			if (treeNodeToEdit != null && treeNodeToEdit.Tag is FenmevelAccount)
				((FenmevelAccount)treeNodeToEdit.Tag).range.dropDownRisk = cboRisk.SelectedIndex;
		}

		private void cbAdjusted_CheckedChanged(object sender, System.EventArgs e)
		{
			SetReviewNotes();
			SetTreeIcons();
		}

		private void cboReviewStatus_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetReviewNotes();
			SetTreeIcons();
		}

		private void cbShowTreeIcon_CheckedChanged(object sender, System.EventArgs e)
		{
			miTreeis.Checked = cbShowTreeIcon.Checked;
			SetTreeIcons();
		}

		/// <summary>
		/// Shows the review icons in the tree while Tree Item Status is on: the image of each node is
		/// its review status, five further on when adjusted.
		/// </summary>
		private void SetTreeIcons()
		{
			tvBudget.ImageList = cbShowTreeIcon.Checked ? treeImgList : null;
			SetNodeIcons(tvBudget.Nodes);
		}

		private void SetNodeIcons(TreeNodeCollection aNodes)
		{
			foreach (TreeNode node in aNodes)
			{
				FenmevelGroup g = (FenmevelGroup)node.Tag;
				node.ImageIndex = g.GroupReview.Status + (g.IsAdjusted ? 5 : 0);
				node.SelectedImageIndex = node.ImageIndex;
				SetNodeIcons(node.Nodes);
			}
		}

		private void miTreecb_Click(object sender, System.EventArgs e)
		{
			miTreecb.Checked = !miTreecb.Checked;
			tvBudget.CheckBoxes = miTreecb.Checked;
		}

		private void miTreeis_Click(object sender, System.EventArgs e)
		{
			// cbShowTreeIcon_CheckedChanged checks the menu item and sets the icons
			cbShowTreeIcon.Checked = !cbShowTreeIcon.Checked;
		}

	}
}
