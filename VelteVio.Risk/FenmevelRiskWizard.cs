/*
 * Builds the wizard's shared state in static fields, so one instance must be constructed before
 * StartRiskWizardDialog, which uses the static form. SetRangeParameters is a standalone lookup
 * from a risk level to preset range values.
 */
using VelteVio.Classes;

namespace VelteVio.Risk
{
	/// <summary>
	/// Summary description for FenmevelRiskWizard.
	/// </summary>
	public class FenmevelRiskWizard
	{
		public static FenmevelRiskRegistry myRiskRegistry;
		private static FenmevelCalcSettings myCalcSettings;
		private static FenmevelDisplayParams myDisplayParams;
		public static frmRiskWizard myRiskWizard;

		/// <summary>
		/// The empty catch swallows any failure, so a throw stops the later assignments and those
		/// fields stay null, or keep what an earlier instance set.
		/// </summary>
		public FenmevelRiskWizard()
		{
			try
			{
				myCalcSettings = new FenmevelCalcSettings();
				myDisplayParams = new FenmevelDisplayParams();
				myRiskWizard = new frmRiskWizard();
				myRiskRegistry = new FenmevelRiskRegistry();
			}
			catch{}
		}

		/// <summary>
		/// Throws NullReferenceException if no FenmevelRiskWizard has been constructed, because
		/// myRiskWizard is only assigned in the constructor.
		/// </summary>
		public static void StartRiskWizardDialog(FenmevelBudget aBudget, string aHelpFilePath)
		{
			myRiskWizard.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			myRiskWizard.ShowInTaskbar=false;
			myRiskWizard.StartRiskWizard(aBudget, aHelpFilePath);
		}


		/// <summary>
		/// Risk levels 0 to 4 map to ranges that widen with the level, while the confidence value
		/// falls from 4 to 1. Any other level returns an unset FenmevelRange.
		/// </summary>
		public static FenmevelRange SetRangeParameters(int riskLevel)
		{
			// Every case sets comment to empty and forceUse to false; only min, max, curve and
			// confidence differ.
			FenmevelRange theRange = new FenmevelRange();
			switch (riskLevel) 
			{
				// Level 0 is a fixed point, min and max both 15, with an optimistic curve.
				case 0:
				{
					theRange.min = 15;
					theRange.max = 15;
					theRange.rangeCurve = (int)FenmevelRange.FenmevelRangeCurve.Optimistic;
					theRange.rangeConfidence = (int)FenmevelRange.FenmevelRangeConfidence.High;
					theRange.comment = "";
					theRange.forceUse = false;
					break;
				}
				// From level 1 up, min stays at 10 while max grows: 50, 100, 200, 500.
				case 1:
				{
					theRange.min = 10;
					theRange.max = 50;
					theRange.rangeCurve = (int)FenmevelRange.FenmevelRangeCurve.Bell;
					theRange.rangeConfidence = (int)FenmevelRange.FenmevelRangeConfidence.Standard;
					theRange.comment = "";
					theRange.forceUse = false;
					break;
				}
				// Levels 2 to 4 share the pessimistic curve and differ only in max and confidence.
				case 2:
				{
					theRange.min = 10;
					theRange.max = 100;
					theRange.rangeCurve = (int)FenmevelRange.FenmevelRangeCurve.Pessimistic;
					theRange.rangeConfidence = (int)FenmevelRange.FenmevelRangeConfidence.Standard;
					theRange.comment = "";
					theRange.forceUse = false;
					break;
				}
				case 3:
				{
					theRange.min = 10;
					theRange.max = 200;
					theRange.rangeCurve = (int)FenmevelRange.FenmevelRangeCurve.Pessimistic;
					theRange.rangeConfidence = (int)FenmevelRange.FenmevelRangeConfidence.Low;
					theRange.comment = "";
					theRange.forceUse = false;
					break;
				}
				case 4:
				{
					theRange.min = 10;
					theRange.max = 500;
					theRange.rangeCurve = (int)FenmevelRange.FenmevelRangeCurve.Pessimistic;
					theRange.rangeConfidence = (int)FenmevelRange.FenmevelRangeConfidence.VeryLow;
					theRange.comment = "";
					theRange.forceUse = false;
					break;
				}
			}
			return theRange;
		}
	}
}
