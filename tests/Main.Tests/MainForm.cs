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
	}
}
