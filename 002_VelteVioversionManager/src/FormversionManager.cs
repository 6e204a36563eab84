using System.Collections;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using VelteVio.Classes;

namespace VelteVio.versionManager
{
	/// <summary>
	/// The snapshot dialog over the snapshots kept in versionPath: its save tab saves a budget as a
	/// new snapshot, its list tab opens or deletes one. Each use shows only its own tab.
	/// </summary>
	public class FormversionManager : Form
	{
		private string versionPath;
		private VersionManagerHelper helper = new VersionManagerHelper();
		private ArrayList versions;
		private TabControl tabs = new TabControl();
		private TabPage tabSave = new TabPage("New Snapshot");
		private TabPage tabList = new TabPage("Snapshots");
		private TextBox tbName = new TextBox();
		private TextBox tbComment = new TextBox();
		private ListView lvVersions = new ListView();
		private Button btnOK = new Button();
		private Button btnDelete = new Button();

		public FormversionManager(string versionPath)
		{
			this.versionPath = versionPath;
			Text = "Snapshot Manager";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(460, 300);
			tabs.SetBounds(8, 8, 444, 250);
			tabs.TabPages.AddRange(new TabPage[] {tabSave, tabList});

			Label lbl = new Label();
			lbl.Text = "Snapshot name:";
			lbl.SetBounds(8, 14, 100, 20);
			tbName.SetBounds(110, 12, 316, 20);
			Label lbl2 = new Label();
			lbl2.Text = "Comment:";
			lbl2.SetBounds(8, 44, 100, 20);
			tbComment.Multiline = true;
			tbComment.SetBounds(110, 42, 316, 170);
			tabSave.Controls.AddRange(new Control[] {lbl, tbName, lbl2, tbComment});

			lvVersions.View = View.Details;
			lvVersions.FullRowSelect = true;
			lvVersions.MultiSelect = false;
			lvVersions.HideSelection = false;
			lvVersions.Columns.Add("Name", 110, HorizontalAlignment.Left);
			lvVersions.Columns.Add("Snapshots", 65, HorizontalAlignment.Right);
			lvVersions.Columns.Add("Created", 150, HorizontalAlignment.Left);
			lvVersions.Columns.Add("Comment", 95, HorizontalAlignment.Left);
			lvVersions.SetBounds(6, 6, 424, 210);
			tabList.Controls.Add(lvVersions);

			btnDelete.Text = "&Delete";
			btnDelete.SetBounds(8, 266, 75, 25);
			btnDelete.Click += new System.EventHandler(btnDelete_Click);
			btnOK.DialogResult = DialogResult.OK;
			btnOK.SetBounds(296, 266, 75, 25);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(377, 266, 75, 25);
			Controls.AddRange(new Control[] {tabs, btnDelete, btnOK, btnCancel});
			AcceptButton = btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>
		/// Asks for the snapshot's name and comment and saves the budget as the next snapshot of
		/// that name. The budget keeps its own name and path.
		/// </summary>
		public void ShowSaveTab(FenmevelBudget budget, string name)
		{
			tabs.TabPages.Remove(tabList);
			btnDelete.Visible = false;
			btnOK.Text = "&Save";
			// a budget opened from a path with forward slashes keeps its folders in its name
			tbName.Text = Path.GetFileName(name);
			if (ShowDialog() != DialogResult.OK)
				return;
			string oldName = budget.Name;
			string oldPath = budget.FullPath;
			budget.Name = tbName.Text;
			helper.SaveVersion(budget, tbComment.Text, versionPath, budget.Name);
			budget.Name = oldName;
			budget.FullPath = oldPath;
		}

		/// <summary>
		/// Lists the snapshots; returns the newest file of the chosen one, or null on Cancel.
		/// </summary>
		public FenmevelBudget StartDialog()
		{
			tabs.TabPages.Remove(tabSave);
			btnOK.Text = "&Open";
			FillList();
			ActiveControl = lvVersions;
			if (ShowDialog() == DialogResult.OK && lvVersions.SelectedIndices.Count > 0)
				return LoadVersion((versionDescription)versions[lvVersions.SelectedIndices[0]]);
			return null;
		}

		/// <summary>
		/// Reads a snapshot's newest file, name;versionCount.gbx, with its definition and fringe
		/// files; null when it can't be read.
		/// </summary>
		public static FenmevelBudget LoadVersion(versionDescription version)
		{
			string path = version.directory + @"\" + version.name + @"\" + version.name + ";" + version.versionCount + ".gbx";
			FenmevelBudget budget = FenmevelBudgetFileIO.LoadBudgetFromFile(path);
			if (budget != null)
			{
				budget.BudgetDefList.LoadFromFile(path);
				budget.UserFringeList.LoadFromFile(path);
			}
			return budget;
		}

		private void FillList()
		{
			versions = helper.versionList(versionPath);
			lvVersions.Items.Clear();
			foreach (versionDescription version in versions)
				lvVersions.Items.Add(new ListViewItem(new string[] {version.name, version.versionCount, version.createdOn, version.description}));
			if (lvVersions.Items.Count > 0)
				lvVersions.Items[0].Selected = true;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (lvVersions.SelectedIndices.Count == 0)
				return;
			int index = lvVersions.SelectedIndices[0];
			if (MessageBox.Show("Delete the snapshot \"" + ((versionDescription)versions[index]).name + "\" and all its files?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			MessageBox.Show(helper.DeleteDirectory(index, versionPath), Text);
			FillList();
		}
	}
}
