/*
 * Estimates the spread of a budget's total cost by Monte Carlo sampling. SetRange gives each
 * account in every category a five-point cost ladder (low, low-mid, cost, high-mid, high) and a
 * matching cumulative weight table read from RangeTable. SetupBuckets splits the span from the
 * summed lows to the summed highs into equal buckets plus a top one. StartMCS rebuilds all of
 * this. Each iteration then draws one ladder point per account by weight, sums the points and
 * counts the total in ItemsInBucket, while stepping the wizard's progress bar.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using VelteVio.Classes;
using Syncfusion.Windows.Forms.Grid;

namespace VelteVio.Risk
{
	public class CalculateRisk
	{
		private FenmevelCalcSettings thisCalcSettings;
		/// <summary>
		/// Static, so every instance shares it; RunIterations uses it as its loop count.
		/// </summary>
		public  static ulong CalcIterations = 1000000;
		private FenmevelDisplayParams thisDisplayParams;
		private FenmevelBudget thisBudget;
		private ArrayList costList;
		private ArrayList pathPointList;
		/// <summary>
		/// Running total for one iteration, reset before each.
		/// </summary>
		private decimal sample = 0;

		public int DisplayRows;

		/// <summary>
		/// Per-bucket counts of iteration totals, indexed like MCSums.
		/// </summary>
		public Array ItemsInBucket;
		/// <summary>
		/// Ascending bucket limits; a total is counted at the first index whose limit is not below
		/// it.
		/// </summary>
		public Array MCSums;
		
		/// <summary>
		/// Order matters: SetRange reads samples from the settings, and SetupBuckets needs the
		/// costList that SetRange fills.
		/// </summary>
		public CalculateRisk(FenmevelBudget aBudget)
		{
			GetCalcSettings();
			GetDisplayParams();
			
			thisBudget = aBudget;
			SetRange();
			SetupBuckets();
		}

		private void GetCalcSettings()
		{
			thisCalcSettings = new FenmevelCalcSettings();
			thisCalcSettings.iterations = 10000;
			thisCalcSettings.samples = 5;
		}

		private void GetDisplayParams()
		{
			thisDisplayParams = new FenmevelDisplayParams();
			thisDisplayParams.calculatedRowsToDisplay = 10;
			DisplayRows = thisDisplayParams.calculatedRowsToDisplay;
		}

		private void SetRange()
		{
			costList = new ArrayList();
			pathPointList = new ArrayList();

			RangeTable.SetRangeTable();
			
			if(thisBudget != null)
			{
				foreach(FenmevelCategory cat in thisBudget.Topsheet.listCat)
				{
					foreach(FenmevelAccount acct in cat.listAct)
					{
						Array costArray;
						costArray = Array.CreateInstance(typeof(double), 
							this.thisCalcSettings.samples);
						double val = Convert.ToDouble(acct.Cost);
						// Index 2 holds the account's own cost, the centre of the ladder.
						costArray.SetValue(val, 2);
						
						// if the user has made a selection from the drop-down
						// box, use it,
						// otherwise apply the defaults from the
						// RangeTable
						if(acct.range.dropDownRisk > -1)
							acct.range.SetBasedOnDropDown();
						
						
						// min and max are percentages: cost 200 with min 10 and max 20 gives low
						// 180, high 240, low-mid 190 and high-mid 220.
						double lowVal = val-((val * acct.range.min)/100);
						costArray.SetValue(lowVal, 0);

						double highVal = val+((val * acct.range.max)/100);
						costArray.SetValue(highVal, 4);

						double lowMidVal = (val+lowVal)/2;
						costArray.SetValue(lowMidVal, 1);

						double highMidVal = (val+highVal)/2;
						costArray.SetValue(highMidVal, 3);

						costList.Add(costArray);

						Array pathPoints;
						pathPoints = Array.CreateInstance(typeof(int), 
							this.thisCalcSettings.samples);
						for(int point = 0; 
							point < this.thisCalcSettings.samples; point++)
						{
							// Each table entry is scaled by 10000 and added to the one before, so
							// entries 0.1, 0.2, 0.4, 0.2, 0.1 give 1000, 3000, 7000, 9000, 10000;
							// the last is the total weight drawn against.
							double rngTableLoc = 
								Convert.ToDouble(RangeTable.arRTable.GetValue(
								acct.range.rangeCurve, acct.range.rangeConfidence,
								point));
							int intVal = Convert.ToInt32(rngTableLoc * 10000);
								
							if(point > 0)
							{
								int tmpVal = Convert.ToInt32(
									pathPoints.GetValue(point-1));
								intVal = intVal + tmpVal;
								pathPoints.SetValue(intVal, point);
							}
							else
							{
								pathPoints.SetValue(intVal, point);
							}
						}

						pathPointList.Add(pathPoints);
					}
				}
			}
		}

		/// <summary>
		/// StartMCS() runs the Monte Carlo simulation over the budget.
		/// </summary>
		public void StartMCS()
		{
			if(thisBudget != null && this.pathPointList.Count > 0)
			{
				RunIterations();
			}
		}


		private void SetupBuckets()
		{
			// Ten equal steps, plus an eleventh slot whose limit is the summed high.
			int buckets = 10; // 10 +1 for top value that falls off the chart.
			double minVal = GetMinVal();
			double midVal = GetMidVal();
			double maxVal = GetMaxVal();
			double range = maxVal - minVal;
			double step;
			try 
			{
				step = range/buckets;
			} 
			catch 
			{
				step = 0;
			}
			// With summed low 900 and high 1400, step is 50 and the limits are 900, 950 … 1350,
			// 1400.
			this.MCSums = Array.CreateInstance(typeof(double), buckets+1);
			this.ItemsInBucket = Array.CreateInstance(typeof(int), buckets+1);
			// the last bucket holds only one value == the highest high value.

			for(int i = 0; i < buckets; i++)
			{
				double stepResult = step * i;
				MCSums.SetValue((minVal + stepResult), i);
			}
			MCSums.SetValue(maxVal, buckets);
		}

		/// <summary>
		/// Sums index 0, each account's low, across accounts; GetMaxVal and GetMidVal sum indices 4
		/// and 2 the same way.
		/// </summary>
		private double GetMinVal()
		{
			double minVal = 0;
			foreach(Array catAccts in this.costList)
			{
				minVal += Convert.ToDouble(catAccts.GetValue(0));
			}
			return minVal;
		}
		private double GetMaxVal()
		{
			double maxVal = 0;
			foreach(Array catAccts in this.costList)
			{
				maxVal += Convert.ToDouble(catAccts.GetValue(4));
			}
			return maxVal;
		}

		private double GetMidVal()
		{
			double midVal = 0;
			foreach(Array catAccts in this.costList)
			{
				midVal += Convert.ToDouble(catAccts.GetValue(2));
			}
			return midVal;
		}	

		/// <summary>
		/// Rebuilds ladders and buckets so a run uses the budget's current costs and range choices,
		/// then clears the old counts.
		/// </summary>
		private void RunIterations()
		{
			GetCalcSettings();
			GetDisplayParams();
			SetRange();
			SetupBuckets();
			// Iterations begins here

			ulong iterations = CalcIterations;
			System.Array.Clear(this.ItemsInBucket, 0, this.ItemsInBucket.Length);
			System.Random aRand = new System.Random(
				(int)System.DateTime.Now.Ticks);
			for(ulong iCount = 0; iCount < iterations; iCount++)
			{
				// fire the progress bar if needed
				if(iterations > (ulong)
					FenmevelRiskWizard.myRiskWizard.progressBar1.Maximum)
				{
					// Iterations per progress step: 1,000,000 iterations on a bar from 0 to 100
					// with step 1 gives a step every 10,000.
					ulong fireVal = iterations/
						(ulong)((FenmevelRiskWizard.myRiskWizard.progressBar1.Maximum - 
						FenmevelRiskWizard.myRiskWizard.progressBar1.Minimum)/
						FenmevelRiskWizard.myRiskWizard.progressBar1.Step);
					if((iCount > 0) && (iCount % fireVal) == 0)
					{
						FenmevelRiskWizard.myRiskWizard.progressBar1.PerformStep();
					}
				}
				// Run the MCS
				sample = 0;
				int catAccts = 0;
				foreach(Array acct in this.pathPointList)
				{
					int min = Convert.ToInt32(
						acct.GetValue(this.thisCalcSettings.samples-1));
					// pos falls in [0, total weight); the loop walks to the first point whose
					// cumulative weight is at least pos, so with 1000, 3000, … a pos of 2500 picks
					// index 1, the low-mid cost.
					int pos = aRand.Next(min);
					int acctOffset = 0;
					try
					{
						int countVal = Convert.ToInt32(acct.GetValue(acctOffset));
						while(pos > countVal)
						{
							acctOffset++;
							countVal = Convert.ToInt32(acct.GetValue(acctOffset));
						}

						// Both lists were filled in the same account order, so catAccts finds this
						// account's ladder.
						Array acctValArray = (Array)this.costList[catAccts];
						decimal acctVal = Convert.ToDecimal(
							acctValArray.GetValue(acctOffset));
						sample += acctVal;
					}
					catch
					{
					}
					catAccts++;
				}
				this.PlaceInBucket(Convert.ToDouble(sample));
			}
		}

		private void PlaceInBucket(double f)
		{
			int pos = 0;
			double bucketVal = Convert.ToDouble(this.MCSums.GetValue(pos));
			// With the limits above, 960 passes 900 and 950 and stops at index 2; a total above
			// every limit stops at the last index.
			while(f > bucketVal && pos < this.MCSums.GetLength(0)-1)
			{
				try
				{
					pos++;
					bucketVal = Convert.ToDouble(this.MCSums.GetValue(pos));
				}
				catch
				{
					pos = this.MCSums.GetLength(0)-1;
				}
			}
			int itemsInBucket = Convert.ToInt32(
				this.ItemsInBucket.GetValue(pos));
			itemsInBucket++;
			this.ItemsInBucket.SetValue(itemsInBucket, pos);
		}
	}
}
