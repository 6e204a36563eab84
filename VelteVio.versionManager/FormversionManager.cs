using System.Collections;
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
		private string m_versionPath;
		private VersionManagerHelper m_helper = new VersionManagerHelper();
		private ArrayList m_versions;
		private TabControl m_tabs = new TabControl();
		private TabPage m_tabSave = new TabPage("New Snapshot");
		private TabPage m_tabList = new TabPage("Snapshots");
		private TextBox m_tbName = new TextBox();
		private TextBox m_tbComment = new TextBox();
		private ListView m_lvVersions = new ListView();
		private Button m_btnOK = new Button();
		private Button m_btnDelete = new Button();

		public FormversionManager(string versionPath)
		{
			m_versionPath = versionPath;
			Text = "Snapshot Manager";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(460, 300);
			m_tabs.SetBounds(8, 8, 444, 250);
			m_tabs.TabPages.AddRange(new TabPage[] {m_tabSave, m_tabList});

			Label lbl = new Label();
			lbl.Text = "Snapshot name:";
			lbl.SetBounds(8, 14, 100, 20);
			m_tbName.SetBounds(110, 12, 316, 20);
			Label lbl2 = new Label();
			lbl2.Text = "Comment:";
			lbl2.SetBounds(8, 44, 100, 20);
			m_tbComment.Multiline = true;
			m_tbComment.SetBounds(110, 42, 316, 170);
			m_tabSave.Controls.AddRange(new Control[] {lbl, m_tbName, lbl2, m_tbComment});

			m_lvVersions.View = View.Details;
			m_lvVersions.FullRowSelect = true;
			m_lvVersions.MultiSelect = false;
			m_lvVersions.HideSelection = false;
			m_lvVersions.Columns.Add("Name", 110, HorizontalAlignment.Left);
			m_lvVersions.Columns.Add("Snapshots", 65, HorizontalAlignment.Right);
			m_lvVersions.Columns.Add("Created", 150, HorizontalAlignment.Left);
			m_lvVersions.Columns.Add("Comment", 95, HorizontalAlignment.Left);
			m_lvVersions.SetBounds(6, 6, 424, 210);
			m_tabList.Controls.Add(m_lvVersions);

			m_btnDelete.Text = "&Delete";
			m_btnDelete.SetBounds(8, 266, 75, 25);
			m_btnDelete.Click += new System.EventHandler(btnDelete_Click);
			m_btnOK.DialogResult = DialogResult.OK;
			m_btnOK.SetBounds(296, 266, 75, 25);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(377, 266, 75, 25);
			Controls.AddRange(new Control[] {m_tabs, m_btnDelete, m_btnOK, btnCancel});
			AcceptButton = m_btnOK;
			CancelButton = btnCancel;
		}

		/// <summary>
		/// Asks for the snapshot's name and comment and saves the budget as the next snapshot of
		/// that name. The budget keeps its own name and path.
		/// </summary>
		public void ShowSaveTab(FenmevelBudget budget, string name)
		{
			m_tabs.TabPages.Remove(m_tabList);
			m_btnDelete.Visible = false;
			m_btnOK.Text = "&Save";
			m_btnOK.DialogResult = DialogResult.None;
			m_btnOK.Click += new System.EventHandler(btnSave_Click);
			m_tbName.Text = name;
			if (ShowDialog() != DialogResult.OK)
				return;
			string oldName = budget.Name;
			string oldPath = budget.FullPath;
			budget.Name = m_tbName.Text;
			m_helper.SaveVersion(budget, m_tbComment.Text, m_versionPath, budget.Name);
			budget.Name = oldName;
			budget.FullPath = oldPath;
		}

		/// <summary>
		/// Lists the snapshots; returns the newest file of the chosen one, or null on Cancel.
		/// </summary>
		public FenmevelBudget StartDialog()
		{
			m_tabs.TabPages.Remove(m_tabSave);
			m_btnOK.Text = "&Open";
			FillList();
			ActiveControl = m_lvVersions;
			if (ShowDialog() == DialogResult.OK && m_lvVersions.SelectedIndices.Count > 0)
				return LoadVersion((versionDescription)m_versions[m_lvVersions.SelectedIndices[0]]);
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
			m_versions = m_helper.versionList(m_versionPath);
			m_lvVersions.Items.Clear();
			foreach (versionDescription version in m_versions)
				m_lvVersions.Items.Add(new ListViewItem(new string[] {version.name, version.versionCount, version.createdOn, version.description}));
			if (m_lvVersions.Items.Count > 0)
				m_lvVersions.Items[0].Selected = true;
		}

		/// <summary>
		/// Closes the save tab only with a name: an empty one would save ";1.gbx" loose in the
		/// snapshot folder.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// the name as it is saved: the budget's Name, which ends at the first '.'; versions.xml
			// drops a name of blanks when it is read back
			FenmevelBudget named = new FenmevelBudget();
			named.Name = m_tbName.Text;
			if (named.Name.Trim() != "")
				DialogResult = DialogResult.OK;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (m_lvVersions.SelectedIndices.Count == 0)
				return;
			int index = m_lvVersions.SelectedIndices[0];
			if (MessageBox.Show("Delete the snapshot \"" + ((versionDescription)m_versions[index]).name + "\" and all its files?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;
			MessageBox.Show(m_helper.DeleteDirectory(index, m_versionPath), Text);
			FillList();
		}
	}
}
