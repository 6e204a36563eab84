// Tools > Spell Checker: the part of miSpell_Click that finds the description's unknown words.
using System.Collections;
using System.IO;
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
			// FindUnknownWords is private and static, so it is reached through reflection. It
			// returns DictionaryEntry items whose key is the word and whose value is its
			// suggestions.
			MethodInfo find = typeof(frmMain).GetMethod("FindUnknownWords", BindingFlags.NonPublic | BindingFlags.Static);

			// The capitalised "Paint" and the contraction "don't" must not count as unknown words.
			// Only "recieve" should be reported.
			ArrayList unknown = (ArrayList)find.Invoke(null, new object[] {dictionary, "Paint we recieve for the kitchen walls, don't skimp"});

			DictionaryEntry word = (DictionaryEntry)Assert.Single(unknown);
			Assert.Equal("recieve", word.Key);
			Assert.Contains("receive", (string[])word.Value);
		}
	}
}
