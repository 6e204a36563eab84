/*
 * Event handlers of the main budget form keep the text boxes, budget tree, main grid and fringe
 * list in step with the budget objects held in each tree node's Tag. Name, goal and description
 * edits are written back when their box loses focus. SaveAnyChanges calls those same Leave
 * handlers from BeforeSelect, so pending edits land on the node that is being left. Grid deletions
 * and fringe check changes alter both the on-screen rows and the underlying lists, then recompute
 * totals and redraw the property panel. Closing offers to save and then stores the window layout
 * through myRegistry.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using VelteVio.Library;
using VelteVio.Classes;
using Greatbudget;
using Budget = VelteVio.Classes.FenmevelBudget;
using Group = VelteVio.Classes.FenmevelGroup;
using Utilities = VelteVio.Library.Utilities;
using Act = VelteVio.Classes.FenmevelAccount;
using Syncfusion.Windows.Forms.Grid;

namespace Greatbudget
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Class Properties
		#endregion
		//==================================================
		#region Control Events
		//==================================================
		#region All Events


		private void lvDefs_Leave(object sender, System.EventArgs e)
		{
			// Restores the placeholder text shown until an item is clicked; lvFringes_Leave does
			// the same for the fringe panel.
			lblDefName.Text = "Click";
			rtbDefDesc.Text = "Click on an item to read the description";
		}

		private void splitRight_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			// Both heights grow by the distance the splitter has moved past SPLITRIGHTDEFAULT. For
			// example, 20 beyond the default gives pnlFringeList 116 and lvFringes 100, so the
			// 16-pixel gap between them is kept.
			pnlFringeList.Height = 96 + (splitRight.SplitPosition - SPLITRIGHTDEFAULT);
			lvFringes.Height = 80 + (splitRight.SplitPosition - SPLITRIGHTDEFAULT);
		}

		private void splitLeft_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			// The sign is reversed here: a SplitPosition 30 below SPLITLEFTDEFAULT makes lvDefs
			// 182 high, and one 30 above makes it 122.
			lvDefs.Height = 152 + (SPLITLEFTDEFAULT - splitLeft.SplitPosition);
		}

		//-------------

		private void tbName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter on a blank name puts back the node's text instead of moving on; otherwise Tab
			// moves focus, which fires tbName_Leave to commit. Escape reverts to the node's text.
			// Both paths read tvBudget.SelectedNode without a null check.
			switch (e.KeyChar)
			{
				case (char)(13):
					if (tbName.Text.Trim().Length == 0)
						tbName.Text = tvBudget.SelectedNode.Text;
					else
						SendKeys.Send("{TAB}");
					break;
				case (char)(27):
					tbName.Text = tvBudget.SelectedNode.Text;
					break;
			}
		}

		private void tbName_Leave(object sender, System.EventArgs e)
		{
			// A blank name is undone rather than saved. A non-blank name is written only when the
			// box is editable and the selected node is treeNodeToEdit. The budget root is
			// recognised by comparing its full type name as a string.
			if (tbName.Text.Trim().Length == 0)
				tbName.Undo();
			else if (!tbName.ReadOnly)
				if (tvBudget.SelectedNode != null)
					if (tvBudget.SelectedNode == treeNodeToEdit)
					{
						// The budget root is not a FenmevelGroup, so its name is never written back
						// here.
						if (!(tvBudget.SelectedNode.Tag.GetType().ToString() == "VelteVio.Classes.FenmevelBudget"))
						{
							((FenmevelGroup)tvBudget.SelectedNode.Tag).Name = tbName.Text;
							tvBudget.SelectedNode.Text = tbName.Text;
						}
					}

		}

		private void tbGoal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter tabs away so tbGoal_Leave commits the value; Escape reloads the goal stored on
			// the selected node's FenmevelGroup.
			switch (e.KeyChar)
			{
				case (char)(13):
					SendKeys.Send("{TAB}");
					break;
				case (char)(27):
					tbGoal.Text = ((FenmevelGroup)tvBudget.SelectedNode.Tag).goal;
					break;
			}
		}

		private void tbGoal_Leave(object sender, System.EventArgs e)
		{
			// Unlike tbName_Leave, this writes the goal to any selected non-budget Tag, with no
			// ReadOnly or treeNodeToEdit check; ebDescription_Leave follows the same pattern for
			// Desc.
			if (tvBudget.SelectedNode != null)
				if (tvBudget.SelectedNode.Tag != null)
				{
					System.Type thisType = tvBudget.SelectedNode.Tag.GetType();
					if (!(thisType.ToString() == "VelteVio.Classes.FenmevelBudget"))
						((FenmevelGroup)tvBudget.SelectedNode.Tag).goal = tbGoal.Text;
				}

		}
        
		private void ebDescription_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)(13):
					SendKeys.Send("{TAB}");
					break;
				case (char)(27):
					ebDescription.Text = ((FenmevelGroup)tvBudget.SelectedNode.Tag).Desc;
					break;
			}
		}

		private void ebDescription_Leave(object sender, System.EventArgs e)
		{
			if (tvBudget.SelectedNode != null)
				if (tvBudget.SelectedNode.Tag != null)
				{
					System.Type thisType = tvBudget.SelectedNode.Tag.GetType();
					if (!(thisType.ToString() == "VelteVio.Classes.FenmevelBudget"))
						((FenmevelGroup)tvBudget.SelectedNode.Tag).Desc = ebDescription.Text;
				}
		}

		private void ebBudgetDesc_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case (char)(13):
					SendKeys.Send("{TAB}");
					break;
				case (char)(27):
					break;
			}
		}

		private void ebBudgetDesc_Leave(object sender, System.EventArgs e)
		{
		}
        
		#endregion

		private void lvFringes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With several rows selected, the loop keeps the last one. The list view's index is
			// used directly on myBudget.UserFringeList, so both lists must be in the same order.
			FenmevelFringe mySelectedFringe = null;
			foreach (int thisIndex in lvFringes.SelectedIndices)
				mySelectedFringe = (FenmevelFringe)myBudget.UserFringeList[thisIndex];

			if (mySelectedFringe != null)
			{
				lblFringeName.Text = mySelectedFringe.Name + ":  ";
				rtbFringeDesc.Text = mySelectedFringe.Desc;
				// Rate is a string; percent fringes get a suffix, so a rate of "7.5" is shown as
				// "7.5%".
				string dispVal = mySelectedFringe.Rate;
				if (mySelectedFringe.fringeType == FringeType.Percent)
					dispVal += "%";
				// The tooltip is attached to the whole list view. It appears after 10 ms and hides
				// after one second.
				toolTip1.AutoPopDelay = 1000;
				toolTip1.InitialDelay = 10;
				toolTip1.ReshowDelay = 10;
				toolTip1.SetToolTip(lvFringes, dispVal);
			}
				
		}

		private void lvFringes_Leave(object sender, System.EventArgs e)
		{
			lblFringeName.Text = "Click:  ";
			rtbFringeDesc.Text = "Click on an item to read the description";
		}
		#endregion
		#region Event Driven Subs
		private void frmMain_ApplicationExit(EventArgs e)
		{
			// A save is offered only while a budget is loaded; answering Yes runs the same path as
			// the Save button.
			if(myBudget != null)
				if(MessageBox.Show(this, "Do you want to save before quitting?", "Great Budget Software", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1)
					== System.Windows.Forms.DialogResult.Yes)
					btnSave_Click(this, e);
		}

		private void tvBudget_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// BeforeSelect fires while SelectedNode is still the node being left, so the Leave
			// handlers called below write into that node and not the newly chosen one.
			SaveAnyChanges(sender);
		}

		private void SaveAnyChanges(object sender)
		{
			// The flag is raised for the whole commit and lowered at the end.
			bIsChangingTreeNode = true;
			GridCurrentCell gCurCell = gridMain.CurrentCell;
			// Commits any cell still being edited in the grid before the node's data is written
			// back.
			gCurCell.ConfirmChanges();
			System.EventArgs myE = new EventArgs();
			tbName_Leave(sender, myE);
			tbGoal_Leave(sender, myE);
			ebDescription_Leave(sender, myE);
			SetReviewNotes();
			bIsChangingTreeNode = false;
		}

		private void TopsheetPrint()
		{
			if (gridMain != null)
			{
				// Loads the topsheet (the root node) into the grid before a grand-total row is
				// written under its rows.
				SetGrid(tvBudget.Nodes[0]);
				// The grand total goes into row RowCount, or row 1 if the grid is empty.
				// Afterwards, the finally block sets RowCount to totalRow - 1 when totalRow
				// exceeds 1; for example, RowCount 8 puts the total in row 8 and leaves RowCount
				// at 7.
				Int32 totalRow = gridMain.RowCount;
				try
				{

					// The CellsChanged handler is detached while the total row is written, so
					// these writes do not run UpdateDataAfterCellChange. It is reattached before
					// the preview opens.
					gridMain.CellsChanged -= new GridCellsChangedEventHandler(gridMain_CellsChanged);
					if (totalRow == 0)
						totalRow = 1;
					gridMain[totalRow, 1].Text = "Grand Total";
					decimal cost, fringe, sum;
					try
					{
						// Column 6 holds cost plus fringe; for example, 1000 and 150 give 1150. If
						// any of these reads throws, all three cells are set to "0".
						cost = myBudget.Topsheet.Cost;
						fringe = myBudget.Topsheet.listFringe.GetCost();
						gridMain[totalRow, 4].Text = cost.ToString();
						gridMain[totalRow, 5].Text = fringe.ToString();
						sum = cost + fringe;
						gridMain[totalRow, 6].Text = sum.ToString();
					}
					catch
					{
						gridMain[totalRow, 4].Text = "0";
						gridMain[totalRow, 5].Text = "0";
						gridMain[totalRow, 6].Text = "0";
					}
					// Columns 3 to 6 are set to the window colour for the preview; the finally
					// block puts back the control colour whether the preview succeeded or not.
					gridMain.ColStyles[3].BackColor = SystemColors.Window;
					gridMain.ColStyles[4].BackColor = SystemColors.Window;
					gridMain.ColStyles[5].BackColor = SystemColors.Window;
					gridMain.ColStyles[6].BackColor = SystemColors.Window;

					pictureBoxBackground.Visible = true;
					gridMain.CellsChanged += new GridCellsChangedEventHandler(gridMain_CellsChanged);

					// The print document and preview dialog are disposed once the modal preview
					// closes.
					GridPrintDocument doc = new GridPrintDocument(gridMain, true);
					PrintPreviewDialog dlg = new PrintPreviewDialog();
					dlg.Document = doc;
					dlg.ShowDialog();
					dlg.Dispose();
					doc.Dispose();
					statusBarPanel1.Text = "Ready";
				}
				catch (Exception e)
				{
					MessageBox.Show("An error occurred attempting to preview - " + e.Message);
				}
					
				finally
				{
					gridMain.ColStyles[3].BackColor = SystemColors.Control;
					gridMain.ColStyles[4].BackColor = SystemColors.Control;
					gridMain.ColStyles[5].BackColor = SystemColors.Control;
					gridMain.ColStyles[6].BackColor = SystemColors.Control;

					if (totalRow > 1)
					{
						gridMain.RowCount = totalRow - 1;
					}
				}
			}

		}
		#endregion
		#region Grid Changes

		private void gridMain_CellsChanged(object sender, GridCellsChangedEventArgs e)
		{
			// Only a change range wider than zero columns updates the budget data.
			if (e.Range.Width > 0)
				UpdateDataAfterCellChange();
		}
		#endregion
		#region New/Open/Save/Close

		#endregion
		#region Shutdown
		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CloseSplash();
			// Review files close without the save prompt and without storing the window layout.
			if (Utilities.FileType == GBFileType.Review)
				return;

			if (myBudget != null)
			{
				// While the reports panel is showing, closing only returns to the main view and
				// cancels the close.
				if (pnlReports.Visible)
				{
					ShowMainForm();
					e.Cancel = true;
					return;
				}
				if (myBudget != null)
				{
					// No is the default button. On Yes, a save error is shown but the close goes
					// on; Cancel stops the close, though the layout below is still stored.
					DialogResult result = System.Windows.Forms.MessageBox.Show("Do you want to save the budget?", "Save Budget", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
								
					if (result == DialogResult.Yes)
					{
						try
						{
							btnSave_Click(sender, e);
						}
						catch (Exception err)
						{
							System.Windows.Forms.MessageBox.Show(err.Message);
						}
					}

					if (result == DialogResult.Cancel)
						e.Cancel = true;
				}

				// Size, position, grid column widths, splitter places and list column widths are
				// collected, then written together by WriteWindowSettings.
				myRegistry.windowHeight = this.Size.Height;
				myRegistry.windowWidth	= this.Size.Width;
				myRegistry.windowTop = this.Top;
				myRegistry.windowLeft = this.Left;
				myRegistry.windowGridWidthCol1 = gridMain.ColWidths[1];
				myRegistry.windowGridWidthCol2 = gridMain.ColWidths[2];
				myRegistry.windowGridWidthCol3 = gridMain.ColWidths[3];
				myRegistry.windowGridWidthCol4 = gridMain.ColWidths[4];
				myRegistry.windowGridWidthCol5 = gridMain.ColWidths[5];
				myRegistry.windowGridWidthCol6 = gridMain.ColWidths[6];

				// Splitter positions are stored as control locations, Y for the left splitter and X
				// for the main one; splitRight docks above pnlRightTop, so its height is stored.
				myRegistry.windowSlidersSplitLeft = splitLeft.Location.Y;
				myRegistry.windowSlidersSplitRight = pnlRightTop.Height;
				myRegistry.windowSlidersSplitMain = splitMain.Location.X;
				myRegistry.colFringeNameWidth = colFringeName.Width;
				myRegistry.colFringeCostWidth = colFringeCost.Width;
				myRegistry.mainDefsViewNameWidth = lvDefs.ColWidths[1];
				myRegistry.mainDefsViewValueWidth = lvDefs.ColWidths[2];
				myRegistry.ShowUserDefTable = miDefTable.Checked;
				// Only the maximized state is recorded; the stored size and position are those of
				// the form at closing.
				if (this.WindowState == FormWindowState.Maximized)
					myRegistry.windowMax = true;
				else
					myRegistry.windowMax = false;
				myRegistry.WriteWindowSettings();
			}
		}
		#endregion
		#region Misc Events
		private void gridMain_PrepareViewStyleInfo(object sender, GridPrepareViewStyleInfoEventArgs e)
		{
			// For an account, header row 0 gets a tooltip per column; data rows are handled in the
			// else branch below.
			if (treeNodeToEdit != null && treeNodeToEdit.Tag.GetType().ToString() == "VelteVio.Classes.FenmevelAccount" && e.RowIndex == 0)
			{
				switch (e.ColIndex)
				{
					case 1:
						e.Style.CellTipText = "Text description of item";
						break;
					case 2:
						e.Style.CellTipText = "Required value";
						break;
					case 3:
						e.Style.CellTipText = "Optional text description (label) of quantity";
						break;
					case 4:
						e.Style.CellTipText = "Optional calculated field, rate conversions, etc.";
						break;
					case 5:
						e.Style.CellTipText = "Required value";
						break;
					case 6:
						e.Style.CellTipText = "Calculated total";
						break;
				}
			}
			else if(treeNodeToEdit != null)
				if (treeNodeToEdit.Tag.GetType().ToString() == "VelteVio.Classes.FenmevelAccount" && e.RowIndex <= ((FenmevelAccount)treeNodeToEdit.Tag).ListDetail.Count)
				{
					// Grid row r maps to detail r - 1; the guard above limits r to at most
					// ListDetail.Count.
					FenmevelDetail myDetail = (FenmevelDetail)((FenmevelAccount)treeNodeToEdit.Tag).ListDetail[e.RowIndex - 1];
					switch (e.ColIndex)
					{
						case 2:
							//Quantity
							if (myDetail.sQ != null && myDetail.sQ.Length > 0)
							{
								// A tooltip shows the evaluated number only when the typed text
								// differs from it. For example, sQ "2*3" with dQ 6 shows "6",
								// while sQ "6" shows no tooltip.
								if (!Utilities.IdenticalStrings(myDetail.dQ.ToString(), myDetail.sQ))
								{
									e.Style.CellTipText = myDetail.dQ.ToString();
								}
							}
							break;
						case 4:
							//Multiplier
							if (myDetail.sX != null && myDetail.sX.Length > 0)
							{
								if (!Utilities.IdenticalStrings(myDetail.dX.ToString(), myDetail.sX))
								{
									e.Style.CellTipText = myDetail.dX.ToString();
								}
							}
							break;
						case 5:
							//Rate
							if (myDetail.sRate != null && myDetail.sRate.Length > 0)
							{
								if (!Utilities.IdenticalStrings(myDetail.dRate.ToString(), myDetail.sRate))
								{
									// Rate tooltips are formatted as currency with two decimals,
									// unlike the plain quantity and multiplier.
									e.Style.CellTipText = myDetail.dRate.ToString("C2");
								}
							}
							break;

						default:
							break;
					}
				}

		}
		#endregion
		#region Grid Events
		private void gridMain_KeyUp(object sender, KeyEventArgs e)
		{
			// Only key presses made while the grid has focus are handled. Row 0 is the header and
			// is ignored, and Delete acts only on rows below RowCount. Any exception is swallowed.
			if (!this.gridMain.HasControlFocus)
				return;
			try
			{
				int iRow = this.gridMain.CurrentCell.RowIndex;
				if (iRow < 1)
					return;
				if (e.KeyCode == Keys.Delete)
					if (iRow < this.gridMain.RowCount)
						DeleteRow(iRow);
			}
			catch
			{

			}
		}

		private void DeleteRow(int thisRow)
		{
			System.Type thisType = treeNodeToEdit.Tag.GetType();

			string what = gridMain[thisRow, 1].Text;
			DialogResult result = MessageBox.Show(what + " will be removed, continue?", "Delete Item?", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
						
			if (result == DialogResult.OK)
			{
				try
				{
					// Removing the range from thisRow to thisRow drops one grid row. In every
					// branch below, grid row r matches list index r - 1.
					gridMain.Rows.RemoveRange(thisRow, thisRow);
					if (thisType.ToString() == "VelteVio.Classes.FenmevelAccount")
					{
						((FenmevelAccount)treeNodeToEdit.Tag).ListDetail.RemoveAt(thisRow - 1);
						((FenmevelAccount)treeNodeToEdit.Tag).UpdateTotal(); 
					}
					// For a category, the account and its tree child are removed and the totals
					// recomputed. Each fringe is then reapplied by name, looping over a copy of
					// listFringe so the loop is not disturbed if SetFringe changes that list.
					if (thisType.ToString() == "VelteVio.Classes.FenmevelCategory")
					{
						((FenmevelCategory)treeNodeToEdit.Tag).listAct.RemoveAt(thisRow - 1);
						tvBudget.SelectedNode.Nodes.RemoveAt(thisRow - 1);
						((FenmevelCategory)treeNodeToEdit.Tag).UpdateTotal(); 
						// the fringes are summed again too, as an edited detail line does
						foreach (FenmevelFringe f in new ArrayList(((FenmevelCategory)treeNodeToEdit.Tag).listFringe))
							((FenmevelCategory)treeNodeToEdit.Tag).SetFringe(f.Name);
					}
					// Topsheet rows are categories in listCat; they are removed from the list and
					// the tree and then re-totalled in the same way.
					if (thisType.ToString() == "VelteVio.Classes.FenmevelTopsheet")
					{
						((FenmevelCatgroup)treeNodeToEdit.Tag).listCat.RemoveAt(thisRow - 1);
						tvBudget.SelectedNode.Nodes.RemoveAt(thisRow - 1);
						((FenmevelCatgroup)treeNodeToEdit.Tag).UpdateTotal(); 
						foreach (FenmevelFringe f in new ArrayList(((FenmevelCatgroup)treeNodeToEdit.Tag).listFringe))
							((FenmevelCatgroup)treeNodeToEdit.Tag).SetFringe(f.Name);
					}
				}
				catch
				{
							
				}
				// The panel is redrawn even if the removal threw. Delete stays enabled only while
				// the grid has more than one row, and focus returns to the tree.
				SetPropertyPanel(treeNodeToEdit);
				if (gridMain.RowCount > 1)
					miDelete.Enabled = true;
				else
					miDelete.Enabled = false;
				tvBudget.Focus();
			}
		}

		#endregion
		#region Quick Find Events
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			lblNoItemsFound.Visible = false;
			statusBarPanel1.Text = "Searching";
			lvFound.Items.Clear();
			if (myBudget != null)
			{
				// The last argument is the inverse of the "search details" box. Each hit is listed
				// by its text and keeps its TreeNode in Tag.
				ArrayList foundList = myBudget.FindText(tbFindText.Text, cbFindWholeWord.Checked, !cbSearchDetails.Checked);
				if (foundList != null)
				{
					ListViewItem item;
					foreach (TreeNode node in foundList)
					{
						item = lvFound.Items.Add(node.Text);
						item.Tag = node;
					}
				}
				// A null result and an empty result both show the no-items label.
				if (foundList == null || foundList.Count == 0)
				{
					lblNoItemsFound.Visible = true;
				}
			}
			statusBarPanel1.Text = "Ready";
		}

		private void lvFound_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Set the ListViewItemSorter property to a new ListViewItemComparer 
			// object.
			lvFound.ListViewItemSorter = new ListViewItemComparer(e.Column);
			// Call the sort method to manually sort.
			lvFound.Sort();
		}
		#endregion
		#region Panel Resize Events
		private void pnlProperty_Resize(object sender, System.EventArgs e)
		{
			// The node property panel is laid out again whenever its container is resized.
			SetNodePropPanel();
		}
		#endregion

		#region Fringe Events
		private void lvFringes_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Checking a fringe on an account builds a new fringe from the account and the item's
			// name, copies the rate from the user fringe at the same index, re-totals and redraws.
			if (e.NewValue == CheckState.Checked)
			{
				System.Type thisType = treeNodeToEdit.Tag.GetType();
				if (thisType.ToString() == "VelteVio.Classes.FenmevelAccount")
				{
					FenmevelFringe selFringe = (FenmevelFringe)myBudget.UserFringeList[e.Index];
					FenmevelFringe newFringe = new FenmevelFringe((FenmevelAccount)treeNodeToEdit.Tag, lvFringes.Items[e.Index].Text);
					newFringe.Rate = selFringe.Rate;
					((FenmevelAccount)treeNodeToEdit.Tag).UpdateTotal();
					SetPropertyPanel(treeNodeToEdit);
				}
			}
			else if (e.NewValue == CheckState.Unchecked)
			{
				System.Type thisType = treeNodeToEdit.Tag.GetType();
				if (thisType.ToString() == "VelteVio.Classes.FenmevelAccount")
				{
					// Unchecking subtracts the fringe's cost at three levels: account, parent
					// category and grandparent catgroup. It assumes the account's parent is a
					// FenmevelCategory and that one's parent is a FenmevelCatgroup.
					decimal fringeToSubtract = 0;
					FenmevelAccount thisAccount = ((FenmevelAccount)treeNodeToEdit.Tag);
					// step 1: remove this fringe from the account
					string thisName = lvFringes.Items[e.Index].Text;
					FenmevelFringe thisFringe = thisAccount.listFringe.FindFringeByName(thisName);
					if (thisFringe != null)
					{
						fringeToSubtract = thisFringe.Cost;
						thisAccount.listFringe.Remove(thisFringe);
					}
					
					// step 2: remove cost from the category's fringe and associated list
					FenmevelCategory cat = (FenmevelCategory)thisAccount.Parent;
					// If the account did not hold this fringe, fringeToSubtract stays 0 and the
					// parent totals are left unchanged.
					cat.fringe = cat.fringe - fringeToSubtract;
					thisFringe = cat.listFringe.FindFringeByName(lvFringes.Items[e.Index].Text);
					if (thisFringe != null)
					{
						thisFringe.Cost = thisFringe.Cost - fringeToSubtract;
						// An entry is dropped once its remaining cost rounds to zero at two
						// decimals; for example, 0.004 left removes it, while 0.005 keeps it.
						decimal tst  = Decimal.Round(thisFringe.Cost, 2);
						if (tst == 0)
							cat.listFringe.Remove(thisFringe);
					}
						
					// step 3: remove cost from the catgroup's fringe and associated list
					FenmevelCatgroup cg = (FenmevelCatgroup)cat.Parent;
					cg.fringe = cg.fringe - fringeToSubtract;
					thisFringe = cg.listFringe.FindFringeByName(lvFringes.Items[e.Index].Text);
					if (thisFringe != null)
					{
						thisFringe.Cost = thisFringe.Cost - fringeToSubtract;
						decimal tst  = Decimal.Round(thisFringe.Cost, 2);
						if (tst == 0)
							cg.listFringe.Remove(thisFringe);
					}
						
					// The account is re-totalled after the parents are adjusted, and then the
					// panel shows the new figures.
					thisAccount.UpdateTotal();
					SetPropertyPanel(treeNodeToEdit);
				}
				
			}
		}

		#endregion
	}
}
