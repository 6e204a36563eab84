/*
 * Holds calculation settings as public fields with defaults: five samples, iterations from
 * CalculateRisk.CalcIterations, empty curveLocation, breakAtMinutes zero.
 */
using System;
using VelteVio.Risk;

namespace VelteVio.Risk
{
	/// <summary>
	/// Summary description for FenmevelCalcSettings.
	/// </summary>
	public class FenmevelCalcSettings
	{
		public int samples = 5;
		public UInt64 iterations = CalculateRisk.CalcIterations;
		public string curveLocation="";
		public int breakAtMinutes=0;

		public FenmevelCalcSettings()
		{		}
	}
}
