using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using VelteVio.Library;
using VelteVio.Wizard;
using Xunit;

namespace Main.Tests
{
	/// <summary>
	/// Edit > Definitions and Edit > Fringes through the wizard's own edit pages: a timer plays
	/// the user on the modal dialog.
	/// </summary>
	[Collection("Registry")]
	public class WizardEditTests
	{
		static T Field<T>(object aForm, string aName)
		{
			return (T)aForm.GetType().GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aForm);
		}

		/// <summary>A timer plays the user: aUser acts on the wizard once it shows.</summary>
		static void Play(Action<Form> aUser)
		{
			Timer user = new Timer();
			user.Interval = 500;
			user.Tick += delegate
			{
				user.Stop();
				Form wizard = null;
				foreach (Form f in Application.OpenForms)
					if (f is frmWizard)
						wizard = f;
				aUser(wizard);
			};
			user.Start();
		}

		/// <summary>
		/// Opens an editor through aHandler while the user renames row 1 to aName, sets its value
		/// to aValue in aGridName and presses Finish.
		/// </summary>
		static void EditInWizard(MainForm aMain, string aHandler, string aGridName, string aName, string aValue)
		{
			new FenmevelWizard();
			Play(delegate(Form wizard)
			{
				GridControl grid = Field<GridControl>(wizard, aGridName);
				grid.CurrentCell.Activate(1, 1);
				grid.CurrentCell.BeginEdit(false);
				grid.CurrentCell.ControlText = aName;
				grid.CurrentCell.Activate(1, 2);
				grid[1, 2].Text = aValue;
				Field<Button>(wizard, "btnFinish").PerformClick();
			});
			aMain.Call(aHandler, null, null);
		}

		/// <summary>
		/// The full wizard cancelled, then the definitions: the reused wizard opens with its edit
		/// page alone showing (not the page shown at the Cancel).
		/// </summary>
		[Fact]
		public void AfterTheWizardIsCancelledTheDefinitionsOpenOnTheirEditPage()
		{
			new FenmevelWizard();
			FenmevelWizard.TemplateList = new FenmevelTemplateDescriptionList();
			FenmevelWizard.TemplateList.Add(new FenmevelTemplateDescription("My Great Budget", "A new Budget"));
			Play(delegate(Form wizard) { Field<Button>(wizard, "btnCancel").PerformClick(); });
			Assert.Null(FenmevelWizard.StartWizardDialog(new FenmevelRegistry()));

			ArrayList shown = new ArrayList();
			Play(delegate(Form wizard)
			{
				foreach (TabPage page in Field<TabControl>(wizard, "tcWiz").TabPages)
					if (page.Visible)
						shown.Add(page.Name);
				Field<Button>(wizard, "btnCancel").PerformClick();
			});
			Assert.Null(FenmevelWizard.EditBudgetDefList(new FenmevelBudgetDefList()));
			Assert.Equal(new object[] { "tabPage6" }, shown.ToArray());
		}

		/// <summary>
		/// "Modify this model" on the model page builds the budget; the next run opens at model
		/// choice, and the run after that at the start again.
		/// </summary>
		[Fact]
		public void AfterModifyThisModelTheNextWizardOpensAtTheModelPage()
		{
			new FenmevelWizard();
			FenmevelRegistry registry = new FenmevelRegistry();
			registry.pathToTemplate = Shipped.ModelsFolder();
			FenmevelWizard.TemplateList = null;
			Play(delegate(Form wizard)
			{
				Field<Button>(wizard, "btnNext").PerformClick();
				Field<Button>(wizard, "btnModifyThisModel").PerformClick();
			});
			Assert.NotNull(FenmevelWizard.StartWizardDialog(registry));
			FenmevelWizard.CloseWizardWaitMessage();

			ArrayList shown = new ArrayList();
			for (int run = 0; run < 2; run++)
			{
				Play(delegate(Form wizard)
				{
					foreach (TabPage page in Field<TabControl>(wizard, "tcWiz").TabPages)
						if (page.Visible)
							shown.Add(page.Name);
					shown.Add(Field<TrackBar>(wizard, "trackBarTab").Value);
					Field<Button>(wizard, "btnCancel").PerformClick();
				});
				Assert.Null(FenmevelWizard.StartWizardDialog(registry));
			}
			Assert.Equal(new object[] { "tabPage2", 3, "tabPage1", 4 }, shown.ToArray());
		}

		/// <summary>
		/// A definition and a fringe renamed on the wizard's edit pages are renamed in the new
		/// budget's details and accounts, and the next Edit > Definitions records no rename.
		/// </summary>
		[Fact]
		public void NamesChangedInTheWizardReachTheNewBudgetOnce()
		{
			new FenmevelWizard();
			FenmevelRegistry registry = new FenmevelRegistry();
			registry.pathToTemplate = Shipped.ModelsFolder();
			FenmevelWizard.TemplateList = null;
			Play(delegate(Form wizard)
			{
				Field<Button>(wizard, "btnNext").PerformClick();
				Field<Button>(wizard, "btnNext").PerformClick();
				foreach (string grid in new[] { "gridEdit", "gridFringe" })
				{
					Field<Button>(wizard, grid == "gridEdit" ? "btnModifyDef" : "btnModifyFringe").PerformClick();
					GridControl g = Field<GridControl>(wizard, grid);
					g.CurrentCell.Activate(1, 1);
					g.CurrentCell.BeginEdit(false);
					g.CurrentCell.ControlText = "Night";
					g.CurrentCell.Activate(1, 2);
					Field<Button>(wizard, "btnNext").PerformClick();
				}
				Field<Button>(wizard, "btnFinish").PerformClick();
			});
			FenmevelBudget budget = FenmevelWizard.StartWizardDialog(registry);
			FenmevelWizard.CloseWizardWaitMessage();
			Play(delegate(Form wizard) { Field<Button>(wizard, "btnFinish").PerformClick(); });
			FenmevelBudgetDefList edited = FenmevelWizard.EditBudgetDefList(budget.BudgetDefList);
			FenmevelWizard.CloseWizardWaitMessage();

			FenmevelAccount act = (FenmevelAccount)((FenmevelCategory)budget.Topsheet.listCat[0]).listAct[0];
			Assert.Equal("Night", ((FenmevelDetail)act.ListDetail[0]).sRate);
			Assert.NotNull(act.listFringe.FindFringeByName("Night"));
			Assert.Null(edited.RenamedDefList);
		}

		/// <summary>
		/// With no models listed the wizard opens on the model list editor, Back and Finish off;
		/// Cancel there goes to model choice.
		/// </summary>
		[Fact]
		public void WithNoModelsListedTheWizardOpensOnTheListEditorAndCancelGoesToModelChoice()
		{
			new FenmevelWizard();
			FenmevelWizardFileIO.ModelPath = Shipped.ModelsFolder();
			FenmevelWizard.TemplateList = new FenmevelTemplateDescriptionList();
			ArrayList shown = new ArrayList();
			Play(delegate(Form wizard)
			{
				TabControl pages = Field<TabControl>(wizard, "tcWiz");
				shown.Add(pages.SelectedTab.Name);
				shown.Add(Field<Button>(wizard, "btnBack").Enabled);
				shown.Add(Field<Button>(wizard, "btnFinish").Enabled);
				Field<Button>(wizard, "btnCancel").PerformClick();
				shown.Add(pages.SelectedTab.Name);
				Field<Button>(wizard, "btnCancel").PerformClick();
			});
			Assert.Null(FenmevelWizard.StartWizardDialog(new FenmevelRegistry()));
			Assert.Equal(new object[] { "tabPage8", false, false, "tabPage2" }, shown.ToArray());
		}

		/// <summary>
		/// Clearing the name of the middle one of three definitions, and of three fringes, drops
		/// that row alone.
		/// </summary>
		[Fact]
		public void ClearingANameInTheMiddleDropsThatRowAlone()
		{
			FenmevelAccount act;
			FenmevelDetail detail;
			FenmevelBudget budget = MainForm.OneLineBudget(out act, out detail);
			foreach (string name in new[] { "Days", "Fee" })
			{
				FenmevelDef def = new FenmevelDef();
				def.Name = name;
				def.Rate = "5";
				budget.BudgetDefList.Add(def);
				FenmevelFringe fringe = new FenmevelFringe();
				fringe.Name = name;
				fringe.Rate = "5";
				budget.UserFringeList.Add(fringe);
			}
			using (MainForm main = new MainForm(budget))
			{
				foreach (string grid in new[] { "gridEdit", "gridFringe" })
				{
					new FenmevelWizard();
					Play(delegate(Form wizard)
					{
						GridControl g = Field<GridControl>(wizard, grid);
						g.CurrentCell.Activate(2, 1);
						g.CurrentCell.BeginEdit(false);
						g.CurrentCell.ControlText = "";
						g.CurrentCell.Activate(1, 1);
						Field<Button>(wizard, "btnFinish").PerformClick();
					});
					main.Call(grid == "gridEdit" ? "btnEditDef_Click" : "btnEditFringe_Click", null, null);
				}

				ArrayList names = new ArrayList();
				foreach (FenmevelDef def in budget.BudgetDefList)
					names.Add(def.Name);
				foreach (FenmevelFringe fringe in budget.UserFringeList)
					names.Add(fringe.Name);
				Assert.Equal(new object[] { "Crew", "Fee", "Tax", "Fee" }, names.ToArray());
			}
		}

		/// <summary>
		/// Closing the definition and the fringe editor with the window's close box keeps the
		/// budget's lists, as Cancel does.
		/// </summary>
		[Fact]
		public void ClosingTheEditorsWindowKeepsTheBudgetsLists()
		{
			FenmevelAccount act;
			FenmevelDetail detail;
			FenmevelBudget budget = MainForm.OneLineBudget(out act, out detail);
			using (MainForm main = new MainForm(budget))
			{
				foreach (string handler in new[] { "btnEditDef_Click", "btnEditFringe_Click" })
				{
					new FenmevelWizard();
					Play(delegate(Form wizard) { wizard.Close(); });
					main.Call(handler, null, null);
				}

				Assert.Equal("100", budget.BudgetDefList.GetRateByName("Crew"));
				Assert.Equal(200m, detail.Cost);
				Assert.Equal("10", budget.UserFringeList.FindFringeByName("Tax")?.Rate);
			}
		}

		[Fact]
		public void EditedDefinitionsComeBackWithTheirRenamesAndReachTheDetails()
		{
			FenmevelAccount act;
			FenmevelDetail detail;
			FenmevelBudget budget = MainForm.OneLineBudget(out act, out detail);
			using (MainForm main = new MainForm(budget))
			{
				EditInWizard(main, "btnEditDef_Click", "gridEdit", "Staff", "150");

				Assert.Equal("Staff", detail.sRate);
				Assert.Equal(300m, detail.Cost);
				Assert.Equal("150", budget.BudgetDefList.GetRateByName("Staff"));
				Assert.Single(budget.BudgetDefList);
			}
		}

		[Fact]
		public void EditedFringesComeBackWithTheirRenamesAndReachTheAccounts()
		{
			FenmevelAccount act;
			FenmevelDetail detail;
			FenmevelBudget budget = MainForm.OneLineBudget(out act, out detail);
			using (MainForm main = new MainForm(budget))
			{
				EditInWizard(main, "btnEditFringe_Click", "gridFringe", "Levy", "20");

				Assert.Null(act.listFringe.FindFringeByName("Tax"));
				Assert.Equal(40m, act.listFringe.GetFringeCostByName("Levy"));
				Assert.Equal("20", budget.UserFringeList.FindFringeByName("Levy").Rate);
			}
		}

		[Fact]
		public void DeletedDefinitionCountsNothingAtOnceAndTheTotalsFollow()
		{
			FenmevelAccount act;
			FenmevelDetail detail;
			FenmevelBudget budget = MainForm.OneLineBudget(out act, out detail);
			using (MainForm main = new MainForm(budget))
			{
				EditInWizard(main, "btnEditDef_Click", "gridEdit", "", "100");

				Assert.Empty(budget.BudgetDefList);
				Assert.Equal(0m, detail.Cost);
				Assert.Equal(0m, budget.Topsheet.Cost);
			}
		}
	}
}
