/*
 * Builds small budgets in memory and checks the model's arithmetic and search. It covers detail
 * cost as quantity × X × rate, with names resolved through the budget's definition list, and
 * fringes rolling up from account to category to topsheet. It also covers loading a list from a
 * file that does not exist and finding text through the tree nodes. Each test calls MakeBudget for
 * a fresh budget, so no state passes between tests. ModelTests reads the model list and
 * definitions shipped in the Models folder through the wizard's file loader.
 */
using System.Collections;
using System.IO;
using VelteVio.Classes;
using VelteVio.Wizard;
using Xunit;

namespace Classes.Tests
{
	public class BudgetTests
	{
		/// <summary>
		/// Film: Crew (10 x DayRate) with a 10 % fringe, and Gear (2 x 3 x 50).
		/// </summary>
		public static FenmevelBudget MakeBudget()
		{
			FenmevelBudget b = new FenmevelBudget();
			FenmevelDef def = new FenmevelDef();
			def.Name = "DayRate"; def.Rate = "300"; def.Desc = "a day";
			b.BudgetDefList.Add(def);
			FenmevelFringe uf = new FenmevelFringe();
			uf.Name = "Tax"; uf.Rate = "10";
			b.UserFringeList.Add(uf);
			FenmevelCategory cat = new FenmevelCategory(b.Topsheet);
			cat.Name = "Film";
			FenmevelAccount crew = new FenmevelAccount(cat);
			crew.Name = "Crew";
			FenmevelDetail d = new FenmevelDetail(crew);
			// The quantity is set both as text and as number; the rate is only text and names a
			// definition rather than a value.
			d.Desc = "Carpenter"; d.sQ = "10"; d.dQ = 10; d.sRate = "DayRate";
			// Only Crew gets this fringe, so Gear's 2 × 3 × 50 = 300 is never fringed.
			new FenmevelFringe(crew, "Tax").Rate = "10";
			FenmevelAccount gear = new FenmevelAccount(cat);
			gear.Name = "Gear";
			FenmevelDetail g = new FenmevelDetail(gear);
			// With no rate text, the number 50 stands as the rate.
			g.Desc = "Lights"; g.dQ = 2; g.sX = "3"; g.dX = 3; g.dRate = 50;
			// CleanUnusedDefs runs before the totals: the tests show it fills dRate from the
			// definition named in sRate and sets X to 1 where X has no text. UpdateTotal then sums
			// each account.
			b.CleanUnusedDefs();
			crew.UpdateTotal();
			gear.UpdateTotal();
			return b;
		}

		[Fact]
		public void DetailCostIsQuantityTimesXTimesRateWithDefinitionNamesResolved()
		{
			FenmevelBudget b = MakeBudget();
			// Topsheet, then category 0 (Film), then account 0 (Crew), then detail 0.
			FenmevelDetail d = (FenmevelDetail)((FenmevelAccount)((FenmevelCategory)b.Topsheet.listCat[0]).listAct[0]).ListDetail[0];
			Assert.Equal(1m, d.dX);          // empty X means 1
			Assert.Equal(300m, d.dRate);     // "DayRate" through BudgetDefList
			Assert.Equal(3000m, d.Cost);
			// A rate naming no definition makes the detail cost 0 once the names are resolved
			// again.
			d.sRate = "Unknown";
			b.CleanUnusedDefs();
			Assert.Equal(0m, d.Cost);
		}

		[Fact]
		public void ADetailWithoutXTextGetsXOfOneAndLaterDefinitionsStillResolve()
		{
			FenmevelBudget b = MakeBudget();
			FenmevelAccount crew = (FenmevelAccount)((FenmevelCategory)b.Topsheet.listCat[0]).listAct[0];
			FenmevelDetail d = (FenmevelDetail)crew.ListDetail[0];
			// The missing X text wins over the number 5: after resolving, dX is back to 1.
			d.sX = null;
			d.dX = 5;
			FenmevelDetail later = new FenmevelDetail(crew);
			// This line is added after MakeBudget and still picks up DayRate: 2 × 1 × 300 = 600.
			later.dQ = 2; later.sRate = "DayRate";
			b.CleanUnusedDefs();
			Assert.Equal(1m, d.dX);
			Assert.Equal(600m, later.Cost);
		}

		[Fact]
		public void FringesAndCostsRollUpToTheTopsheet()
		{
			FenmevelBudget b = MakeBudget();
			FenmevelCategory cat = (FenmevelCategory)b.Topsheet.listCat[0];
			// The fringe is 10 % of Crew's 3000; the category cost 3000 + 300 (Gear) = 3300 leaves
			// the fringe out.
			Assert.Equal(300m, ((FenmevelAccount)cat.listAct[0]).fringe);
			Assert.Equal(3300m, cat.Cost);
			Assert.Equal(300m, cat.listFringe.GetFringeCostByName("Tax"));
			Assert.Equal(3300m, b.Topsheet.Cost);
			Assert.Equal(300m, b.Topsheet.fringe);
		}

		[Fact]
		public void MissingListFilesLeaveTheListsEmpty()
		{
			FenmevelBudgetDefList defs = new FenmevelBudgetDefList();
			defs.Add(new FenmevelDef());
			// A random name ensures no such file exists; the entry added before is gone
			// afterwards.
			defs.LoadFromFile(Path.Combine(Path.GetTempPath(), "none" + Path.GetRandomFileName() + ".gbx"));
			Assert.Empty(defs);
		}

		[Fact]
		public void FindTextGivesTheNodeAboveEachHit()
		{
			FenmevelBudget b = MakeBudget();
			// Tree nodes are built here, and FindText returns these nodes, so this must come
			// before any search.
			b.DisplayInTree(new System.Windows.Forms.TreeView().Nodes);
			FenmevelCategory cat = (FenmevelCategory)b.Topsheet.listCat[0];
			ArrayList found = b.FindText("Carpenter", true, false);
			Assert.Equal(new object[] { ((FenmevelAccount)cat.listAct[0]).treenode }, found.ToArray());
			// With the third argument true, a hit on the account name gives its category's node;
			// with it false the same search finds nothing.
			found = b.FindText("Gear", true, true);
			Assert.Equal(new object[] { cat.treenode }, found.ToArray());
			Assert.Empty(b.FindText("Gear", true, false));
			// With the second argument false, the fragment "arpen" still gives one hit.
			Assert.Single(b.FindText("arpen", false, false));
		}
	}

	public class ModelTests
	{
		[Fact]
		public void WizardReadsTheShippedModelList()
		{
			FenmevelTemplateDescriptionList list = FenmevelWizardFileIO.LoadModels(Path.Combine(Shipped.ModelsFolder(), "Models.xml"));
			FenmevelTemplateDescription model = (FenmevelTemplateDescription)Assert.Single(list);
			Assert.Equal("My Great Budget", model.templateName);
			Assert.Equal("My Great Budget.gmb", model.filename);
			string gmd = Path.Combine(Shipped.ModelsFolder(), "My Great Budget.gmd");
			Assert.Equal("300", FenmevelWizardFileIO.LoadDefList(gmd).GetRateByName("DayRate"));
		}
	}
}
