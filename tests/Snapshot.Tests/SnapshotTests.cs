// Snapshots through VersionManagerHelper and FormversionManager, as the Snapshot Manager dialog
// saves, lists, opens and deletes them.
using System;
using System.IO;
using System.Windows.Forms;
using VelteVio.Classes;
using VelteVio.versionManager;
using Xunit;

namespace Snapshot.Tests
{
	/// <summary>
	/// xunit builds a new instance for every test, so each test gets a fresh helper, a budget named
	/// "Home" and its own GUID-named temp folder. The constructor creates that folder and Dispose
	/// removes it recursively.
	/// </summary>
	public class SnapshotTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "snapshots-" + Guid.NewGuid());
		private readonly VersionManagerHelper helper = new VersionManagerHelper();
		private readonly FenmevelBudget budget = new FenmevelBudget();

		public SnapshotTests()
		{
			Directory.CreateDirectory(dir);
			budget.Name = "Home";
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		[Fact]
		public void TwoSavesGiveOneEntryWithTwoFilesThatOpensAndDeletes()
		{
			// Both saves use the same name, so they share one index entry. Its versionCount
			// becomes "2", it keeps the first description, and the two .gbx files land in a
			// subfolder named after the budget.
			helper.SaveVersion(budget, "first", dir, budget.Name);
			helper.SaveVersion(budget, "second", dir, budget.Name);

			versionDescription version = Assert.IsType<versionDescription>(Assert.Single(helper.versionList(dir)));
			Assert.Equal("2", version.versionCount);
			Assert.Equal("first", version.description);
			Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "Home"), "*.gbx").Length);
			Assert.Equal("Home", FormversionManager.LoadVersion(version).Name);

			// Index 0 is the entry's position in the list.
			Assert.Equal("Project deleted successfully.", helper.DeleteDirectory(0, dir));
			Assert.Empty(helper.versionList(dir));
			Assert.False(Directory.Exists(Path.Combine(dir, "Home")));
		}

		[Fact]
		public void ASaveOverAVersionCountThatIsNoNumberGivesNoPath()
		{
			// versionNumber "two" is not a number, so SaveVersion returns null. The Home folder
			// must still exist for GetFiles to return an empty list instead of throwing.
			File.WriteAllText(Path.Combine(dir, "versions.xml"), "<root><version><name>Home</name><versionNumber>two</versionNumber></version></root>");
			Assert.Null(helper.SaveVersion(budget, "", dir, budget.Name));
			Assert.Empty(Directory.GetFiles(Path.Combine(dir, "Home")));
		}

		[Fact]
		public void ADamagedIndexIsListedAsFarAsItReadsAndNotSavedOver()
		{
			string index = Path.Combine(dir, "versions.xml");
			// The bare '&' makes the XML malformed after Film's version starts. Listing keeps what
			// it read before the error, and the save must leave the file unchanged.
			string text = "<root><version><name>Film</name><versionNumber>1</versionNumber><description>cast & crew</description></version><version><name>Other</name><versionNumber>1</versionNumber></version></root>";
			File.WriteAllText(index, text);
			Assert.Null(helper.SaveVersion(budget, "", dir, budget.Name));
			Assert.Equal(text, File.ReadAllText(index));
			Assert.Equal("Film", ((versionDescription)Assert.Single(helper.versionList(dir))).name);
		}

		[Fact]
		public void SaveWithANameThatIsSavedAsEmptyStaysOpenAndSavesNothing()
		{
			helper.SaveVersion(budget, "", dir, budget.Name);
			FormversionManager form = new FormversionManager(dir);
			// Save with a name that the budget's Name cuts to nothing must leave the dialog open (no result yet)
			DialogResult afterSave = DialogResult.OK;
			// DialogResult is read after Accept and before Cancel closes the dialog.
			form.Shown += delegate
			{
				form.AcceptButton.PerformClick();
				afterSave = form.DialogResult;
				form.CancelButton.PerformClick();
			};
			form.ShowSaveTab(budget, ".v2");

			Assert.Equal(DialogResult.None, afterSave);
			Assert.Equal("Home", ((versionDescription)Assert.Single(helper.versionList(dir))).name);
			// Only the index file lies directly in the folder, because snapshot files go into
			// per-name subfolders.
			Assert.Single(Directory.GetFiles(dir));
		}
	}
}
