/*
 * Holds one budget's topsheet tree of categories, accounts and details, its workspace, and the
 * rate and fringe definition lists, and runs whole-tree operations over them. Most methods walk
 * Topsheet.listCat, then each category's listAct, then each account's ListDetail or listFringe in
 * nested loops, pushing definition values or names down to every node. DisplayInTree builds
 * TreeNodes for the topsheet, categories and accounts and stores each node back on its object
 * through treenode. FindText returns those stored nodes, so its results come from what
 * DisplayInTree last set. LoadFile empties this instance before returning a budget read by
 * FenmevelBudgetFileIO.
 */
namespace VelteVio.Classes
{
	using System;
	using System.Collections;
	using System.Windows.Forms;
	using System.Globalization;

	///<summary>FenmevelBudget is the main class.
	///It contains the Topsheet and Workspace classes.
	///</summary>
	public class FenmevelBudget
		{
		private  string      _name;
		private  string      _desc;
		private  string		 _fullPath;

		///<summary>Topsheet contains the budget.
		///</summary>
		public	FenmevelTopsheet		Topsheet;
		///<summary>Workspace contains an unlimited amount of worksheets.
		///</summary>
		public	FenmevelWorkspace		Workspace;
		///<summary>BudgetDefList contains "Budget rate definitions" for
		///all the budgets.
		///</summary>
		public	FenmevelBudgetDefList	BudgetDefList;
		///<summary>ModelDefList contains "Model rate definitions" for
		///all the budgets.
		///</summary>
		public	FenmevelBudgetDefList	ModelDefList;
		///<summary>UserDefList contains "User rate definitions" for
		///all the budgets.
		///</summary>
		public	FenmevelBudgetDefList	UserDefList;
		///<summary>UserFringeList contains "User fringe definitions" for
		///all the budgets.
		///</summary>
		public	FenmevelUserFringeList	UserFringeList;
		///<summary>Name contains the name for this budget.
		///</summary>
		public string Name
			{
				get{ return _name; }
				// The setter goes through SetName, which also overwrites the full path and derives
				// the name from the file part.
				set{ SetName( value ); }
			}
		///<summary>FullPath contains the path for the budget.
		///The file may or may not exist.
		///</summary>
		public string FullPath
			{
				get{ return _fullPath; }
				set{ SetPath( value ); }
			}
		///<summary>Desc contains the description of this budget.
		///</summary>
		public string Desc
			{
				get{ return _desc; }
				set{ SetDesc( value ); }
			}
		//*************************
		//* METHOD:	SetName
		//* PARAMETER:	string
		//*************************
		protected void SetName( string aName )
		{
			// The whole argument is stored as the full path, then only the text after the last
			// separator and before the first dot is kept as the name; for example
			// "C:\Work\Show.v2.gbx" keeps "Show.v2.gbx" and then "Show".
			_fullPath = aName;
				string file = "";
				string[] tokens;
				// Backslash and, under Mono, slash separate folders.
				tokens = aName.Split('\\', '/');
				// Split always returns at least one element, so the last token exists even when
				// the text has no separator.
				file = tokens.GetValue(tokens.Length-1).ToString();
				//*************************
				//* Remove the extension
				//*************************
				tokens = file.Split('.');
				// Only the part before the first dot is kept, so a name with inner dots is cut
				// short as well as losing its extension.
				file = tokens.GetValue(0).ToString();
			if( file == "My Great Budget" )
				file = "My Great Budget";
			_name = file;
		}//End-SetName
		//*************************
		//* METHOD:	SetPath
		//* PARAMETER:	string
		//*************************
		protected void SetPath( string aPath )
		{
			_fullPath = aPath;
		}//End-SetPath
		//*************************
		//* METHOD:	SetDesc
		//* PARAMETER:	string
		//*************************
		protected void SetDesc( string aDesc )
		{
			_desc = aDesc;
		}//End-SetDesc

		public FenmevelBudget()
			{
				Topsheet = new FenmevelTopsheet();
				Workspace = new FenmevelWorkspace();
				BudgetDefList = new FenmevelBudgetDefList();
				ModelDefList = new FenmevelBudgetDefList();
				UserDefList = new FenmevelBudgetDefList();
				UserFringeList = new FenmevelUserFringeList();
				// Name is set last and goes through SetName, so a new budget starts with both Name
				// and FullPath equal to "My Great Budget".
				Name = "My Great Budget";
			}//End-constructor
		/// <summary>
		/// For every detail, each of sRate, sX and sQ that is not a number is taken as a definition
		/// name and looked up in BudgetDefList. The found rate becomes dRate, dX or dQ, or 0 when
		/// the lookup returns null or empty. Numeric strings leave the numeric fields as they are.
		/// ModelDefList and UserDefList are not consulted.
		/// </summary>
		public void CleanUnusedDefs()
		{
			// Any exception ends the whole walk with no report, so details after the failing one
			// keep their old numeric values.
			try
			{
				string			s;
				string			final;
				foreach( FenmevelCategory dc2 in Topsheet.listCat )
					foreach( FenmevelAccount da2 in dc2.listAct )
						foreach( FenmevelDetail dd in da2.ListDetail )
						{
							s = dd.sRate;
							if( s != null )
								if( s.Length > 0 )
									if( !Library.Utilities.IsNumber(s) )
									{
										final = BudgetDefList.GetRateByName ( s );
										if( final != null && final.Length > 0 )
											dd.dRate		= Library.Utilities.ToNumber ( final );
										else
											dd.dRate		= 0;

									}
							//*****************
							//X
							//*****************
							s = dd.sX;
							// Only X is trimmed. An empty or blank X sets dX to 1, while empty
							// rate or quantity strings leave dRate and dQ unchanged.
							if( s != null )
								s = s.Trim();
							if( s != null && s.Length > 0 )
							{
								if( !Library.Utilities.IsNumber(s) )
								{
									final = BudgetDefList.GetRateByName ( s );
									if( final != null && final.Length > 0 )
										dd.dX			= Library.Utilities.ToNumber ( final );
									else
										dd.dX			= 0;
								}
							}
							else
								dd.dX = 1;
							//*****************
							//Q
							//*****************
							s = dd.sQ;
							if( s != null )
								if( s.Length > 0 )
									if( !Library.Utilities.IsNumber(s) )
									{
										final = BudgetDefList.GetRateByName ( s );
										if( final != null && final.Length > 0 )
											dd.dQ			= Library.Utilities.ToNumber ( final );
										else
											dd.dQ			= 0;
									}
						}
			}
			catch
			{}
		}//End-CleanUnusedDefs
		//*******************
		//* METHOD:	RecalcAllFringes
		//*******************
		public void RecalcAllFringes()
		{
			// Fringe totals on the topsheet, each category and each account are reset to 0 here
			// and are not recomputed in this method. Each account fringe then takes the rate of
			// the matching user fringe, and account fringes with no match keep their rate.
			Topsheet.fringe = 0;
			foreach( FenmevelCategory dc in Topsheet.listCat )
			{
				dc.fringe = 0;
				foreach( FenmevelAccount da in dc.listAct )
				{
					da.fringe = 0;
					foreach( FenmevelFringe df1 in da.listFringe )
						foreach( FenmevelFringe df2 in UserFringeList )
							if( df1.Name == df2.Name )
							{
								df1.Rate = df2.Rate;
								// The break stops at the first match, so when UserFringeList holds
								// duplicate names the earlier entry wins.
								break;
							}
				}
			}
		}//End-RecalcAllFringes
		//*******************
		//* METHOD:	ModifyValueAllDefInBudget
		//* PARAMETER:	string
		//* PARAMETER:	string
		//*******************
		public void ModifyValueAllDefInBudget( string aDefName, string aNewRate )
		{
			// Every detail in the tree gets UpdateDefVal with the name and new rate; which details
			// change depends on that method.
			foreach( FenmevelCategory dc in Topsheet.listCat )
				foreach( FenmevelAccount da in dc.listAct )
					foreach( FenmevelDetail dd in da.ListDetail )
						dd.UpdateDefVal ( aDefName, aNewRate );
		}//End-ModifyValueAllDefInBudget
		//*******************
		//* METHOD:	RenameDefInBudget
		//* PARAMETER:	string
		//* PARAMETER:	string
		//*******************
		public void RenameDefInBudget( string aOldName, string aNewName )
		{
			foreach( FenmevelCategory dc in Topsheet.listCat )
				foreach( FenmevelAccount da in dc.listAct )
					foreach( FenmevelDetail dd in da.ListDetail )
						dd.ModifyDefName ( aOldName, aNewName );
		}//End-RenameDefInBudget
		//*******************
		//* METHOD:	UpdateFringeValues
		//*******************
		public void UpdateFringeValues()
		{
			// For each user fringe, every account holding a fringe of that name gets its rate and
			// then UpdateTotal. An account with several matching fringes is therefore totaled once
			// per match. Accounts with no match are left untouched.
			foreach( FenmevelFringe df in UserFringeList )
				foreach( FenmevelCategory dc in Topsheet.listCat )
					foreach( FenmevelAccount da in dc.listAct )
					{
						FenmevelFringe temp = da.listFringe.FindFringeByName ( df.Name );
						if( temp != null )
						{
							temp.Rate = df.Rate;
							da.UpdateTotal ();
						}
					}
		}//End-UpdateFringeValues
		//*******************
		//* METHOD:	RenameFringeInBudget
		//* PARAMETER:	string
		//* PARAMETER:	string
		//*******************
		public void RenameFringeInBudget( string aOldName, string aNewName )
		{
			// Renaming covers the topsheet, each category and each account fringe list;
			// UserFringeList and the details are not renamed here.
			Topsheet.listFringe.RenameFringe ( aOldName, aNewName );
			foreach( FenmevelCategory dc in Topsheet.listCat )
			{
				dc.listFringe.RenameFringe ( aOldName, aNewName );
				foreach( FenmevelAccount da in dc.listAct )
					da.listFringe.RenameFringe( aOldName, aNewName );
			}
		}//End-RenameFringeInBudget
		//*******************
		//* METHOD:	ClearBudgetDataFromAp
		//*******************
		public void ClearBudgetDataFromAp()
		{
			// Only topsheet content, BudgetDefList and UserFringeList are cleared; Workspace,
			// ModelDefList, UserDefList, Name and FullPath keep their values.
			Topsheet.listCat.Clear();
			Topsheet.listFringe.Clear();
			Topsheet.goal = "";
			Topsheet.Desc = "";
			BudgetDefList.Clear();
			UserFringeList.Clear();
		}//End-ClearBudgetDataFromAp
		//*******************
		//* METHOD:	DisplayInTree
		//* PARAMETER:	TreeNodeCollection
		//*******************
		public void DisplayInTree( TreeNodeCollection aNodes )
		{
				string[] tokens;
				tokens = FullPath.Split('.');
				// The extension is the token after the first dot of FullPath, or empty when there
				// is no dot; iImg is 0 either way.
				string extension = tokens.Length > 1 ? tokens.GetValue(1).ToString() : "";
				int iImg = 0;
				if( extension.ToLower().CompareTo("gbx") == 0 )
					iImg = 0;
				//**********************
				//* ROOT
				//**********************
				aNodes.Add( new TreeNode( Name, iImg, iImg ) );
				// aNodes[0] is the new root only when aNodes was empty before the Add; otherwise
				// the existing first node gets the tag and children.
				aNodes[0].Tag = this;
				//***************************************
				//* TOPSHEET
				//***************************************
				TreeNode tn = aNodes[0];
				TreeNode tn2 = tn;
				FenmevelTopsheet tt = Topsheet;
				// tn2 is the same root node, so this replaces the budget tag just set, and the
				// root ends up tagged with the topsheet.
				tn2.Tag = tt;
				// The image comes from the review status; adjusted items use an index 5 higher, so
				// status 2 when adjusted shows image 7.
				tn.ImageIndex = tt.GroupReview.Status;
				tn.SelectedImageIndex = tn.ImageIndex;
				if ( tt.IsAdjusted )
				{
					tn.ImageIndex	+= 5;
					tn.SelectedImageIndex = tn.ImageIndex;
				}
				tt.treenode = tn2;

				// An exception while adding categories or accounts stops the build silently and
				// leaves a partial tree.
				try
				{
					//*******************
					//* All 1st level nodes
					//*******************
					foreach( FenmevelCategory dc in Topsheet.listCat )
					{
						tn = new TreeNode( dc.Name, dc.GroupReview.Status, dc.GroupReview.Status);
						if ( dc.IsAdjusted )
						{
							tn.ImageIndex		+= 5;
							tn.SelectedImageIndex	= tn.ImageIndex;
						}
						TreeNode tn1 = tn;
						tn1.Tag = dc;
						dc.treenode = tn1;
						tn2.Nodes.Add ( tn1 );

						//********************
						//* 2nd level nodes
						//********************
						foreach( FenmevelAccount da in dc.listAct )
						{
							tn = new TreeNode( da.Name, da.GroupReview.Status, da.GroupReview.Status );
							if ( da.IsAdjusted)
							{
								tn.ImageIndex	+= 5;
								tn.SelectedImageIndex	= tn.ImageIndex;
							}
							TreeNode tn3 = tn;
							tn3.Tag = da;
							da.treenode = tn3;
							tn1.Nodes.Add( tn3 );
						}
					}
				}
				catch
				{}
		}//End-DisplayInTree
		//*******************
		//* METHOD:	SetInitialValues
		//*******************
		public void SetInitialValues()
		{
			// Current costs are copied into initial for the topsheet, each category and each
			// account; details get no snapshot.
			Topsheet.initial = Topsheet.Cost;
			foreach( FenmevelCategory dc in Topsheet.listCat )
			{
				dc.initial = dc.Cost;
				foreach( FenmevelAccount da in dc.listAct )
					da.initial = da.Cost;
			}
		}//End-SetInitialValues
		/// <summary>
		/// Each hit is reported as its parent's tree node. A matching category adds the topsheet
		/// node and a matching account adds its category node, both only when bSearchAll is set. A
		/// matching detail always adds its account node. Each node appears once.
		/// </summary>
		public ArrayList FindText( string aStr, bool bFindWholeWord, bool bSearchAll )
		{
			ArrayList result = null;

			result	= new ArrayList();

			foreach( FenmevelCategory dc in Topsheet.listCat)
			{
				if(bSearchAll)
				{
					//*********
					//* CATEGORY
					//*********

					FenmevelCatgroup dg = (FenmevelCatgroup)dc.Find ( aStr, bFindWholeWord );
					if( dg != null )
						if( !InList ( result, Topsheet.treenode) )
							result.Add( Topsheet.treenode );
				}
				//*********
				//* ACCOUNT
				//*********
				foreach( FenmevelAccount da in dc.listAct )
				{
					if( bSearchAll )
					{
						FenmevelCategory	cat;
						cat	= (FenmevelCategory) da.Find( aStr, bFindWholeWord );
						if(cat != null)
							if( !InList ( result, dc.treenode) )
								result.Add ( dc.treenode );
					}

					//*********
					//* Detail
					//*********
					foreach( FenmevelDetail dd in da.ListDetail )
					{
						// The detail search runs whatever bSearchAll is; the flag is passed on to
						// the detail's own Find.
						FenmevelAccount act = dd.Find( aStr, bFindWholeWord, bSearchAll );
						if( act != null )
							if( !InList( result, da.treenode ) )
								result.Add( da.treenode );
					}
				}
			}
			return result;
		}//End-FindText
		//*******************
		//* METHOD:	InList
		//* PARAMETER:	ArrayList
		//* PARAMETER:	TreeNode
		//* RETURN:		bool
		//*******************
		private bool InList ( ArrayList l, TreeNode tn )
		{
			// InList scans the whole list with Equals, so building a result of n nodes takes on
			// the order of n squared comparisons.
			bool result = false;

			foreach( TreeNode node in l )
			{
				if( node.Equals( tn ) )
				{
					result = true;
					break;
				}
			}

			return result;
		}//End-InList

		//*******************
		//* METHOD:	LoadFile
		//* PARAMETER:	string
		//* RETURN:		FenmevelBudget
		//*******************
		public FenmevelBudget LoadFile( string aFullPath )
		{
			// The caller must use the returned budget; this instance has already been emptied by
			// ClearBudgetDataFromAp, even if loading then fails.
			ClearBudgetDataFromAp();
			return FenmevelBudgetFileIO.LoadBudgetFromFile ( aFullPath );
		}//End-LoadFile
	}//End-FenmevelBudget
}//End-namespace
