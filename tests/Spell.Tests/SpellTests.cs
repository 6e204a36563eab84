// Tools > Spell Checker: the part of miSpell_Click that finds the description's unknown words.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Greatbudget;
using WeCantSpell.Hunspell;
using Xunit;

namespace Spell.Tests
{
	public class SpellTests
	{
		[Fact]
		public void OneMisspeltWordIsFoundWithASuggestionThatFixesIt()
		{
			WordList dictionary = WordList.CreateFromFiles(Path.Combine(Path.GetDirectoryName(typeof(SpellTests).Assembly.Location), "en_US.dic"));
			MethodInfo find = typeof(frmMain).GetMethod("FindUnknownWords", BindingFlags.NonPublic | BindingFlags.Static);

			var unknown = (List<KeyValuePair<string, string[]>>)find.Invoke(null, new object[] {dictionary, "Paint we recieve for the kitchen walls, don't skimp"});

			KeyValuePair<string, string[]> word = Assert.Single(unknown);
			Assert.Equal("recieve", word.Key);
			Assert.Contains("receive", word.Value);
		}
	}
}
