/*
 * An abstract group that owns a list of categories, keeps its Cost as the sum of their costs and
 * rolls up a named fringe's cost across its categories into its own fringe list.
 */
namespace VelteVio.Classes
{
	/// <summary>
	/// The base class for FenmevelTopsheet and FenmevelWorkspace.
	/// </summary>
	public abstract class FenmevelCatgroup : FenmevelGroup
	{
		
        public FenmevelList listCat;
		#region Constructors (1) 

		protected FenmevelCatgroup()
		{
			this.listCat=new FenmevelList();
		}

		#endregion Constructors 

		#region Methods (3) 

        protected void SetCost()
        {
            // For example, categories at 100 and 250 give a Cost of 350, and an empty list gives
            // 0.
            decimal total=0;
            foreach (FenmevelBase aBase in listCat)
            {
                total = total + aBase.Cost;
            }
            this.Cost = total;
        }

        public void UpdateTotal()
        {
           this.SetCost();
        }

        /// <summary>
        /// Sets the associated fringe cost
        /// </summary>
        /// <param name="aFringeName">The fringe name.</param>
        public  void SetFringe(string aFringeName){
            // Any exception is swallowed, leaving values only as far as they had been set.
            try{
                FenmevelFringe aFringe = this.listFringe.FindFringeByName(aFringeName);
                
                
                
                if (aFringe == null){
                    aFringe= new FenmevelFringe(this,aFringeName);
                }
                
                
                decimal cost=new decimal(0);
                foreach (FenmevelCategory aCat in this.listCat){
                    cost = cost + aCat.listFringe.GetFringeCostByName(aFringeName);
                }

                // A fringe whose cost sums to 0 across all categories is removed. Otherwise it
                // takes the sum, and fringe becomes the total of the whole list.
                if(cost == new decimal(0)) listFringe.Remove(aFringe);
                else aFringe.Cost=cost;

                this.fringe = this.listFringe.GetCost();
               
                
        }catch{
                
                
        }
        }
        #endregion Methods 
	}
}
