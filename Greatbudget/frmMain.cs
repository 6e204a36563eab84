/*
 * Declares the main window's controls, menus, wizards and budget state, and builds and tears down
 * the form. The constructor first runs InitializeComponent, then attaches OnIdle to
 * Application.Idle, and then creates one wizard, one risk wizard and one about dialog. These three
 * stay in fields for the whole life of the form. GetKeyState wraps Control.IsKeyLocked into a
 * short of 1 or 0. Dispose releases the designer's component container before handing off to the
 * base Form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

using Syncfusion.Windows.Forms.Grid;

using VelteVio.Library;
using VelteVio.Export;
using VelteVio.Risk;
using VelteVio.Classes;
using VelteVio.Wizard;

namespace Greatbudget
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// The wizard, risk wizard and about dialog are each created once in the constructor and
        /// kept here for the life of this form, so every use goes back to the same instance.
        /// </summary>
        private VelteVio.Wizard.FenmevelWizard wizard;
        private VelteVio.Risk.FenmevelRiskWizard riskWizard;
        private FenmevelDlgAbout DlgAbout;

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlRightBottom;

        private System.Windows.Forms.Splitter splitLeft;
        private System.Windows.Forms.Panel pnlLeftBottom;
	
        /// <summary>
        /// This container is disposed only in Dispose when disposing is true, and only if it is not
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbCost;
        private System.Windows.Forms.TextBox tbTotal;
        private System.Windows.Forms.TextBox tbFringe;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbGoal;
        private System.Windows.Forms.Panel pnlGridMain;
        private System.Windows.Forms.RichTextBox rtbDefDesc;	
        private System.Windows.Forms.Label lblDefName;
        private System.Windows.Forms.Panel pnlFringeList;
        private System.Windows.Forms.ListView lvFringes;
        private System.Windows.Forms.ColumnHeader colFringeName;
        private System.Windows.Forms.ColumnHeader colFringeCost;
        private System.Windows.Forms.Label lblFringeName;
        private System.Windows.Forms.RichTextBox rtbFringeDesc;
        private System.Windows.Forms.Panel pnlFringeDesc;
        private System.Windows.Forms.ColumnHeader colHeaderLocated;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ListView lvFound;
        private System.Windows.Forms.CheckBox cbFindWholeWord;
        private System.Windows.Forms.TextBox tbFindText;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.PictureBox pictureBoxBackground;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lblPleaseWait;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ImageList treeImgList;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.StatusBarPanel statusBarPanel1;
        private System.Windows.Forms.StatusBarPanel CapsLockPanel;
        private System.Windows.Forms.StatusBarPanel NumLockPanel;

		/// <summary>
		/// The low-order bit of the result is set while a toggle key such as Caps Lock or Num Lock
		/// is on. Read through Control.IsKeyLocked, which Mono supports, rather than user32.dll.
		/// </summary>
		static short GetKeyState(Keys key)
		{
			// Only 0 or 1 can come back, so the high-order bit that user32's GetKeyState sets
			// while a key is held down is never set here. For example, with Caps Lock on the
			// result is 1, so (GetKeyState(Keys.CapsLock) & 1) != 0 is true, but a test on the
			// sign bit is always false.
			return (short)(Control.IsKeyLocked(key) ? 1 : 0);
		}

        /// <summary>
        /// Because these are const fields, their values are fixed at compile time and written into
        /// each place in this class that uses them, so changing one needs a rebuild.
        /// </summary>
        const int SPLITRIGHTDEFAULT = 120;
        const int SPLITLEFTDEFAULT = 256;

        const int RIGHTTOPPANEL = 128;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblFringes;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblGoal;

        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnWiz;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Panel btnSpace1;
        private System.Windows.Forms.Button btnReport;
        private System.Windows.Forms.Button btnRisk;
        private System.Windows.Forms.RadioButton btnProp;
        private System.Windows.Forms.Panel btnSpace2;
        private Syncfusion.Windows.Forms.Grid.GridControl lvDefs;
        private System.Windows.Forms.Panel pnlDefHint;
        /// <summary>
        /// By their suffix both values are in milliseconds, and the minimum splash time spans 2500
        /// / 500 = 5 update intervals. Changing either value changes that ratio.
        /// </summary>
        const int kSplashUpdateInterval_ms = 500;
        const int kMinAmountOfSplashTime_ms = 2500;
        private System.Windows.Forms.Panel pnlProperty;
        private System.Windows.Forms.GroupBox gbCalculate;
        private System.Windows.Forms.GroupBox gbSettings;
        private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlFind;
		private System.Windows.Forms.Panel pnlRightTop;
		private System.Windows.Forms.CheckBox cbSearchDetails;
		private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.RadioButton btnSearch;
        private System.Windows.Forms.Splitter splitRight;
		private System.Windows.Forms.ComboBox cboRisk;
		private System.Windows.Forms.Label lblAutoRisk;
		private System.Windows.Forms.Panel pnlReportTop;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboReports;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnCloseReport;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer mainReportViewer;
        private System.Windows.Forms.Panel pnlReports;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Splitter splitMain;
        private System.Windows.Forms.StatusBarPanel sbPanelHint;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblNewDefName;
        private System.Windows.Forms.Label lblNewDefValue;
        private System.Windows.Forms.Label lblNewDefDesc;
        private System.Windows.Forms.Panel pnlNewDef;
        private System.Windows.Forms.Label lblDefinitions;
        private System.Windows.Forms.Panel pnlNewDefTopBuff;
        private System.Windows.Forms.Panel pnlNewDefLeftBuff;
        private System.Windows.Forms.Panel pnlNewDefRightBuff;
        private System.Windows.Forms.TextBox tbNewDefName;
        private System.Windows.Forms.TextBox tbNewDefValue;
        private System.Windows.Forms.RichTextBox ebNewDefDesc;
        private System.Windows.Forms.Panel pnlNewDefBottomBuff;
        private System.Windows.Forms.Panel btnSpace3;
        private System.Windows.Forms.Button btnEditDef;
        private System.Windows.Forms.Button btnEditFringe;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem miNew;
        private System.Windows.Forms.MenuItem miOpen;
        private System.Windows.Forms.MenuItem miPrint;
        private System.Windows.Forms.MenuItem miExit;
        private System.Windows.Forms.MenuItem miWizard;
        private System.Windows.Forms.MenuItem miAnalize;
        private System.Windows.Forms.MenuItem miReport;
        private System.Windows.Forms.MenuItem miContents;
        private System.Windows.Forms.MenuItem miAbout;
        private System.Windows.Forms.MenuItem miFind;
        private System.Windows.Forms.MenuItem miFile;
        private System.Windows.Forms.MenuItem miTools;
        private System.Windows.Forms.MenuItem miHelp;
        private System.Windows.Forms.MenuItem miEdit;
        private System.Windows.Forms.MenuItem miDefs;
        private System.Windows.Forms.MenuItem miFringes;
        private System.Windows.Forms.MenuItem miBreak2;
        private System.Windows.Forms.MenuItem miBreak3;
        private System.Windows.Forms.MenuItem miExport;
        private System.Windows.Forms.MenuItem miMSProject;
        private System.Windows.Forms.MenuItem miExcel;
        private System.Windows.Forms.Button btnRiskHelp;
        private System.Windows.Forms.Panel pnlFringeListRight;
        private System.Windows.Forms.Panel pnlPropertyLeft;
        private System.Windows.Forms.MenuItem miHTML;
        private System.Windows.Forms.Button btnReportView;
        private Syncfusion.Windows.Forms.Grid.GridControl gridMain;
        private System.Windows.Forms.TabControl tcProperty;
        private System.Windows.Forms.TabPage tabDesc;
        private System.Windows.Forms.TabPage tabFringes;
        private System.Windows.Forms.RichTextBox ebDescription;
        private System.Windows.Forms.Button btnAllGrid;
        private System.Windows.Forms.MenuItem miView;
        private System.Windows.Forms.MenuItem miDefTable;
        private System.Windows.Forms.MenuItem miMaxGrid;
        private System.Windows.Forms.MenuItem miBreak4;
        private System.Windows.Forms.MenuItem miTreecb;
        private System.Windows.Forms.MenuItem miTreeis;
        private System.Windows.Forms.MenuItem miBreak1;
        private System.Windows.Forms.ContextMenu mnuContextgridMain;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ImageList btnImgList;
        private System.Windows.Forms.TabPage tabReview;
        private System.Windows.Forms.Panel pnlLocatedIn;
        private System.Windows.Forms.Panel pnlBottomtcProperty;
        private System.Windows.Forms.GroupBox gbFind;
        private System.Windows.Forms.Panel pnlLeftLocatedIn;
        private System.Windows.Forms.Panel pnlBottomLocatedIn;
        private System.Windows.Forms.Panel pnlFindGrpBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TreeView tvBudget;
        private System.Windows.Forms.Label lblNoItemsFound;
        private System.Windows.Forms.MenuItem miOptions;
        private System.Windows.Forms.MenuItem miBreak5;
        private System.Windows.Forms.MenuItem miInsert;
        private System.Windows.Forms.MenuItem miDelete;
        private System.Windows.Forms.MenuItem miSaveAs;
        private System.Windows.Forms.ComboBox cboReviewRisk;
        private System.Windows.Forms.TextBox tbReviewTotal;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboReviewStatus;
        private System.Windows.Forms.MenuItem miversionManager;
        private System.Windows.Forms.MenuItem miVMNewversion;
        private System.Windows.Forms.MenuItem miVMWizard;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbAdjusted;
        private System.Windows.Forms.CheckBox cbShowTreeIcon;
        private System.Windows.Forms.MenuItem miSpell;

        /// <summary>
        /// This field initializer runs before the constructor body, so range is already non-null by
        /// the time InitializeComponent executes.
        /// </summary>
        private VelteVio.Risk.FenmevelRange range = new VelteVio.Risk.FenmevelRange();

        /// <summary>
        /// The flag starts as true and no node is marked for editing, so a new form begins with
        /// treeNodeToEdit set to null.
        /// </summary>
        private bool bIsChangingTreeNode = true;
        private TreeNode treeNodeToEdit = null;

        /// <summary>
        /// This field has no initializer and is not set in the constructor, so it stays null until
        /// some other code assigns it.
        /// </summary>
        private VelteVio.Library.FenmevelRegistry myRegistry;

        private int originalLeftBottomHeight;
        /// <summary>
        /// The splash field is static, so it is shared by every frmMain instance rather than owned
        /// by one form.
        /// </summary>
        private static Splash splash;
        /// <summary>
        /// The budget file named on the command line, or DefaultSettings.GetDefaultArg().
        /// </summary>
        private static string argFilePath;
        /// <summary>
        /// At start no budget is loaded. The constructor sets this to null again after
        /// InitializeComponent.
        /// </summary>
        private VelteVio.Classes.FenmevelBudget myBudget = null;

        /// <summary>
        /// These context-menu items are created by field initializers, one MenuItem each, before
        /// any constructor code runs. They exist as objects even before InitializeComponent, but
        /// nothing in the code shown puts them on a menu.
        /// </summary>
        private MenuItem mnuItemUp = new MenuItem();
        private MenuItem mnuItemDown = new MenuItem();
        private MenuItem mnuItemSpace = new MenuItem();
        private MenuItem mnuItemDelete = new MenuItem();
        private MenuItem mnuItemInsert = new MenuItem();
        private MenuItem mnuItemSpace2 = new MenuItem();
        private MenuItem mnuItemDrill = new MenuItem();

        private System.Windows.Forms.Button btnSave;

		public frmMain()
		{
			// Field initializers have already run at this point, so the menu items and range above
			// are available to InitializeComponent.
			InitializeComponent();

            // Application.Idle fires each time the message loop finishes handling its queued
            // messages, so OnIdle can run many times a second. Application.Idle is a static event,
            // so this form stays referenced by it for as long as the handler stays attached.
            Application.Idle +=new EventHandler(OnIdle);

            // Setting myBudget to null again here keeps the rule that a freshly built form holds
            // no budget, whatever InitializeComponent did before this line.
            myBudget = null;
            // Each of these is created after InitializeComponent and the Idle subscription. An
            // OnIdle call that arrives before this point would find them still null, although Idle
            // is normally raised only once the message loop is running.
            wizard = new FenmevelWizard();
            riskWizard = new FenmevelRiskWizard();
            DlgAbout = new FenmevelDlgAbout();
		}			

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when Dispose() is called from code and false when the finalizer
			// runs. Managed objects such as the component container are released only in the first
			// case, because during finalization they may already have been collected.
			if( disposing )
			{
				// components can be null when the designer created no component that needed a
				// container, so it is checked before Dispose is called on it.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form is disposed on both paths, whether disposing is true or false, and
			// this releases the window handle and the child controls.
			base.Dispose( disposing );
		}
	}
}
