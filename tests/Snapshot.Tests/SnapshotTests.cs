// Snapshots through VersionManagerHelper and FormversionManager.LoadVersion, as the Snapshot
// Manager dialog saves, lists, opens and deletes them.
using System;
using System.IO;
using VelteVio.Classes;
using VelteVio.versionManager;
using Xunit;

namespace Snapshot.Tests
{
	public class SnapshotTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "snapshots-" + Guid.NewGuid());
		private readonly VersionManagerHelper helper = new VersionManagerHelper();

		public SnapshotTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		// Home: one category, one account, one detail 2 x 50 with a definition and a fringe.
		private static FenmevelBudget Home()
		{
			FenmevelBudget budget = new FenmevelBudget();
			budget.Name = "Home";
			FenmevelCategory cat = new FenmevelCategory(budget.Topsheet);
			cat.Name = "Rooms";
			FenmevelAccount act = new FenmevelAccount(cat);
			act.Name = "Kitchen";
			FenmevelDetail det = new FenmevelDetail(act);
			det.Desc = "Paint";
			det.sQ = "2";
			det.dQ = 2;
			det.sRate = "50";
			det.dRate = 50;
			act.UpdateTotal();
			FenmevelDef def = new FenmevelDef();
			def.Name = "LABOUR";
			def.Rate = "30";
			budget.BudgetDefList.Add(def);
			FenmevelFringe fringe = new FenmevelFringe();
			fringe.Name = "Tax";
			fringe.Rate = "10";
			budget.UserFringeList.Add(fringe);
			return budget;
		}

		[Fact]
		public void TwoSavesOfOneBudgetGiveOneEntryWithTwoFiles()
		{
			FenmevelBudget budget = Home();
			helper.SaveVersion(budget, "first", dir, budget.Name);
			helper.SaveVersion(budget, "second", dir, budget.Name);

			versionDescription version = Assert.IsType<versionDescription>(Assert.Single(helper.versionList(dir)));
			Assert.Equal("Home", version.name);
			Assert.Equal("2", version.versionCount);
			Assert.Equal("first", version.description);
			Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "Home"), "*.gbx").Length);
		}

		[Fact]
		public void SavedSnapshotReopensWithItsTreeTotalsAndLists()
		{
			FenmevelBudget budget = Home();
			helper.SaveVersion(budget, "", dir, budget.Name);
			helper.SaveVersion(budget, "", dir, budget.Name);

			FenmevelBudget opened = FormversionManager.LoadVersion((versionDescription)helper.versionList(dir)[0]);

			Assert.Equal("Home", opened.Name);
			Assert.Equal(100m, opened.Topsheet.Cost);
			FenmevelCategory cat = (FenmevelCategory)Assert.Single(opened.Topsheet.listCat);
			Assert.Equal("Rooms", cat.Name);
			FenmevelAccount act = (FenmevelAccount)Assert.Single(cat.listAct);
			Assert.Equal("Kitchen", act.Name);
			FenmevelDetail det = (FenmevelDetail)Assert.Single(act.ListDetail);
			Assert.Equal("Paint", det.Desc);
			Assert.Equal(100m, det.Cost);
			Assert.Equal("30", opened.BudgetDefList.GetRateByName("LABOUR"));
			Assert.Equal("10", opened.UserFringeList.FindFringeByName("Tax").Rate);
		}

		[Fact]
		public void DeleteRemovesTheEntryAndItsFolder()
		{
			FenmevelBudget budget = Home();
			helper.SaveVersion(budget, "", dir, budget.Name);
			helper.versionList(dir);

			Assert.Equal("Project deleted successfully.", helper.DeleteDirectory(0, dir));

			Assert.Empty(helper.versionList(dir));
			Assert.False(Directory.Exists(Path.Combine(dir, "Home")));
		}
	}
}
