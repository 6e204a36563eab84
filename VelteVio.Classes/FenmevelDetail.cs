using System;
using VelteVio.Library;

namespace VelteVio.Classes
{
	/// <summary>
	/// A detail line of an account: quantity times multiplier (X) times rate. Each of the three
	/// keeps the text typed (a number or a definition name) and the number used.
	/// </summary>
	public class FenmevelDetail : FenmevelBase
	{
		public string sQ = "";
		public string label = "";
		public string sX = "";
		public string sRate = "";
		private decimal _q = 0;
		private decimal _x = 1;
		private decimal _rate = 0;

		public FenmevelDetail() : base()
		{
		}

		public FenmevelDetail(FenmevelGroup account) : base(account)
		{
			((FenmevelAccount)account).ListDetail.Add(this);
		}

		public decimal dQ
		{
			get{ return _q; }
			set{ _q = value; Cost = _q * _x * _rate; }
		}
		public decimal dX
		{
			get{ return _x; }
			set{ _x = value; Cost = _q * _x * _rate; }
		}
		public decimal dRate
		{
			get{ return _rate; }
			set{ _rate = value; Cost = _q * _x * _rate; }
		}

		/// <summary>
		/// Gives every field that names the definition its new value, then retotals the account.
		/// </summary>
		public void UpdateDefVal(string aDefName, string aNewRate)
		{
			decimal rate = Utilities.ToNumber(aNewRate);
			bool changed = false;
			if(Utilities.IdenticalStrings(sQ, aDefName))
			{ dQ = rate; changed = true; }
			if(Utilities.IdenticalStrings(sX, aDefName))
			{ dX = rate; changed = true; }
			if(Utilities.IdenticalStrings(sRate, aDefName))
			{ dRate = rate; changed = true; }
			if(changed && Parent is FenmevelAccount)
				((FenmevelAccount)Parent).UpdateTotal();
		}

		public void ModifyDefName(string aOldName, string aNewName)
		{
			if(Utilities.IdenticalStrings(sQ, aOldName))
				sQ = aNewName;
			if(Utilities.IdenticalStrings(sX, aOldName))
				sX = aNewName;
			if(Utilities.IdenticalStrings(sRate, aOldName))
				sRate = aNewName;
		}

		/// <summary>
		/// Returns the account of this line when its description or label matches, and with
		/// bSearchAll also its quantity, X and rate texts; null when nothing matches.
		/// </summary>
		public FenmevelAccount Find(string aName, bool bFindWholeWord, bool bSearchAll)
		{
			string[] fields = bSearchAll ? new string[]{ Desc, label, sQ, sX, sRate } : new string[]{ Desc, label };
			foreach(string field in fields)
			{
				if(field == null)
					continue;
				if(bFindWholeWord ? Utilities.IdenticalStrings(field, aName) : field.IndexOf(aName) > -1)
					return (FenmevelAccount)Parent;
			}
			return null;
		}
	}
}
