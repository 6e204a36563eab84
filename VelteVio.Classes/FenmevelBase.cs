namespace VelteVio.Classes
{
	using System.Windows.Forms;

	/// <summary>
	/// Abstract base for budget items: a parent group, name, description, cost and an adjusted
	/// flag.
	/// </summary>
	public abstract class FenmevelBase
	{
		//************
		//* VARIABLES
		//************
		private		FenmevelGroup		_parent;
		private		string			_desc;
		private		string			_name;
		private		decimal			_cost;
		private		bool			_adjusted;

		//************************
		//* INITIALIZE VARIABLES
		//************************
		private void Init()
		{
			_name		= "";
			_desc		= "";
			_cost		= 0;
			_adjusted	= false;
		}

		//****************
		//* CONSTRUCTORS
		//****************
		protected FenmevelBase( FenmevelGroup aParent )
		{
			// Init runs first so name and description start empty, not null, and cost starts at
			// zero.
			Init ();
			_parent = aParent;
		}

		/// <summary>
		/// Parent stays null until set through the Parent property.
		/// </summary>
		protected FenmevelBase()
			{ Init (); }
		//**************
		//* ACCESSORS
		//**************
		//*************************
		//* PROPERTY:	Parent
		//* TYPE:		FenmevelGroup
		//*************************
		public FenmevelGroup Parent
		{
			get{ return _parent; }
			set{ _parent = value; }
		}//End-Parent
		//*******************
		//* PROPERTY:	IsAdjusted
		//* TYPE:		bool
		//*******************
		public bool IsAdjusted
		{
			get{ return _adjusted; }
			// Adjusted items are drawn with the image five places after their status image in the
			// budget tree.
			set{ _adjusted = value; }
		}//End-IsAdjusted
		//*******************
		//* PROPERTY:	Cost
		//* TYPE:		decimal
		//*******************
		public decimal Cost
		{
			get{ return _cost; }
			// Cost writes go through SetCost so derived classes share one path for setting it.
			set{ SetCost( value ); }
		}//End-Cost
		//*******************
		//* PROPERTY:	Name
		//* TYPE:		string
		//*******************
		public string Name
		{
			get{ return _name; }
			set{ _name = value; }
		}//End-Name
		//*******************
		//* PROPERTY:	Desc
		//* TYPE:		string
		//*******************
		public string Desc
		{
			get{ return _desc; }
			set{ _desc = value; }
		}//End-Desc
		//*************************
		//* METHOD:	SetCost
		//* PARAMETER:	decimal
		//*************************
		protected void SetCost( decimal value )
		{
			//*************************
			//* the cost changed?
			//*************************
			if( _cost != value )
				_cost = value;
		}//End-SetCost
	}//End-FenmevelBase
}//namespace
