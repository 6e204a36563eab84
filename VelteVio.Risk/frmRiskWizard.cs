/*
 * Shows a budget's topsheet figures in a modal dialog and, on Calculate, runs CalculateRisk's
 * Monte Carlo simulation and lists each band's total, run count and running share of all runs.
 * StartRiskWizard must be called first: it sets the budget and help folder that the button
 * handlers read, fills the label, then blocks in ShowDialog. The show-on-start choice is read from
 * the risk registry before showing and written back after the dialog closes. Calculate reads
 * ItemsInBucket by the indexes of MCSums, so both arrays must hold the same bands in the same
 * order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VelteVio.Classes;

namespace VelteVio.Risk
{
	/// <summary>
	/// Risk assessment: the budget's figures, a Monte Carlo run on request, and each band's count
	/// with the share of runs that end at or under that total.
	/// </summary>
	public class frmRiskWizard : Form
	{
		public ProgressBar progressBar1;
		private Label lblFigures;
		private ListView lvBands;
		private CheckBox cbShowStart;
		private FenmevelBudget thisBudget;
		private string m_helpFilePath;

		public frmRiskWizard()
		{
			Text = "Risk Assessment";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(400, 390);
			lblFigures = new Label();
			lblFigures.SetBounds(10, 10, 380, 50);
			lvBands = new ListView();
			lvBands.View = View.Details;
			lvBands.FullRowSelect = true;
			lvBands.Columns.Add("Total", 140);
			lvBands.Columns.Add("Runs", 100, HorizontalAlignment.Right);
			lvBands.Columns.Add("At or under", 110, HorizontalAlignment.Right);
			lvBands.SetBounds(10, 65, 380, 240);
			// CalculateRisk steps the bar ten times over a run.
			progressBar1 = new ProgressBar();
			progressBar1.Maximum = 100;
			progressBar1.Step = 10;
			progressBar1.SetBounds(10, 315, 380, 18);
			cbShowStart = new CheckBox();
			cbShowStart.Text = "Show on start";
			cbShowStart.SetBounds(10, 350, 110, 24);
			Button help = new Button();
			help.Text = "Help";
			help.SetBounds(135, 350, 75, 25);
			help.Click += new EventHandler(btnHelp_Click);
			Button calc = new Button();
			calc.Text = "Calculate";
			calc.SetBounds(220, 350, 80, 25);
			calc.Click += new EventHandler(btnCalculate_Click);
			Button close = new Button();
			close.Text = "Close";
			close.DialogResult = DialogResult.Cancel;
			close.SetBounds(310, 350, 80, 25);
			Controls.AddRange(new Control[]{ lblFigures, lvBands, progressBar1, cbShowStart, help, calc, close });
			AcceptButton = calc;
			CancelButton = close;
		}

		public void StartRiskWizard(FenmevelBudget aBudget, string aHelpFilePath)
		{
			thisBudget = aBudget;
			m_helpFilePath = aHelpFilePath;
			// A fresh FenmevelDisplayParams decides which of the three figures appear.
			FenmevelDisplayParams show = new FenmevelDisplayParams();
			FenmevelTopsheet top = aBudget.Topsheet;
			lblFigures.Text = "";
			if(show.showBase)
				lblFigures.Text += "Base total: " + top.Cost.ToString("C2");
			if(show.showGoal)
				lblFigures.Text += "\nGoal: " + top.goal;
			if(show.showInitial)
				lblFigures.Text += "\nInitial: " + top.initial.ToString("C2");
			lvBands.Items.Clear();
			progressBar1.Value = progressBar1.Minimum;
			cbShowStart.Checked = FenmevelRiskWizard.myRiskRegistry.ShowOnStart;
			// ShowDialog blocks until the dialog closes, so the checkbox is saved only then.
			ShowDialog();
			FenmevelRiskWizard.myRiskRegistry.ShowOnStart = cbShowStart.Checked;
		}

		private void btnCalculate_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			progressBar1.Value = progressBar1.Minimum;
			CalculateRisk calc = new CalculateRisk(thisBudget);
			calc.StartMCS();
			progressBar1.Value = progressBar1.Maximum;
			lvBands.Items.Clear();
			// The first pass totals all runs so that the third column can be cumulative: counts 2,
			// 3 and 5 give runs 10 and shares 20.0%, 50.0% and 100.0%.
			double runs = 0, sofar = 0;
			foreach(int count in calc.ItemsInBucket)
				runs += count;
			for(int i = 0; i < calc.MCSums.Length; i++)
			{
				int count = (int)calc.ItemsInBucket.GetValue(i);
				sofar += count;
				// With zero runs the share shows 0 instead of the NaN from dividing by zero.
				lvBands.Items.Add(new ListViewItem(new string[]{ ((double)calc.MCSums.GetValue(i)).ToString("C2"),
					count.ToString(), (runs > 0 ? sofar / runs : 0).ToString("P1") }));
			}
			Cursor = Cursors.Default;
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			try
			{
				// m_helpFilePath is a folder, and the help file name is joined to it with a
				// backslash; any failure is shown in a message box.
				Help.ShowHelp(this, m_helpFilePath + "\\Great Budget.chm");
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
	}
}
