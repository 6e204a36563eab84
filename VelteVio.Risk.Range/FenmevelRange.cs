using System;
using System.Collections.Specialized;

namespace VelteVio.Risk
{
    /// <summary>
    /// An class for ranges
    /// </summary>
    public class FenmevelRange
    {
        #region Members

        /// <summary>
        /// The points
        /// </summary>
        public int points = 5;

        /// <summary>
        /// The minimum
        /// </summary>
        public int min = 5;

        /// <summary>
        /// The maximum
        /// </summary>
        public int max = 20;

        /// <summary>
        /// The curve
        /// </summary>
        public int rangeCurve = (int)FenmevelRangeCurve.Bell;

        /// <summary>
        /// The confidence
        /// </summary>
        public int rangeConfidence = (int)FenmevelRangeConfidence.Standard;

        /// <summary>
        /// The risk level
        /// </summary>
        public int dropDownRisk = 2;

        /// <summary>
        /// Any comment
        /// </summary>
        public string comment = "";

        /// <summary>
        /// Force program to use always
        /// </summary>
        public bool forceUse = false;

        /// <summary>
        /// The risk level
        /// </summary>
        public StringCollection RiskLevel = new StringCollection();

        /// <summary>
        /// The list of risk levels
        /// </summary>
        public String[] ListRiskLevels = new String[]
        {
            "None",               // No risk
            "Minimum",            // Minimum risk
            "Standard",           // Normal risk
            "Significant",        // Significant risk
            "Unknown"             // Can't say
        };

        /// <summary>
        /// The accuracy of the estimation
        /// </summary>
        public StringCollection RiskAccuracy = new StringCollection();

        /// <summary>
        /// The list of accuracy values
        /// </summary>
        public String[] ListRiskAccuracy = new String[]
        {
            "Precise",
            "Standard",
            "Estimate",
        };
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the two string lists from the fixed arrays, so a new range starts with min 5,
        /// max 20, a bell curve, standard confidence and risk level 2.
        /// </summary>
        public FenmevelRange()
        {
            // Each level's position in this list is the dropDownRisk value that SetBasedOnDropDown
            // maps to preset values, so the order must match the switch cases.
            RiskLevel.AddRange(ListRiskLevels);
            RiskAccuracy.AddRange(ListRiskAccuracy);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sets the range based on the drop down
        /// </summary>
        public void SetBasedOnDropDown()
        {
            // Overwrites min, max, curve and confidence. An index outside 0 to 4 leaves every
            // field unchanged, and points, comment and forceUse are never touched.
            switch (dropDownRisk)
            {
                // Level 0 gives a zero-width range: no percentage below or above the cost.
                case 0:
                    min = 0;
                    max = 0;
                    rangeCurve = (int)FenmevelRangeCurve.Bell;
                    rangeConfidence = (int)FenmevelRangeConfidence.VeryLow;
                    break;

                // From level 1 upward the width widens, 60 then 140, 290 and 490, while min falls
                // from 15 to 10.
                case 1:
                    min = 15;
                    max = 75;
                    rangeCurve = (int)FenmevelRangeCurve.Optimistic;
                    rangeConfidence = (int)FenmevelRangeConfidence.Standard;
                    break;

                case 2:
                    min = 10;
                    max = 150;
                    rangeCurve = (int)FenmevelRangeCurve.Bell;
                    rangeConfidence = (int)FenmevelRangeConfidence.Standard;
                    break;

                case 3:
                    min = 10;
                    max = 300;
                    rangeCurve = (int)FenmevelRangeCurve.Pessimistic;
                    rangeConfidence = (int)FenmevelRangeConfidence.Standard;
                    break;

                // Level 4 is the widest range, 10 to 500, and the only one that sets very high
                // confidence.
                case 4:
                    min = 10;
                    max = 500;
                    rangeCurve = (int)FenmevelRangeCurve.Pessimistic;
                    rangeConfidence = (int)FenmevelRangeConfidence.VeryHigh;
                    break;
            }
        }
        #endregion

        #region Range enum definitions

        /// <summary>
        /// Sets if the calculationes should be "Bell", "Flat", "Optimistic", "Pessimistic" or "Custom".
        /// </summary>
        public enum FenmevelRangeCurve
        {
            /// <summary>
            /// The fields store these values as plain ints, so renumbering them changes the meaning
            /// of stored ranges.
            /// </summary>
            Bell = 0,
            Flat = 1,
            Optimistic = 2,
            Pessimistic = 3,
            Custom = 4,
        };

        /// <summary>
        /// Sets the range confidence
        /// </summary>
        public enum FenmevelRangeConfidence
        {
            /// <summary>
            /// Stored as an int in rangeConfidence, so these numbers must stay fixed.
            /// </summary>
            None = 0,
            VeryLow = 1,
            Low = 2,
            Standard = 3,
            High = 4,
            VeryHigh = 5,
            Absolute = 6
        };
        #endregion
    }
}
