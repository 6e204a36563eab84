/*
 * Builds a tree-shaped cost model in which a group holds goal text, a fringe total, a fringe list,
 * a tree node, a risk range and a review object. A child group copies its parent's range values
 * into its own range. An account is a group that adds itself to its parent category's account
 * list. It totals its detail items into Cost, then applies each named fringe's percentage rate to
 * that cost. Totals then pass up to the parent category.
 */
using System;
using System.Windows.Forms;
using VelteVio.Library;

namespace VelteVio.Classes
{
	public class FenmevelGroup : FenmevelBase
	{
		public decimal initial;
		public decimal sub;
		public decimal fringe;
		public FenmevelFringeList listFringe;
		public string goal;
		public TreeNode treenode;
		public VelteVio.Risk.FenmevelRange range;
		public FenmevelGroupReview GroupReview;

		public FenmevelGroup() : base(null) 
		{
			Parent = null;
			goal = "";
			initial = 0;
			sub = 0;
			fringe = 0;
			listFringe = new FenmevelFringeList();
			range = new VelteVio.Risk.FenmevelRange();
			treenode = new TreeNode();
			treenode.ImageIndex = 0;
			treenode.SelectedImageIndex = 0;
			GroupReview = new FenmevelGroupReview();
			
		}
		/// <summary>
		/// On a match in goal, Name or Desc this returns the Parent, not the group itself, so a
		/// match on a root group yields null. Whole-word mode compares with
		/// Utilities.IdenticalStrings and ignores any exception; the other mode accepts any
		/// substring.
		/// </summary>
		public FenmevelGroup Find(string aName, bool bFindWholeWord)
		{
			FenmevelGroup group = null;
			if(bFindWholeWord)
			{
				try
				{
					if(Utilities.IdenticalStrings(goal, aName))
						group = Parent;
					if(Utilities.IdenticalStrings(Name, aName))
						group = Parent;
					if(Utilities.IdenticalStrings(Desc,aName))
						group = Parent;
				}
				catch { }
			}
			else
			{
				int index = goal.LastIndexOf(aName);
				if(index > -1)
					group = Parent;
				index = Name.LastIndexOf(aName);
				if(index > -1)
					group = Parent;
				index = Desc.LastIndexOf(aName);
				if(index > -1)
					group = Parent;
			}
			return group;
		}
		public FenmevelGroup(FenmevelGroup aParent) : base(aParent)
		{
			Parent = aParent;

			goal = " ";
			initial = 0;
			sub = 0;
			fringe = 0;
			listFringe = new FenmevelFringeList();
			range = new VelteVio.Risk.FenmevelRange();
			treenode = new TreeNode();
			// Copies the parent's range values one by one so the child starts with the same risk
			// settings but owns its own range object; without a parent it keeps a new range.
			if(aParent != null)
			{
				range.max = aParent.range.max;
				range.min = aParent.range.min;
				range.points = aParent.range.points;
				range.rangeConfidence = aParent.range.rangeConfidence;
				range.rangeCurve = aParent.range.rangeCurve;
			}
			GroupReview = new FenmevelGroupReview();
		}
	}
	public class FenmevelAccount : FenmevelGroup
	{
		private FenmevelList listDetail;
		public FenmevelAccount(FenmevelGroup aParent) : base(aParent)
		{
			if(aParent != null)
			{
				listDetail = new FenmevelList();
				// The parent must be a FenmevelCategory, otherwise this cast throws.
				FenmevelCategory category = (FenmevelCategory)aParent;
				if(category.listAct != null)
					category.listAct.Add(this);
				
				Name = "New Account";
			}
		}
		public FenmevelList ListDetail 
		{ 
			get{ return listDetail; } 
			set{ listDetail = value; } 
		}
		/// <summary>
		/// Recomputes this account first so the parent category totals from the updated Cost.
		/// </summary>
		public void UpdateTotal()
		{
			SetCost();
			if(Parent != null)
				((FenmevelCategory)Parent).UpdateTotal();
		}
		protected void SetCost()
		{
			decimal total = 0;

			// An empty detail list leaves Cost at 0.
			foreach(FenmevelBase db in listDetail)
				total += db.Cost;

			Cost = total;
			UpdateFringeCost();
		}
		private void UpdateFringeCost()
		{
			// Reset so the sum holds only the current fringes.
			fringe = 0;
			foreach(FenmevelFringe df in listFringe)
			{
				// Fringes without a name add nothing.
				if(df.Name != null && df.Name.Length > 0)
				{
					try
					{
						decimal rate = Convert.ToDecimal(df.Rate, System.Globalization.CultureInfo.CurrentCulture);
						// Rate "12.5" with Cost 200 gives 12.5 * 200 / 100 = 25. A rate that fails
						// to parse throws, is caught, and leaves that fringe out of the total and
						// out of SetFringe.
						df.Cost = rate * Cost / 100;
						fringe += df.Cost;
						((FenmevelCategory)Parent).SetFringe(df.Name);
					}
					catch { }
				}
			}
		}

	}
}
