using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Greatbudget
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.tvBudget = new System.Windows.Forms.TreeView();
            this.treeImgList = new System.Windows.Forms.ImageList(this.components);
            this.splitLeft = new System.Windows.Forms.Splitter();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlLeftBottom = new System.Windows.Forms.Panel();
            this.lvDefs = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.pnlNewDef = new System.Windows.Forms.Panel();
            this.ebNewDefDesc = new System.Windows.Forms.RichTextBox();
            this.pnlNewDefBottomBuff = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnImgList = new System.Windows.Forms.ImageList(this.components);
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblNewDefDesc = new System.Windows.Forms.Label();
            this.tbNewDefValue = new System.Windows.Forms.TextBox();
            this.lblNewDefValue = new System.Windows.Forms.Label();
            this.tbNewDefName = new System.Windows.Forms.TextBox();
            this.lblNewDefName = new System.Windows.Forms.Label();
            this.pnlNewDefLeftBuff = new System.Windows.Forms.Panel();
            this.pnlNewDefTopBuff = new System.Windows.Forms.Panel();
            this.pnlNewDefRightBuff = new System.Windows.Forms.Panel();
            this.pnlDefHint = new System.Windows.Forms.Panel();
            this.rtbDefDesc = new System.Windows.Forms.RichTextBox();
            this.lblDefName = new System.Windows.Forms.Label();
            this.lblDefinitions = new System.Windows.Forms.Label();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlRightBottom = new System.Windows.Forms.Panel();
            this.pnlGridMain = new System.Windows.Forms.Panel();
            this.gridMain = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.mnuContextgridMain = new System.Windows.Forms.ContextMenu();
            this.pictureBoxBackground = new System.Windows.Forms.PictureBox();
            this.pnlRightTop = new System.Windows.Forms.Panel();
            this.pnlFind = new System.Windows.Forms.Panel();
            this.pnlLocatedIn = new System.Windows.Forms.Panel();
            this.lblNoItemsFound = new System.Windows.Forms.Label();
            this.lvFound = new System.Windows.Forms.ListView();
            this.colHeaderLocated = new System.Windows.Forms.ColumnHeader();
            this.pnlBottomLocatedIn = new System.Windows.Forms.Panel();
            this.pnlLeftLocatedIn = new System.Windows.Forms.Panel();
            this.pnlFindGrpBox = new System.Windows.Forms.Panel();
            this.gbFind = new System.Windows.Forms.GroupBox();
            this.tbFindText = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbSearchDetails = new System.Windows.Forms.CheckBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.cbFindWholeWord = new System.Windows.Forms.CheckBox();
            this.pnlProperty = new System.Windows.Forms.Panel();
            this.tcProperty = new System.Windows.Forms.TabControl();
            this.tabDesc = new System.Windows.Forms.TabPage();
            this.ebDescription = new System.Windows.Forms.RichTextBox();
            this.tabFringes = new System.Windows.Forms.TabPage();
            this.pnlFringeList = new System.Windows.Forms.Panel();
            this.lvFringes = new System.Windows.Forms.ListView();
            this.colFringeName = new System.Windows.Forms.ColumnHeader();
            this.colFringeCost = new System.Windows.Forms.ColumnHeader();
            this.pnlFringeDesc = new System.Windows.Forms.Panel();
            this.rtbFringeDesc = new System.Windows.Forms.RichTextBox();
            this.lblFringeName = new System.Windows.Forms.Label();
            this.pnlFringeListRight = new System.Windows.Forms.Panel();
            this.tabReview = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbShowTreeIcon = new System.Windows.Forms.CheckBox();
            this.tbReviewTotal = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboReviewRisk = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cboReviewStatus = new System.Windows.Forms.ComboBox();
            this.cbAdjusted = new System.Windows.Forms.CheckBox();
            this.pnlBottomtcProperty = new System.Windows.Forms.Panel();
            this.pnlPropertyLeft = new System.Windows.Forms.Panel();
            this.gbCalculate = new System.Windows.Forms.GroupBox();
            this.lblFringes = new System.Windows.Forms.Label();
            this.tbTotal = new System.Windows.Forms.TextBox();
            this.tbFringe = new System.Windows.Forms.TextBox();
            this.tbCost = new System.Windows.Forms.TextBox();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.btnRiskHelp = new System.Windows.Forms.Button();
            this.lblAutoRisk = new System.Windows.Forms.Label();
            this.cboRisk = new System.Windows.Forms.ComboBox();
            this.tbGoal = new System.Windows.Forms.TextBox();
            this.lblGoal = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.splitRight = new System.Windows.Forms.Splitter();
            this.pnlReports = new System.Windows.Forms.Panel();
            this.mainReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.pnlReportTop = new System.Windows.Forms.Panel();
            this.lblPleaseWait = new System.Windows.Forms.Label();
            this.btnCloseReport = new System.Windows.Forms.Button();
            this.btnReportView = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cboReports = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnRisk = new System.Windows.Forms.Button();
            this.btnReport = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.RadioButton();
            this.btnProp = new System.Windows.Forms.RadioButton();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnWiz = new System.Windows.Forms.Button();
            this.btnEditDef = new System.Windows.Forms.Button();
            this.btnEditFringe = new System.Windows.Forms.Button();
            this.btnAllGrid = new System.Windows.Forms.Button();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.sbPanelHint = new System.Windows.Forms.StatusBarPanel();
            this.CapsLockPanel = new System.Windows.Forms.StatusBarPanel();
            this.NumLockPanel = new System.Windows.Forms.StatusBarPanel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnSpace2 = new System.Windows.Forms.Panel();
            this.btnSpace3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSpace1 = new System.Windows.Forms.Panel();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.splitMain = new System.Windows.Forms.Splitter();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.miFile = new System.Windows.Forms.MenuItem();
            this.miNew = new System.Windows.Forms.MenuItem();
            this.miOpen = new System.Windows.Forms.MenuItem();
            this.miBreak2 = new System.Windows.Forms.MenuItem();
            this.miSaveAs = new System.Windows.Forms.MenuItem();
            this.miPrint = new System.Windows.Forms.MenuItem();
            this.miExport = new System.Windows.Forms.MenuItem();
            this.miMSProject = new System.Windows.Forms.MenuItem();
            this.miExcel = new System.Windows.Forms.MenuItem();
            this.miHTML = new System.Windows.Forms.MenuItem();
            this.miBreak3 = new System.Windows.Forms.MenuItem();
            this.miExit = new System.Windows.Forms.MenuItem();
            this.miEdit = new System.Windows.Forms.MenuItem();
            this.miDefs = new System.Windows.Forms.MenuItem();
            this.miFringes = new System.Windows.Forms.MenuItem();
            this.miBreak5 = new System.Windows.Forms.MenuItem();
            this.miInsert = new System.Windows.Forms.MenuItem();
            this.miDelete = new System.Windows.Forms.MenuItem();
            this.miView = new System.Windows.Forms.MenuItem();
            this.miDefTable = new System.Windows.Forms.MenuItem();
            this.miMaxGrid = new System.Windows.Forms.MenuItem();
            this.miBreak4 = new System.Windows.Forms.MenuItem();
            this.miTreecb = new System.Windows.Forms.MenuItem();
            this.miTreeis = new System.Windows.Forms.MenuItem();
            this.miTools = new System.Windows.Forms.MenuItem();
            this.miWizard = new System.Windows.Forms.MenuItem();
            this.miAnalize = new System.Windows.Forms.MenuItem();
            this.miReport = new System.Windows.Forms.MenuItem();
            this.miversionManager = new System.Windows.Forms.MenuItem();
            this.miVMNewversion = new System.Windows.Forms.MenuItem();
            this.miVMWizard = new System.Windows.Forms.MenuItem();
            this.miBreak1 = new System.Windows.Forms.MenuItem();
            this.miSpell = new System.Windows.Forms.MenuItem();
            this.miFind = new System.Windows.Forms.MenuItem();
            this.miOptions = new System.Windows.Forms.MenuItem();
            this.miHelp = new System.Windows.Forms.MenuItem();
            this.miContents = new System.Windows.Forms.MenuItem();
            this.miAbout = new System.Windows.Forms.MenuItem();
            this.pnlLeft.SuspendLayout();
            this.pnlLeftBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvDefs)).BeginInit();
            this.pnlNewDef.SuspendLayout();
            this.pnlNewDefBottomBuff.SuspendLayout();
            this.pnlDefHint.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlRightBottom.SuspendLayout();
            this.pnlGridMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.pnlRightTop.SuspendLayout();
            this.pnlFind.SuspendLayout();
            this.pnlLocatedIn.SuspendLayout();
            this.pnlFindGrpBox.SuspendLayout();
            this.gbFind.SuspendLayout();
            this.pnlProperty.SuspendLayout();
            this.tcProperty.SuspendLayout();
            this.tabDesc.SuspendLayout();
            this.tabFringes.SuspendLayout();
            this.pnlFringeList.SuspendLayout();
            this.pnlFringeDesc.SuspendLayout();
            this.tabReview.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlPropertyLeft.SuspendLayout();
            this.gbCalculate.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.pnlReports.SuspendLayout();
            this.pnlReportTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanelHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CapsLockPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumLockPanel)).BeginInit();
            this.pnlButton.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.tvBudget);
            this.pnlLeft.Controls.Add(this.splitLeft);
            this.pnlLeft.Controls.Add(this.label11);
            this.pnlLeft.Controls.Add(this.pnlLeftBottom);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 27);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(272, 605);
            this.pnlLeft.TabIndex = 0;
            // 
            // tvBudget
            // 
            this.tvBudget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvBudget.HideSelection = false;
            this.tvBudget.ImageList = this.treeImgList;
            this.tvBudget.Location = new System.Drawing.Point(0, 16);
            this.tvBudget.Name = "tvBudget";
            this.tvBudget.Size = new System.Drawing.Size(272, 328);
            this.tvBudget.TabIndex = 5;
            this.tvBudget.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvBudget_KeyUp);
            this.tvBudget.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvBudget_AfterSelect);
            this.tvBudget.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvBudget_BeforeSelect);
            // 
            // treeImgList
            // 
            this.treeImgList.ImageSize = new System.Drawing.Size(16, 16);
            this.treeImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImgList.ImageStream")));
            this.treeImgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitLeft
            // 
            this.splitLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitLeft.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitLeft.Location = new System.Drawing.Point(0, 344);
            this.splitLeft.Name = "splitLeft";
            this.splitLeft.Size = new System.Drawing.Size(272, 5);
            this.splitLeft.TabIndex = 1;
            this.splitLeft.TabStop = false;
            this.splitLeft.Visible = false;
            this.splitLeft.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitLeft_SplitterMoved);
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(272, 16);
            this.label11.TabIndex = 4;
            this.label11.Text = "Budget Navigator";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label11.Click += new System.EventHandler(this.label11_Click);
            // 
            // pnlLeftBottom
            // 
            this.pnlLeftBottom.Controls.Add(this.lvDefs);
            this.pnlLeftBottom.Controls.Add(this.pnlNewDef);
            this.pnlLeftBottom.Controls.Add(this.pnlDefHint);
            this.pnlLeftBottom.Controls.Add(this.lblDefinitions);
            this.pnlLeftBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlLeftBottom.Location = new System.Drawing.Point(0, 349);
            this.pnlLeftBottom.Name = "pnlLeftBottom";
            this.pnlLeftBottom.Size = new System.Drawing.Size(272, 256);
            this.pnlLeftBottom.TabIndex = 2;
            // 
            // lvDefs
            // 
            this.lvDefs.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)(((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Column) | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.lvDefs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lvDefs.ColCount = 2;
            this.lvDefs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDefs.EnableIntelliMouse = true;
            this.lvDefs.Location = new System.Drawing.Point(0, 16);
            this.lvDefs.Name = "lvDefs";
            this.lvDefs.Properties.RowHeaders = false;
            this.lvDefs.ResizeRowsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.lvDefs.RowCount = 0;
            this.lvDefs.Size = new System.Drawing.Size(272, 188);
            this.lvDefs.TabIndex = 15;
            this.lvDefs.Leave += new System.EventHandler(this.lvDefs_Leave);
            this.lvDefs.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(this.lvDefs_CellButtonClicked);
            this.lvDefs.CurrentCellEditingComplete += new System.EventHandler(this.lvDefs_CurrentCellEditingComplete);
            this.lvDefs.CurrentCellActivated += new System.EventHandler(this.lvDefs_CurrentCellActivated);
            this.lvDefs.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.lvDefs_CellClick);
            // 
            // pnlNewDef
            // 
            this.pnlNewDef.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNewDef.Controls.Add(this.ebNewDefDesc);
            this.pnlNewDef.Controls.Add(this.pnlNewDefBottomBuff);
            this.pnlNewDef.Controls.Add(this.lblNewDefDesc);
            this.pnlNewDef.Controls.Add(this.tbNewDefValue);
            this.pnlNewDef.Controls.Add(this.lblNewDefValue);
            this.pnlNewDef.Controls.Add(this.tbNewDefName);
            this.pnlNewDef.Controls.Add(this.lblNewDefName);
            this.pnlNewDef.Controls.Add(this.pnlNewDefLeftBuff);
            this.pnlNewDef.Controls.Add(this.pnlNewDefTopBuff);
            this.pnlNewDef.Controls.Add(this.pnlNewDefRightBuff);
            this.pnlNewDef.Location = new System.Drawing.Point(8, 32);
            this.pnlNewDef.Name = "pnlNewDef";
            this.pnlNewDef.Size = new System.Drawing.Size(160, 160);
            this.pnlNewDef.TabIndex = 0;
            this.pnlNewDef.Visible = false;
            this.pnlNewDef.VisibleChanged += new System.EventHandler(this.pnlNewDef_VisibleChanged);
            // 
            // ebNewDefDesc
            // 
            this.ebNewDefDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ebNewDefDesc.Location = new System.Drawing.Point(8, 128);
            this.ebNewDefDesc.Name = "ebNewDefDesc";
            this.ebNewDefDesc.Size = new System.Drawing.Size(140, 0);
            this.ebNewDefDesc.TabIndex = 2;
            this.ebNewDefDesc.Text = "";
            // 
            // pnlNewDefBottomBuff
            // 
            this.pnlNewDefBottomBuff.BackColor = System.Drawing.SystemColors.Control;
            this.pnlNewDefBottomBuff.Controls.Add(this.btnOK);
            this.pnlNewDefBottomBuff.Controls.Add(this.btnCancel);
            this.pnlNewDefBottomBuff.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNewDefBottomBuff.Location = new System.Drawing.Point(8, 124);
            this.pnlNewDefBottomBuff.Name = "pnlNewDefBottomBuff";
            this.pnlNewDefBottomBuff.Size = new System.Drawing.Size(140, 32);
            this.pnlNewDefBottomBuff.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.ImageIndex = 12;
            this.btnOK.ImageList = this.btnImgList;
            this.btnOK.Location = new System.Drawing.Point(112, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(23, 23);
            this.btnOK.TabIndex = 0;
            this.toolTip1.SetToolTip(this.btnOK, "Add the new definition and continue");
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnImgList
            // 
            this.btnImgList.ImageSize = new System.Drawing.Size(16, 16);
            this.btnImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("btnImgList.ImageStream")));
            this.btnImgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ImageIndex = 8;
            this.btnCancel.ImageList = this.btnImgList;
            this.btnCancel.Location = new System.Drawing.Point(0, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(23, 23);
            this.btnCancel.TabIndex = 1;
            this.toolTip1.SetToolTip(this.btnCancel, "Cancel creating a new definition");
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblNewDefDesc
            // 
            this.lblNewDefDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNewDefDesc.Location = new System.Drawing.Point(8, 100);
            this.lblNewDefDesc.Name = "lblNewDefDesc";
            this.lblNewDefDesc.Size = new System.Drawing.Size(140, 28);
            this.lblNewDefDesc.TabIndex = 4;
            this.lblNewDefDesc.Text = "Description: (optional)";
            this.lblNewDefDesc.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbNewDefValue
            // 
            this.tbNewDefValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbNewDefValue.Location = new System.Drawing.Point(8, 80);
            this.tbNewDefValue.Name = "tbNewDefValue";
            this.tbNewDefValue.Size = new System.Drawing.Size(140, 20);
            this.tbNewDefValue.TabIndex = 1;
            this.tbNewDefValue.Text = "";
            this.tbNewDefValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNewDefValue
            // 
            this.lblNewDefValue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNewDefValue.Location = new System.Drawing.Point(8, 52);
            this.lblNewDefValue.Name = "lblNewDefValue";
            this.lblNewDefValue.Size = new System.Drawing.Size(140, 28);
            this.lblNewDefValue.TabIndex = 3;
            this.lblNewDefValue.Text = "Value:";
            this.lblNewDefValue.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tbNewDefName
            // 
            this.tbNewDefName.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbNewDefName.Location = new System.Drawing.Point(8, 32);
            this.tbNewDefName.Name = "tbNewDefName";
            this.tbNewDefName.Size = new System.Drawing.Size(140, 20);
            this.tbNewDefName.TabIndex = 0;
            this.tbNewDefName.Text = "";
            // 
            // lblNewDefName
            // 
            this.lblNewDefName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblNewDefName.Location = new System.Drawing.Point(8, 16);
            this.lblNewDefName.Name = "lblNewDefName";
            this.lblNewDefName.Size = new System.Drawing.Size(140, 16);
            this.lblNewDefName.TabIndex = 2;
            this.lblNewDefName.Text = "Name:";
            // 
            // pnlNewDefLeftBuff
            // 
            this.pnlNewDefLeftBuff.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlNewDefLeftBuff.Location = new System.Drawing.Point(0, 16);
            this.pnlNewDefLeftBuff.Name = "pnlNewDefLeftBuff";
            this.pnlNewDefLeftBuff.Size = new System.Drawing.Size(8, 140);
            this.pnlNewDefLeftBuff.TabIndex = 9;
            // 
            // pnlNewDefTopBuff
            // 
            this.pnlNewDefTopBuff.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNewDefTopBuff.Location = new System.Drawing.Point(0, 0);
            this.pnlNewDefTopBuff.Name = "pnlNewDefTopBuff";
            this.pnlNewDefTopBuff.Size = new System.Drawing.Size(148, 16);
            this.pnlNewDefTopBuff.TabIndex = 8;
            // 
            // pnlNewDefRightBuff
            // 
            this.pnlNewDefRightBuff.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNewDefRightBuff.Location = new System.Drawing.Point(148, 0);
            this.pnlNewDefRightBuff.Name = "pnlNewDefRightBuff";
            this.pnlNewDefRightBuff.Size = new System.Drawing.Size(8, 156);
            this.pnlNewDefRightBuff.TabIndex = 10;
            // 
            // pnlDefHint
            // 
            this.pnlDefHint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDefHint.Controls.Add(this.rtbDefDesc);
            this.pnlDefHint.Controls.Add(this.lblDefName);
            this.pnlDefHint.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDefHint.Location = new System.Drawing.Point(0, 204);
            this.pnlDefHint.Name = "pnlDefHint";
            this.pnlDefHint.Size = new System.Drawing.Size(272, 52);
            this.pnlDefHint.TabIndex = 14;
            // 
            // rtbDefDesc
            // 
            this.rtbDefDesc.BackColor = System.Drawing.SystemColors.Control;
            this.rtbDefDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbDefDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbDefDesc.Location = new System.Drawing.Point(0, 16);
            this.rtbDefDesc.Name = "rtbDefDesc";
            this.rtbDefDesc.ReadOnly = true;
            this.rtbDefDesc.Size = new System.Drawing.Size(270, 34);
            this.rtbDefDesc.TabIndex = 1;
            this.rtbDefDesc.TabStop = false;
            this.rtbDefDesc.Text = "Click on an item to read the description";
            // 
            // lblDefName
            // 
            this.lblDefName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDefName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDefName.Location = new System.Drawing.Point(0, 0);
            this.lblDefName.Name = "lblDefName";
            this.lblDefName.Size = new System.Drawing.Size(270, 16);
            this.lblDefName.TabIndex = 0;
            this.lblDefName.Text = "Click";
            // 
            // lblDefinitions
            // 
            this.lblDefinitions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDefinitions.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDefinitions.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDefinitions.Location = new System.Drawing.Point(0, 0);
            this.lblDefinitions.Name = "lblDefinitions";
            this.lblDefinitions.Size = new System.Drawing.Size(272, 16);
            this.lblDefinitions.TabIndex = 3;
            this.lblDefinitions.Text = "My Definitions";
            this.lblDefinitions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.lblDefinitions, "To modify global definitions, start the wizard to modify the budget");
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.pnlRightBottom);
            this.pnlRight.Controls.Add(this.pnlRightTop);
            this.pnlRight.Controls.Add(this.splitRight);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(277, 27);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(739, 605);
            this.pnlRight.TabIndex = 2;
            // 
            // pnlRightBottom
            // 
            this.pnlRightBottom.Controls.Add(this.pnlGridMain);
            this.pnlRightBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightBottom.Location = new System.Drawing.Point(0, 272);
            this.pnlRightBottom.Name = "pnlRightBottom";
            this.pnlRightBottom.Size = new System.Drawing.Size(739, 333);
            this.pnlRightBottom.TabIndex = 2;
            // 
            // pnlGridMain
            // 
            this.pnlGridMain.BackColor = System.Drawing.Color.White;
            this.pnlGridMain.Controls.Add(this.gridMain);
            this.pnlGridMain.Controls.Add(this.pictureBoxBackground);
            this.pnlGridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridMain.Location = new System.Drawing.Point(0, 0);
            this.pnlGridMain.Name = "pnlGridMain";
            this.pnlGridMain.Size = new System.Drawing.Size(739, 333);
            this.pnlGridMain.TabIndex = 0;
            // 
            // gridMain
            // 
            this.gridMain.AllowSelection = ((Syncfusion.Windows.Forms.Grid.GridSelectionFlags)((((Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Row | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Column) | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.Cell) | Syncfusion.Windows.Forms.Grid.GridSelectionFlags.AlphaBlend)));
            this.gridMain.ColCount = 6;
            this.gridMain.ContextMenu = this.mnuContextgridMain;
            this.gridMain.Location = new System.Drawing.Point(104, 40);
            this.gridMain.MinResizeColSize = 1;
            this.gridMain.Name = "gridMain";
            this.gridMain.ResizeRowsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.gridMain.RowCount = 0;
            this.gridMain.Size = new System.Drawing.Size(256, 80);
            this.gridMain.TabIndex = 5;
            this.gridMain.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(this.gridMain_CellButtonClicked);
            this.gridMain.PrepareViewStyleInfo += new Syncfusion.Windows.Forms.Grid.GridPrepareViewStyleInfoEventHandler(this.gridMain_PrepareViewStyleInfo);
            this.gridMain.CurrentCellActivating += new Syncfusion.Windows.Forms.Grid.GridCurrentCellActivatingEventHandler(this.gridMain_CurrentCellActivating);
            this.gridMain.CellsChanged += new Syncfusion.Windows.Forms.Grid.GridCellsChangedEventHandler(this.gridMain_CellsChanged);
            this.gridMain.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyUp);
            this.gridMain.CurrentCellActivated += new System.EventHandler(this.gridMain_CurrentCellActivated);
            this.gridMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridMain_KeyDown);
            // 
            // mnuContextgridMain
            // 
            this.mnuContextgridMain.Popup += new System.EventHandler(this.mnuContextgridMain_Popup);
            // 
            // pictureBoxBackground
            // 
            this.pictureBoxBackground.Location = new System.Drawing.Point(392, 48);
            this.pictureBoxBackground.Name = "pictureBoxBackground";
            this.pictureBoxBackground.Size = new System.Drawing.Size(40, 96);
            this.pictureBoxBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxBackground.TabIndex = 3;
            this.pictureBoxBackground.TabStop = false;
            // 
            // pnlRightTop
            // 
            this.pnlRightTop.BackColor = System.Drawing.SystemColors.Control;
            this.pnlRightTop.Controls.Add(this.pnlFind);
            this.pnlRightTop.Controls.Add(this.pnlProperty);
            this.pnlRightTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRightTop.Location = new System.Drawing.Point(0, 5);
            this.pnlRightTop.Name = "pnlRightTop";
            this.pnlRightTop.Size = new System.Drawing.Size(739, 267);
            this.pnlRightTop.TabIndex = 0;
            this.pnlRightTop.Visible = false;
            // 
            // pnlFind
            // 
            this.pnlFind.Controls.Add(this.pnlLocatedIn);
            this.pnlFind.Controls.Add(this.pnlFindGrpBox);
            this.pnlFind.Location = new System.Drawing.Point(16, 160);
            this.pnlFind.Name = "pnlFind";
            this.pnlFind.Size = new System.Drawing.Size(664, 128);
            this.pnlFind.TabIndex = 9;
            this.pnlFind.Visible = false;
            // 
            // pnlLocatedIn
            // 
            this.pnlLocatedIn.Controls.Add(this.lblNoItemsFound);
            this.pnlLocatedIn.Controls.Add(this.lvFound);
            this.pnlLocatedIn.Controls.Add(this.pnlBottomLocatedIn);
            this.pnlLocatedIn.Controls.Add(this.pnlLeftLocatedIn);
            this.pnlLocatedIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLocatedIn.Location = new System.Drawing.Point(240, 0);
            this.pnlLocatedIn.Name = "pnlLocatedIn";
            this.pnlLocatedIn.Size = new System.Drawing.Size(424, 128);
            this.pnlLocatedIn.TabIndex = 13;
            // 
            // lblNoItemsFound
            // 
            this.lblNoItemsFound.BackColor = System.Drawing.SystemColors.Window;
            this.lblNoItemsFound.Location = new System.Drawing.Point(6, 24);
            this.lblNoItemsFound.Name = "lblNoItemsFound";
            this.lblNoItemsFound.Size = new System.Drawing.Size(240, 23);
            this.lblNoItemsFound.TabIndex = 8;
            this.lblNoItemsFound.Text = "No items found that match your requirements.";
            this.lblNoItemsFound.Visible = false;
            // 
            // lvFound
            // 
            this.lvFound.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeaderLocated});
            this.lvFound.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFound.Location = new System.Drawing.Point(0, 0);
            this.lvFound.MultiSelect = false;
            this.lvFound.Name = "lvFound";
            this.lvFound.Size = new System.Drawing.Size(416, 112);
            this.lvFound.TabIndex = 5;
            this.toolTip1.SetToolTip(this.lvFound, "Location where text was found, click to view");
            this.lvFound.View = System.Windows.Forms.View.Details;
            this.lvFound.Click += new System.EventHandler(this.lvFound_Click);
            this.lvFound.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvFound_ColumnClick);
            // 
            // colHeaderLocated
            // 
            this.colHeaderLocated.Text = "Located In...";
            this.colHeaderLocated.Width = 199;
            // 
            // pnlBottomLocatedIn
            // 
            this.pnlBottomLocatedIn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomLocatedIn.Location = new System.Drawing.Point(0, 112);
            this.pnlBottomLocatedIn.Name = "pnlBottomLocatedIn";
            this.pnlBottomLocatedIn.Size = new System.Drawing.Size(416, 16);
            this.pnlBottomLocatedIn.TabIndex = 7;
            // 
            // pnlLeftLocatedIn
            // 
            this.pnlLeftLocatedIn.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlLeftLocatedIn.Location = new System.Drawing.Point(416, 0);
            this.pnlLeftLocatedIn.Name = "pnlLeftLocatedIn";
            this.pnlLeftLocatedIn.Size = new System.Drawing.Size(8, 128);
            this.pnlLeftLocatedIn.TabIndex = 6;
            // 
            // pnlFindGrpBox
            // 
            this.pnlFindGrpBox.Controls.Add(this.gbFind);
            this.pnlFindGrpBox.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlFindGrpBox.Location = new System.Drawing.Point(0, 0);
            this.pnlFindGrpBox.Name = "pnlFindGrpBox";
            this.pnlFindGrpBox.Size = new System.Drawing.Size(240, 128);
            this.pnlFindGrpBox.TabIndex = 14;
            // 
            // gbFind
            // 
            this.gbFind.Controls.Add(this.tbFindText);
            this.gbFind.Controls.Add(this.label8);
            this.gbFind.Controls.Add(this.cbSearchDetails);
            this.gbFind.Controls.Add(this.btnFind);
            this.gbFind.Controls.Add(this.cbFindWholeWord);
            this.gbFind.Location = new System.Drawing.Point(8, 8);
            this.gbFind.Name = "gbFind";
            this.gbFind.Size = new System.Drawing.Size(224, 96);
            this.gbFind.TabIndex = 10;
            this.gbFind.TabStop = false;
            this.gbFind.Text = "Find";
            // 
            // tbFindText
            // 
            this.tbFindText.Location = new System.Drawing.Point(64, 16);
            this.tbFindText.Name = "tbFindText";
            this.tbFindText.Size = new System.Drawing.Size(152, 20);
            this.tbFindText.TabIndex = 1;
            this.tbFindText.Text = "";
            this.toolTip1.SetToolTip(this.tbFindText, "Type the words you want located in the budget");
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(8, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 16);
            this.label8.TabIndex = 11;
            this.label8.Text = "Find what:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbSearchDetails
            // 
            this.cbSearchDetails.Location = new System.Drawing.Point(8, 72);
            this.cbSearchDetails.Name = "cbSearchDetails";
            this.cbSearchDetails.Size = new System.Drawing.Size(128, 16);
            this.cbSearchDetails.TabIndex = 3;
            this.cbSearchDetails.Text = "Detail data only";
            this.toolTip1.SetToolTip(this.cbSearchDetails, "Limit search to details");
            // 
            // btnFind
            // 
            this.btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFind.ImageIndex = 5;
            this.btnFind.ImageList = this.btnImgList;
            this.btnFind.Location = new System.Drawing.Point(192, 64);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(24, 23);
            this.btnFind.TabIndex = 12;
            this.toolTip1.SetToolTip(this.btnFind, "Search");
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // cbFindWholeWord
            // 
            this.cbFindWholeWord.Checked = true;
            this.cbFindWholeWord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbFindWholeWord.Location = new System.Drawing.Point(8, 48);
            this.cbFindWholeWord.Name = "cbFindWholeWord";
            this.cbFindWholeWord.Size = new System.Drawing.Size(128, 16);
            this.cbFindWholeWord.TabIndex = 2;
            this.cbFindWholeWord.Text = "Entire word only";
            this.toolTip1.SetToolTip(this.cbFindWholeWord, "Identify only exact matches and not partial matches ");
            // 
            // pnlProperty
            // 
            this.pnlProperty.Controls.Add(this.tcProperty);
            this.pnlProperty.Controls.Add(this.pnlBottomtcProperty);
            this.pnlProperty.Controls.Add(this.pnlPropertyLeft);
            this.pnlProperty.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProperty.Location = new System.Drawing.Point(0, 0);
            this.pnlProperty.Name = "pnlProperty";
            this.pnlProperty.Size = new System.Drawing.Size(739, 152);
            this.pnlProperty.TabIndex = 8;
            // 
            // tcProperty
            // 
            this.tcProperty.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcProperty.Controls.Add(this.tabDesc);
            this.tcProperty.Controls.Add(this.tabFringes);
            this.tcProperty.Controls.Add(this.tabReview);
            this.tcProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcProperty.ItemSize = new System.Drawing.Size(65, 16);
            this.tcProperty.Location = new System.Drawing.Point(368, 0);
            this.tcProperty.Name = "tcProperty";
            this.tcProperty.SelectedIndex = 0;
            this.tcProperty.Size = new System.Drawing.Size(371, 136);
            this.tcProperty.TabIndex = 21;
            // 
            // tabDesc
            // 
            this.tabDesc.Controls.Add(this.ebDescription);
            this.tabDesc.Location = new System.Drawing.Point(4, 20);
            this.tabDesc.Name = "tabDesc";
            this.tabDesc.Size = new System.Drawing.Size(363, 112);
            this.tabDesc.TabIndex = 0;
            this.tabDesc.Text = "Description";
            // 
            // ebDescription
            // 
            this.ebDescription.AcceptsTab = true;
            this.ebDescription.AutoSize = true;
            this.ebDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ebDescription.Location = new System.Drawing.Point(0, 0);
            this.ebDescription.Name = "ebDescription";
            this.ebDescription.Size = new System.Drawing.Size(363, 112);
            this.ebDescription.TabIndex = 0;
            this.ebDescription.Text = "";
            this.toolTip1.SetToolTip(this.ebDescription, "Desciption of the currently selected item");
            this.ebDescription.Leave += new System.EventHandler(this.ebDescription_Leave);
            // 
            // tabFringes
            // 
            this.tabFringes.Controls.Add(this.pnlFringeList);
            this.tabFringes.Location = new System.Drawing.Point(4, 20);
            this.tabFringes.Name = "tabFringes";
            this.tabFringes.Size = new System.Drawing.Size(363, 112);
            this.tabFringes.TabIndex = 1;
            this.tabFringes.Text = "Fringes";
            // 
            // pnlFringeList
            // 
            this.pnlFringeList.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFringeList.Controls.Add(this.lvFringes);
            this.pnlFringeList.Controls.Add(this.pnlFringeDesc);
            this.pnlFringeList.Controls.Add(this.pnlFringeListRight);
            this.pnlFringeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFringeList.Location = new System.Drawing.Point(0, 0);
            this.pnlFringeList.Name = "pnlFringeList";
            this.pnlFringeList.Size = new System.Drawing.Size(363, 112);
            this.pnlFringeList.TabIndex = 19;
            // 
            // lvFringes
            // 
            this.lvFringes.CheckBoxes = true;
            this.lvFringes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFringeName,
            this.colFringeCost});
            this.lvFringes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFringes.FullRowSelect = true;
            this.lvFringes.Location = new System.Drawing.Point(0, 0);
            this.lvFringes.MultiSelect = false;
            this.lvFringes.Name = "lvFringes";
            this.lvFringes.Size = new System.Drawing.Size(355, 95);
            this.lvFringes.TabIndex = 13;
            this.lvFringes.TabStop = false;
            this.toolTip1.SetToolTip(this.lvFringes, "The sum of each fringe assigned to the activity or activities below the selected" +
        " item");
            this.lvFringes.View = System.Windows.Forms.View.Details;
            this.lvFringes.Leave += new System.EventHandler(this.lvFringes_Leave);
            this.lvFringes.SelectedIndexChanged += new System.EventHandler(this.lvFringes_SelectedIndexChanged);
            this.lvFringes.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvFringes_ItemCheck);
            // 
            // colFringeName
            // 
            this.colFringeName.Text = "Fringe Name";
            this.colFringeName.Width = 124;
            // 
            // colFringeCost
            // 
            this.colFringeCost.Text = "Cost";
            this.colFringeCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlFringeDesc
            // 
            this.pnlFringeDesc.BackColor = System.Drawing.SystemColors.Control;
            this.pnlFringeDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlFringeDesc.Controls.Add(this.rtbFringeDesc);
            this.pnlFringeDesc.Controls.Add(this.lblFringeName);
            this.pnlFringeDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFringeDesc.Location = new System.Drawing.Point(0, 95);
            this.pnlFringeDesc.Name = "pnlFringeDesc";
            this.pnlFringeDesc.Size = new System.Drawing.Size(355, 17);
            this.pnlFringeDesc.TabIndex = 14;
            // 
            // rtbFringeDesc
            // 
            this.rtbFringeDesc.BackColor = System.Drawing.SystemColors.Control;
            this.rtbFringeDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbFringeDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbFringeDesc.Location = new System.Drawing.Point(40, 0);
            this.rtbFringeDesc.Name = "rtbFringeDesc";
            this.rtbFringeDesc.ReadOnly = true;
            this.rtbFringeDesc.Size = new System.Drawing.Size(311, 13);
            this.rtbFringeDesc.TabIndex = 2;
            this.rtbFringeDesc.TabStop = false;
            this.rtbFringeDesc.Text = "Click on an item to read the description";
            // 
            // lblFringeName
            // 
            this.lblFringeName.AutoSize = true;
            this.lblFringeName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFringeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFringeName.Location = new System.Drawing.Point(0, 0);
            this.lblFringeName.Name = "lblFringeName";
            this.lblFringeName.Size = new System.Drawing.Size(40, 16);
            this.lblFringeName.TabIndex = 0;
            this.lblFringeName.Text = "Click:  ";
            this.lblFringeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlFringeListRight
            // 
            this.pnlFringeListRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFringeListRight.Location = new System.Drawing.Point(355, 0);
            this.pnlFringeListRight.Name = "pnlFringeListRight";
            this.pnlFringeListRight.Size = new System.Drawing.Size(8, 112);
            this.pnlFringeListRight.TabIndex = 16;
            // 
            // tabReview
            // 
            this.tabReview.Controls.Add(this.groupBox1);
            this.tabReview.Location = new System.Drawing.Point(4, 20);
            this.tabReview.Name = "tabReview";
            this.tabReview.Size = new System.Drawing.Size(363, 112);
            this.tabReview.TabIndex = 2;
            this.tabReview.Text = "Review";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbShowTreeIcon);
            this.groupBox1.Controls.Add(this.tbReviewTotal);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cboReviewRisk);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboReviewStatus);
            this.groupBox1.Controls.Add(this.cbAdjusted);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(216, 88);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reveiw Status";
            // 
            // cbShowTreeIcon
            // 
            this.cbShowTreeIcon.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbShowTreeIcon.Location = new System.Drawing.Point(140, 60);
            this.cbShowTreeIcon.Name = "cbShowTreeIcon";
            this.cbShowTreeIcon.Size = new System.Drawing.Size(72, 24);
            this.cbShowTreeIcon.TabIndex = 12;
            this.cbShowTreeIcon.Text = "Display";
            this.cbShowTreeIcon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.cbShowTreeIcon, "Displays the status icon in the budget navigator");
            this.cbShowTreeIcon.CheckedChanged += new System.EventHandler(this.cbShowTreeIcon_CheckedChanged);
            // 
            // tbReviewTotal
            // 
            this.tbReviewTotal.Location = new System.Drawing.Point(44, 64);
            this.tbReviewTotal.Name = "tbReviewTotal";
            this.tbReviewTotal.Size = new System.Drawing.Size(92, 20);
            this.tbReviewTotal.TabIndex = 10;
            this.tbReviewTotal.TabStop = false;
            this.tbReviewTotal.Text = "";
            this.toolTip1.SetToolTip(this.tbReviewTotal, "A number or description, this is the recommended cost for the selected item");
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = "Total:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboReviewRisk
            // 
            this.cboReviewRisk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReviewRisk.Items.AddRange(new object[] {
            "None",
            "Minimum",
            "Moderate",
            "Significant",
            "Unknown"});
            this.cboReviewRisk.Location = new System.Drawing.Point(44, 40);
            this.cboReviewRisk.Name = "cboReviewRisk";
            this.cboReviewRisk.Size = new System.Drawing.Size(96, 21);
            this.cboReviewRisk.TabIndex = 8;
            this.toolTip1.SetToolTip(this.cboReviewRisk, "Reviewer designated risk level");
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "Risk:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "Status:";
            // 
            // cboReviewStatus
            // 
            this.cboReviewStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReviewStatus.Items.AddRange(new object[] {
            "Not reviewed",
            "Reviewed Ok",
            "Preliminary Ok",
            "Out of range",
            "Marginal"});
            this.cboReviewStatus.Location = new System.Drawing.Point(48, 16);
            this.cboReviewStatus.Name = "cboReviewStatus";
            this.cboReviewStatus.Size = new System.Drawing.Size(92, 21);
            this.cboReviewStatus.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cboReviewStatus, "Set the status of the selected item");
            this.cboReviewStatus.SelectedIndexChanged += new System.EventHandler(this.cboReviewStatus_SelectedIndexChanged);
            // 
            // cbAdjusted
            // 
            this.cbAdjusted.Location = new System.Drawing.Point(144, 14);
            this.cbAdjusted.Name = "cbAdjusted";
            this.cbAdjusted.Size = new System.Drawing.Size(68, 24);
            this.cbAdjusted.TabIndex = 11;
            this.cbAdjusted.Text = "Adjusted";
            this.toolTip1.SetToolTip(this.cbAdjusted, "Sets the review status of the selected item");
            this.cbAdjusted.CheckedChanged += new System.EventHandler(this.cbAdjusted_CheckedChanged);
            // 
            // pnlBottomtcProperty
            // 
            this.pnlBottomtcProperty.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottomtcProperty.Location = new System.Drawing.Point(368, 136);
            this.pnlBottomtcProperty.Name = "pnlBottomtcProperty";
            this.pnlBottomtcProperty.Size = new System.Drawing.Size(371, 16);
            this.pnlBottomtcProperty.TabIndex = 22;
            // 
            // pnlPropertyLeft
            // 
            this.pnlPropertyLeft.Controls.Add(this.gbCalculate);
            this.pnlPropertyLeft.Controls.Add(this.gbSettings);
            this.pnlPropertyLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPropertyLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlPropertyLeft.Name = "pnlPropertyLeft";
            this.pnlPropertyLeft.Size = new System.Drawing.Size(368, 152);
            this.pnlPropertyLeft.TabIndex = 20;
            // 
            // gbCalculate
            // 
            this.gbCalculate.Controls.Add(this.lblFringes);
            this.gbCalculate.Controls.Add(this.tbTotal);
            this.gbCalculate.Controls.Add(this.tbFringe);
            this.gbCalculate.Controls.Add(this.tbCost);
            this.gbCalculate.Controls.Add(this.lblCost);
            this.gbCalculate.Controls.Add(this.lblTotal);
            this.gbCalculate.Location = new System.Drawing.Point(200, 12);
            this.gbCalculate.Name = "gbCalculate";
            this.gbCalculate.Size = new System.Drawing.Size(160, 96);
            this.gbCalculate.TabIndex = 0;
            this.gbCalculate.TabStop = false;
            this.gbCalculate.Text = "Calculate";
            // 
            // lblFringes
            // 
            this.lblFringes.Location = new System.Drawing.Point(8, 40);
            this.lblFringes.Name = "lblFringes";
            this.lblFringes.Size = new System.Drawing.Size(48, 16);
            this.lblFringes.TabIndex = 6;
            this.lblFringes.Text = "Fringes:";
            this.lblFringes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbTotal
            // 
            this.tbTotal.Location = new System.Drawing.Point(40, 64);
            this.tbTotal.Name = "tbTotal";
            this.tbTotal.ReadOnly = true;
            this.tbTotal.Size = new System.Drawing.Size(112, 20);
            this.tbTotal.TabIndex = 9;
            this.tbTotal.TabStop = false;
            this.tbTotal.Text = "";
            this.tbTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.tbTotal, "The sum of the cost and all fringes");
            // 
            // tbFringe
            // 
            this.tbFringe.Location = new System.Drawing.Point(56, 40);
            this.tbFringe.Name = "tbFringe";
            this.tbFringe.ReadOnly = true;
            this.tbFringe.Size = new System.Drawing.Size(96, 20);
            this.tbFringe.TabIndex = 8;
            this.tbFringe.TabStop = false;
            this.tbFringe.Text = "";
            this.tbFringe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.tbFringe, "The sum cost of all the fringes of the selected item");
            // 
            // tbCost
            // 
            this.tbCost.Location = new System.Drawing.Point(56, 16);
            this.tbCost.Name = "tbCost";
            this.tbCost.ReadOnly = true;
            this.tbCost.Size = new System.Drawing.Size(96, 20);
            this.tbCost.TabIndex = 11;
            this.tbCost.TabStop = false;
            this.tbCost.Text = "";
            this.tbCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.tbCost, "The calculated total cost of the selected item");
            // 
            // lblCost
            // 
            this.lblCost.Location = new System.Drawing.Point(8, 16);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(56, 16);
            this.lblCost.TabIndex = 10;
            this.lblCost.Text = "Cost:";
            this.lblCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new System.Drawing.Point(8, 66);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(48, 16);
            this.lblTotal.TabIndex = 7;
            this.lblTotal.Text = "Total:";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.btnRiskHelp);
            this.gbSettings.Controls.Add(this.lblAutoRisk);
            this.gbSettings.Controls.Add(this.cboRisk);
            this.gbSettings.Controls.Add(this.tbGoal);
            this.gbSettings.Controls.Add(this.lblGoal);
            this.gbSettings.Controls.Add(this.tbName);
            this.gbSettings.Controls.Add(this.lblName);
            this.gbSettings.Controls.Add(this.label1);
            this.gbSettings.Location = new System.Drawing.Point(4, 12);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(188, 96);
            this.gbSettings.TabIndex = 1;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Settings";
            // 
            // btnRiskHelp
            // 
            this.btnRiskHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRiskHelp.ImageIndex = 13;
            this.btnRiskHelp.ImageList = this.btnImgList;
            this.btnRiskHelp.Location = new System.Drawing.Point(149, 64);
            this.btnRiskHelp.Name = "btnRiskHelp";
            this.btnRiskHelp.Size = new System.Drawing.Size(19, 19);
            this.btnRiskHelp.TabIndex = 8;
            this.btnRiskHelp.TabStop = false;
            this.toolTip1.SetToolTip(this.btnRiskHelp, "View the help file");
            this.btnRiskHelp.Click += new System.EventHandler(this.btnRiskHelp_Click);
            // 
            // lblAutoRisk
            // 
            this.lblAutoRisk.Location = new System.Drawing.Point(50, 66);
            this.lblAutoRisk.Name = "lblAutoRisk";
            this.lblAutoRisk.Size = new System.Drawing.Size(92, 18);
            this.lblAutoRisk.TabIndex = 7;
            this.lblAutoRisk.Text = "Automatic";
            this.lblAutoRisk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAutoRisk.Visible = false;
            // 
            // cboRisk
            // 
            this.cboRisk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRisk.Location = new System.Drawing.Point(48, 64);
            this.cboRisk.Name = "cboRisk";
            this.cboRisk.Size = new System.Drawing.Size(96, 21);
            this.cboRisk.TabIndex = 6;
            this.toolTip1.SetToolTip(this.cboRisk, "Level of risk associated with activity");
            this.cboRisk.SelectedIndexChanged += new System.EventHandler(this.cboRisk_SelectedIndexChanged);
            // 
            // tbGoal
            // 
            this.tbGoal.Location = new System.Drawing.Point(48, 40);
            this.tbGoal.Name = "tbGoal";
            this.tbGoal.Size = new System.Drawing.Size(96, 20);
            this.tbGoal.TabIndex = 3;
            this.tbGoal.TabStop = false;
            this.tbGoal.Text = "";
            this.toolTip1.SetToolTip(this.tbGoal, "A number or description, this is the recommended cost for the selected item");
            this.tbGoal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbGoal_KeyPress);
            this.tbGoal.Leave += new System.EventHandler(this.tbGoal_Leave);
            // 
            // lblGoal
            // 
            this.lblGoal.Location = new System.Drawing.Point(8, 40);
            this.lblGoal.Name = "lblGoal";
            this.lblGoal.Size = new System.Drawing.Size(32, 16);
            this.lblGoal.TabIndex = 1;
            this.lblGoal.Text = "Goal:";
            this.lblGoal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(48, 16);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(128, 20);
            this.tbName.TabIndex = 2;
            this.tbName.TabStop = false;
            this.tbName.Text = "";
            this.toolTip1.SetToolTip(this.tbName, "Modify the name of the item selected in the tree view");
            this.tbName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbName_KeyPress);
            this.tbName.Leave += new System.EventHandler(this.tbName_Leave);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(8, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(40, 16);
            this.lblName.TabIndex = 4;
            this.lblName.Text = "Name:";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Risk:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitRight
            // 
            this.splitRight.BackColor = System.Drawing.SystemColors.Control;
            this.splitRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitRight.Enabled = false;
            this.splitRight.Location = new System.Drawing.Point(0, 0);
            this.splitRight.Name = "splitRight";
            this.splitRight.Size = new System.Drawing.Size(739, 5);
            this.splitRight.TabIndex = 3;
            this.splitRight.TabStop = false;
            // 
            // pnlReports
            // 
            this.pnlReports.BackColor = System.Drawing.SystemColors.Control;
            this.pnlReports.Controls.Add(this.mainReportViewer);
            this.pnlReports.Controls.Add(this.pnlReportTop);
            this.pnlReports.Location = new System.Drawing.Point(552, 80);
            this.pnlReports.Name = "pnlReports";
            this.pnlReports.Size = new System.Drawing.Size(392, 320);
            this.pnlReports.TabIndex = 5;
            // 
            // mainReportViewer
            // 
            this.mainReportViewer.ActiveViewIndex = -1;
            this.mainReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainReportViewer.Location = new System.Drawing.Point(0, 24);
            this.mainReportViewer.Name = "mainReportViewer";
            this.mainReportViewer.ReportSource = null;
            this.mainReportViewer.Size = new System.Drawing.Size(392, 296);
            this.mainReportViewer.TabIndex = 1;
            // 
            // pnlReportTop
            // 
            this.pnlReportTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlReportTop.Controls.Add(this.lblPleaseWait);
            this.pnlReportTop.Controls.Add(this.btnCloseReport);
            this.pnlReportTop.Controls.Add(this.btnReportView);
            this.pnlReportTop.Controls.Add(this.panel2);
            this.pnlReportTop.Controls.Add(this.cboReports);
            this.pnlReportTop.Controls.Add(this.label2);
            this.pnlReportTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReportTop.Location = new System.Drawing.Point(0, 0);
            this.pnlReportTop.Name = "pnlReportTop";
            this.pnlReportTop.Size = new System.Drawing.Size(392, 24);
            this.pnlReportTop.TabIndex = 0;
            // 
            // lblPleaseWait
            // 
            this.lblPleaseWait.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPleaseWait.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPleaseWait.Location = new System.Drawing.Point(222, 0);
            this.lblPleaseWait.Name = "lblPleaseWait";
            this.lblPleaseWait.Size = new System.Drawing.Size(128, 20);
            this.lblPleaseWait.TabIndex = 5;
            this.lblPleaseWait.Text = "    Loading... please wait";
            this.lblPleaseWait.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPleaseWait.Visible = false;
            // 
            // btnCloseReport
            // 
            this.btnCloseReport.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCloseReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseReport.ImageIndex = 12;
            this.btnCloseReport.ImageList = this.btnImgList;
            this.btnCloseReport.Location = new System.Drawing.Point(199, 0);
            this.btnCloseReport.Name = "btnCloseReport";
            this.btnCloseReport.Size = new System.Drawing.Size(23, 20);
            this.btnCloseReport.TabIndex = 10;
            this.toolTip1.SetToolTip(this.btnCloseReport, "Return to Great Budget");
            this.btnCloseReport.Click += new System.EventHandler(this.btnCloseReport_Click);
            // 
            // btnReportView
            // 
            this.btnReportView.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReportView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReportView.ImageIndex = 7;
            this.btnReportView.ImageList = this.btnImgList;
            this.btnReportView.Location = new System.Drawing.Point(176, 0);
            this.btnReportView.Name = "btnReportView";
            this.btnReportView.Size = new System.Drawing.Size(23, 20);
            this.btnReportView.TabIndex = 9;
            this.toolTip1.SetToolTip(this.btnReportView, "Display the report selected");
            this.btnReportView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(160, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(16, 20);
            this.panel2.TabIndex = 8;
            // 
            // cboReports
            // 
            this.cboReports.Dock = System.Windows.Forms.DockStyle.Left;
            this.cboReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReports.Items.AddRange(new object[] {
            "Budget",
            "Details",
            "Fringes",
            "Risk",
            "Other"});
            this.cboReports.Location = new System.Drawing.Point(64, 0);
            this.cboReports.Name = "cboReports";
            this.cboReports.Size = new System.Drawing.Size(96, 21);
            this.cboReports.TabIndex = 1;
            this.toolTip1.SetToolTip(this.cboReports, "Report to display");
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "     Reports:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.progressBar1.Location = new System.Drawing.Point(263, 0);
            this.progressBar1.Maximum = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(130, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 17;
            this.toolTip1.SetToolTip(this.progressBar1, "Percent of calculations completed");
            this.progressBar1.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHelp.ImageIndex = 10;
            this.btnHelp.ImageList = this.btnImgList;
            this.btnHelp.Location = new System.Drawing.Point(393, 0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(23, 23);
            this.btnHelp.TabIndex = 5;
            this.btnHelp.TabStop = false;
            this.toolTip1.SetToolTip(this.btnHelp, "View the help file");
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ImageIndex = 2;
            this.btnSave.ImageList = this.btnImgList;
            this.btnSave.Location = new System.Drawing.Point(46, 0);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(23, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.TabStop = false;
            this.toolTip1.SetToolTip(this.btnSave, "Save the budget");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRisk
            // 
            this.btnRisk.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnRisk.Enabled = false;
            this.btnRisk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRisk.ImageIndex = 6;
            this.btnRisk.ImageList = this.btnImgList;
            this.btnRisk.Location = new System.Drawing.Point(186, 0);
            this.btnRisk.Name = "btnRisk";
            this.btnRisk.Size = new System.Drawing.Size(23, 23);
            this.btnRisk.TabIndex = 8;
            this.btnRisk.TabStop = false;
            this.toolTip1.SetToolTip(this.btnRisk, "Run the risk assessment");
            this.btnRisk.Click += new System.EventHandler(this.btnRisk_Click);
            // 
            // btnReport
            // 
            this.btnReport.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnReport.Enabled = false;
            this.btnReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReport.ImageIndex = 7;
            this.btnReport.ImageList = this.btnImgList;
            this.btnReport.Location = new System.Drawing.Point(163, 0);
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(23, 23);
            this.btnReport.TabIndex = 6;
            this.btnReport.TabStop = false;
            this.toolTip1.SetToolTip(this.btnReport, "Create a report");
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSearch.Enabled = false;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.ImageIndex = 5;
            this.btnSearch.ImageList = this.btnImgList;
            this.btnSearch.Location = new System.Drawing.Point(132, 0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(23, 23);
            this.btnSearch.TabIndex = 18;
            this.toolTip1.SetToolTip(this.btnSearch, "View the search dialog");
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnProp
            // 
            this.btnProp.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnProp.Checked = true;
            this.btnProp.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnProp.Enabled = false;
            this.btnProp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProp.ImageIndex = 4;
            this.btnProp.ImageList = this.btnImgList;
            this.btnProp.Location = new System.Drawing.Point(109, 0);
            this.btnProp.Name = "btnProp";
            this.btnProp.Size = new System.Drawing.Size(23, 23);
            this.btnProp.TabIndex = 9;
            this.btnProp.TabStop = true;
            this.toolTip1.SetToolTip(this.btnProp, "View the properties");
            this.btnProp.Click += new System.EventHandler(this.btnProp_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.ImageIndex = 1;
            this.btnOpen.ImageList = this.btnImgList;
            this.btnOpen.Location = new System.Drawing.Point(23, 0);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(23, 23);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.TabStop = false;
            this.toolTip1.SetToolTip(this.btnOpen, "Open an existing budget");
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnWiz
            // 
            this.btnWiz.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnWiz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWiz.ImageIndex = 0;
            this.btnWiz.ImageList = this.btnImgList;
            this.btnWiz.Location = new System.Drawing.Point(0, 0);
            this.btnWiz.Name = "btnWiz";
            this.btnWiz.Size = new System.Drawing.Size(23, 23);
            this.btnWiz.TabIndex = 0;
            this.btnWiz.TabStop = false;
            this.toolTip1.SetToolTip(this.btnWiz, "Start the Wizard");
            this.btnWiz.Click += new System.EventHandler(this.btnWiz_Click);
            // 
            // btnEditDef
            // 
            this.btnEditDef.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEditDef.Enabled = false;
            this.btnEditDef.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditDef.ImageIndex = 11;
            this.btnEditDef.ImageList = this.btnImgList;
            this.btnEditDef.Location = new System.Drawing.Point(217, 0);
            this.btnEditDef.Name = "btnEditDef";
            this.btnEditDef.Size = new System.Drawing.Size(23, 23);
            this.btnEditDef.TabIndex = 20;
            this.btnEditDef.TabStop = false;
            this.toolTip1.SetToolTip(this.btnEditDef, "Modify definitions");
            this.btnEditDef.Click += new System.EventHandler(this.btnEditDef_Click);
            // 
            // btnEditFringe
            // 
            this.btnEditFringe.BackColor = System.Drawing.SystemColors.Control;
            this.btnEditFringe.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEditFringe.Enabled = false;
            this.btnEditFringe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditFringe.ImageIndex = 9;
            this.btnEditFringe.ImageList = this.btnImgList;
            this.btnEditFringe.Location = new System.Drawing.Point(240, 0);
            this.btnEditFringe.Name = "btnEditFringe";
            this.btnEditFringe.Size = new System.Drawing.Size(23, 23);
            this.btnEditFringe.TabIndex = 21;
            this.btnEditFringe.TabStop = false;
            this.toolTip1.SetToolTip(this.btnEditFringe, "Modify fringes");
            this.btnEditFringe.Click += new System.EventHandler(this.btnEditFringe_Click);
            // 
            // btnAllGrid
            // 
            this.btnAllGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnAllGrid.Enabled = false;
            this.btnAllGrid.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAllGrid.ImageIndex = 3;
            this.btnAllGrid.ImageList = this.btnImgList;
            this.btnAllGrid.Location = new System.Drawing.Point(77, 0);
            this.btnAllGrid.Name = "btnAllGrid";
            this.btnAllGrid.Size = new System.Drawing.Size(24, 23);
            this.btnAllGrid.TabIndex = 22;
            this.btnAllGrid.TabStop = false;
            this.toolTip1.SetToolTip(this.btnAllGrid, "Maximize view of the budget");
            this.btnAllGrid.Click += new System.EventHandler(this.btnAllGrid_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 683);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1,
            this.sbPanelHint,
            this.CapsLockPanel,
            this.NumLockPanel});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(1072, 22);
            this.statusBar1.TabIndex = 6;
            this.statusBar1.Text = "Ready";
            this.statusBarPanel1.Text = "Ready";
            this.sbPanelHint.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.sbPanelHint.Width = 863;
            this.CapsLockPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.CapsLockPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.CapsLockPanel.MinWidth = 45;
            this.CapsLockPanel.Width = 45;
            // 
            // NumLockPanel
            // 
            this.NumLockPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.NumLockPanel.MinWidth = 48;
            this.NumLockPanel.Width = 48;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.RestoreDirectory = true;
            // 
            // pnlButton
            // 
            this.pnlButton.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlButton.Controls.Add(this.btnHelp);
            this.pnlButton.Controls.Add(this.progressBar1);
            this.pnlButton.Controls.Add(this.btnEditFringe);
            this.pnlButton.Controls.Add(this.btnEditDef);
            this.pnlButton.Controls.Add(this.btnSpace2);
            this.pnlButton.Controls.Add(this.btnRisk);
            this.pnlButton.Controls.Add(this.btnReport);
            this.pnlButton.Controls.Add(this.btnSpace3);
            this.pnlButton.Controls.Add(this.btnSearch);
            this.pnlButton.Controls.Add(this.btnProp);
            this.pnlButton.Controls.Add(this.panel1);
            this.pnlButton.Controls.Add(this.btnAllGrid);
            this.pnlButton.Controls.Add(this.btnSpace1);
            this.pnlButton.Controls.Add(this.btnSave);
            this.pnlButton.Controls.Add(this.btnOpen);
            this.pnlButton.Controls.Add(this.btnWiz);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButton.Location = new System.Drawing.Point(0, 0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(1016, 27);
            this.pnlButton.TabIndex = 7;
            // 
            // btnSpace2
            // 
            this.btnSpace2.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSpace2.Location = new System.Drawing.Point(209, 0);
            this.btnSpace2.Name = "btnSpace2";
            this.btnSpace2.Size = new System.Drawing.Size(8, 23);
            this.btnSpace2.TabIndex = 7;
            // 
            // btnSpace3
            // 
            this.btnSpace3.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSpace3.Location = new System.Drawing.Point(155, 0);
            this.btnSpace3.Name = "btnSpace3";
            this.btnSpace3.Size = new System.Drawing.Size(8, 23);
            this.btnSpace3.TabIndex = 19;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(101, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(8, 23);
            this.panel1.TabIndex = 23;
            // 
            // btnSpace1
            // 
            this.btnSpace1.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnSpace1.Location = new System.Drawing.Point(69, 0);
            this.btnSpace1.Name = "btnSpace1";
            this.btnSpace1.Size = new System.Drawing.Size(8, 23);
            this.btnSpace1.TabIndex = 4;
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.pnlRight);
            this.pnlMain.Controls.Add(this.splitMain);
            this.pnlMain.Controls.Add(this.pnlLeft);
            this.pnlMain.Controls.Add(this.pnlButton);
            this.pnlMain.Location = new System.Drawing.Point(8, 8);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(1016, 632);
            this.pnlMain.TabIndex = 8;
            // 
            // splitMain
            // 
            this.splitMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitMain.Location = new System.Drawing.Point(272, 27);
            this.splitMain.Name = "splitMain";
            this.splitMain.Size = new System.Drawing.Size(5, 605);
            this.splitMain.TabIndex = 8;
            this.splitMain.TabStop = false;
            this.splitMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitMain_SplitterMoved);
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miFile,
            this.miEdit,
            this.miView,
            this.miTools,
            this.miHelp});
            // 
            // miFile
            // 
            this.miFile.Index = 0;
            this.miFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miNew,
            this.miOpen,
            this.miBreak2,
            this.miSaveAs,
            this.miPrint,
            this.miExport,
            this.miBreak3,
            this.miExit});
            this.miFile.Text = "&File";
            // 
            // miNew
            // 
            this.miNew.Index = 0;
            this.miNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.miNew.Text = "&New";
            this.miNew.Click += new System.EventHandler(this.miNew_Click);
            // 
            // miOpen
            // 
            this.miOpen.Index = 1;
            this.miOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.miOpen.Text = "&Open...";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // miBreak2
            // 
            this.miBreak2.Index = 2;
            this.miBreak2.Text = "-";
            // 
            // miSaveAs
            // 
            this.miSaveAs.Enabled = false;
            this.miSaveAs.Index = 3;
            this.miSaveAs.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.miSaveAs.Text = "&Save...";
            this.miSaveAs.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miPrint
            // 
            this.miPrint.Enabled = false;
            this.miPrint.Index = 4;
            this.miPrint.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.miPrint.Text = "&Print...";
            this.miPrint.Click += new System.EventHandler(this.miPrint_Click);
            // 
            // miExport
            // 
            this.miExport.Enabled = false;
            this.miExport.Index = 5;
            this.miExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miMSProject,
            this.miExcel,
            this.miHTML});
            this.miExport.Text = "&Export";
            // 
            // miMSProject
            // 
            this.miMSProject.Index = 0;
            this.miMSProject.Text = "MS Project XML";
            this.miMSProject.Click += new System.EventHandler(this.miMSProject_Click);
            // 
            // miExcel
            // 
            this.miExcel.Index = 1;
            this.miExcel.Text = "MS Excel (*.xls)";
            this.miExcel.Click += new System.EventHandler(this.miExcel_Click);
            // 
            // miHTML
            // 
            this.miHTML.Index = 2;
            this.miHTML.Text = "Web Page (*.htm)";
            this.miHTML.Click += new System.EventHandler(this.miHTML_Click);
            // 
            // miBreak3
            // 
            this.miBreak3.Index = 6;
            this.miBreak3.Text = "-";
            // 
            // miExit
            // 
            this.miExit.Index = 7;
            this.miExit.Text = "E&xit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miEdit
            // 
            this.miEdit.Index = 1;
            this.miEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miDefs,
            this.miFringes,
            this.miBreak5,
            this.miInsert,
            this.miDelete});
            this.miEdit.Text = "&Edit";
            // 
            // miDefs
            // 
            this.miDefs.Enabled = false;
            this.miDefs.Index = 0;
            this.miDefs.Text = "&Definitions...";
            this.miDefs.Click += new System.EventHandler(this.miDefs_Click);
            // 
            // miFringes
            // 
            this.miFringes.Enabled = false;
            this.miFringes.Index = 1;
            this.miFringes.Text = "&Fringes...";
            this.miFringes.Click += new System.EventHandler(this.miFringes_Click);
            // 
            // miBreak5
            // 
            this.miBreak5.Index = 2;
            this.miBreak5.Text = "-";
            // 
            // miInsert
            // 
            this.miInsert.Enabled = false;
            this.miInsert.Index = 3;
            this.miInsert.Shortcut = System.Windows.Forms.Shortcut.Ins;
            this.miInsert.Text = "&Insert";
            this.miInsert.Click += new System.EventHandler(this.miInsert_Click);
            // 
            // miDelete
            // 
            this.miDelete.Enabled = false;
            this.miDelete.Index = 4;
            this.miDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.miDelete.Text = "&Delete";
            this.miDelete.Click += new System.EventHandler(this.miDelete_Click);
            // 
            // miView
            // 
            this.miView.Index = 2;
            this.miView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miDefTable,
            this.miMaxGrid,
            this.miBreak4,
            this.miTreecb,
            this.miTreeis});
            this.miView.Text = "&View";
            // 
            // miDefTable
            // 
            this.miDefTable.Enabled = false;
            this.miDefTable.Index = 0;
            this.miDefTable.Text = "My &Definitions";
            this.miDefTable.Click += new System.EventHandler(this.miDefTable_Click);
            // 
            // miMaxGrid
            // 
            this.miMaxGrid.Enabled = false;
            this.miMaxGrid.Index = 1;
            this.miMaxGrid.Text = "&Maximize Grid";
            this.miMaxGrid.Click += new System.EventHandler(this.miMaxGrid_Click);
            // 
            // miBreak4
            // 
            this.miBreak4.Index = 2;
            this.miBreak4.Text = "-";
            // 
            // miTreecb
            // 
            this.miTreecb.Enabled = false;
            this.miTreecb.Index = 3;
            this.miTreecb.Text = "Tree &Check Box";
            this.miTreecb.Click += new System.EventHandler(this.miTreecb_Click);
            // 
            // miTreeis
            // 
            this.miTreeis.Enabled = false;
            this.miTreeis.Index = 4;
            this.miTreeis.Text = "Tree Item &Status";
            this.miTreeis.Click += new System.EventHandler(this.miTreeis_Click);
            // 
            // miTools
            // 
            this.miTools.Index = 3;
            this.miTools.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miWizard,
            this.miAnalize,
            this.miReport,
            this.miversionManager,
            this.miBreak1,
            this.miSpell,
            this.miFind,
            this.miOptions});
            this.miTools.Text = "&Tools";
            // 
            // miWizard
            // 
            this.miWizard.Index = 0;
            this.miWizard.Shortcut = System.Windows.Forms.Shortcut.CtrlW;
            this.miWizard.Text = "&Wizard...";
            this.miWizard.Click += new System.EventHandler(this.miWizard_Click);
            // 
            // miAnalize
            // 
            this.miAnalize.Enabled = false;
            this.miAnalize.Index = 1;
            this.miAnalize.Text = "Risk &Assessment...";
            this.miAnalize.Click += new System.EventHandler(this.miAnalize_Click);
            // 
            // miReport
            // 
            this.miReport.Enabled = false;
            this.miReport.Index = 2;
            this.miReport.Text = "&Report";
            this.miReport.Click += new System.EventHandler(this.miReport_Click);
            // 
            // miversionManager
            // 
            this.miversionManager.Index = 3;
            this.miversionManager.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miVMNewversion,
            this.miVMWizard});
            this.miversionManager.Text = "&Snapshot Manager";
            // 
            // miVMNewversion
            // 
            this.miVMNewversion.Index = 0;
            this.miVMNewversion.Text = "&New Snapshot";
            this.miVMNewversion.Click += new System.EventHandler(this.miVMNewversion_Click);
            // 
            // miVMWizard
            // 
            this.miVMWizard.Index = 1;
            this.miVMWizard.Text = "&Manager...";
            this.miVMWizard.Click += new System.EventHandler(this.miVMWizard_Click);
            // 
            // miBreak1
            // 
            this.miBreak1.Index = 4;
            this.miBreak1.Text = "-";
            // 
            // miSpell
            // 
            this.miSpell.Index = 5;
            this.miSpell.Text = "Spell &Checker";
            this.miSpell.Click += new System.EventHandler(this.miSpell_Click);
            // 
            // miFind
            // 
            this.miFind.Enabled = false;
            this.miFind.Index = 6;
            this.miFind.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.miFind.Text = "&Find";
            this.miFind.Click += new System.EventHandler(this.miFind_Click);
            // 
            // miOptions
            // 
            this.miOptions.Index = 7;
            this.miOptions.Text = "&Options...";
            this.miOptions.Visible = false;
            // 
            // miHelp
            // 
            this.miHelp.Index = 4;
            this.miHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.miContents,
            this.miAbout});
            this.miHelp.Text = "&Help";
            // 
            // miContents
            // 
            this.miContents.Index = 0;
            this.miContents.Shortcut = System.Windows.Forms.Shortcut.F1;
            this.miContents.Text = "&Contents...";
            this.miContents.Click += new System.EventHandler(this.miContents_Click);
            // 
            // miAbout
            // 
            this.miAbout.Index = 1;
            this.miAbout.Text = "&About...";
            this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1072, 705);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.pnlReports);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Great Budget SOLSAVO Elite";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyUp);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeftBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lvDefs)).EndInit();
            this.pnlNewDef.ResumeLayout(false);
            this.pnlNewDefBottomBuff.ResumeLayout(false);
            this.pnlDefHint.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlRightBottom.ResumeLayout(false);
            this.pnlGridMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.pnlRightTop.ResumeLayout(false);
            this.pnlFind.ResumeLayout(false);
            this.pnlLocatedIn.ResumeLayout(false);
            this.pnlFindGrpBox.ResumeLayout(false);
            this.gbFind.ResumeLayout(false);
            this.pnlProperty.ResumeLayout(false);
            this.tcProperty.ResumeLayout(false);
            this.tabDesc.ResumeLayout(false);
            this.tabFringes.ResumeLayout(false);
            this.pnlFringeList.ResumeLayout(false);
            this.pnlFringeDesc.ResumeLayout(false);
            this.tabReview.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlPropertyLeft.ResumeLayout(false);
            this.gbCalculate.ResumeLayout(false);
            this.gbSettings.ResumeLayout(false);
            this.pnlReports.ResumeLayout(false);
            this.pnlReportTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbPanelHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CapsLockPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumLockPanel)).EndInit();
            this.pnlButton.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
