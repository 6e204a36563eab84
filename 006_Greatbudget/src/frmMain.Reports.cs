using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using VelteVio.Classes;
using VelteVio.Library;

namespace Greatbudget
{
	/// <summary>
	/// Reports, exports and print preview.
	/// </summary>
	public partial class frmMain
	{
		private void btnReport_Click(object sender, System.EventArgs e)
		{
		}

		private void miReport_Click(object sender, System.EventArgs e)
		{
		}

		private void btnView_Click(object sender, System.EventArgs e)
		{
		}

		private void btnCloseReport_Click(object sender, System.EventArgs e)
		{
		}

		private void ShowMainForm()
		{
		}

		private void miPrint_Click(object sender, System.EventArgs e)
		{
		}

		private void miExcel_Click(object sender, System.EventArgs e)
		{
		}

		private void miHTML_Click(object sender, System.EventArgs e)
		{
		}

		private void miMSProject_Click(object sender, System.EventArgs e)
		{
		}

	}
}
