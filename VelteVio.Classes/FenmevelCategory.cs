/*
 * A category holds a list of accounts, keeps its Cost as their sum and passes total and fringe
 * changes up to its parent sheet.
 */
namespace VelteVio.Classes
{
	/// <summary>
	/// FenmevelCategory inherits FenmevelGroup.
    /// Category to aggregate FenmevelAccounts.
	/// </summary>
	public class FenmevelCategory : FenmevelGroup
	{
		public FenmevelList listAct;

		#region Constructors (1) 

        /// <summary>
        /// 
        /// </summary>
        /// <param name="aParent">The containing class</param>
		public FenmevelCategory(FenmevelGroup aParent):base(aParent)
		{	
			
			// With a null parent, no account list is created and the category is not registered
			// with any sheet.
			if (aParent != null)
            {
				listAct = new FenmevelList();
				// The parent must be a FenmevelCatgroup. Any other group type throws an
				// InvalidCastException here.
				FenmevelCatgroup aContainer = (FenmevelCatgroup)aParent;
				aContainer.listCat.Add(this);
            }
			this.Name="New Category";
		}

		#endregion Constructors 

		#region Methods (3) 
        protected void SetCost()
        {
            // For example, accounts at 40, 60 and 0 give a Cost of 100.
            decimal total=0;
            foreach (FenmevelBase aBase in listAct)
            {
                total = total + aBase.Cost;
            }
            this.Cost = total;
        }

        public void UpdateTotal()
        {
            SetCost();
            // The parent sheet recomputes after this category, so the change reaches the sheet's
            // total.
            if (this.Parent != null)
            {
                ((FenmevelCatgroup)Parent).UpdateTotal();
            }
            
        }
        public  void SetFringe(string aFringeName){
            try{
                FenmevelFringe aFringe = this.listFringe.FindFringeByName(aFringeName);
                
                
                
                if (aFringe == null){
                    aFringe= new FenmevelFringe(this,aFringeName);
                }
                
                
               // Sums this fringe's cost over every account. The category's own fringe list is
               // updated before the parent is asked, because the parent's sum reads this
               // category's fringe cost.
               decimal cost=new decimal(0);
                foreach (FenmevelAccount aAct in this.listAct){
                    cost = cost + aAct.listFringe.GetFringeCostByName(aFringeName);
                }

                if(cost == new decimal(0)) listFringe.Remove(aFringe);
                else aFringe.Cost=cost;

                this.fringe = this.listFringe.GetCost();
               
                // A parent that is not a FenmevelCatgroup makes this cast throw, and the catch
                // swallows the exception.
                FenmevelCatgroup container = (FenmevelCatgroup) this.Parent;
                if (container != null) container.SetFringe(aFringeName);
                
        }catch{}
        }
		#endregion Methods 
	}
}
