/*
 * Holds display options as public fields: ten calculated rows, goal, base and initial shown, while
 * best, worst and breaking by cost start off.
 */
namespace VelteVio.Risk
{
	/// <summary>
	/// Summary description for FenmevelDisplayParams.
	/// </summary>
	public class FenmevelDisplayParams
	{
		public int calculatedRowsToDisplay = 10;
		public bool showGoal = true;
		public bool showBase = true;
		public bool showInitial = true;
		public bool showBest = false;
		public bool showWorst = false;
		public bool breakByCost = false;
		public FenmevelDisplayParams(){
		}
	}
}
