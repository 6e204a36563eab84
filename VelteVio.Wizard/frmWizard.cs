/*
 * Runs a modal wizard that leads the user from a start page through choosing a budget template,
 * reviewing its definitions and fringes, optionally editing them in grids, to a finish page, and
 * the same form is reused to edit a single definition or fringe list. A disabled vertical track
 * bar drives navigation: its ValueChanged handler calls SetPage, which turns the value into a tab
 * index, while the edit grids and the model list editor on pages 5 to 7 are reached by setting the
 * tab index directly. Selecting a template in lbModel loads the shared state used by later pages:
 * thisBudget, thisModelDefList and thisFringeList, all read from files named after m_modelName.
 * The public entry methods block in ShowDialog and then read what the dialog left in these fields.
 * Finish marks the budget to be kept and first copies any open grid into the lists.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;


using VelteVio.Library;
using VelteVio.Classes;

namespace VelteVio.Wizard
{
	/// <summary>
	/// Summary description for frmWizard.
	/// </summary>
	public class frmWizard : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Disabled vertical track bar whose Value, through SetPage, chooses the wizard page; Next
		/// and Back change this value rather than the tab control.
		/// </summary>
		private System.Windows.Forms.TrackBar trackBarTab;
		private System.Windows.Forms.Panel pnlBottom;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnHelp;
		/// <summary>
		/// The tab strip is shrunk to a one-pixel item height with fixed sizing, so the user cannot
		/// click between pages and only code switches them.
		/// </summary>
		private System.Windows.Forms.TabControl tcWiz;
		private System.Windows.Forms.Panel pnlTrackBar;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel pnlModel;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.ListBox lbModel;
		private System.Windows.Forms.TreeView tvPreview;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.RichTextBox tbFinish;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.RichTextBox tbDefDesc;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.ListView lvDef;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Panel pnlDefs;
		private System.Windows.Forms.GroupBox gbDef;
		private System.Windows.Forms.RichTextBox tbWhatIsDef;
		private System.Windows.Forms.GroupBox gbFringe;
		private System.Windows.Forms.RichTextBox tbWhatIsFringe;
		private System.Windows.Forms.Panel pnlFringes;
		private System.Windows.Forms.ListView lvFringe;
		private System.Windows.Forms.RichTextBox tbFringeDesc;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.Button btnModifyDef;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button btnModifyFringe;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabPage tabPage6;
        public System.Windows.Forms.CheckBox cbShowStart;
		private System.Windows.Forms.ImageList treeImgList;
		/// <summary>
		/// Model loaded for the selected template by GetSelectedModel; after Finish, StartWizard
		/// returns it with the definition and fringe lists attached, otherwise it returns null.
		/// </summary>
		private VelteVio.Classes.FenmevelBudget thisBudget;
		/// <summary>
		/// Definitions loaded from the selected model's .gmd file, or rebuilt from gridEdit rows by
		/// BuildNewDefList; ShowModelDefs and MakeBudgetDefList put them first.
		/// </summary>
		private VelteVio.Classes.FenmevelBudgetDefList thisModelDefList;
        /// <summary>
        /// Second definition list: its entries are listed after the model's with ScopeFile, and its
        /// RenamedDefList records renames made in gridEdit. It is recreated empty after every
        /// dialog run and set to null when a single-list definition edit is cancelled.
        /// </summary>
        private VelteVio.Classes.FenmevelBudgetDefList thisBudgetDefList;
		/// <summary>
		/// Template descriptions shown in lbModel in the same order, taken from
		/// FenmevelWizard.TemplateList or loaded from a models file the user picks.
		/// </summary>
		private VelteVio.Classes.FenmevelTemplateDescriptionList myModelList;
		/// <summary>
		/// Templates found in the model directory but not in the planned list; index-aligned with
		/// lbAvailable.
		/// </summary>
		private VelteVio.Classes.FenmevelTemplateDescriptionList availableList;
		/// <summary>
		/// Templates the model list editor writes out when Next is pressed on page 7; index-aligned
		/// with lbInclude.
		/// </summary>
		private VelteVio.Classes.FenmevelTemplateDescriptionList plannedModelList;
		/// <summary>
		/// Fringes loaded from the model's .gmf file or rebuilt from gridFringe; its
		/// RenamedFringeList records fringe renames for btnNext_Click to apply.
		/// </summary>
		private VelteVio.Classes.FenmevelUserFringeList thisFringeList;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.Button btnFindModelList;
		private System.Windows.Forms.Label lblModelListNotFound;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		/// <summary>
		/// Set only by Finish; StartWizard drops the budget when this is still false after the
		/// dialog closes.
		/// </summary>
		private bool bKeepTemplate = false;
		/// <summary>
		/// True for the full wizard; the single-list edit methods set it false, which changes what
		/// Cancel and Escape do on pages 5 and 6.
		/// </summary>
		private bool bFullWizard = true;
		private System.Windows.Forms.Button btnFinish;
		private System.Windows.Forms.Panel pnlTutorial;
		private System.Windows.Forms.Button btnShowTutHelp;
		private System.Windows.Forms.Button btnNextTutorial;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.RichTextBox richTextBox2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Button btnModifyModelList;
		private System.Windows.Forms.Button btnModifyThisModel;
		public System.Windows.Forms.CheckBox cbShowTutorialMessage;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.Panel pnlAvailable;
		private System.Windows.Forms.ListBox lbAvailable;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Panel pnlInclude;
		private System.Windows.Forms.ListBox lbInclude;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Button btnInclude;
		private System.Windows.Forms.Button btnExclude;
		private System.Windows.Forms.RichTextBox tbAvailable;
		private System.Windows.Forms.RichTextBox tbInclude;
		private System.Windows.Forms.TabControl tcModelPreview;
		private System.Windows.Forms.TabPage tabPageModelPreviewTree;
		private System.Windows.Forms.TabPage tabPageModelPreviewDesc;
		private System.Windows.Forms.RichTextBox tbModelDesc;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.Button btnUp;
		/// <summary>
		/// Folder of the help files; LaunchHelp and the tutorial button append a backslash and a
		/// file name to it.
		/// </summary>
		private string m_helpFilePath = "";
		/// <summary>
		/// Name of the selected template, from which the .gmb, .gmd and .gmf file names are built.
		/// </summary>
		private string m_modelName = "";
        /// <summary>
        /// Definition grid on page 5: row 0 is the header, columns 1 to 3 hold name, rate and
        /// description, and the last row is the read-only "(New)" placeholder.
        /// </summary>
        private GridControl gridEdit;
        /// <summary>
        /// Fringe grid on page 6 with the same name, rate and description columns;
        /// BuildNewFringeList reads rows 1 to RowCount - 1.
        /// </summary>
        private GridControl gridFringe;
        /// <summary>
        /// Wait window created and shown by Finish.
        /// </summary>
        public FenmevelFrmWait FrmWait;
		public frmWizard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// These start empty so the model list editor, ShowModelDefs and MakeBudgetDefList have
			// a list to work on before any model file is loaded.
			plannedModelList = new FenmevelTemplateDescriptionList();
			thisModelDefList = new FenmevelBudgetDefList();
			thisBudgetDefList = new FenmevelBudgetDefList();
			// The "EllipsisText" cell type must be registered before any cell is given that
			// CellType, as the placeholder rows are later.
			gridEdit.CellModels.Add("EllipsisText", new EllipsisCellModel(this.gridEdit.Model));
			gridFringe.CellModels.Add("EllipsisText", new EllipsisCellModel(this.gridFringe.Model));

			// Add the tabs in the order I need for this to work
			tcWiz.TabPages.Clear();
			// Collection index 0 to 7 now matches tabPage1 to tabPage8. SetPage, the Cancel switch
			// and the edit buttons all rely on these indexes rather than on the designer order.
			tcWiz.TabPages.Add(tabPage1);
			tcWiz.TabPages.Add(tabPage2);
			tcWiz.TabPages.Add(tabPage3);
			tcWiz.TabPages.Add(tabPage4);
			tcWiz.TabPages.Add(tabPage5);
			tcWiz.TabPages.Add(tabPage6);
			tcWiz.TabPages.Add(tabPage7);
			tcWiz.TabPages.Add(tabPage8);
			// The tutorial panel is stretched over the whole client area. It is first in the
			// form's Controls collection, so it sits on top of the wizard until hidden.
			pnlTutorial.Location =  new Point(0, 0);
			// 504 by 296 is slightly larger than the 498 by 293 client area, so the panel hides
			// the track bar, pages and buttons completely.
			pnlTutorial.Width = 504;
			pnlTutorial.Height = 296;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the tree image list; the controls themselves are disposed through
			// base.Dispose.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWizard));
            this.trackBarTab = new System.Windows.Forms.TrackBar();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.cbShowStart = new System.Windows.Forms.CheckBox();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.tcWiz = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lblModelListNotFound = new System.Windows.Forms.Label();
            this.btnFindModelList = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.gbDef = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnModifyDef = new System.Windows.Forms.Button();
            this.tbWhatIsDef = new System.Windows.Forms.RichTextBox();
            this.pnlDefs = new System.Windows.Forms.Panel();
            this.lvDef = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tbDefDesc = new System.Windows.Forms.RichTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tcModelPreview = new System.Windows.Forms.TabControl();
            this.tabPageModelPreviewDesc = new System.Windows.Forms.TabPage();
            this.tbModelDesc = new System.Windows.Forms.RichTextBox();
            this.tabPageModelPreviewTree = new System.Windows.Forms.TabPage();
            this.tvPreview = new System.Windows.Forms.TreeView();
            this.pnlModel = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.btnModifyModelList = new System.Windows.Forms.Button();
            this.lbModel = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.btnModifyThisModel = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tbFinish = new System.Windows.Forms.RichTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnExclude = new System.Windows.Forms.Button();
            this.btnInclude = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.pnlInclude = new System.Windows.Forms.Panel();
            this.tbInclude = new System.Windows.Forms.RichTextBox();
            this.lbInclude = new System.Windows.Forms.ListBox();
            this.label21 = new System.Windows.Forms.Label();
            this.pnlAvailable = new System.Windows.Forms.Panel();
            this.tbAvailable = new System.Windows.Forms.RichTextBox();
            this.lbAvailable = new System.Windows.Forms.ListBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.gridFringe = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.gridEdit = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gbFringe = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnModifyFringe = new System.Windows.Forms.Button();
            this.tbWhatIsFringe = new System.Windows.Forms.RichTextBox();
            this.pnlFringes = new System.Windows.Forms.Panel();
            this.lvFringe = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tbFringeDesc = new System.Windows.Forms.RichTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.treeImgList = new System.Windows.Forms.ImageList(this.components);
            this.pnlTrackBar = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlTutorial = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnShowTutHelp = new System.Windows.Forms.Button();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cbShowTutorialMessage = new System.Windows.Forms.CheckBox();
            this.btnNextTutorial = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTab)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.tcWiz.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.gbDef.SuspendLayout();
            this.pnlDefs.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tcModelPreview.SuspendLayout();
            this.tabPageModelPreviewDesc.SuspendLayout();
            this.tabPageModelPreviewTree.SuspendLayout();
            this.pnlModel.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.pnlInclude.SuspendLayout();
            this.pnlAvailable.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFringe)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEdit)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.gbFringe.SuspendLayout();
            this.pnlFringes.SuspendLayout();
            this.pnlTrackBar.SuspendLayout();
            this.pnlTutorial.SuspendLayout();
            this.SuspendLayout();
            // 
            // trackBarTab
            // 
            this.trackBarTab.Enabled = false;
            this.trackBarTab.Location = new System.Drawing.Point(16, 32);
            this.trackBarTab.Maximum = 4;
            this.trackBarTab.Name = "trackBarTab";
            this.trackBarTab.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarTab.Size = new System.Drawing.Size(42, 168);
            this.trackBarTab.TabIndex = 0;
            this.trackBarTab.TabStop = false;
            this.trackBarTab.Value = 4;
            this.trackBarTab.ValueChanged += new System.EventHandler(this.trackBarTab_ValueChanged);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.cbShowStart);
            this.pnlBottom.Controls.Add(this.btnFinish);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnHelp);
            this.pnlBottom.Controls.Add(this.btnBack);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(2, 243);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(494, 48);
            this.pnlBottom.TabIndex = 0;
            // 
            // cbShowStart
            // 
            this.cbShowStart.Checked = true;
            this.cbShowStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowStart.Location = new System.Drawing.Point(56, 12);
            this.cbShowStart.Name = "cbShowStart";
            this.cbShowStart.Size = new System.Drawing.Size(88, 28);
            this.cbShowStart.TabIndex = 5;
            this.cbShowStart.Text = "Show wizard on start";
            // 
            // btnFinish
            // 
            this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFinish.Enabled = false;
            this.btnFinish.Location = new System.Drawing.Point(416, 12);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 27);
            this.btnFinish.TabIndex = 4;
            this.btnFinish.TabStop = false;
            this.btnFinish.Text = "&Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(152, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.Location = new System.Drawing.Point(16, 8);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(27, 27);
            this.btnHelp.TabIndex = 0;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnBack
            // 
            this.btnBack.Enabled = false;
            this.btnBack.Location = new System.Drawing.Point(248, 12);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 27);
            this.btnBack.TabIndex = 2;
            this.btnBack.Text = "< &Back";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(328, 12);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 27);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "&Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // tcWiz
            // 
            this.tcWiz.Controls.Add(this.tabPage8);
            this.tcWiz.Controls.Add(this.tabPage7);
            this.tcWiz.Controls.Add(this.tabPage6);
            this.tcWiz.Controls.Add(this.tabPage1);
            this.tcWiz.Controls.Add(this.tabPage3);
            this.tcWiz.Controls.Add(this.tabPage2);
            this.tcWiz.Controls.Add(this.tabPage5);
            this.tcWiz.Controls.Add(this.tabPage4);
            this.tcWiz.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcWiz.ItemSize = new System.Drawing.Size(0, 1);
            this.tcWiz.Location = new System.Drawing.Point(108, 2);
            this.tcWiz.Name = "tcWiz";
            this.tcWiz.SelectedIndex = 0;
            this.tcWiz.Size = new System.Drawing.Size(388, 241);
            this.tcWiz.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcWiz.TabIndex = 1;
            this.tcWiz.TabStop = false;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.lblModelListNotFound);
            this.tabPage1.Controls.Add(this.btnFindModelList);
            this.tabPage1.Controls.Add(this.richTextBox1);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(380, 232);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // lblModelListNotFound
            // 
            this.lblModelListNotFound.Location = new System.Drawing.Point(16, 176);
            this.lblModelListNotFound.Name = "lblModelListNotFound";
            this.lblModelListNotFound.Size = new System.Drawing.Size(256, 40);
            this.lblModelListNotFound.TabIndex = 4;
            this.lblModelListNotFound.Text = "The list of available models could not be found.  Click the find button to locat" +
                "e the list or the cancel button to cancel the wizard.";
            this.lblModelListNotFound.Visible = false;
            // 
            // btnFindModelList
            // 
            this.btnFindModelList.BackColor = System.Drawing.SystemColors.Control;
            this.btnFindModelList.Location = new System.Drawing.Point(288, 176);
            this.btnFindModelList.Name = "btnFindModelList";
            this.btnFindModelList.TabIndex = 3;
            this.btnFindModelList.Text = "Find";
            this.btnFindModelList.Visible = false;
            this.btnFindModelList.Click += new System.EventHandler(this.btnFindModelList_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Location = new System.Drawing.Point(40, 64);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(264, 80);
            this.richTextBox1.TabIndex = 2;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "The AutoContent Wizard gets you started by providing a framework for your budget." +
                "  Selecting a budget type provides a budget model that includes many common items" +
                " required to complete the project.  You can modify your budget to meet your spec" +
                "ific requirements.";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Black;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(232, 23);
            this.label6.TabIndex = 1;
            this.label6.Text = "      AutoContent Wizard";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.gbDef);
            this.tabPage3.Controls.Add(this.pnlDefs);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Location = new System.Drawing.Point(4, 5);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(380, 232);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "tabPage3";
            // 
            // gbDef
            // 
            this.gbDef.Controls.Add(this.label14);
            this.gbDef.Controls.Add(this.btnModifyDef);
            this.gbDef.Controls.Add(this.tbWhatIsDef);
            this.gbDef.Location = new System.Drawing.Point(200, 32);
            this.gbDef.Name = "gbDef";
            this.gbDef.Size = new System.Drawing.Size(176, 184);
            this.gbDef.TabIndex = 7;
            this.gbDef.TabStop = false;
            this.gbDef.Text = "What is a definition?";
            // 
            // label14
            // 
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Location = new System.Drawing.Point(23, 161);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(150, 20);
            this.label14.TabIndex = 10;
            this.label14.Text = "Modify these definitions";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnModifyDef
            // 
            this.btnModifyDef.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnModifyDef.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyDef.Image")));
            this.btnModifyDef.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnModifyDef.Location = new System.Drawing.Point(3, 161);
            this.btnModifyDef.Name = "btnModifyDef";
            this.btnModifyDef.Size = new System.Drawing.Size(20, 20);
            this.btnModifyDef.TabIndex = 9;
            this.btnModifyDef.Click += new System.EventHandler(this.btnModifyDef_Click);
            // 
            // tbWhatIsDef
            // 
            this.tbWhatIsDef.BackColor = System.Drawing.SystemColors.Control;
            this.tbWhatIsDef.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbWhatIsDef.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbWhatIsDef.Location = new System.Drawing.Point(3, 16);
            this.tbWhatIsDef.Name = "tbWhatIsDef";
            this.tbWhatIsDef.Size = new System.Drawing.Size(170, 145);
            this.tbWhatIsDef.TabIndex = 8;
            this.tbWhatIsDef.TabStop = false;
            this.tbWhatIsDef.Text = "Use a definition in place of a number. Definitions are easier to understand and " +
                "easier to modify.  If you change the value of a definition, the budget is recalc" +
                "ulated using the new value.";
            // 
            // pnlDefs
            // 
            this.pnlDefs.Controls.Add(this.lvDef);
            this.pnlDefs.Controls.Add(this.tbDefDesc);
            this.pnlDefs.Controls.Add(this.label9);
            this.pnlDefs.Location = new System.Drawing.Point(8, 32);
            this.pnlDefs.Name = "pnlDefs";
            this.pnlDefs.Size = new System.Drawing.Size(176, 184);
            this.pnlDefs.TabIndex = 6;
            // 
            // lvDef
            // 
            this.lvDef.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                    this.columnHeader1,
                                                                                    this.columnHeader2});
            this.lvDef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDef.Location = new System.Drawing.Point(0, 16);
            this.lvDef.MultiSelect = false;
            this.lvDef.Name = "lvDef";
            this.lvDef.Size = new System.Drawing.Size(176, 136);
            this.lvDef.TabIndex = 3;
            this.lvDef.View = System.Windows.Forms.View.Details;
            this.lvDef.SelectedIndexChanged += new System.EventHandler(this.lvDef_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 95;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbDefDesc
            // 
            this.tbDefDesc.BackColor = System.Drawing.SystemColors.Control;
            this.tbDefDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbDefDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbDefDesc.Location = new System.Drawing.Point(0, 152);
            this.tbDefDesc.Name = "tbDefDesc";
            this.tbDefDesc.ReadOnly = true;
            this.tbDefDesc.Size = new System.Drawing.Size(176, 32);
            this.tbDefDesc.TabIndex = 2;
            this.tbDefDesc.TabStop = false;
            this.tbDefDesc.Text = "";
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(176, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Definitions:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(280, 23);
            this.label10.TabIndex = 0;
            this.label10.Text = "Pre defined definitions and values for this model:";
            this.label10.UseMnemonic = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tcModelPreview);
            this.tabPage2.Controls.Add(this.pnlModel);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.label17);
            this.tabPage2.Controls.Add(this.btnModifyThisModel);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(380, 232);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            // 
            // tcModelPreview
            // 
            this.tcModelPreview.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tcModelPreview.Controls.Add(this.tabPageModelPreviewDesc);
            this.tcModelPreview.Controls.Add(this.tabPageModelPreviewTree);
            this.tcModelPreview.Location = new System.Drawing.Point(188, 32);
            this.tcModelPreview.Multiline = true;
            this.tcModelPreview.Name = "tcModelPreview";
            this.tcModelPreview.SelectedIndex = 0;
            this.tcModelPreview.Size = new System.Drawing.Size(184, 168);
            this.tcModelPreview.TabIndex = 3;
            this.tcModelPreview.TabStop = false;
            // 
            // tabPageModelPreviewDesc
            // 
            this.tabPageModelPreviewDesc.Controls.Add(this.tbModelDesc);
            this.tabPageModelPreviewDesc.Location = new System.Drawing.Point(4, 25);
            this.tabPageModelPreviewDesc.Name = "tabPageModelPreviewDesc";
            this.tabPageModelPreviewDesc.Size = new System.Drawing.Size(176, 139);
            this.tabPageModelPreviewDesc.TabIndex = 1;
            this.tabPageModelPreviewDesc.Text = " Description ";
            // 
            // tbModelDesc
            // 
            this.tbModelDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbModelDesc.Location = new System.Drawing.Point(0, 0);
            this.tbModelDesc.Name = "tbModelDesc";
            this.tbModelDesc.ReadOnly = true;
            this.tbModelDesc.Size = new System.Drawing.Size(176, 139);
            this.tbModelDesc.TabIndex = 0;
            this.tbModelDesc.Text = "";
            // 
            // tabPageModelPreviewTree
            // 
            this.tabPageModelPreviewTree.Controls.Add(this.tvPreview);
            this.tabPageModelPreviewTree.Location = new System.Drawing.Point(4, 25);
            this.tabPageModelPreviewTree.Name = "tabPageModelPreviewTree";
            this.tabPageModelPreviewTree.Size = new System.Drawing.Size(176, 139);
            this.tabPageModelPreviewTree.TabIndex = 0;
            this.tabPageModelPreviewTree.Text = "   Preview   ";
            // 
            // tvPreview
            // 
            this.tvPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvPreview.ImageIndex = -1;
            this.tvPreview.Location = new System.Drawing.Point(0, 0);
            this.tvPreview.Name = "tvPreview";
            this.tvPreview.SelectedImageIndex = -1;
            this.tvPreview.Size = new System.Drawing.Size(176, 139);
            this.tvPreview.TabIndex = 1;
            // 
            // pnlModel
            // 
            this.pnlModel.Controls.Add(this.label16);
            this.pnlModel.Controls.Add(this.btnModifyModelList);
            this.pnlModel.Controls.Add(this.lbModel);
            this.pnlModel.Controls.Add(this.label8);
            this.pnlModel.Location = new System.Drawing.Point(8, 32);
            this.pnlModel.Name = "pnlModel";
            this.pnlModel.Size = new System.Drawing.Size(176, 184);
            this.pnlModel.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Location = new System.Drawing.Point(20, 163);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(156, 21);
            this.label16.TabIndex = 12;
            this.label16.Text = "Modify model list";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnModifyModelList
            // 
            this.btnModifyModelList.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnModifyModelList.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyModelList.Image")));
            this.btnModifyModelList.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnModifyModelList.Location = new System.Drawing.Point(0, 163);
            this.btnModifyModelList.Name = "btnModifyModelList";
            this.btnModifyModelList.Size = new System.Drawing.Size(20, 21);
            this.btnModifyModelList.TabIndex = 11;
            this.btnModifyModelList.Click += new System.EventHandler(this.btnModifyModelList_Click);
            // 
            // lbModel
            // 
            this.lbModel.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbModel.Location = new System.Drawing.Point(0, 16);
            this.lbModel.Name = "lbModel";
            this.lbModel.Size = new System.Drawing.Size(176, 147);
            this.lbModel.TabIndex = 1;
            this.lbModel.SelectedIndexChanged += new System.EventHandler(this.lbModel_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(176, 16);
            this.label8.TabIndex = 0;
            this.label8.Text = "Models:";
            this.label8.UseMnemonic = false;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(264, 23);
            this.label7.TabIndex = 0;
            this.label7.Text = "Select the type of budget you are going to prepare:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.UseMnemonic = false;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(212, 196);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(128, 21);
            this.label17.TabIndex = 12;
            this.label17.Text = "Modify this model";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnModifyThisModel
            // 
            this.btnModifyThisModel.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnModifyThisModel.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyThisModel.Image")));
            this.btnModifyThisModel.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnModifyThisModel.Location = new System.Drawing.Point(192, 196);
            this.btnModifyThisModel.Name = "btnModifyThisModel";
            this.btnModifyThisModel.Size = new System.Drawing.Size(20, 21);
            this.btnModifyThisModel.TabIndex = 11;
            this.btnModifyThisModel.Click += new System.EventHandler(this.btnModifyThisModel_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.tbFinish);
            this.tabPage5.Controls.Add(this.label13);
            this.tabPage5.Location = new System.Drawing.Point(4, 5);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(380, 232);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "tabPage5";
            // 
            // tbFinish
            // 
            this.tbFinish.BackColor = System.Drawing.Color.White;
            this.tbFinish.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbFinish.Cursor = System.Windows.Forms.Cursors.Default;
            this.tbFinish.Location = new System.Drawing.Point(32, 136);
            this.tbFinish.Name = "tbFinish";
            this.tbFinish.ReadOnly = true;
            this.tbFinish.Size = new System.Drawing.Size(256, 48);
            this.tbFinish.TabIndex = 4;
            this.tbFinish.TabStop = false;
            this.tbFinish.Text = "Those are all the answers that the AutoContent Wizard needs to create your budget" +
                ".  Choose Finish to view your budget model.";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Black;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(144, 72);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(232, 23);
            this.label13.TabIndex = 3;
            this.label13.Text = "      AutoContent Wizard";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.btnDown);
            this.tabPage8.Controls.Add(this.btnUp);
            this.tabPage8.Controls.Add(this.btnExclude);
            this.tabPage8.Controls.Add(this.btnInclude);
            this.tabPage8.Controls.Add(this.label18);
            this.tabPage8.Controls.Add(this.pnlInclude);
            this.tabPage8.Controls.Add(this.pnlAvailable);
            this.tabPage8.Location = new System.Drawing.Point(4, 5);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(380, 232);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "tabPage8";
            // 
            // btnDown
            // 
            this.btnDown.Image = ((System.Drawing.Image)(resources.GetObject("btnDown.Image")));
            this.btnDown.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnDown.Location = new System.Drawing.Point(176, 168);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(27, 27);
            this.btnDown.TabIndex = 8;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Image = ((System.Drawing.Image)(resources.GetObject("btnUp.Image")));
            this.btnUp.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnUp.Location = new System.Drawing.Point(177, 136);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(27, 27);
            this.btnUp.TabIndex = 7;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnExclude
            // 
            this.btnExclude.Image = ((System.Drawing.Image)(resources.GetObject("btnExclude.Image")));
            this.btnExclude.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnExclude.Location = new System.Drawing.Point(176, 96);
            this.btnExclude.Name = "btnExclude";
            this.btnExclude.Size = new System.Drawing.Size(27, 27);
            this.btnExclude.TabIndex = 6;
            this.btnExclude.Click += new System.EventHandler(this.btnExclude_Click);
            // 
            // btnInclude
            // 
            this.btnInclude.Image = ((System.Drawing.Image)(resources.GetObject("btnInclude.Image")));
            this.btnInclude.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnInclude.Location = new System.Drawing.Point(177, 64);
            this.btnInclude.Name = "btnInclude";
            this.btnInclude.Size = new System.Drawing.Size(27, 27);
            this.btnInclude.TabIndex = 5;
            this.btnInclude.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnInclude.Click += new System.EventHandler(this.btnInclude_Click);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 8);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(336, 23);
            this.label18.TabIndex = 4;
            this.label18.Text = "Models available for inclusion are in the list on the left,";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label18.UseMnemonic = false;
            // 
            // pnlInclude
            // 
            this.pnlInclude.Controls.Add(this.tbInclude);
            this.pnlInclude.Controls.Add(this.lbInclude);
            this.pnlInclude.Controls.Add(this.label21);
            this.pnlInclude.Location = new System.Drawing.Point(208, 32);
            this.pnlInclude.Name = "pnlInclude";
            this.pnlInclude.Size = new System.Drawing.Size(164, 184);
            this.pnlInclude.TabIndex = 3;
            // 
            // tbInclude
            // 
            this.tbInclude.BackColor = System.Drawing.SystemColors.Control;
            this.tbInclude.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbInclude.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbInclude.Location = new System.Drawing.Point(0, 160);
            this.tbInclude.Name = "tbInclude";
            this.tbInclude.ReadOnly = true;
            this.tbInclude.Size = new System.Drawing.Size(164, 24);
            this.tbInclude.TabIndex = 4;
            this.tbInclude.TabStop = false;
            this.tbInclude.Text = "Description";
            // 
            // lbInclude
            // 
            this.lbInclude.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbInclude.Location = new System.Drawing.Point(0, 16);
            this.lbInclude.Name = "lbInclude";
            this.lbInclude.Size = new System.Drawing.Size(164, 160);
            this.lbInclude.TabIndex = 1;
            this.lbInclude.SelectedIndexChanged += new System.EventHandler(this.lbInclude_SelectedIndexChanged);
            this.lbInclude.Enter += new System.EventHandler(this.lbInclude_Enter);
            // 
            // label21
            // 
            this.label21.Dock = System.Windows.Forms.DockStyle.Top;
            this.label21.Location = new System.Drawing.Point(0, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(164, 16);
            this.label21.TabIndex = 0;
            this.label21.Text = "Include:";
            this.label21.UseMnemonic = false;
            // 
            // pnlAvailable
            // 
            this.pnlAvailable.Controls.Add(this.tbAvailable);
            this.pnlAvailable.Controls.Add(this.lbAvailable);
            this.pnlAvailable.Controls.Add(this.label19);
            this.pnlAvailable.Location = new System.Drawing.Point(8, 32);
            this.pnlAvailable.Name = "pnlAvailable";
            this.pnlAvailable.Size = new System.Drawing.Size(164, 184);
            this.pnlAvailable.TabIndex = 2;
            // 
            // tbAvailable
            // 
            this.tbAvailable.BackColor = System.Drawing.SystemColors.Control;
            this.tbAvailable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbAvailable.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbAvailable.Location = new System.Drawing.Point(0, 160);
            this.tbAvailable.Name = "tbAvailable";
            this.tbAvailable.ReadOnly = true;
            this.tbAvailable.Size = new System.Drawing.Size(164, 24);
            this.tbAvailable.TabIndex = 3;
            this.tbAvailable.TabStop = false;
            this.tbAvailable.Text = "Description";
            // 
            // lbAvailable
            // 
            this.lbAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbAvailable.Location = new System.Drawing.Point(0, 16);
            this.lbAvailable.Name = "lbAvailable";
            this.lbAvailable.Size = new System.Drawing.Size(164, 160);
            this.lbAvailable.TabIndex = 1;
            this.lbAvailable.SelectedIndexChanged += new System.EventHandler(this.lbAvailable_SelectedIndexChanged);
            this.lbAvailable.Enter += new System.EventHandler(this.lbAvailable_Enter);
            // 
            // label19
            // 
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(164, 16);
            this.label19.TabIndex = 0;
            this.label19.Text = "Available:";
            this.label19.UseMnemonic = false;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.gridFringe);
            this.tabPage7.Location = new System.Drawing.Point(4, 5);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(380, 232);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "tabPage7";
            // 
            // gridFringe
            // 
            this.gridFringe.ColCount = 3;
            this.gridFringe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridFringe.Location = new System.Drawing.Point(0, 0);
            this.gridFringe.Name = "gridFringe";
            this.gridFringe.ResizeRowsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.gridFringe.RowCount = 1;
            this.gridFringe.Size = new System.Drawing.Size(380, 232);
            this.gridFringe.TabIndex = 0;
            this.gridFringe.Text = "gridControl1";
            this.gridFringe.Leave += new System.EventHandler(this.gridFringe_Leave);
            this.gridFringe.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(this.gridFringe_CellButtonClicked);
            this.gridFringe.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridFringe_KeyUp);
            this.gridFringe.CurrentCellDeactivating += new System.ComponentModel.CancelEventHandler(this.gridFringe_CurrentCellDeactivating);
            this.gridFringe.CurrentCellActivated += new System.EventHandler(this.gridFringe_CurrentCellActivated);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.gridEdit);
            this.tabPage6.Location = new System.Drawing.Point(4, 5);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(380, 232);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "tabPage6";
            // 
            // gridEdit
            // 
            this.gridEdit.ColCount = 3;
            this.gridEdit.Data = ((Syncfusion.Windows.Forms.Grid.GridData)(resources.GetObject("gridEdit.Data")));
            this.gridEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEdit.Location = new System.Drawing.Point(0, 0);
            this.gridEdit.Name = "gridEdit";
            this.gridEdit.ResizeRowsBehavior = Syncfusion.Windows.Forms.Grid.GridResizeCellsBehavior.None;
            this.gridEdit.RowCount = 1;
            this.gridEdit.Size = new System.Drawing.Size(380, 232);
            this.gridEdit.TabIndex = 0;
            this.gridEdit.Text = "gridControl1";
            this.gridEdit.Leave += new System.EventHandler(this.gridEdit_Leave);
            this.gridEdit.CellButtonClicked += new Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventHandler(this.gridEdit_CellButtonClicked);
            this.gridEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.gridEdit_KeyUp);
            this.gridEdit.CurrentCellDeactivating += new System.ComponentModel.CancelEventHandler(this.gridEdit_CurrentCellDeactivating);
            this.gridEdit.CurrentCellActivated += new System.EventHandler(this.gridEdit_CurrentCellActivated);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gbFringe);
            this.tabPage4.Controls.Add(this.pnlFringes);
            this.tabPage4.Controls.Add(this.label11);
            this.tabPage4.Location = new System.Drawing.Point(4, 5);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(380, 232);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "tabPage4";
            // 
            // gbFringe
            // 
            this.gbFringe.Controls.Add(this.label15);
            this.gbFringe.Controls.Add(this.btnModifyFringe);
            this.gbFringe.Controls.Add(this.tbWhatIsFringe);
            this.gbFringe.Location = new System.Drawing.Point(200, 32);
            this.gbFringe.Name = "gbFringe";
            this.gbFringe.Size = new System.Drawing.Size(176, 184);
            this.gbFringe.TabIndex = 12;
            this.gbFringe.TabStop = false;
            this.gbFringe.Text = "What is a fringe?";
            // 
            // label15
            // 
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Location = new System.Drawing.Point(23, 161);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(150, 20);
            this.label15.TabIndex = 10;
            this.label15.Text = "Modify these fringes";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnModifyFringe
            // 
            this.btnModifyFringe.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnModifyFringe.Image = ((System.Drawing.Image)(resources.GetObject("btnModifyFringe.Image")));
            this.btnModifyFringe.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.btnModifyFringe.Location = new System.Drawing.Point(3, 161);
            this.btnModifyFringe.Name = "btnModifyFringe";
            this.btnModifyFringe.Size = new System.Drawing.Size(20, 20);
            this.btnModifyFringe.TabIndex = 9;
            this.btnModifyFringe.Click += new System.EventHandler(this.btnModifyFringe_Click);
            // 
            // tbWhatIsFringe
            // 
            this.tbWhatIsFringe.BackColor = System.Drawing.SystemColors.Control;
            this.tbWhatIsFringe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbWhatIsFringe.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbWhatIsFringe.Location = new System.Drawing.Point(3, 16);
            this.tbWhatIsFringe.Name = "tbWhatIsFringe";
            this.tbWhatIsFringe.Size = new System.Drawing.Size(170, 145);
            this.tbWhatIsFringe.TabIndex = 8;
            this.tbWhatIsFringe.TabStop = false;
            this.tbWhatIsFringe.Text = @"Use a fringe to assign percent based costs.  Assigned fringes are automatically calculated and added to the cost.  If an account cost is changed, the fringe cost is automatically recalculated.";
            // 
            // pnlFringes
            // 
            this.pnlFringes.Controls.Add(this.lvFringe);
            this.pnlFringes.Controls.Add(this.tbFringeDesc);
            this.pnlFringes.Controls.Add(this.label12);
            this.pnlFringes.Location = new System.Drawing.Point(8, 32);
            this.pnlFringes.Name = "pnlFringes";
            this.pnlFringes.Size = new System.Drawing.Size(176, 184);
            this.pnlFringes.TabIndex = 11;
            // 
            // lvFringe
            // 
            this.lvFringe.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                       this.columnHeader3,
                                                                                       this.columnHeader4});
            this.lvFringe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFringe.Location = new System.Drawing.Point(0, 16);
            this.lvFringe.MultiSelect = false;
            this.lvFringe.Name = "lvFringe";
            this.lvFringe.Size = new System.Drawing.Size(176, 136);
            this.lvFringe.TabIndex = 3;
            this.lvFringe.View = System.Windows.Forms.View.Details;
            this.lvFringe.SelectedIndexChanged += new System.EventHandler(this.lvFringe_SelectedIndexChanged);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 95;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbFringeDesc
            // 
            this.tbFringeDesc.BackColor = System.Drawing.SystemColors.Control;
            this.tbFringeDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbFringeDesc.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbFringeDesc.Location = new System.Drawing.Point(0, 152);
            this.tbFringeDesc.Name = "tbFringeDesc";
            this.tbFringeDesc.ReadOnly = true;
            this.tbFringeDesc.Size = new System.Drawing.Size(176, 32);
            this.tbFringeDesc.TabIndex = 2;
            this.tbFringeDesc.TabStop = false;
            this.tbFringeDesc.Text = "";
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(176, 16);
            this.label12.TabIndex = 0;
            this.label12.Text = "Fringes:";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(280, 23);
            this.label11.TabIndex = 1;
            this.label11.Text = "Pre defined fringes and values for this model:";
            // 
            // treeImgList
            // 
            this.treeImgList.ImageSize = new System.Drawing.Size(16, 16);
            this.treeImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImgList.ImageStream")));
            this.treeImgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlTrackBar
            // 
            this.pnlTrackBar.BackColor = System.Drawing.Color.Black;
            this.pnlTrackBar.Controls.Add(this.label5);
            this.pnlTrackBar.Controls.Add(this.label4);
            this.pnlTrackBar.Controls.Add(this.label3);
            this.pnlTrackBar.Controls.Add(this.label2);
            this.pnlTrackBar.Controls.Add(this.label1);
            this.pnlTrackBar.Controls.Add(this.trackBarTab);
            this.pnlTrackBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlTrackBar.Location = new System.Drawing.Point(2, 2);
            this.pnlTrackBar.Name = "pnlTrackBar";
            this.pnlTrackBar.Size = new System.Drawing.Size(106, 241);
            this.pnlTrackBar.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(40, 174);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 23);
            this.label5.TabIndex = 5;
            this.label5.Text = "Finish";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(40, 140);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 23);
            this.label4.TabIndex = 4;
            this.label4.Text = "Fringes";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(40, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 23);
            this.label3.TabIndex = 3;
            this.label3.Text = "Definitions";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(40, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 32);
            this.label2.TabIndex = 2;
            this.label2.Text = "Budget Models";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(40, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 23);
            this.label1.TabIndex = 1;
            this.label1.Text = "Start";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "models.xml";
            // 
            // pnlTutorial
            // 
            this.pnlTutorial.Controls.Add(this.pictureBox2);
            this.pnlTutorial.Controls.Add(this.btnShowTutHelp);
            this.pnlTutorial.Controls.Add(this.richTextBox2);
            this.pnlTutorial.Controls.Add(this.pictureBox1);
            this.pnlTutorial.Controls.Add(this.cbShowTutorialMessage);
            this.pnlTutorial.Controls.Add(this.btnNextTutorial);
            this.pnlTutorial.Location = new System.Drawing.Point(168, 48);
            this.pnlTutorial.Name = "pnlTutorial";
            this.pnlTutorial.Size = new System.Drawing.Size(112, 72);
            this.pnlTutorial.TabIndex = 4;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(8, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(400, 64);
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // btnShowTutHelp
            // 
            this.btnShowTutHelp.Location = new System.Drawing.Point(328, 200);
            this.btnShowTutHelp.Name = "btnShowTutHelp";
            this.btnShowTutHelp.TabIndex = 0;
            this.btnShowTutHelp.Text = "Tutorial";
            this.btnShowTutHelp.Click += new System.EventHandler(this.btnShowTutHelp_Click);
            // 
            // richTextBox2
            // 
            this.richTextBox2.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.richTextBox2.Location = new System.Drawing.Point(56, 112);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(296, 120);
            this.richTextBox2.TabIndex = 4;
            this.richTextBox2.Text = "Great Budget offers several advanced features.  The tutorials are a quick way to " +
                "learn about them.  If you have not tried them, you are encouraged to take a look" +
                ".\n\nWishing you a Great Budget.\n";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(416, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 280);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // cbShowTutorialMessage
            // 
            this.cbShowTutorialMessage.Checked = true;
            this.cbShowTutorialMessage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbShowTutorialMessage.Location = new System.Drawing.Point(56, 256);
            this.cbShowTutorialMessage.Name = "cbShowTutorialMessage";
            this.cbShowTutorialMessage.Size = new System.Drawing.Size(192, 24);
            this.cbShowTutorialMessage.TabIndex = 2;
            this.cbShowTutorialMessage.Text = "Show tutorial message at startup";
            // 
            // btnNextTutorial
            // 
            this.btnNextTutorial.Location = new System.Drawing.Point(328, 255);
            this.btnNextTutorial.Name = "btnNextTutorial";
            this.btnNextTutorial.Size = new System.Drawing.Size(75, 27);
            this.btnNextTutorial.TabIndex = 1;
            this.btnNextTutorial.Text = "Next ->";
            this.btnNextTutorial.Click += new System.EventHandler(this.btnNextTutorial_Click);
            // 
            // frmWizard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(498, 293);
            this.Controls.Add(this.pnlTutorial);
            this.Controls.Add(this.tcWiz);
            this.Controls.Add(this.pnlTrackBar);
            this.Controls.Add(this.pnlBottom);
            this.DockPadding.All = 2;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Auto Content Wizard";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmWizard_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTab)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.tcWiz.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.gbDef.ResumeLayout(false);
            this.pnlDefs.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tcModelPreview.ResumeLayout(false);
            this.tabPageModelPreviewDesc.ResumeLayout(false);
            this.tabPageModelPreviewTree.ResumeLayout(false);
            this.pnlModel.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.pnlInclude.ResumeLayout(false);
            this.pnlAvailable.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridFringe)).EndInit();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEdit)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.gbFringe.ResumeLayout(false);
            this.pnlFringes.ResumeLayout(false);
            this.pnlTrackBar.ResumeLayout(false);
            this.pnlTutorial.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region Start Wizard

        /// <summary>
        /// StartWizard - this starts the wizard.
        /// </summary>
        /// <param name="aHelpFilePath">Path to the help file</param>
        /// <param name="aShowTutorialMessage">Show the tutorial message</param>
        /// <returns>A blank budget model or model with definitions</returns>
		[STAThread]
		public FenmevelBudget StartWizard(string aHelpFilePath, bool aShowTutorialMessage)
		{
			// An Entry file type starts at model choice. The type is reset right after, so the
			// next run starts at the beginning.
			if(Utilities.FileType == GBFileType.Entry)
				tcWiz.SelectedIndex = 1;	// Go directly to model choice
			else
				tcWiz.SelectedIndex = 0;	// Go to beginning

			// Reset file type
			Utilities.FileType=GBFileType.Budget;

			// The check box starts at the caller's flag; it is public, so its state after the
			// dialog reflects any change the user made.
			cbShowTutorialMessage.Checked = aShowTutorialMessage;
			pnlTutorial.Visible = aShowTutorialMessage;	// Display Tutorial stuff
			m_helpFilePath = aHelpFilePath;
			// Both flags are reset because this instance can be shown again, and the single-list
			// edit methods set bFullWizard to false.
			bKeepTemplate = false;
			bFullWizard = true;
			// The buttons follow the page chosen above; the branches below may change them.
			SetBottomButtons();
			// A null template list leaves the wizard in its find-the-list state set in the else
			// branch below.
			myModelList = FenmevelWizard.TemplateList;
			if(myModelList != null)
			{
				SetModelList();
				if(lbModel.Items.Count > 0)	
				{
					lbModel.Enabled = true;
					lbModel.SelectedIndex = 0;
				}
				else
				{
					// With no models listed, the user is sent straight to the model list editor.
					ShowModelEditPage();
					SetModelList();
				}
			}
			else
			{
				// Without a template list, only Find and Cancel remain usable.
				lblModelListNotFound.Visible = true;
				btnFindModelList.Visible = true;
				btnBack.Enabled = false;
				btnNext.Enabled = false;
				btnFinish.Enabled = false;
			}
			// The track bar follows the page chosen above (Maximum is page 0, Maximum - 1 model
			// choice; see SetPage; the model list editor returns to model choice), with SetPage
			// detached so that page stays.
			trackBarTab.ValueChanged -= new EventHandler(trackBarTab_ValueChanged);
			trackBarTab.Value = trackBarTab.Maximum - (tcWiz.SelectedIndex == 0 ? 0 : 1);
			trackBarTab.ValueChanged += new EventHandler(trackBarTab_ValueChanged);
			// ShowDialog blocks until the form closes. Only Finish sets bKeepTemplate, so any
			// other way out drops the budget (not through CancelWizard: its Close would dispose
			// this form, which FenmevelWizard reuses, as Mono has destroyed its handle).
			ShowDialog();
			// Mono selects the next page without a handle and leaves this one showing over it.
			tcWiz.SelectedTab.Hide();
			// Only after Finish are the wizard's definitions and fringes attached to the returned
			// budget.
			if(!bKeepTemplate)
				thisBudget = null;
			else
				if(thisBudget != null)
				{
					// The budget gets a newly built list: model definitions first, then the budget
					// list's entries.
					thisBudget.BudgetDefList = MakeBudgetDefList();
					thisBudget.UserFringeList = thisFringeList;
				}
			// The next run or edit page records renames of its own.
			thisBudgetDefList = new FenmevelBudgetDefList();
			return thisBudget;
		}

		/// <summary>
		/// Returns a new list that holds thisModelDefList's entries followed by
		/// thisBudgetDefList's, leaving both sources unchanged. With model definitions A and B and
		/// budget definition C the result is A, B, C.
		/// </summary>
		private FenmevelBudgetDefList MakeBudgetDefList()
		{
			FenmevelBudgetDefList aNewList = new FenmevelBudgetDefList();
			foreach( FenmevelDef oDef in thisModelDefList )
				aNewList.Add(oDef);
			foreach( FenmevelDef oDef in thisBudgetDefList )
				aNewList.Add(oDef);
			return aNewList;
		}

		/// <summary>
		/// Opens the dialog on the definition grid alone for a caller's list. The grid is filled in
		/// user scope and given the placeholder row; after the dialog, a new list of the edited
		/// definitions with its rename record is returned, or null.
		/// </summary>
		public FenmevelBudgetDefList ShowEditUserDefPage(FenmevelBudgetDefList aList)
		{
			btnFinish.Focus();
			// With this false, Cancel and Escape on the edit page close the dialog instead of
			// returning to a summary page.
			bFullWizard = false;
			// The handler is detached while Value is set, so SetPage does not run and move the tab
			// control to page 2. The edit page stays selected.
			trackBarTab.ValueChanged -= new EventHandler(trackBarTab_ValueChanged);
			tcWiz.SelectedTab = tabPage6;
			trackBarTab.Value = 2;
			trackBarTab.ValueChanged += new EventHandler(trackBarTab_ValueChanged);
			btnCancel.Enabled = true;
			btnBack.Enabled = false;
			btnNext.Enabled = false;
			btnFinish.Enabled = true;
			try
			{
				// Rows from 1 onward are removed to clear earlier contents; any exception is
				// ignored and filling goes on.
				gridEdit.Model.Rows.RemoveRange(1, gridEdit.RowCount);
			}
			catch { }
			// aList is only read into the grid here; on Finish, BuildNewDefList rebuilds
			// thisModelDefList from the grid rows, and that list forms the result.
			ModifyDefs(aList, FenmevelDef.variableScope.ScopeUser);
			// A trailing "(New)" row is appended as a read-only placeholder. Loops over data rows
			// stop before RowCount to skip it.
			gridEdit.RowCount = gridEdit.RowCount + 1;
			gridEdit[gridEdit.RowCount,1].Text = "(New)";
			gridEdit[gridEdit.RowCount,1].CellType = "EllipsisText";
			gridEdit[gridEdit.RowCount,1].ReadOnly = true;
			gridEdit[gridEdit.RowCount,2].ReadOnly = true;
			gridEdit[gridEdit.RowCount,3].ReadOnly = true;
			// The tutorial panel sits on top of the pages, so it is hidden to uncover the grid.
			pnlTutorial.Visible = false;
			ShowDialog();
			tcWiz.SelectedTab.Hide();
			// Finish builds the edited definitions into thisModelDefList and the renames into
			// thisBudgetDefList's record; Cancel nulls thisBudgetDefList, and the close box
			// leaves the dialog without Finish's OK.
			FenmevelBudgetDefList edited = null;
			if (DialogResult == DialogResult.OK && thisBudgetDefList != null)
			{
				edited = new FenmevelBudgetDefList();
				edited.AddRange(thisModelDefList);
				edited.RenamedDefList = thisBudgetDefList.RenamedDefList;
			}
			// A cancelled edit left this null; replacing it gives later pages and runs an empty
			// list with no renames.
			thisBudgetDefList = new FenmevelBudgetDefList();
			return edited;
		}

		/// <summary>
		/// Accepts a list of FenmevelUserFringeList objects from the calling application and allows
		/// the user to create new cost account fringes.
		/// </summary>
		/// <param name="aList">List of fringe objects</param>
		/// <returns>List of new fringe objects</returns>
		public FenmevelUserFringeList ShowEditUserFringePage(FenmevelUserFringeList aList)
		{
			// Like ShowEditUserDefPage, but for fringes on page 6, with the track bar held at the
			// fringe summary value 1.
			btnFinish.Focus();
			bFullWizard = false;
			// With the handler detached, setting Value to 1 does not replace tabPage7 with page 3.
			trackBarTab.ValueChanged -= new EventHandler(trackBarTab_ValueChanged);
			tcWiz.SelectedTab = tabPage7;
			trackBarTab.Value = 1;
			trackBarTab.ValueChanged += new EventHandler(trackBarTab_ValueChanged);
			btnCancel.Enabled = true;
			btnBack.Enabled = false;
			btnNext.Enabled = false;
			btnFinish.Enabled = true;
			try
			{
				// Earlier rows are cleared from row 1 onward, ignoring any exception.
				gridFringe.Model.Rows.RemoveRange(1, gridFringe.RowCount);
			}
			catch { }
			// The grid is filled from the caller's list before thisFringeList is replaced below,
			// so it shows aList's fringes.
			ModifyFringes(aList);
			pnlTutorial.Visible = false;
			// The edits and their rename record go into a list of their own.
			thisFringeList = new FenmevelUserFringeList();
			// While the dialog is open, SetFringeChanges adds rename pairs to the new list, and
			// Finish refills it from the grid rows.
			ShowDialog();
			tcWiz.SelectedTab.Hide();
			// Only Finish (OK) returns the edits; Cancel and the close box return null.
			return DialogResult == DialogResult.OK ? thisFringeList : null;
		}

		#endregion
		#region Button Events

		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			Finish();
		}

		/// <summary>
		/// Shared by the Finish and Modify this model buttons: it marks the budget to be kept,
		/// copies an open edit grid into its list, and shows a wait window.
		/// </summary>
		private void Finish()
		{
			// This is set before the dialog closes so StartWizard keeps the budget. btnFinish's
			// DialogResult of OK is what closes the dialog.
			bKeepTemplate = true;
			FrmWait = new FenmevelFrmWait("Loading, please wait...");
			// In the single-list modes the dialog is on page 5 or 6, so this is where the grid
			// edits become the returned list.
			DoUserLists();
			// FrmWait is left showing and is public; nothing in this form closes it.
			FrmWait.Show();
		}

		/// <summary>
		/// On the model list editor, Next saves the planned list and returns to model choice. On
		/// other pages it stores grid edits, applies recorded renames to the loaded model and moves
		/// one page forward.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if(tcWiz.SelectedIndex == 7)
			{ // Create XML document
				// Page 7 is the model list editor. The planned list is written out, read back and
				// published through FenmevelWizard.TemplateList before returning to model choice.
				FenmevelWizardFileIO.CreateModelXML(plannedModelList);
				myModelList = FenmevelWizardFileIO.LoadModels();	// Get XML file
				FenmevelWizard.TemplateList = myModelList;
				// Populate the list
				if(myModelList != null)
				{
					SetModelList();
					if(lbModel.Items.Count > 0)	
					{
						lbModel.SelectedIndex = 0;
						lblModelListNotFound.Visible = false;
						btnFindModelList.Visible = false;
					}
					else
					{
						lblModelListNotFound.Visible = true;
						btnFindModelList.Visible = true;
					}
				}
				tcWiz.SelectedIndex = 1;
				// SetPage recomputes the page from the track bar; when the editor was opened from
				// model choice the value is 3, so page 1 stays selected and its buttons are set.
				SetPage();
			}
			else
			{
				// Grid edits are copied into the lists before the page changes.
				DoUserLists();
				// The model's details and fringes take the names changed on the edit page.
				if(tcWiz.SelectedIndex == 5 && thisBudget != null && thisBudgetDefList.RenamedDefList != null)
					foreach(FenmevelStringPair p in thisBudgetDefList.RenamedDefList)
						thisBudget.RenameDefInBudget(p.oldString, p.newString);
				if(tcWiz.SelectedIndex == 6 && thisBudget != null && thisFringeList.RenamedFringeList != null)
					foreach(FenmevelStringPair p in thisFringeList.RenamedFringeList)
						thisBudget.RenameFringeInBudget(p.oldString, p.newString);
				// Lowering Value raises ValueChanged, and SetPage moves forward. From page 5 or 6
				// the value is still that of summary page 2 or 3, since the edit buttons leave it
				// alone, so Next from page 5 leads to page 3 (value 2 becomes 1).
				trackBarTab.Value -= 1;
			}
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			// Raising Value moves one page back through SetPage; Back is disabled on page 0 and on
			// the edit pages, so Value does not go past Maximum.
			trackBarTab.Value += 1;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			switch(tcWiz.SelectedIndex)
			{
				// In the full wizard, Cancel on an edit page returns to its summary page (5 to 2,
				// 6 to 3) instead of closing. When opened for a single list, it discards.
				case 5:
					if(bFullWizard)
					{
						tcWiz.SelectedIndex = 2;
						SetPage();
					}
					else
						CancelWizard();
					break;
				case 6:
					if(bFullWizard)
					{
						tcWiz.SelectedIndex = 3;
						SetPage();
					}
					else
						CancelWizard();
					break;
				// Cancel on the model list editor returns to model choice without writing the
				// planned list.
				case 7:
					tcWiz.SelectedIndex = 1;
					SetPage();
					break;
				// Closing a modal dialog with Close gives it a DialogResult of Cancel.
				default:
					Close();
					break;
			}
		}

		/// <summary>
		/// Opens the definition editor from the summary page: refills gridEdit from
		/// thisModelDefList in model scope, clears old renames, marks duplicate names red, adds the
		/// placeholder row and switches to page 5.
		/// </summary>
		private void btnModifyDef_Click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// The editor opens only when thisBudgetDefList exists, because SetDefChanges
				// records renames in it.
				if (thisBudgetDefList != null) 
				{
                    try
                    {
                        gridEdit.Model.Rows.RemoveRange(1, gridEdit.RowCount);
                    }
                    catch { }
					ModifyDefs(thisModelDefList, FenmevelDef.variableScope.ScopeModel);
					// Renames of an earlier opening were applied by Next or dropped by Cancel.
					thisBudgetDefList.RenamedDefList = null;
					// Every pair of rows is compared trimmed and case-insensitively, and both rows
					// of a match turn red, so "Rate" and " rate " count as duplicates. This runs
					// before the placeholder is added, which lets j reach RowCount.
					for (int i = 1; i < gridEdit.RowCount; i++)
					{	// check for duplicate definitions
						for (int j = i+1; j < gridEdit.RowCount + 1; j++)
						{
							if (string.Compare(gridEdit[i,1].Text.Trim(),gridEdit[j,1].Text.Trim(), true) == 0)
							{
								gridEdit[i,1].TextColor = Color.Red;
								gridEdit[j,1].TextColor = Color.Red;
							}
						}
					}
					gridEdit.RowCount = gridEdit.RowCount + 1;
					gridEdit[gridEdit.RowCount,1].Text = "(New)";
					gridEdit[gridEdit.RowCount,1].CellType = "EllipsisText";
					gridEdit[gridEdit.RowCount,1].ReadOnly = true;
					gridEdit[gridEdit.RowCount,2].ReadOnly = true;
					gridEdit[gridEdit.RowCount,3].ReadOnly = true;
					// Back and Finish are disabled while editing, so the page is left through
					// Next, Cancel or Escape.
					SetEditPage();
					// Only the tab index changes; the track bar stays at 2, which Next and Cancel
					// use to find the following or summary page.
					tcWiz.SelectedIndex = 5;
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			LaunchHelp();
		}

		/// <summary>
		/// Opens Wizard.chm from the help folder; with m_helpFilePath "C:\App" the file is
		/// "C:\App\Wizard.chm". Errors are shown in a message box.
		/// </summary>
		private void LaunchHelp()
		{
			try 
			{
				// Errors opening the help file are shown to the user instead of propagating.
				string sHelpFile = m_helpFilePath + @"\Wizard.chm";
				Help.ShowHelp(this,sHelpFile); 
			} 
			catch (Exception exp) 
			{ 
				MessageBox.Show(exp.Message);
			}
		}

		/// <summary>
		/// Lets the user locate a models file: its folder becomes the model path, the list is
		/// loaded from it, and on success the wizard moves to model choice with the buttons
		/// enabled.
		/// </summary>
		private void btnFindModelList_Click(object sender, System.EventArgs e)
		{
			// The filter offers only files named models.xml.
			openFileDialog1.Filter = "Great Budget Models File (Models.xml)|models.xml";
			openFileDialog1.FilterIndex = 1;
			DialogResult result = openFileDialog1.ShowDialog();
			if(result == DialogResult.OK)
			{
				string sPath = "";
				string sFile = openFileDialog1.FileName;
				string[] paths;
				char[] cSep = new char[1];
				cSep[0] = '\\';
				// The chosen path is split on backslashes to separate the folder from the file
				// name.
				paths = sFile.Split(cSep);
				// All parts but the file name are joined back with backslashes, so
				// C:\Data\models.xml gives C:\Data with no trailing separator.
				int count = paths.Length - 1;
				for(int i=0; i<count;i++)
				{
					sPath += paths.GetValue(i).ToString();
					if(i < count-1)
						sPath += "\\";
				}
				// The folder is stored before loading, since GetModelDefs and GetModelFringes
				// build their file names from FenmevelWizard.GetModelPath.
				FenmevelWizard.SetModelPath(sPath);
				myModelList = FenmevelWizardFileIO.LoadModels(openFileDialog1.FileName);
				// A failed load changes nothing, so the not-found label and Find button stay
				// visible.
				if(myModelList != null)
				{
					SetModelList();
					tcWiz.SelectedIndex = 0;
					lbModel.SelectedIndex = 0;
					lblModelListNotFound.Visible = false;
					btnFindModelList.Visible = false;
					btnBack.Enabled = true;
					btnNext.Enabled = true;
					btnFinish.Enabled = true;
					// Lowering the value by one from Maximum moves to model choice, page 1.
					trackBarTab.Value -= 1;
				}
			}
		}

		/// <summary>
		/// Opens the fringe editor: fills gridFringe from thisFringeList, clears earlier renames
		/// and switches to page 6 with the track bar left at the fringe summary value.
		/// </summary>
		private void btnModifyFringe_Click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// Nothing opens when thisFringeList is null.
				if (thisFringeList != null) 
				{
					FenmevelFringeEdit.PopulateGrid(gridFringe, thisFringeList);
					thisFringeList.RenamedFringeList = null;
					SetEditPage();
					tcWiz.SelectedIndex = 6;
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		private void gridEdit_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Row 0 is the header and the last row is the placeholder, so only rows 1 to RowCount
			// - 1 can be removed. RemoveRange(i, i) removes that one row.
			if(e.KeyValue == (int)Keys.Delete)	// Only the delete key
			{
				int i = gridEdit.CurrentCell.RowIndex;
				// With RowCount 4, rows 1 to 3 can be removed; row 4, the placeholder, and header
				// row 0 are left.
				if(i > 0 & i < gridEdit.RowCount)
				{
					try
					{
						gridEdit.Rows.RemoveRange(i, i);
					}
					catch {}	// This may occur if trying to delete the new row
				}
			}
		}

		private void gridEdit_CellButtonClicked(object sender, Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventArgs e)
		{	// On edit button click, move to the new line and start the edit process
			// The ellipsis button is handled in column 1 or on the last row, which holds the
			// placeholder.
			if(gridEdit.CurrentCell.ColIndex == 1 || gridEdit.CurrentCell.RowIndex == gridEdit.RowCount)
			{
				// See if this is a new fringe cell
				if(gridEdit.CurrentCellInfo == null)
				{
					// A row is added only when AllowString accepts "New"; otherwise the user is
					// asked to rename the existing one.
					if(FenmevelGridEdit.AllowString(gridEdit, "New"))
						FenmevelGridEdit.AddGridRow(gridEdit);
					else
						MessageBox.Show("Please rename the existing 'New' fringe.");
				}
				else
					if(gridEdit.CurrentCell.ColIndex == 1)
				{
					// sOldName takes the editor's text before SetDefChanges can put the stored
					// name back into it.
					string sOldName = gridEdit.CurrentCellInfo.CellView.ControlText;
					if(gridEdit.CurrentCell.IsModified)
					{
						// bRowModified is false only when SetDefChanges refused a rename.
						bool bRowModified = SetDefChanges();
						// If the typed text is not "New" (trimmed, any case), a row is added after
						// an accepted change when the row's stored name is no longer "New"; when
						// it still is, a row is added only if AllowString accepts another "New".
						if(string.Compare(sOldName.Trim(), "NEW", true) != 0)
						{	//Not a new % fringe
							if(string.Compare(gridEdit[gridEdit.CurrentCell.RowIndex,1].Text.Trim(),"NEW",true) != 0)
							{	// New detail
								if(bRowModified)
									FenmevelGridEdit.AddGridRow(gridEdit);
							}
							else
								if(FenmevelGridEdit.AllowString(gridEdit, "New"))
								FenmevelGridEdit.AddGridRow(gridEdit);
							else
								MessageBox.Show("Please rename the existing 'New' fringe.");
						}
						else
						{	// New fringe
							// A typed name equal to "New" is not accepted as a finished row, so no
							// row is added.
							MessageBox.Show("Please rename the existing 'New' fringe.");
						}
					}
					else
						if(FenmevelGridEdit.AllowString(gridEdit, "New"))
						FenmevelGridEdit.AddGridRow(gridEdit);
					else
						MessageBox.Show("Please rename the existing 'New' fringe.");
				}
			}
		}

		private void gridEdit_CurrentCellActivated(object sender, System.EventArgs e)
		{
			// Set on every activation, so a click activates the cell and places the caret where
			// the user clicked.
			gridEdit.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
		}

		private void gridEdit_CurrentCellDeactivating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This is called both here and on Leave, so an edit is checked whether the user moves
			// to another cell or leaves the grid.
			SetDefChanges();
		}

		private void gridEdit_Leave(object sender, System.EventArgs e)
		{
			SetDefChanges();
		}

		private void gridFringe_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyValue == (int)Keys.Delete)	// Only the delete key
			{
				int i = gridFringe.CurrentCell.RowIndex;
				// The same bounds as in the definition grid keep header row 0 and the last row.
				if(i > 0 & i < gridFringe.RowCount)
				{
					try
					{
						gridFringe.Rows.RemoveRange(i, i);
					}
					catch {}	// This may occur if trying to delete the new row
				}
			}
		}

		/// <summary>
		/// Unlike the definition grid, every column's button is handled here, not only column 1 or
		/// the last row.
		/// </summary>
		private void gridFringe_CellButtonClicked(object sender, Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventArgs e)
		{	// On edit button click, move to the new line and start the edit process
			// See if this is a new fringe cell
			if(gridFringe.CurrentCellInfo == null)
			{
				if(FenmevelGridEdit.AllowString(gridFringe, "New"))
					FenmevelGridEdit.AddGridRow(gridFringe);
				else
					MessageBox.Show("Please rename the existing 'New' fringe.");
			}
			else
				if(gridFringe.CurrentCell.ColIndex == 1)
			{
				string sOldName = gridFringe.CurrentCellInfo.CellView.ControlText;
				if(gridFringe.CurrentCell.IsModified)
				{
					bool bRowModified = SetFringeChanges();
					if(string.Compare(sOldName.Trim(), "NEW", true) != 0)
					{	//Not a new % fringe
						// Here a row is added after an accepted change when the stored name is
						// still "New"; otherwise one is added only if no "New" row exists.
						if(string.Compare(gridFringe[gridFringe.CurrentCell.RowIndex,1].Text.Trim(),"NEW",true) == 0)
						{
							if(bRowModified)
								FenmevelGridEdit.AddGridRow(gridFringe);
						}
						else
							if(FenmevelGridEdit.AllowString(gridFringe, "New"))
							FenmevelGridEdit.AddGridRow(gridFringe);
						else
							MessageBox.Show("Please rename the existing 'New' fringe.");
					}
					else
					{	// New fringe
						MessageBox.Show("Please rename the existing 'New' fringe.");
					}
				}
				else
					if(FenmevelGridEdit.AllowString(gridFringe, "New"))
					FenmevelGridEdit.AddGridRow(gridFringe);
				else
					MessageBox.Show("Please rename the existing 'New' fringe.");
			}
		}

		private void gridFringe_CurrentCellActivated(object sender, System.EventArgs e)
		{
			gridFringe.ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell | GridCellActivateAction.PositionCaret;
		}

		private void gridFringe_CurrentCellDeactivating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Fringe edits are checked on both cell change and Leave, as for definitions.
			SetFringeChanges();
		}

		private void gridFringe_Leave(object sender, System.EventArgs e)
		{
			SetFringeChanges();
		}

		private void lvDef_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				FenmevelDef oDef = null;
				// MultiSelect is off, so the loop sees at most one index. List view row order must
				// match thisModelDefList, and a failed lookup lands in the catch and blanks the
				// description.
				foreach (int i in lvDef.SelectedIndices)	// approach for single selection list view
					oDef = (FenmevelDef)thisModelDefList[i];
				if(oDef != null)
					tbDefDesc.Text = oDef.Desc;
			}
			catch
			{
				tbDefDesc.Text = "";
			}
		}

		private void lvFringe_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				FenmevelFringe oFringe = null;
				// Same single-selection lookup as lvDef; ShowModelFringes adds rows in
				// thisFringeList order, so the indexes match.
				foreach (int i in lvFringe.SelectedIndices)	// approach for single selection list view
					oFringe = (FenmevelFringe)thisFringeList[i];
				if(oFringe != null)
					tbFringeDesc.Text = oFringe.Desc;
			}
			catch
			{
				tbFringeDesc.Text = "";
			}
		}

		private void lbModel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// m_modelName is set before the loaders run, because all three build their file names
			// from it.
			tvPreview.Nodes.Clear();
			FenmevelTemplateDescription oDesc = (FenmevelTemplateDescription)myModelList[lbModel.SelectedIndex];
			m_modelName = oDesc.templateName;
			tbModelDesc.Text = "Preview: "+m_modelName+"\n"+oDesc.templateDesc;
			GetSelectedModel();
			// GetModelDefs already assigns thisModelDefList; this assignment keeps that same list.
			thisModelDefList = GetModelDefs();
			// GetModelFringes stores its result in thisFringeList, so the return value is not
			// needed here.
			GetModelFringes();
			if(tvPreview.Nodes.Count > 0)				
				tvPreview.Nodes[0].Expand();
		}
		private void trackBarTab_ValueChanged(object sender, System.EventArgs e)
		{
			// Every Value change goes through here, which is why code that sets Value without
			// wanting a page change detaches this handler first.
			SetPage();
		}
		#endregion

		#region User applied lists
		/// <summary>
		/// DoUserLists - this assigns the user added definitions and fringes to the budget
		/// </summary>
		private void DoUserLists()
		{	// Check if Definitions were changed
			// Only edit pages 5 and 6 hold grid data; on other pages this does nothing.
			if(tcWiz.SelectedIndex == 5)
				BuildNewDefList();
			if(tcWiz.SelectedIndex == 6)
				BuildNewFringeList();
		}

		private void BuildNewDefList()
		{
			// The list is cleared in place rather than replaced, so any other holder of this
			// reference sees the rebuilt contents.
			if (thisModelDefList != null)
				thisModelDefList.Clear();
			else 
				thisModelDefList = new FenmevelBudgetDefList();
			// The placeholder row is excluded because i < RowCount. Rows with an empty name, a
			// name already taken, or a non-numeric rate are dropped, and the first of duplicate
			// names wins. Rows Tax/5, Tax/7 and Fee/x yield only Tax=5.
			for(int i = 1; i < gridEdit.RowCount; i++)
			{
				string sName = gridEdit[i, 1].Text.Trim();
				// Trim never returns null, so the tests that decide are the name's length, the
				// lookup in the list being built and the numeric rate.
				if(sName != null && sName.Length > 0 && thisModelDefList.GetDefByName(sName) == null && Utilities.IsNumber(gridEdit[i, 2].Text))
				{
					FenmevelDef aDef = new FenmevelDef();
					aDef.Name = sName;
					// The rate is stored as the grid text, not as a parsed number.
					aDef.Rate = gridEdit[i, 2].Text;
					aDef.Desc = gridEdit[i, 3].Text.Trim();
					thisModelDefList.Add(aDef);
				}
			}
		}

		private void BuildNewFringeList()
		{
			// Same rules as BuildNewDefList: the list is cleared in place and rebuilt from rows 1
			// to RowCount - 1, keeping the first of duplicate names and only rows with numeric
			// rates.
			if (thisFringeList != null)
				thisFringeList.Clear();
			else 
				thisFringeList = new FenmevelUserFringeList();
			for(int i = 1; i < gridFringe.RowCount; i++)
			{
				string sName = gridFringe[i, 1].Text.Trim();
				if(sName != null && sName.Length > 0 && thisFringeList.FindFringeByName(sName) == null && Utilities.IsNumber(gridFringe[i, 2].Text))
				{
					FenmevelFringe aFringe = new FenmevelFringe();
					aFringe.Name = sName;
					aFringe.Rate = gridFringe[i, 2].Text;
					aFringe.Desc = gridFringe[i, 3].Text.Trim();
					thisFringeList.Add(aFringe);
				}
			}
		}
		#endregion

		#region Presentation

		private void SetPage()
		{
			// Pages run in reverse of the track bar: SelectedIndex = Maximum - Value. With Maximum
			// 4, the values 4, 3, 2, 1 and 0 give the start, model, definition, fringe and finish
			// pages 0 to 4. Next lowers Value and Back raises it. Pages 5 to 7 lie outside this
			// range and are reached only by setting SelectedIndex directly.
			tcWiz.SelectedIndex = trackBarTab.Maximum - trackBarTab.Value;
			SetBottomButtons();
			switch(tcWiz.SelectedIndex)
			{
				case 0:	// Start Page
					// Returning to the start page selects the first model when none is selected,
					// which loads it.
					if(lbModel.Items.Count > 0 && lbModel.SelectedIndex < 0)
						lbModel.SelectedIndex = 0;
					break;
				case 1: // Model selection
					break;
				case 2:	// Define Definitions
					// The lists shown come from the model last loaded by lbModel's selection, or
					// from edits stored by Next on page 5.
					if (thisBudgetDefList != null) 
					{
						// ShowModelDefs also sets the scope of every listed definition.
						ShowModelDefs();
						tbDefDesc.Text = "Click an item to view the description";
					}
					else
						tbDefDesc.Text = "Model definitions not located";
					break;
				case 3: // Select Fringes
					if (thisFringeList != null) 
					{
						ShowModelFringes();
						tbFringeDesc.Text = "Click an item to view the description";
					}
					else
						tbFringeDesc.Text = "Model fringes not located";
					break;
				case 4:	// Help text before finish
					break;
				case 5:	// Edit definitions
					gridEdit.Focus();
					break;
				case 6:	// Edit fringes
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Sets Back, Next and Finish for the current page; pages 1 to 3 and 5 to 7 take the
		/// default case with all three enabled, and callers may change them afterwards.
		/// </summary>
		private void SetBottomButtons()
		{
			switch(tcWiz.SelectedIndex)
			{
				case 0:
					// Page 0 has no previous page and page 4 has no next one.
					btnBack.Enabled = false;
					btnFinish.Enabled = false;
					btnNext.Enabled = true;
					// Select and Focus put the keyboard focus on Next, so Enter moves on.
					btnNext.Select();
					btnNext.Focus();
					break;
				case 4:
					btnBack.Enabled = true;
					btnNext.Enabled = false;
					btnFinish.Enabled = true;
					btnFinish.Focus();
					break;
				default:
					btnBack.Enabled = true;
					btnNext.Enabled = true;
					btnFinish.Enabled = true;
					btnNext.Focus();
					break;
			}
			// Finish can be reached with Tab only while it is enabled.
			btnFinish.TabStop = btnFinish.Enabled;
		}

		private void SetModelList()
		{
			if(myModelList != null)
			{
				// lbModel is refilled in myModelList order, which ShowModelEditPage and
				// lbModel_SelectedIndexChanged rely on when they index myModelList by list box
				// position.
				lbModel.Items.Clear();
				foreach( FenmevelTemplateDescription oDesc in myModelList)
				{
					lbModel.Items.Add(oDesc.templateName);
				}
				if(lbModel.Items.Count > 0)
				{
					lbModel.Enabled = true;
					// Setting SelectedIndex raises lbModel_SelectedIndexChanged, which loads the
					// model's preview, definitions and fringes.
					lbModel.SelectedIndex = 0;
				}
				else
					lbModel.Enabled = false;
			}
		}

		private FenmevelBudgetDefList GetModelDefs()
		{
			FenmevelBudgetDefList oDefs = null;
			try
			{
				// An empty model name falls back to a default. The file name is the model path, a
				// backslash, the name and ".gmd", so "Film" gives <path>\Film.gmd.
				if(m_modelName != null && m_modelName.Length == 0)	// If no model selected, use default database
					m_modelName = "My Great Budget.gmb";
				string sFileName = FenmevelWizard.GetModelPath();
				sFileName += @"\"+m_modelName+".gmd";
				// A new list object replaces thisModelDefList before loading, so a list handed out
				// earlier is not refilled.
				thisModelDefList = new FenmevelBudgetDefList();
				thisModelDefList.LoadFromFile(sFileName);
				oDefs = thisModelDefList;
			}
			finally
			{
			}
			return oDefs;
		}

		private FenmevelUserFringeList GetModelFringes()
		{
			// Same default name as GetModelDefs, which usually has already replaced an empty
			// m_modelName.
			if(m_modelName != null && m_modelName.Length == 0)	// If no model selected, use default database
				m_modelName = "My Great Budget.gmb";
			string sFileName = FenmevelWizard.GetModelPath();
			// Fringes use the same naming with ".gmf".
			sFileName += @"\"+m_modelName+".gmf";
			// A fresh list is loaded for every model change, so fringe edits and renames made for
			// an earlier model are dropped.
			thisFringeList = new FenmevelUserFringeList();
			thisFringeList.LoadFromFile(sFileName);
			return thisFringeList;
		}

		private void GetSelectedModel()
		{
			try
			{
				// The argument is the model name plus ".gmb", so "Film" gives "Film.gmb"; the
				// result becomes the budget StartWizard can return.
				thisBudget = FenmevelWizardFileIO.LoadModelDetails(this.m_modelName+".gmb");
				// A missing model shows a placeholder node instead of a tree.
				if(thisBudget != null)
					ShowSelectedModel();
				else
					tvPreview.Nodes.Add("Selected model not available");
			}
			finally
			{
			}
		}

		private void ShowSelectedModel()
		{
			try
			{
				// Exceptions while building the tree are ignored, so the preview may be partial.
				thisBudget.DisplayInTree(tvPreview.Nodes);
			}
			catch {}
		}

		private void ShowModelDefs()
		{
			// Rebuilds lvDef with thisModelDefList's entries first, in order, which is what
			// lvDef_SelectedIndexChanged indexes.
			lvDef.Items.Clear();
			foreach (FenmevelDef oDef in thisModelDefList)
			{
				ListViewItem oItem = new ListViewItem(oDef.Name);
				// The rate appears as stored text in the right-aligned Value column.
				oItem.SubItems.Add(oDef.Rate);
				lvDef.Items.Add(oItem);
				// Model definitions are listed first, then the budget's own (ScopeFile).
				oDef.Scope = FenmevelDef.variableScope.ScopeModel;
			}
			foreach(FenmevelDef oDef in thisBudgetDefList)
			{
				oDef.Scope = FenmevelDef.variableScope.ScopeFile;
				ListViewItem oItem = new ListViewItem(oDef.Name);
				oItem.SubItems.Add(oDef.Rate);
				lvDef.Items.Add(oItem);
			}
		}

		private void ShowModelFringes()
		{
			lvFringe.Items.Clear();
			foreach (FenmevelFringe oFringe in thisFringeList)
			{
				ListViewItem oItem = new ListViewItem(oFringe.Name);
				oItem.SubItems.Add(oFringe.Rate);
				lvFringe.Items.Add(oItem);
			}
		}

		#endregion

		/// <summary>
		/// CancelWizard - This method determines what type of wizard is going on and sets the value of thisBudget based on the behaviour
		/// </summary>
		private void CancelWizard()
		{
			// In the full wizard, Escape on an edit page returns to its summary page, as Cancel
			// does; on any other page the budget is dropped and the dialog closes.
			if(bFullWizard)
			{
				switch(tcWiz.SelectedIndex)
				{
					case 6:
						tcWiz.SelectedIndex = 3;
						SetPage();
						break;
					case 5:
						tcWiz.SelectedIndex = 2;
						SetPage();
						break;
					default:
						// The finally block makes sure Close runs after the budget is dropped.
						try
						{
							thisBudget = null;
						}
						finally
						{
							Close();
						}
						break;
				}
			}
			else
			{
				// When opened for a single list, cancel nulls that list, so ShowEditUserDefPage or
				// ShowEditUserFringePage returns null.
				switch(tcWiz.SelectedIndex)
				{
					case 6:
						thisFringeList = null;
						break;
					case 5:
						thisBudgetDefList = null;
						break;
					default:
						break;
				}
				Close();
			}
		}

		/// <summary>
		/// Passes the grid, the list and the scope to FenmevelGridEdit.PopulateGrid, which fills
		/// the rows.
		/// </summary>
		private void ModifyDefs(FenmevelBudgetDefList aList, FenmevelDef.variableScope vs)
		{
			FenmevelGridEdit.PopulateGrid(gridEdit, aList, vs);
		}

		private void ModifyFringes(FenmevelUserFringeList aList)
		{
			FenmevelFringeEdit.PopulateGrid(gridFringe, aList);
		}

		/// <summary>
		/// Prepares the buttons for an edit page: Back and Finish are disabled and the not-found
		/// controls hidden, while Next and Cancel keep their state.
		/// </summary>
		private void SetEditPage()
		{
			this.btnBack.Enabled = false;
			this.btnFinish.Enabled = false;
			this.lblModelListNotFound.Visible = false;
			this.btnFindModelList.Visible = false;
		}

		private void SetGridDeleteRow(Syncfusion.Windows.Forms.Grid.GridControl aGrid)
		{	// Work with GridControl only
			// SetDefChanges and SetFringeChanges call this when a name is cleared; iRow is the row
			// being edited.
			int iRow = aGrid.CurrentCell.RowIndex;
			// This is captured before removal, because RowCount changes once the row is gone.
			// The rows below move up, so this row becomes the ellipsis placeholder.
			int iLastDataRow = aGrid.RowCount-1;
			try
			{
				aGrid.Rows.RemoveRange(iRow, iRow);
				// With RowCount 5 and row 2 deleted, rows 3 to 5 move up to 2 to 4 and the count
				// is set to 4, so row 4 is the moved placeholder.
				aGrid.Model.Data.RowCount = iLastDataRow;
				aGrid[iLastDataRow,1].CellType = "EllipsisText";
				// Cached cell data is reset and the grid redrawn so the removed row no longer
				// shows.
				aGrid.ResetVolatileData();
				aGrid.UpdateScrollBars();
				aGrid.Refresh();
			}
			catch {}
		}

		private bool SetDefChanges()
		{	//Catch potential changes on the grid
			bool bChanged = true;
			try
			{
				int iRow = gridEdit.CurrentCell.RowIndex;
				int iCol = gridEdit.CurrentCell.ColIndex;
				if(gridEdit.CurrentCellInfo != null)
				{
					string sNewCol = gridEdit.CurrentCellInfo.CellView.ControlText;
					// The stored value is trimmed but the editor text is not, so " Rate" typed
					// over "Rate" counts as a change.
					string sOldCol = gridEdit[iRow, iCol].Text.Trim();
					// ControlText is the editor's pending text and Text is the stored value, so a
					// difference means an uncommitted edit. Clearing the name deletes the row. A
					// rejected rename restores the old text and makes the method return false.
					// Exceptions are swallowed and leave the result true.
					if(sNewCol != sOldCol)
					{	// see if there was a change
						switch(iCol)
						{
							case 1:
								if(sNewCol != null && sNewCol.Length == 0)
								{
									SetGridDeleteRow(gridEdit);
								}
								else
								{
									if( FenmevelGridEdit.AllowString(gridEdit, sNewCol) )
									{	// allow rename
										if(thisBudgetDefList.RenamedDefList == null)
											thisBudgetDefList.RenamedDefList = new FenmevelRenamedDefList();
										// iCell equals iRow. A pair is added for every accepted
										// rename, so renaming A to B and then B to C leaves two
										// pairs in the record.
										int iCell = gridEdit.CurrentCell.RowIndex;
										// The old and new names are kept as a pair in the list's
										// rename record.
										thisBudgetDefList.RenamedDefList.Add(new FenmevelStringPair(sOldCol, sNewCol));
										// Red marks a duplicate. The renamed row is cleared first,
										// then the other rows still holding the old name are
										// counted, placeholder excluded (the renamed row keeps the
										// old name until the edit is committed). If only one is
										// left it is no longer a duplicate and turns black too.
										// With three "Rate" rows, renaming one leaves two red;
										// with two, the survivor turns black.
										if(gridEdit[iCell,1].TextColor == Color.Red)
										{
											gridEdit[iCell,1].TextColor = Color.Black;
											int j = 0;
											int k = 0;
											for(int i = 1; i < gridEdit.RowCount; i++)
											{
												if(i != iCell && gridEdit[i,1].Text == sOldCol)
												{
													j++;
													k = i;
												}
											}
											if (j == 1)
												gridEdit[k,1].TextColor = Color.Black;
										}
									}
									else
									{	// Disallow rename
										// The message depends on the typed text: "New" gets a
										// prompt to rename new rows, any other name a duplicate
										// notice.
										if(sNewCol != "New")
											MessageBox.Show(this, sNewCol + " already exists","Duplicate Fringe",MessageBoxButtons.OK,MessageBoxIcon.Information);
										else
											MessageBox.Show("Rename the new fringes");
										// Putting the stored name back into the editor makes the
										// cell keep its old value when editing ends.
										gridEdit.CurrentCellInfo.CellView.ControlText = sOldCol;
										bChanged = false;
									}
								}
								break;
							case 2:
								// A non-numeric rate is reverted to the stored value; the
								// deactivation itself is not cancelled.
								if(!Utilities.IsNumber(sNewCol))
								{
									MessageBox.Show(this, sNewCol+ " is not a number", "Invalid Number", MessageBoxButtons.OK,MessageBoxIcon.Information);
									gridEdit.CurrentCellInfo.CellView.ControlText = sOldCol;
								}
								break;
							default:
								break;
						} // switch(gridEdit.CurrentCell.ColIndex)
					} //IF(sNewCol != sOldCol)
				} //If there is anything on the table
			} // TRY
			catch {}
			return bChanged;
		}

		/// <summary>
		/// Same checks as SetDefChanges on gridFringe, except that an accepted rename only records
		/// the pair in thisFringeList and does not recolour duplicates.
		/// </summary>
		private bool SetFringeChanges()
		{	//Catch potential changes on the grid
			bool bChanged = true;
			try
			{
				int iRow = gridFringe.CurrentCell.RowIndex;
				int iCol = gridFringe.CurrentCell.ColIndex;
				if(gridFringe.CurrentCellInfo != null)
				{
					string sNewCol = gridFringe.CurrentCellInfo.CellView.ControlText;
					string sOldCol = gridFringe[iRow, iCol].Text.Trim();
					if(sNewCol != sOldCol)
					{	// see if there was a change
						switch(iCol)
						{
							case 1:
								if(sNewCol != null && sNewCol.Length == 0)
								{
									SetGridDeleteRow(gridFringe);
								}
								else
								{
									if(FenmevelGridEdit.AllowString(gridFringe, sNewCol) )
									{	// allow rename
										// The pair goes into thisFringeList's rename record, which
										// btnNext_Click applies to the model when leaving page 6.
										FenmevelStringPair nameChange = new FenmevelStringPair(sOldCol, sNewCol);
										if(thisFringeList.RenamedFringeList == null)
											thisFringeList.RenamedFringeList = new FenmevelRenamedFringeList();
										thisFringeList.RenamedFringeList.Add(nameChange);
									}
									else
									{	// Disallow rename
										if(sNewCol != "New")
											MessageBox.Show(this, sNewCol + " already exists","Duplicate Fringe",MessageBoxButtons.OK,MessageBoxIcon.Information);
										else
											MessageBox.Show("Rename the new fringes");
										gridFringe.CurrentCellInfo.CellView.ControlText = sOldCol;
										bChanged = false;
									}
								}
								break;
							case 2:
								if(!Utilities.IsNumber(sNewCol))
								{
									MessageBox.Show(this, sNewCol+ " is not a number", "Invalid Number", MessageBoxButtons.OK,MessageBoxIcon.Information);
									gridFringe.CurrentCellInfo.CellView.ControlText = sOldCol;
								}
								break;
							default:
								break;
						} // switch(gridFringe.CurrentCell.ColIndex)
					} //IF(sNewCol != sOldCol)
				} //If there is anything on the table
			} // TRY
			catch {}
			return bChanged;
		}

		private void frmWizard_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is on, so Escape and F1 reach the form even when a child control has
			// focus.
			if(e.KeyData == Keys.Escape)
				CancelWizard();
			// F1 opens the wizard help file, as the help button does.
			if(e.KeyData == Keys.F1)
				LaunchHelp();
		}


		private void btnNextTutorial_Click(object sender, System.EventArgs e)
		{
			// Hiding the panel uncovers the wizard beneath it; the check box keeps its state for
			// the caller to read.
			pnlTutorial.Visible = false;
		}

		private void btnShowTutHelp_Click(object sender, System.EventArgs e)
		{
			try 
			{
				// The tutorial file is looked up in the same help folder, and errors are shown as
				// in LaunchHelp.
				string sHelpFile = m_helpFilePath + @"\Great Budget Tutorial.chm";
				Help.ShowHelp(this,sHelpFile); 
			} 
			catch (Exception exp) 
			{ 
				MessageBox.Show(exp.Message);
			}
		}

		private void btnModifyModelList_Click(object sender, System.EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// The wait cursor is restored in finally even if building the editor throws.
				ShowModelEditPage();
			}
			finally
			{
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Fills the model list editor: lbInclude and plannedModelList take the current models in
		/// order, and lbAvailable and availableList take the directory's models that are not
		/// already included.
		/// </summary>
		private void ShowModelEditPage()
		{
			SetEditPage();
			// The track bar is not moved, so Next and Cancel on page 7 return to model choice by
			// setting the index directly.
			tcWiz.SelectedIndex = 7;
			lbInclude.Items.Clear();
			// plannedModelList is cleared and refilled from myModelList, so include, exclude and
			// reorder moves that were not saved are discarded.
			plannedModelList.Clear();
			// This is bounded by lbModel's count but indexes myModelList. SetModelList fills
			// lbModel from myModelList in the same order, so the two stay aligned.
			for(int i=0; i<lbModel.Items.Count; i++)
			{
				FenmevelTemplateDescription oMod = (FenmevelTemplateDescription)myModelList[i];
				plannedModelList.Add(oMod);
				lbInclude.Items.Add(oMod.templateName);
			}
			try
			{
				// Models already included are then removed from the directory list, matched by
				// template name only. The loop walks backwards so RemoveAt does not shift entries
				// still to be checked.
				availableList = FenmevelWizardFileIO.GetModelListInDir();
				// Get models in the directory that are not in the list
				for(int i=availableList.Count-1; i>-1; i--)
				{
					FenmevelTemplateDescription oDesc = (FenmevelTemplateDescription)availableList[i];
					// Names are compared exactly, with case and spacing counting.
					for(int j=0; j<lbInclude.Items.Count; j++)
						if(oDesc.templateName == lbInclude.Items[j].ToString())
					{
						availableList.RemoveAt(i);
						break;
					}
				}
				lbAvailable.Items.Clear();
				foreach(FenmevelTemplateDescription oDesc in availableList)
					lbAvailable.Items.Add(oDesc.templateName);
				tbInclude.Text = "";
			}
			catch
			{
				// If the directory cannot be read, the wizard falls back to the start page with
				// the find controls shown.
				lblModelListNotFound.Visible = true;
				btnFindModelList.Visible = true;
				tcWiz.SelectedIndex = 0;
			}
		}

		private void lbAvailable_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Index -1, after a clear or when the other list takes focus, leaves the
				// description as it was.
				if(lbAvailable.SelectedIndex > -1)
				{
					// availableList and lbAvailable share indexes, so the description belongs to
					// the selected name.
					FenmevelTemplateDescription oDesc = (FenmevelTemplateDescription)availableList[lbAvailable.SelectedIndex];
					tbAvailable.Text = oDesc.templateDesc;
				}
			}
			catch{}
		}

		private void btnInclude_Click(object sender, System.EventArgs e)
		{
			if(lbAvailable.SelectedItem != null)
			{
				int sel = lbAvailable.SelectedIndex;
				// availableList and lbAvailable hold the same items at the same indexes, so both
				// are removed at sel to stay aligned.
				FenmevelTemplateDescription oDesc = (FenmevelTemplateDescription)availableList[sel];
				// The template goes to the end of the planned list and appears last in lbInclude.
				plannedModelList.Add(oDesc);
				this.lbInclude.Items.Add(oDesc.templateName);
				availableList.RemoveAt(sel);
				lbAvailable.Items.RemoveAt(sel);
				tbAvailable.Text = "";
			}
		}

		private void btnExclude_Click(object sender, System.EventArgs e)
		{
			if(lbInclude.SelectedItem != null)
			{
				int sel = lbInclude.SelectedIndex;
				// plannedModelList and lbInclude are index-aligned in the same way.
				FenmevelTemplateDescription oDesc = (FenmevelTemplateDescription)plannedModelList[sel];
				// An excluded template goes to the end of the available list, not back to its old
				// place.
				availableList.Add(oDesc);
				this.lbAvailable.Items.Add(oDesc.templateName);
				plannedModelList.RemoveAt(sel);
				lbInclude.Items.RemoveAt(sel);
				tbInclude.Text = "";
			}
		}

		private void lbInclude_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(lbInclude.SelectedIndex > -1)
				{
					// plannedModelList and lbInclude share indexes, so the description matches the
					// selected name.
					FenmevelTemplateDescription oDesc = (FenmevelTemplateDescription)plannedModelList[lbInclude.SelectedIndex];
					tbInclude.Text = oDesc.templateDesc;
				}
			}
			catch{}
		}

		private void btnModifyThisModel_Click(object sender, System.EventArgs e)
		{
			// StartWizard reads this flag on its next run to open at model choice.
			Utilities.FileType = GBFileType.Entry;
			// This button has its own DialogResult of OK, so after Finish runs the dialog closes
			// and StartWizard keeps the budget.
			Finish();
		}

		private void btnUp_Click(object sender, System.EventArgs e)
		{
			// Index 0 cannot move up, and -1 means nothing is selected.
			if(this.lbInclude.SelectedIndex > 0)
			{
				// The handler is detached during the swap, so a selection change cannot read
				// plannedModelList before it has been swapped too.
				this.lbInclude.SelectedIndexChanged -= new EventHandler(lbInclude_SelectedIndexChanged);
				int second = this.lbInclude.SelectedIndex;
				int top = second - 1;
				object save = this.lbInclude.Items[second];
				this.lbInclude.Items[second] = this.lbInclude.Items[top];
				this.lbInclude.Items[top] = save;
				this.lbInclude.SelectedIndex = top;
				// Reversing two entries swaps them, keeping plannedModelList in lbInclude's order.
				// With A,B,C and C selected, top is 1 and the list becomes A,C,B.
				plannedModelList.Reverse(top, 2);
				this.lbInclude.SelectedIndexChanged += new EventHandler(lbInclude_SelectedIndexChanged);
			}
		}

		private void btnDown_Click(object sender, System.EventArgs e)
		{
			// The last item cannot move down, and -1 means no selection. With A, B, C and A
			// selected, top is 0, second is 1, and both lists become B, A, C.
			if(this.lbInclude.SelectedIndex < this.lbInclude.Items.Count - 1 && this.lbInclude.SelectedIndex > -1)
			{
				this.lbInclude.SelectedIndexChanged -= new EventHandler(lbInclude_SelectedIndexChanged);
				int top = this.lbInclude.SelectedIndex;
				int second = top + 1;
				object save = this.lbInclude.Items[top];
				this.lbInclude.Items[top] = this.lbInclude.Items[second];
				this.lbInclude.Items[second] = save;
				this.lbInclude.SelectedIndex = second;
				plannedModelList.Reverse(top, 2);
				this.lbInclude.SelectedIndexChanged += new EventHandler(lbInclude_SelectedIndexChanged);
			}
		}

		private void lbInclude_Enter(object sender, System.EventArgs e)
		{
			// Only the list that has focus keeps a selection.
			lbAvailable.SelectedIndex = -1;
		}

		private void lbAvailable_Enter(object sender, System.EventArgs e)
		{
			// Entering lbAvailable clears lbInclude's selection, so Exclude, Up and Down do
			// nothing until an included item is chosen again.
			lbInclude.SelectedIndex = -1;
		}
	}
}
