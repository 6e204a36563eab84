using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using VelteVio.Library;

namespace Greatbudget
{
	/// <summary>
	/// Risk assessment, snapshots and the spell checker.
	/// </summary>
	public partial class frmMain
	{
		private void btnRisk_Click(object sender, System.EventArgs e)
		{
		}

		private void miAnalize_Click(object sender, System.EventArgs e)
		{
		}

		private void miVMNewversion_Click(object sender, System.EventArgs e)
		{
		}

		private void miVMWizard_Click(object sender, System.EventArgs e)
		{
		}

		private void miSpell_Click(object sender, System.EventArgs e)
		{
		}

	}
}
