using System;
using System.Windows.Forms;
using VelteVio.Classes;
using VelteVio.Library;
using VelteVio.Wizard;

namespace Greatbudget
{
	/// <summary>
	/// Start, new budget through the wizard, open, save, exit, about and help.
	/// </summary>
	public partial class frmMain
	{
		/// <summary>
		/// Runs on its own thread, so the splash keeps painting while the main window loads.
		/// </summary>
		private void StartSplash()
		{
			splash = new Splash();
			Application.Run(splash);
		}

		private void CloseSplash()
		{
			Splash s = splash;
			splash = null;
			if (s != null && s.IsHandleCreated)
				s.Invoke(new MethodInvoker(s.Close));
		}

		/// <summary>
		/// The wizard builds the new budget from a model; Cancel keeps the budget that was open.
		/// </summary>
		private void StartNewBudget()
		{
			FenmevelBudget newBudget = FenmevelWizard.StartWizardDialog(myRegistry);
			if (newBudget != null)
			{
				myBudget = newBudget;
				DisplayBudget();
			}
			else if (myBudget == null)
				NullBudgetDisplay();
			FenmevelWizard.CloseWizardWaitMessage();
		}

		/// <summary>
		/// Loads the budget and the definition and fringe files beside it; the caller displays it.
		/// A file that is not a budget keeps the current one.
		/// </summary>
		private void OpenThisBudget(string aFullPath)
		{
			FenmevelBudget newBudget = FenmevelBudgetFileIO.LoadBudgetFromFile(aFullPath);
			if (newBudget == null)
			{
				MessageBox.Show(aFullPath + " is not a Great Budget file.", "Open Budget", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			newBudget.BudgetDefList.LoadFromFile(aFullPath);
			newBudget.UserFringeList.LoadFromFile(aFullPath);
			Utilities.FileType = aFullPath.ToLower().EndsWith(".gmb") ? GBFileType.ModelFile : GBFileType.BudgetFile;
			myBudget = newBudget;
		}

		/// <summary>
		/// Gives each detail the value of the definition it names (0 for a name no longer defined)
		/// and totals every account; files keep only the topsheet total.
		/// </summary>
		private void TotalBudget()
		{
			myBudget.CleanUnusedDefs();
			foreach (FenmevelCategory c in myBudget.Topsheet.listCat)
				foreach (FenmevelAccount a in c.listAct)
					a.UpdateTotal();
		}

		/// <summary>
		/// Totals every account (files keep only the topsheet total), then fills the tree, the
		/// definitions grid, the fringe list, the grid and the property panel.
		/// </summary>
		private void DisplayBudget()
		{
			// Under Mono the splash's thread would take the X events the tree waits for.
			CloseSplash();
			TotalBudget();
			myBudget.SetInitialValues();

			bIsChangingTreeNode = true;
			tvBudget.Nodes.Clear();
			myBudget.DisplayInTree(tvBudget.Nodes);
			tvBudget.ExpandAll();
			bIsChangingTreeNode = false;

			// undo NullBudgetDisplay
			if (pnlLeftBottom.Parent == null)
				miDefTable.Checked = myRegistry.ShowUserDefTable;
			SetDefTableView();
			foreach (MenuItem mi in new MenuItem[] { miSaveAs, miPrint, miExport, miDefs, miFringes, miInsert, miDefTable, miMaxGrid, miTreecb, miTreeis, miAnalize, miReport, miFind })
				mi.Enabled = true;
			foreach (Control c in new Control[] { btnSave, btnAllGrid, btnSearch, btnProp, btnReport, btnRisk, btnEditDef, btnEditFringe })
				c.Enabled = true;
			miMaxGrid.Checked = false;
			SetNodePropPanel();

			UpdateUserDefPanel();
			treeNodeToEdit = null;
			tvBudget.SelectedNode = null;
			tvBudget.SelectedNode = tvBudget.Nodes[0];
		}

		private void miNew_Click(object sender, System.EventArgs e)
		{
			StartNewBudget();
		}

		private void btnWiz_Click(object sender, System.EventArgs e)
		{
			StartNewBudget();
		}

		private void miWizard_Click(object sender, System.EventArgs e)
		{
			StartNewBudget();
		}

		private void miOpen_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.InitialDirectory = myRegistry.pathToMyBudgets;
			dlg.Filter = "Great Budget (*.gbx)|*.gbx|Great Budget Model (*.gmb)|*.gmb|All files (*.*)|*.*";
			dlg.FilterIndex = 1;
			dlg.RestoreDirectory = true;
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				Cursor.Current = Cursors.WaitCursor;
				OpenThisBudget(dlg.FileName);
				if (myBudget != null)
					DisplayBudget();
				Cursor.Current = Cursors.Default;
			}
		}

		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			miOpen_Click(sender, e);
		}

		private void miSave_Click(object sender, System.EventArgs e)
		{
			btnSave_Click(sender, e);
		}

		/// <summary>
		/// Closing the window asks whether to save and writes the window settings.
		/// </summary>
		private void miExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// F1 is the shortcut of Help > Contents; a key such as Caps Lock refreshes the panels.
		/// </summary>
		private void frmMain_KeyUp(object sender, KeyEventArgs e)
		{
			OnIdle(sender, e);
		}

		/// <summary>
		/// Mono raises Application.Idle for every thread's message loop, the splash's too, and
		/// again after each repaint: only this window's thread writes, and only a change.
		/// </summary>
		private void OnIdle(object sender, System.EventArgs e)
		{
			if (InvokeRequired)
				return;
			string caps = (GetKeyState(Keys.CapsLock) & 1) == 1 ? "CAPS" : "";
			string num = (GetKeyState(Keys.NumLock) & 1) == 1 ? "NUM" : "";
			if (CapsLockPanel.Text != caps)
				CapsLockPanel.Text = caps;
			if (NumLockPanel.Text != num)
				NumLockPanel.Text = num;
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			DlgAbout.ShowDialog(this);
		}

		private void miContents_Click(object sender, System.EventArgs e)
		{
			btnHelp_Click(sender, e);
		}

		private void btnRiskHelp_Click(object sender, System.EventArgs e)
		{
			btnHelp_Click(sender, e);
		}

		/// <summary>
		/// The navigator's title goes back to the top of the budget.
		/// </summary>
		private void label11_Click(object sender, System.EventArgs e)
		{
			if (tvBudget.Nodes.Count > 0)
				tvBudget.SelectedNode = tvBudget.Nodes[0];
		}
	}
}
