using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using VelteVio.Library;

namespace Greatbudget
{
	/// <summary>
	/// Start, new budget through the wizard, open, save, exit, about and help.
	/// </summary>
	public partial class frmMain
	{
		private void StartSplash()
		{
		}

		private void CloseSplash()
		{
		}

		private void StartNewBudget()
		{
		}

		private void OpenThisBudget(string aFullPath)
		{
		}

		private void DisplayBudget()
		{
		}

		private void miNew_Click(object sender, System.EventArgs e)
		{
		}

		private void btnWiz_Click(object sender, System.EventArgs e)
		{
		}

		private void miWizard_Click(object sender, System.EventArgs e)
		{
		}

		private void miOpen_Click(object sender, System.EventArgs e)
		{
		}

		private void btnOpen_Click(object sender, System.EventArgs e)
		{
		}

		private void miSave_Click(object sender, System.EventArgs e)
		{
		}

		private void miExit_Click(object sender, System.EventArgs e)
		{
		}

		private void frmMain_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void OnIdle(object sender, System.EventArgs e)
		{
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
		}

		private void miContents_Click(object sender, System.EventArgs e)
		{
		}

		private void btnRiskHelp_Click(object sender, System.EventArgs e)
		{
		}

		private void label11_Click(object sender, System.EventArgs e)
		{
		}

	}
}
