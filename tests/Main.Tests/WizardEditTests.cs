using System.Reflection;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using VelteVio.Wizard;
using Xunit;

namespace Main.Tests
{
	/// <summary>
	/// Edit > Definitions through the wizard's own edit page: a timer plays the user on the modal
	/// dialog, renames the definition in the grid, changes its value and presses Finish.
	/// </summary>
	public class WizardEditTests
	{
		static T Field<T>(object aForm, string aName)
		{
			return (T)aForm.GetType().GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aForm);
		}

		[Fact]
		public void EditedDefinitionsComeBackWithTheirRenamesAndReachTheDetails()
		{
			FenmevelBudget budget = new FenmevelBudget();
			FenmevelDef crew = new FenmevelDef();
			crew.Name = "Crew"; crew.Rate = "100";
			budget.BudgetDefList.Add(crew);
			FenmevelDetail detail = new FenmevelDetail(new FenmevelAccount(new FenmevelCategory(budget.Topsheet)));
			detail.dQ = 2; detail.sRate = "Crew";

			using (MainForm main = new MainForm(budget))
			{
				new FenmevelWizard();
				Timer user = new Timer();
				user.Interval = 500;
				user.Tick += delegate
				{
					user.Stop();
					Form wizard = null;
					foreach (Form f in Application.OpenForms)
						if (f is frmWizard)
							wizard = f;
					GridControl grid = Field<GridControl>(wizard, "gridEdit");
					grid.CurrentCell.Activate(1, 1);
					grid.CurrentCell.BeginEdit(false);
					grid.CurrentCell.ControlText = "Staff";
					grid.CurrentCell.Activate(1, 2);
					grid[1, 2].Text = "150";
					Field<Button>(wizard, "btnFinish").PerformClick();
				};
				user.Start();
				main.Call("btnEditDef_Click", null, null);

				Assert.Equal("Staff", detail.sRate);
				Assert.Equal(300m, detail.Cost);
				Assert.Equal("150", budget.BudgetDefList.GetRateByName("Staff"));
				Assert.Single(budget.BudgetDefList);
			}
		}
	}
}
