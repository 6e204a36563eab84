// Tests of the Monte Carlo risk calculation and its dialog, on a small budget built with the
// program's own classes.
using System;
using System.Linq;
using System.Windows.Forms;
using VelteVio.Classes;
using VelteVio.Risk;
using Xunit;

namespace Risk.Tests
{
	[Collection("Registry")]
	public class CalculateRiskTests
	{
		public CalculateRiskTests()
		{
			// The calculation steps the dialog's progress bar, so the dialog must exist.
			new FenmevelRiskWizard();
			CalculateRisk.CalcIterations = 2000;
		}

		// One category; each account holds one detail line of q x rate at the given risk level.
		static FenmevelBudget Budget(params int[] aQRateRisk)
		{
			FenmevelBudget budget = new FenmevelBudget();
			FenmevelCategory cat = new FenmevelCategory(budget.Topsheet);
			for(int i = 0; i < aQRateRisk.Length; i += 3)
			{
				FenmevelAccount act = new FenmevelAccount(cat);
				FenmevelDetail detail = new FenmevelDetail(act);
				detail.dQ = aQRateRisk[i];
				detail.dRate = aQRateRisk[i + 1];
				act.range.dropDownRisk = aQRateRisk[i + 2];
				act.UpdateTotal();
			}
			return budget;
		}

		static CalculateRisk Run(FenmevelBudget aBudget)
		{
			CalculateRisk calc = new CalculateRisk(aBudget);
			calc.StartMCS();
			return calc;
		}

		[Fact]
		public void AccountAtRiskLevelZeroAddsNoSpread()
		{
			CalculateRisk calc = Run(Budget(10, 100, 2, 2, 100, 0));

			Assert.Equal(1100.0, (double)calc.MCSums.GetValue(0), 6);
			Assert.Equal(2700.0, (double)calc.MCSums.GetValue(10), 6);
		}

		[Fact]
		public void DialogShowsEachBandWithItsRunsAndCumulativeShare()
		{
			ListView bands = null;
			FenmevelRiskWizard.myRiskWizard.Shown += delegate
			{
				Form dlg = FenmevelRiskWizard.myRiskWizard;
				dlg.Controls.OfType<Button>().Single(b => b.Text == "Calculate").PerformClick();
				bands = dlg.Controls.OfType<ListView>().Single();
				dlg.Close();
			};
			FenmevelRiskWizard.StartRiskWizardDialog(Budget(10, 100, 2, 2, 100, 1), "");

			Assert.Equal(11, bands.Items.Count);
			Assert.Equal(1070.0.ToString("C2"), bands.Items[0].Text);
			Assert.Equal(2000, bands.Items.Cast<ListViewItem>().Sum(it => int.Parse(it.SubItems[1].Text)));
			Assert.Equal(1.0.ToString("P1"), bands.Items[10].SubItems[2].Text);
			Assert.Equal(100, FenmevelRiskWizard.myRiskWizard.progressBar1.Value);
		}
	}
}
