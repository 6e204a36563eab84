namespace Greatbudget
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Diagnostics;
	using System.Threading;
	using Syncfusion.Windows.Forms.Grid;
	using VelteVio.Library;
	using VelteVio.Classes;
	using VelteVio.Wizard;
	using VelteVio.Export;

	/// <summary>
	/// Summary class defines all the properties, methods, and events for frmMain
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
{
		/// <summary>
		/// Entry point for the form. The first command-line argument, when present, is the budget
		/// file to open; otherwise the default argument is used, and frmMain_Load compares against
		/// that same default to decide whether to show the wizard.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
    {
      if (args.Length > 0)
      {
        argFilePath = args[0];
      }
      else
      {
	      argFilePath = DefaultSettings.GetDefaultArg();
      }
      Application.Run(new frmMain());
    }

		private void frmMain_Load(object sender, System.EventArgs e)
    {

      // set the default filetype for save/open
      Utilities.FileType = GBFileType.BudgetFile;

      // show the splash screen on its own thread
      Thread mythread = new Thread(new ThreadStart(StartSplash));
      mythread.Start();
      // Gives the splash thread time to create its window before the form starts its own setup
      // work. Without this pause, the splash field may still be null when it is checked later in
      // this method.
      Thread.Sleep(1250);

      // set the mainPanels dock to fill
      pnlMain.Dock = DockStyle.Fill;
      pnlReports.Dock = DockStyle.Fill;
      
      // create a new registry object to save window settings
      myRegistry = new FenmevelRegistry();

      // update base control's properties
      pnlRight.Dock = DockStyle.Fill;
      gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
      myRegistry.ReadWindowSettings();

      // set the forms bounds as set in the registry
      if (myRegistry.windowTop < 0 || myRegistry.windowLeft < 0)
      {
        this.StartPosition = FormStartPosition.CenterScreen;
      }
      else
      {
        this.StartPosition = myRegistry.startPosition;
        this.Width	= myRegistry.windowWidth;
        this.Height = myRegistry.windowHeight;
        this.Top		= myRegistry.windowTop;
        this.Left 	= myRegistry.windowLeft;
        if (myRegistry.windowMax)
        {
          this.WindowState = FormWindowState.Maximized;
        }
      }

      // set the width of the main panels as in the registry
      tvBudget.Height 				= myRegistry.windowSlidersSplitLeft;
      pnlRightTop.Height			= myRegistry.windowSlidersSplitRight;
      pnlLeft.Width						= myRegistry.windowSlidersSplitMain;
      pictureBoxBackground.Dock = DockStyle.Fill;
      

      // add items to the risk combo
      cboRisk.Items.AddRange(range.ListRiskLevels);
      
      // update grids
      SetGlobalDefGrid();

      // if the wizard is set to show on start then open it,
      // but only if no filepath was given
      if (myRegistry.ShowWizOnStart && argFilePath == DefaultSettings.GetDefaultArg())
      {
        // Keeps the splash up for at least kMinAmountOfSplashTime_ms before the wizard opens. The
        // check is repeated every 125 ms rather than with one long sleep.
        while (splash != null && splash.GetUpMilliseconds()< kMinAmountOfSplashTime_ms)
        {
          Thread.Sleep(125);
        }
        // The splash runs on its own thread, so it has to be closed explicitly before the wizard
        // dialog takes focus.
        CloseSplash();
        StartNewBudget();
      }
      else
      {
        if (argFilePath != null && argFilePath.Length > 0)
        {
          // A file that is not a budget gets OpenThisBudget's message and myBudget stays null, so
          // the branch below falls through to NullBudgetDisplay; an exception only resets the cursor.
          try
          {
            Cursor.Current = Cursors.WaitCursor;
            OpenThisBudget(argFilePath);
          }
          catch
          {
            Cursor.Current = Cursors.Default;
          }
        }
      }
      
      // if we actually have a budget load it up
      if (myBudget != null)
      {
        lvDefs.Dock = DockStyle.Fill;
        pnlNewDef.Dock = DockStyle.Fill;
        DisplayBudget();
        SetNodePropPanel();
        UpdateUserDefPanel();
        gridMain.Select();
        // The grid is 1-based, with row 0 and column 0 used as headers, so (1,1) is the first data
        // cell.
        gridMain.CurrentCell.Activate(1,1);
      }
      else
      {
        NullBudgetDisplay();
      }

      // Both results are discarded. Res is overwritten immediately and then never read.
      short Res = GetKeyState(Keys.CapsLock);
      Res = GetKeyState(Keys.NumLock);
      
      // size the columns of the grid
      if (myRegistry.windowGridWidthCol1 > 0)
        gridMain.ColWidths[1] = myRegistry.windowGridWidthCol1;
      else
        gridMain.ColWidths[1] = 150;
      if (myRegistry.windowGridWidthCol2 > 0)
        gridMain.ColWidths[2] = myRegistry.windowGridWidthCol2;
      else
        gridMain.ColWidths[2] = 80;
      if (myRegistry.windowGridWidthCol3 > 0)
        gridMain.ColWidths[3] = myRegistry.windowGridWidthCol3;
      else
        gridMain.ColWidths[3] = 80;
      if (myRegistry.windowGridWidthCol4 > 0)
        gridMain.ColWidths[4] = myRegistry.windowGridWidthCol4;
      else
        gridMain.ColWidths[4] = 80;
      if (myRegistry.windowGridWidthCol5 > 0)
        gridMain.ColWidths[5] = myRegistry.windowGridWidthCol5;
      else
        gridMain.ColWidths[5] = 80;
      if (myRegistry.windowGridWidthCol6 > 0)
        gridMain.ColWidths[6] = myRegistry.windowGridWidthCol6;
      else
        gridMain.ColWidths[6] = 80;
      
      // resize the defs/fringe panels
      if (myRegistry.colFringeNameWidth > 0)
        colFringeName.Width = myRegistry.colFringeNameWidth;
      else
        colFringeName.Width = 80;
      if (myRegistry.colFringeCostWidth > 0)
        colFringeCost.Width = myRegistry.colFringeCostWidth;
      else
        colFringeCost.Width = 60;
      
      // resize the grid that shows the values for the defs
      if (myRegistry.mainDefsViewNameWidth> 0)
        lvDefs.ColWidths[1] = myRegistry.mainDefsViewNameWidth;
      else
        lvDefs.ColWidths[1] = 60;
      if (myRegistry.mainDefsViewValueWidth > 0)
        lvDefs.ColWidths[2] = myRegistry.mainDefsViewValueWidth;
      else
        lvDefs.ColWidths[2] = 60;

      // set the menu the view
      miDefTable.Checked = myRegistry.ShowUserDefTable;

      // try to set the tranparent background for the img list
      try
      {
        // This color is treated as transparent in the button images. If setting it throws, white
        // is used as the fallback.
        btnImgList.TransparentColor = Color.FromArgb(0,255,255);
      }
      catch
      {
        btnImgList.TransparentColor = Color.White;
      }
      

      // set up the custom context menu fo the grid
      mnuItemUp.Text	= "Move Row Up";
      mnuItemDown.Text = "Move Row Down";
      mnuItemSpace.Text = "-";
      mnuItemDelete.Text ="Delete Row";
      mnuItemInsert.Text = "Insert New Row";
      mnuItemSpace2.Text	= "-";
      mnuItemDrill.Text	= "Drill Down";
      mnuContextgridMain.MenuItems.Add(mnuItemUp);
      mnuContextgridMain.MenuItems.Add(mnuItemDown);
      mnuContextgridMain.MenuItems.Add(mnuItemSpace);
      mnuContextgridMain.MenuItems.Add(mnuItemDelete);
      mnuContextgridMain.MenuItems.Add(mnuItemInsert);
      mnuContextgridMain.MenuItems.Add(mnuItemSpace2);
      mnuContextgridMain.MenuItems.Add(mnuItemDrill);
      mnuItemUp.Click += new System.EventHandler(this.mnuItemUp_Click);
      mnuItemDown.Click += new System.EventHandler(this.mnuItemDown_Click);
      mnuItemDelete.Click += new System.EventHandler(this.mnuItemDelete_Click);
      mnuItemInsert.Click += new System.EventHandler(this.mnuItemInsert_Click);
      mnuItemDrill.Click += new System.EventHandler(this.mnuItemDrill_Click);
      
      // hide the panels on main that will not
      // show until later...
      tcProperty.SelectedIndex = 0;
      pnlReports.Visible = false;
      tvBudget.Scrollable = true;
      
      // don't load the treeView until the end
      // there is a bug that makes it display on the form 
      // instead of panel
      if (splash != null)
      {
        // Waits again until the splash has been shown for the minimum time. The tree is filled
        // only after this wait, per the note above.
        while (splash.GetUpMilliseconds() < kMinAmountOfSplashTime_ms)
        {
          Thread.Sleep(125);
        }
      }

      // set the display for the view table
      SetDefTableView();
      SetTreeIcons();
      
      // close the splash screen, we have to do it manualy since it is on its own thread
      if (splash != null)
      {
        CloseSplash();
      }
      // The splash window has closed by this point, so the form is shown explicitly to bring it to
      // the front.
      this.Show();
    }

		private void mnuItemUp_Click(object sender, System.EventArgs e)
		{
			MoveRowUp(gridMain.CurrentCell.RowIndex); 
		}
    
		private void mnuItemDown_Click(object sender, System.EventArgs e)
		{
			MoveRowDown(gridMain.CurrentCell.RowIndex);
		}

		private void mnuItemDelete_Click(object sender, System.EventArgs e)
		{
			// Delete from the context menu is routed through the grid's Delete-key handler, so
			// both paths share one deletion routine.
			KeyEventArgs kargs = new KeyEventArgs(Keys.Delete);
			gridMain_KeyUp(sender, kargs);
		}

		private void mnuItemInsert_Click(object sender, System.EventArgs e)
		{
			MakeNewFenmevelGroup();
		}

		private void mnuItemDrill_Click(object sender, System.EventArgs e)
		{
			// Drill Down moves selection from the current node to the child that matches the
			// current grid row. Row r maps to child index r-1 because grid rows start at 1.
			if (treeNodeToEdit != null)
			{
				Type t = treeNodeToEdit.Tag.GetType();
				// An account's rows are detail lines, which have no tree nodes, so there is
				// nothing to drill into.
				if (t.ToString() == "VelteVio.Classes.FenmevelAccount")
				{
					return;
				}
				try
				{
					// Selecting the child fires tvBudget_AfterSelect, which rebuilds the grid. An
					// out-of-range index, such as the add-button row, is swallowed.
					treeNodeToEdit = treeNodeToEdit.Nodes[gridMain.CurrentCell.RowIndex-1];
					tvBudget.SelectedNode = treeNodeToEdit;
				}
				catch
				{
				}
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
    {
      // Pending panel edits are written back before the dialog opens, so the saved file includes
      // them.
      if (myBudget != null)
      {
				SaveAnyChanges(sender);
				// set up the dialog to save the file if it is a budget
				if (Utilities.FileType == GBFileType.BudgetFile)
        {
          saveFileDialog1.FileName= myBudget.Name;
          saveFileDialog1.InitialDirectory = myRegistry.pathToMyBudgets;
          saveFileDialog1.Filter = "Great Budget (*.gbx)|*.gbx|All files (*.*)|*.*" ;
          saveFileDialog1.FilterIndex = 1;
          saveFileDialog1.RestoreDirectory = true;
        }
        
        // set up the dialog to save the file if it is a model file
        if (Utilities.FileType == GBFileType.ModelFile)
        {
          saveFileDialog1.FileName= myBudget.Name;
          saveFileDialog1.InitialDirectory = myRegistry.pathToTemplate;
          saveFileDialog1.Filter = "Great Budget Model (*.gmb)|*.gmb|All files (*.*)|*.*" ;
          saveFileDialog1.FilterIndex = 1;
          saveFileDialog1.RestoreDirectory = true;
        }
        // try to save the file
        try
        {
          // If ShowDialog throws, the catch clears FileName and shows the dialog once more.
          if(saveFileDialog1.ShowDialog() == DialogResult.OK )
          {
            // The chosen path becomes the budget's Name, and that full path is then shown as the
            // root node's text.
            myBudget.Name =  saveFileDialog1.FileName;
            try
            {
              FenmevelBudgetFileIO.SaveBudgetToFile(myBudget);
              tvBudget.Nodes[0].Text = myBudget.Name;
              if (tvBudget.Nodes[0].Tag != null)
              {
                FenmevelGroup g = (FenmevelGroup)tvBudget.Nodes[0].Tag;
                Type t = g.GetType();
                // A topsheet's name is kept equal to the root node text, which SetPropertyPanel
                // also enforces by making it read-only.
                if (t.ToString() == "VelteVio.Classes.FenmevelTopsheet")
                {
                  g.Name = tvBudget.Nodes[0].Text;
                }
              }
              // Saving a model also updates the model XML in the template folder, presumably so
              // the wizard can list it.
              if (Utilities.FileType == GBFileType.ModelFile)
              {
                FenmevelWizardFileIO.UpdateModelXML(myBudget, myRegistry.pathToTemplate);
              }
            }
            catch
            {
              MessageBox.Show("File was not saved, try using a different filename.");
            }
          }
        }
        catch
        {
          MessageBox.Show(saveFileDialog1.FileName + " is an invalid filename");
          saveFileDialog1.FileName = "";
          if(saveFileDialog1.ShowDialog() == DialogResult.OK )
          {
            myBudget.Name =  saveFileDialog1.FileName;
            try
            {
              FenmevelBudgetFileIO.SaveBudgetToFile(myBudget);
              tvBudget.Nodes[0].Text = myBudget.Name;
              if (tvBudget.Nodes[0].Tag != null)
              {
                FenmevelGroup g = (FenmevelGroup)tvBudget.Nodes[0].Tag;
                Type t = g.GetType();
                if (t.ToString() == "VelteVio.Classes.FenmevelTopsheet")
                {
                  g.Name = tvBudget.Nodes[0].Text;
                }
              }
              if (Utilities.FileType == GBFileType.ModelFile)
              {
                FenmevelWizardFileIO.UpdateModelXML(myBudget, myRegistry.pathToTemplate);
              }
            }
            catch
            {
              MessageBox.Show("File was not saved, try using a different filename.");
            }
          }
        }
      }
    }
    
    private void btnHelp_Click(object sender, System.EventArgs e)
    {
      try
      {
        // The help file is expected to be directly inside pathToHelpFile. Any failure, such as a
        // missing path, is shown to the user as its message.
        string helpFile = myRegistry.pathToHelpFile + "\\Great Budget.chm";
        Help.ShowHelp(this, helpFile);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    private void btnQuit_Click(object sender, System.EventArgs e)
    {
      Application.Exit();
    }

    private void btnToWeb_Click(object sender, System.EventArgs e)
    {
      Utilities.LaunchWeb("http://www.product-site.example");
    }
    
		/// <summary>
		/// Nodes without a Tag are ignored. For any other node, the grid is rebuilt first so that
		/// RowCount below reflects the node's rows.
		/// </summary>
		private void tvBudget_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
    {
      if (e.Node.Tag != null)
      {
        treeNodeToEdit = e.Node;
        statusBarPanel1.Text = "Calculating";
        SetGrid(e.Node);
        statusBarPanel1.Text = "Ready";
        try
        {
          // RowCount includes the trailing add-button row, so a value above 1 means there is at
          // least one real row that can be deleted.
          if ( gridMain.RowCount > 1)
          { miDelete.Enabled = true; }
          else
          { miDelete.Enabled = false; }
          SetPropertyPanel(e.Node);
        }
        catch {}
      }
    }
    
    /// <summary>
    /// Copies the property panel back into the node being edited. This only happens once selection
    /// has moved away from it, so nothing is written while the user is still on the same node.
    /// </summary>
    private void SetFromPropertyPanel()
    {
      if (   treeNodeToEdit != null 
          && treeNodeToEdit != tvBudget.SelectedNode)
      {
        Type t = treeNodeToEdit.Tag.GetType();
        // The budget root cannot be edited from the panel, so its fields are never written back.
        if (t.ToString() == "VelteVio.Classes.FenmevelBudget")
        {
          return;
        }
        // An empty or whitespace-only name is ignored, so a node never loses its name. Goal and
        // description are written back unconditionally.
        if( tbName.Text.Trim() != "")
        {
          ((FenmevelGroup)treeNodeToEdit.Tag).Name = tbName.Text;
        }
        ((FenmevelGroup)treeNodeToEdit.Tag).goal		= tbGoal.Text;
        ((FenmevelGroup)treeNodeToEdit.Tag).Desc 		= ebDescription.Text;
      }
    }
    
    private void SetPropertyPanel (TreeNode aNode)
    {
      // remove the handlers
      lvFringes.ItemCheck 						-= new ItemCheckEventHandler(lvFringes_ItemCheck);
      cbAdjusted.CheckedChanged 			-= new System.EventHandler(this.cbAdjusted_CheckedChanged);
      cboReviewStatus.SelectedIndexChanged -= new System.EventHandler(this.cboReviewStatus_SelectedIndexChanged);                           
      if (aNode != null && aNode.Tag != null)
      {
        Type t = aNode.Tag.GetType();
        if (t.ToString() == "VelteVio.Classes.FenmevelBudget")
        {
          ////////////////////////
          // SET UP THE VARIABLES
          tbName.TabStop = false;
          tbGoal.TabStop = false;
          ebDescription.TabStop = false;
        }
        else
        {
          FenmevelGroup g = (FenmevelGroup)aNode.Tag;
          
          ////////////////////////
          // SET UP THE VARIABLES
          tbName.ReadOnly = false;
          tbName.Text 		= g.Name;
          
          if (t.ToString() == "VelteVio.Classes.FenmevelAccount")
          {
            lvFringes.CheckBoxes = true;
            lblAutoRisk.Visible = false;
            cboRisk.SelectedIndex = g.range.dropDownRisk;
            toolTip1.SetToolTip(cboRisk, "Set the level of risk of this activity");
          }
          else
          {
            lvFringes.CheckBoxes = false;
            lblAutoRisk.Visible = true;
          }
          // Each fringe row is reset to unchecked, and its cost sub-item is dropped, before this
          // group's fringes are applied. The count of 2 means the item text plus one cost column.
          for (int i=0; i<lvFringes.Items.Count; i++)
          {
            ListViewItem item = lvFringes.Items[i];
            item.Checked = false;
            if (item.SubItems.Count == 2)
            {
              item.SubItems.Remove(item.SubItems[1]);
            }
          }
          // A fringe is matched to a list row by name. Only the first match is checked and given
          // its cost, and fringes with no matching row are silently skipped.
          foreach (FenmevelFringe f in g.listFringe) 
          {
            for (int i=0; i<lvFringes.Items.Count; i++)
            {
              ListViewItem item = lvFringes.Items[i];
              if (Utilities.IdenticalStrings(f.Name, item.Text))
              {
                item.SubItems.Add(f.Cost.ToString("C2"));
                item.Checked = true;
                break;
              }
            }
          }
          
          // force the topsheet name to be the same as the nodeName since
          // the name is also the name of the Budget
          if (t.ToString() == "VelteVio.Classes.FenmevelTopsheet")
          {
            tbName.Text = aNode.Text;
            tbName.ReadOnly = true;
          }
          tbGoal.Text 		= g.goal;
          tbCost.Text 		= g.Cost.ToString("C2");
          tbFringe.Text 	= g.fringe.ToString("C2");
          tbTotal.Text 		= (g.Cost + g.fringe).ToString("C2");
          ebDescription.Text= g.Desc;
         
          // A missing review, or one whose stored indices are out of range for the combos, is
          // replaced with a new review. The Reviewer text records which of those two cases
          // happened.
          if (g.GroupReview != null)
          {
            try
            {
              cboReviewRisk.SelectedIndex   = g.GroupReview.Risk;
              cboReviewStatus.SelectedIndex = g.GroupReview.Status;
              tbReviewTotal.Text 						= g.GroupReview.Total;
              cbAdjusted.Checked 						= g.IsAdjusted;
            }
            catch
            {
              g.GroupReview = new FenmevelGroupReview();
              g.GroupReview.Reviewer = "Broken Review";
            }
          }
          else
          {
            g.GroupReview = new FenmevelGroupReview();
            g.GroupReview.Reviewer = "Not set in Create";
          }
        }
      }
      // add the handlers
      lvFringes.ItemCheck 						+= new ItemCheckEventHandler(lvFringes_ItemCheck);
      cbAdjusted.CheckedChanged 			+= new System.EventHandler(this.cbAdjusted_CheckedChanged);
      cboReviewStatus.SelectedIndexChanged += new System.EventHandler(this.cboReviewStatus_SelectedIndexChanged);                           
   }
    
		/// <summary>
		/// Rebuilds gridMain for the node's level. An account shows its detail lines, a category
		/// shows its accounts, and a topsheet shows its categories. Each view has 6 columns plus a
		/// final add-button row.
		/// </summary>
		private void SetGrid (TreeNode aNode)
    {
      try
      {
        string Typer = "";
        // remove the handler
        gridMain.CellsChanged -= new GridCellsChangedEventHandler(this.gridMain_CellsChanged);
        Type t = aNode.Tag.GetType();
        
        // check to see if it's a root node, if it is there is no grid to display
        if (t.ToString() == "VelteVio.Classes.FenmevelBudget")
        {
          // hide the grid and show the empty base form
          gridMain.Visible = false;
          pictureBoxBackground.Visible = true;
          return;
        }
        //  if it is not hide the empty base form and continue
        else
        {
          pictureBoxBackground.Visible = false;
          FenmevelGroup g = (FenmevelGroup) aNode.Tag;
          // if the aNode.tag is an Activity then show the details....
          // endcolumn is 6...
          if (t.ToString() == "VelteVio.Classes.FenmevelAccount")
          {
            Typer = "detail";
            // set up the grid with the columns for account
            GridHelper.SetActGridColumns(gridMain);
            // check to make sure the are not trying to replace the null node by making sure
            // there is something to replace
            gridMain.CurrentCell.Lock();
            GridHelper.ClearThisGrid(gridMain);
            FenmevelAccount activity = (FenmevelAccount) aNode.Tag;
            gridMain.RowCount = activity.ListDetail.Count;
            gridMain.CurrentCell.Unlock();
            for (int i=0; i<activity.ListDetail.Count; i++)
            {
              FenmevelDetail detail = (FenmevelDetail) activity.ListDetail[i];
              gridMain[i+1, 1].Text = detail.Desc;
              // Quantity, multiplier and rate each show the text form when it is not empty, such
              // as a definition name. Otherwise the numeric value is shown.
              if (detail.sQ != "")
              {
                gridMain[i+1, 2].Text = detail.sQ;
              }
              else
              {
                gridMain[i+1, 2].Text = detail.dQ.ToString();
              }
              gridMain[i+1, 3].Text = detail.label;
              if (detail.sX != "")
              {
                gridMain[i+1, 4].Text = detail.sX;
              }
              else
              {
                gridMain[i+1, 4].Text = detail.dX.ToString();
              }
              if (detail.sRate != "")
              {
                gridMain[i+1, 5].Text = detail.sRate;
              }
              else
              {
                gridMain[i+1, 5].Text = detail.dRate.ToString();
              }
              gridMain[i+1, 6].Text = detail.Cost.ToString();
            }
          }
          // if the aNode is from a category
          
          else if (t.ToString() == "VelteVio.Classes.FenmevelCategory")
          {
            Typer = "account";
            
            // set up the columns for category
            GridHelper.SetCatGridColumns(gridMain);
            gridMain.CurrentCell.Lock();
            GridHelper.ClearThisGrid(gridMain);
            FenmevelCategory c = (FenmevelCategory)aNode.Tag;
            gridMain.RowCount = c.listAct.Count;
            gridMain.CurrentCell.Unlock();
            for (int i=0; i<c.listAct.Count; i++)
            {
              FenmevelAccount account = (FenmevelAccount)c.listAct[i];
              gridMain[i+1, 1].Text = account.Name;
              gridMain[i+1, 2].Text = account.goal;
              gridMain[i+1, 3].Text = account.initial.ToString();
              gridMain[i+1, 4].Text = account.Cost.ToString();
              gridMain[i+1, 5].Text = account.fringe.ToString();
              // Grand total is cost plus fringe. For example, cost 1000 and fringe 150 display as
              // 1150.
              gridMain[i+1, 6].Text = Convert.ToString(account.Cost + account.fringe);
            } // end for
          } // end if else then 
          
          // if the aNode is from Topsheet
          else if (t.ToString() == "VelteVio.Classes.FenmevelTopsheet")
          {
            Typer = "category";
            // set up the columns for catgroup
            GridHelper.SetTopsheetGridColumns(gridMain);
            gridMain.CurrentCell.Lock();
            GridHelper.ClearThisGrid(gridMain);
            FenmevelCatgroup cg = (FenmevelCatgroup)aNode.Tag;
            gridMain.RowCount = cg.listCat.Count;
            gridMain.CurrentCell.Unlock();
            for (int i=0; i<cg.listCat.Count; i++)
            {
              FenmevelCategory category = (FenmevelCategory)cg.listCat[i];
              gridMain[i+1, 1].Text = category.Name;
              gridMain[i+1, 2].Text = category.goal;
              gridMain[i+1, 3].Text = category.initial.ToString();
              gridMain[i+1, 4].Text = category.Cost.ToString();
              gridMain[i+1, 5].Text = category.fringe.ToString();
              gridMain[i+1, 6].Text = Convert.ToString(category.Cost + category.fringe);
            } // end for
          } // end if else then
        } // end if else then
        
        // add a new last row to all types
        int newRowIndex = gridMain.RowCount + 1;
        gridMain.Model.Data.RowCount = newRowIndex;
        gridMain.ResetVolatileData();
        gridMain.UpdateScrollBars();
        gridMain.Refresh();
        
        // make the extra row into a PushButtonCell  
        gridMain.Model.CoveredRanges.Add(GridRangeInfo.Cells(newRowIndex, 1, newRowIndex, 6));
        
        gridMain[newRowIndex, 1].CellType = "PushButton";
        gridMain[newRowIndex, 1].CellAppearance = GridCellAppearance.Flat;
        gridMain[newRowIndex, 1].Description = "Click to add new " + Typer;
        gridMain[newRowIndex, 1].TextAlign = GridTextAlign.Left;
        if (!gridMain.Visible) gridMain.Visible = true;
        gridMain.Select();
        gridMain.Focus();
      }
      catch
      {
      }
      finally
      {
        gridMain.CellsChanged += new GridCellsChangedEventHandler(this.gridMain_CellsChanged);
      }
    }

    private void SetUserDefDisplay(FenmevelDefList aDefList)
    {
      GridHelper.ClearThisGrid(lvDefs);
      lvDefs.ColCount                   = 2;
      lvDefs.ColStyles[1].CellType      = "Static";
      lvDefs.ColStyles[2].CellType      = "TextBox";
      lvDefs.ColStyles[2].BackColor     = System.Drawing.SystemColors.Window;
      // The row count is taken from the list up front. If filling stops partway, the remaining
      // rows stay blank, and the add-button row is still appended after them.
      lvDefs.RowCount                   = aDefList.Count;
      int i = 1;
      try
      {
        foreach(FenmevelDef d in aDefList)
        {
          lvDefs[i, 1].Text 					= d.Name;
          lvDefs[i, 1].BackColor 			= System.Drawing.SystemColors.Control;
          lvDefs[i, 1].ReadOnly 			= true;
          // Definition names are shown but cannot be edited here. Only the rate column in column 2
          // accepts edits.
          lvDefs[i, 1].Enabled 				= false;
          lvDefs[i, 2].Text 					= d.Rate;
          lvDefs[i, 2].HorizontalAlignment = GridHorizontalAlignment.Left;
          i++;
        }
      }
      catch
      {
      }
      AddNewDefButtonRow();
    }
    
    private void AddNewDefButtonRow()
    {
      // This adds one row past the current count and merges its two cells into an "add definition"
      // button, in the same way SetGrid adds its button row.
      int newRowIndex = lvDefs.RowCount + 1;
      lvDefs.RowCount = newRowIndex;
      lvDefs.Model.CoveredRanges.Add(GridRangeInfo.Cells(newRowIndex, 1, newRowIndex, 2));
      lvDefs[newRowIndex, 1].CellType = "PushButton";
      lvDefs[newRowIndex, 1].CellAppearance = GridCellAppearance.Flat;
      lvDefs[newRowIndex, 1].Description = "Click to add definition";
      lvDefs[newRowIndex, 1].TextAlign = GridTextAlign.Left;
    }
    
    private void SetUserFringeDisplay(FenmevelFringeList aFringeList)
    {
      // first we must remove all the items from the list
      while (lvFringes.Items.Count > 0)
      {
        lvFringes.Items[0].Remove();
      }
      
      // add them all in again...not the most efficient algorithim
      // but it works
      foreach(FenmevelFringe f in aFringeList)
      {
        ListViewItem item = new ListViewItem(f.Name);
        lvFringes.Items.Add(item);
      } // end foreach
    }

    /// <summary>
    /// Puts the form into its no-budget state. Commands that need a budget are disabled, the grid
    /// keeps only its headers, and the tree is emptied.
    /// </summary>
    private void NullBudgetDisplay()
    {
      // null the menuitems
      miSaveAs.Enabled = false;
      miPrint.Enabled = false;
      miExport.Enabled = false;
      miDefs.Enabled = false;
      miFringes.Enabled = false;
      miInsert.Enabled = false;
      miDelete.Enabled = false;
      miDefTable.Enabled = false;
      miMaxGrid.Enabled = false;
      miTreecb.Enabled = false;
      miTreeis.Enabled = false;
      miAnalize.Enabled = false;
      miReport.Enabled = false;
      miFind.Enabled = false;
      miDefTable.Checked = false;
      miMaxGrid.Checked = true;
      // null the buttons
      btnSave.Enabled = false;
      btnAllGrid.Enabled = false;
      btnSearch.Enabled = false;
      btnReport.Enabled = false;
      btnRisk.Enabled = false;
      btnEditDef.Enabled = false;
      btnEditFringe.Enabled = false;
      
      // set the text in the grid
      gridMain[0,1].Text = "Name";
      gridMain[0,2].Text = "Goal";
      gridMain[0,3].Text = "Initial" ;
      gridMain[0,4].Text = "Total";
      gridMain[0,5].Text = "Fringes";
      gridMain[0,6].Text = "Grand Total";
      
      // clear the tvBudget && the grid.....
      tvBudget.Nodes.Clear();
      gridMain.RowCount = 0;
			lvDefs.RowCount = 0;
			
      // we need the handle to hide the split bars
      pnlLeftBottom.Parent = null;
    }
	}
}
