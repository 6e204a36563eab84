/*
 * The toolbar button and its menu item both run SaveAnyChanges, then open the risk wizard on the
 * current budget.
 */
using VelteVio.Risk;

namespace Greatbudget
{
	/// <summary>
	/// Risk assessment.
	/// </summary>
	public partial class frmMain
	{
		private void btnRisk_Click(object sender, System.EventArgs e)
		{
			SaveAnyChanges(sender);
			FenmevelRiskWizard.StartRiskWizardDialog(myBudget, myRegistry.pathToHelpFile);
		}

		private void miAnalize_Click(object sender, System.EventArgs e)
		{
			btnRisk_Click(sender, e);
		}
	}
}
