/*
 * Checks how the main window starts and reloads. Cases: a budget made by the wizard's own loading
 * steps on the shipped model, a close and restart that keeps a panel height, a start with the
 * wizard off, a start from another working folder, opening help, and reopening a saved file. The
 * wizard's private fields and methods are reached by reflection. The "Registry" collection runs
 * these one at a time with the other main-window classes, since they read and write the same
 * registry settings.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Greatbudget;
using Microsoft.Win32;
using VelteVio.Classes;
using VelteVio.Library;
using VelteVio.Wizard;
using Xunit;

namespace Main.Tests
{
	[Collection("Registry")]
	public class StartTests
	{
		/// <summary>
		/// Static is included because the model path field on FenmevelWizard is static.
		/// </summary>
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic;

		/// <summary>
		/// What StartNewBudget gets from the wizard's Finish on the shipped model, through the
		/// wizard's own loading code (the dialog itself is left out).
		/// </summary>
		static FenmevelBudget BudgetFromShippedModel()
		{
			// Both the wizard's static model path and the file loader's path point at the shipped
			// folder before any step runs.
			typeof(FenmevelWizard).GetField("m_ModelPath", Members).SetValue(null, Shipped.ModelsFolder());
			FenmevelWizardFileIO.ModelPath = Shipped.ModelsFolder();
			using (frmWizard wizard = new frmWizard())
			{
				typeof(frmWizard).GetField("m_modelName", Members).SetValue(wizard, "My Great Budget");
				// The steps run in this order; the budget, definitions and fringes are then read
				// back from the wizard.
				foreach (string step in new string[] { "GetSelectedModel", "GetModelDefs", "GetModelFringes" })
					typeof(frmWizard).GetMethod(step, Members).Invoke(wizard, null);
				FenmevelBudget budget = (FenmevelBudget)typeof(frmWizard).GetField("thisBudget", Members).GetValue(wizard);
				// The definition list comes from MakeBudgetDefList, not from a field.
				budget.BudgetDefList = (FenmevelBudgetDefList)typeof(frmWizard).GetMethod("MakeBudgetDefList", Members).Invoke(wizard, null);
				budget.UserFringeList = (FenmevelUserFringeList)typeof(frmWizard).GetField("thisFringeList", Members).GetValue(wizard);
				return budget;
			}
		}

		[Fact]
		public void NewBudgetFromTheModelShowsItsTreeTotalsDefinitionsAndFringes()
		{
			FenmevelBudget budget = BudgetFromShippedModel();
			Assert.Single(budget.BudgetDefList);
			using (MainForm main = new MainForm(budget))
			{
				TreeView tree = main.Get<TreeView>("tvBudget");
				Assert.Equal("Production", tree.Nodes[0].Nodes[0].Text);
				Assert.Equal("Crew", tree.Nodes[0].Nodes[0].Nodes[0].Text);
				// The model gives 3000 in costs and 300 in fringes, shown together as 3300 in
				// currency.
				Assert.Equal(3000m, budget.Topsheet.Cost);
				Assert.Equal(300m, budget.Topsheet.fringe);
				Assert.Equal("Payroll Tax", main.Get<ListView>("lvFringes").Items[0].Text);
				Assert.Equal((3300m).ToString("C2"), main.Get<TextBox>("tbTotal").Text);
			}
		}

		[Fact]
		public void ACloseStoresThePropertyPanelHeightThatTheNextStartShows()
		{
			// With the wizard off, the restart below opens no wizard.
			new FenmevelRegistry().ShowWizOnStart = false;
			FenmevelAccount account;
			FenmevelDetail line;
			int height;
			using (MainForm main = new MainForm(MainForm.OneLineBudget(out account, out line)))
			using (MainForm.Answer(DialogResult.No))
			{
				height = main.Get<Panel>("pnlRightTop").Height;
				main.Call("frmMain_Closing", main.Form, new CancelEventArgs());
			}
			// frmMain_Load with an empty argument is expected to restore the height stored on
			// close.
			using (MainForm next = new MainForm(""))
				Assert.Equal(height, next.Get<Panel>("pnlRightTop").Height);
		}

		[Fact]
		public void WithTheWizardOffAndNoFileTheProgramStartsOnTheEmptyWindow()
		{
			new FenmevelRegistry().ShowWizOnStart = false;
			// Reset so that 0 afterwards shows no modal window was shown, though one would have
			// been answered.
			MainForm.Answered = 0;
			using (MainForm.Answer(DialogResult.Cancel))
			using (MainForm main = new MainForm(DefaultSettings.GetDefaultArg()))
			{
				Assert.Equal(0, MainForm.Answered);
				Assert.Null(main.Get<FenmevelBudget>("myBudget"));
				Assert.Empty(main.Get<TreeView>("tvBudget").Nodes);
			}
		}

		/// <summary>
		/// A first start from another folder finds the models beside the exe (the test assembly's
		/// folder, where the build puts Models/ as beside Greatbudget.exe).
		/// </summary>
		[Fact]
		public void AStartFromAnotherFolderFindsTheModelsBesideTheExe()
		{
			// Removing the stored path leaves pathToTemplate to its fallback. The temp folder as
			// working folder makes a path relative to the start folder fail; the finally restores
			// it.
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\Great Budget\CRIMS\Elite\Path", false);
			string start = Environment.CurrentDirectory;
			Environment.CurrentDirectory = Path.GetTempPath();
			try
			{
				FenmevelTemplateDescriptionList models = FenmevelWizardFileIO.LoadModels(new FenmevelRegistry().pathToTemplate, "Models.xml");
				Assert.Equal("My Great Budget", ((FenmevelTemplateDescription)Assert.Single(models)).templateName);
			}
			finally
			{
				Environment.CurrentDirectory = start;
			}
		}

		/// <summary>
		/// Help > Contents hands Mono's help viewer (MONO_HELP_VIEWER, here a script that records
		/// what it is handed) the help file, which the build put beside the exe.
		/// </summary>
		[Fact]
		public void HelpContentsOpensTheHelpFileBesideTheExe()
		{
			string viewer = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			// The script writes its arguments to a .tmp file and then renames it, so the test
			// never reads a half-written file.
			File.WriteAllText(viewer, "#!/bin/sh\necho \"$*\" > \"$0.tmp\" && mv \"$0.tmp\" \"$0.handed\"\n");
			System.Diagnostics.Process.Start("chmod", "+x " + viewer).WaitForExit();
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			using (MainForm main = new MainForm(new FenmevelBudget()))
			{
				main.Get<FenmevelRegistry>("myRegistry").pathToHelpFile = Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
				main.Call("miContents_Click", null, EventArgs.Empty);
			}
			// Waits up to 100 × 100 ms = 10 s for the viewer's file.
			for (int wait = 0; wait < 100 && !File.Exists(viewer + ".handed"); wait++)
				System.Threading.Thread.Sleep(100);
			// Backslashes become slashes, so the check holds for either separator.
			string handed = File.ReadAllText(viewer + ".handed").Trim().Replace('\\', '/');
			Assert.EndsWith("/Great Budget.chm", handed);
			Assert.True(File.Exists(handed), handed);
		}

		[Fact]
		public void OpenThisBudgetLoadsASavedBudgetWithItsLists()
		{
			// A random name in the temp folder; SaveBudgetToFile writes to the path held in Name.
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gbx");
			FenmevelBudget budget = BudgetFromShippedModel();
			budget.Name = path;
			FenmevelBudgetFileIO.SaveBudgetToFile(budget);
			using (MainForm main = new MainForm(new FenmevelBudget()))
			{
				// The opened budget is a new object and keeps the definitions, fringes, tree and
				// costs that were saved.
				main.Call("OpenThisBudget", path);
				main.Call("DisplayBudget");
				FenmevelBudget opened = main.Get<FenmevelBudget>("myBudget");
				Assert.NotSame(budget, opened);
				Assert.Equal("300", opened.BudgetDefList.GetRateByName("DayRate"));
				Assert.Equal("10", opened.UserFringeList.FindFringeByName("Payroll Tax").Rate);
				Assert.Equal("Crew", main.Get<TreeView>("tvBudget").Nodes[0].Nodes[0].Nodes[0].Text);
				Assert.Equal(3000m, opened.Topsheet.Cost);
			}
		}
	}
}
