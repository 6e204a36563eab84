using System;
using System.Reflection;
using System.Windows.Forms;
using Greatbudget;
using VelteVio.Classes;
using VelteVio.Library;
using VelteVio.Risk;

namespace Main.Tests
{
	/// <summary>
	/// The main window with a budget shown (DisplayBudget), its private members reached by name.
	/// Needs a display (Xvfb).
	/// </summary>
	public class MainForm : IDisposable
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public readonly frmMain Form = new frmMain();

		public MainForm(FenmevelBudget aBudget)
		{
			Set("myRegistry", new FenmevelRegistry());
			Set("myBudget", aBudget);
			// as frmMain_Load does: the risk levels that an account's property panel selects
			Get<ComboBox>("cboRisk").Items.AddRange(new FenmevelRange().ListRiskLevels);
			// the tree raises AfterSelect, which fills the grid and the panel, once it has a handle
			IntPtr handle = Get<TreeView>("tvBudget").Handle;
			Call("DisplayBudget");
		}

		/// <summary>
		/// The window as the program starts it (frmMain_Load) with aArg on the command line.
		/// </summary>
		public MainForm(string aArg)
		{
			typeof(frmMain).GetField("argFilePath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, aArg);
			Call("frmMain_Load", Form, EventArgs.Empty);
		}

		/// <summary>
		/// Answers the next modal window (a message box, the wizard) with aResult, as a user
		/// would; Answered counts them.
		/// </summary>
		public static int Answered;
		public static Timer Answer(DialogResult aResult)
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f.Modal && f.Visible)
					{
						Answered++;
						f.DialogResult = aResult;
						return;
					}
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Runs a method of the form; an exception it throws comes out as itself.
		/// </summary>
		public object Call(string aName, params object[] args)
		{
			try
			{
				return typeof(frmMain).GetMethod(aName, Members).Invoke(Form, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		public T Get<T>(string aField)
		{
			return (T)typeof(frmMain).GetField(aField, Members).GetValue(Form);
		}

		public void Set(string aField, object aValue)
		{
			typeof(frmMain).GetField(aField, Members).SetValue(Form, aValue);
		}

		public void Dispose()
		{
			Form.Dispose();
		}

		/// <summary>
		/// Category Production, account Crew with the "Tax" fringe of 10 % that the budget offers,
		/// and one detail line of 2 x Crew, Crew being a definition of 100.
		/// </summary>
		public static FenmevelBudget OneLineBudget(out FenmevelAccount aAccount, out FenmevelDetail aDetail)
		{
			FenmevelBudget budget = new FenmevelBudget();
			FenmevelDef crew = new FenmevelDef();
			crew.Name = "Crew";
			crew.Rate = "100";
			budget.BudgetDefList.Add(crew);
			FenmevelFringe tax = new FenmevelFringe();
			tax.Name = "Tax";
			tax.Rate = "10";
			budget.UserFringeList.Add(tax);
			FenmevelCategory cat = new FenmevelCategory(budget.Topsheet);
			cat.Name = "Production";
			aAccount = new FenmevelAccount(cat);
			aAccount.Name = "Crew";
			new FenmevelFringe(aAccount, "Tax").Rate = "10";
			aDetail = new FenmevelDetail(aAccount);
			aDetail.dQ = 2;
			aDetail.sRate = "Crew";
			aDetail.dRate = 100;
			aAccount.UpdateTotal();
			return budget;
		}
	}
}
