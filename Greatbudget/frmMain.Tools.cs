/*
 * Saves snapshots of the open budget into a Snapshots folder under My Budgets, and opens a budget
 * chosen from that folder. Also spell-checks the selected item's description against a Hunspell
 * dictionary beside the executable. Each unknown word is gathered once, with up to five
 * suggestions, and the user is asked about it in a small modal dialog. Chosen replacements change
 * every whole-word match, and the text is then written back to the description box.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using VelteVio.Classes;
using VelteVio.Library;
using VelteVio.versionManager;
using WeCantSpell.Hunspell;

namespace Greatbudget
{
	/// <summary>
	/// Snapshots and the spell checker.
	/// </summary>
	public partial class frmMain
	{
		private void miVMNewversion_Click(object sender, System.EventArgs e)
		{
			// Without an open budget the menu item does nothing.
			if (myBudget != null)
			{
				SaveAnyChanges(sender);
				new VersionManager().NewSnapshot(myBudget, SnapshotFolder());
			}
		}

		private void miVMWizard_Click(object sender, System.EventArgs e)
		{
			FenmevelBudget budget = new VersionManager().StartversionManagerDialog(SnapshotFolder());
			// A null result leaves the open budget as it was.
			if (budget != null)
			{
				// A budget from a snapshot counts as a budget file, not a model, whatever file it
				// came from.
				Utilities.FileType = GBFileType.BudgetFile;
				myBudget = budget;
				DisplayBudget();
			}
		}

		/// <summary>
		/// Every snapshot lives in one folder under My Budgets, made on first use.
		/// </summary>
		private string SnapshotFolder()
		{
			string folder = myRegistry.pathToMyBudgets + @"\Snapshots";
			// CreateDirectory does nothing when the folder exists, so this runs safely on every
			// call.
			Directory.CreateDirectory(folder);
			return folder;
		}

		/// <summary>
		/// Checks the selected item's description against en_US.dic beside the exe, offering the
		/// first suggestions for each unknown word, and writes the corrected text back.
		/// </summary>
		private void miSpell_Click(object sender, System.EventArgs e)
		{
			if (tvBudget.SelectedNode == null || tvBudget.SelectedNode.Tag == null)
			{
				MessageBox.Show("Select an item of the budget first.", "Spell Checker");
				return;
			}
			WordList dictionary;
			try
			{
				dictionary = WordList.CreateFromFiles(Path.Combine(Application.StartupPath, "en_US.dic"));
			}
			catch (Exception ex)
			{
				// The open budget and its description are left unchanged.
				MessageBox.Show("The dictionary can't be read: " + ex.Message, "Spell Checker");
				return;
			}
			ArrayList unknown = FindUnknownWords(dictionary, ebDescription.Text);
			if (unknown.Count == 0)
			{
				MessageBox.Show("Every word of the description is spelled correctly.", "Spell Checker");
				return;
			}
			// Replacements go into a copy, which is written back after the loop.
			string text = ebDescription.Text;
			string replacement;
			foreach (DictionaryEntry word in unknown)
			{
				DialogResult result = AskSpelling((string)word.Key, (string[])word.Value, out replacement);
				// Cancel stops the questions, but replacements already made are still written back
				// below.
				if (result == DialogResult.Cancel)
					break;
				if (result == DialogResult.OK)
					text = Regex.Replace(text, @"\b" + Regex.Escape((string)word.Key) + @"\b", replacement);
			}
			ebDescription.Text = text;
			// Runs the box's Leave handler, as leaving the box by hand would.
			ebDescription_Leave(sender, e);
		}

		/// <summary>
		/// The words of aText that aDictionary doesn't know, each once (the key) with its first
		/// suggestions (the value).
		/// </summary>
		private static ArrayList FindUnknownWords(WordList aDictionary, string aText)
		{
			ArrayList unknown = new ArrayList();
			ArrayList found = new ArrayList();
			// The pattern takes runs of letters joined by apostrophes. So "don't" is one word,
			// while digits and hyphens split words: "well-known" gives "well" and "known".
			foreach (Match m in Regex.Matches(aText, @"\p{L}+('\p{L}+)*"))
			{
				// found keeps the unknown words already listed, so a word repeated in the text is
				// asked about once.
				if (aDictionary.Check(m.Value) || found.Contains(m.Value))
					continue;
				found.Add(m.Value);
				ArrayList suggestions = new ArrayList();
				foreach (string suggestion in aDictionary.Suggest(m.Value))
				{
					suggestions.Add(suggestion);
					if (suggestions.Count == 5)
						break;
				}
				// Keeping the entries in an ArrayList preserves the order in which words first
				// appear in the text.
				unknown.Add(new DictionaryEntry(m.Value, (string[])suggestions.ToArray(typeof(string))));
			}
			return unknown;
		}

		/// <summary>
		/// Offers the suggestions for one word: OK with the chosen one, Ignore, or Cancel to stop.
		/// </summary>
		private DialogResult AskSpelling(string aWord, string[] aSuggestions, out string aReplacement)
		{
			Form dlg = new Form();
			dlg.Text = "Spell Checker";
			dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
			dlg.StartPosition = FormStartPosition.CenterParent;
			dlg.MaximizeBox = false;
			dlg.MinimizeBox = false;
			dlg.ShowInTaskbar = false;
			dlg.ClientSize = new Size(300, 190);
			Label lbl = new Label();
			lbl.Text = "Not in the dictionary: \"" + aWord + "\"\nReplace it with:";
			lbl.SetBounds(10, 10, 280, 32);
			ListBox lbSuggestions = new ListBox();
			lbSuggestions.Items.AddRange(aSuggestions);
			lbSuggestions.SetBounds(10, 44, 280, 100);
			Button btnReplace = new Button();
			btnReplace.Text = "&Replace";
			btnReplace.DialogResult = DialogResult.OK;
			// Replace is disabled when there is nothing to offer.
			btnReplace.Enabled = aSuggestions.Length > 0;
			btnReplace.SetBounds(52, 155, 75, 25);
			Button btnIgnore = new Button();
			btnIgnore.Text = "&Ignore";
			btnIgnore.DialogResult = DialogResult.Ignore;
			btnIgnore.SetBounds(133, 155, 75, 25);
			Button btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.SetBounds(214, 155, 75, 25);
			dlg.Controls.AddRange(new Control[] {lbl, lbSuggestions, btnReplace, btnIgnore, btnCancel});
			dlg.AcceptButton = btnReplace;
			dlg.CancelButton = btnCancel;
			// The first suggestion is preselected, so Replace or Enter uses it without a click.
			if (aSuggestions.Length > 0)
				lbSuggestions.SelectedIndex = 0;
			DialogResult result = dlg.ShowDialog(this);
			// With no suggestions this is null. The caller reads it only when the result is OK.
			aReplacement = (string)lbSuggestions.SelectedItem;
			return result;
		}
	}
}
