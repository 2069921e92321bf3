using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace WheelGame.Tests
{
    public class DataTests
    {
        static readonly string[] Keyboards = { "ENG:ABCDEFGHIJKLMNOPQRSTUVWXYZ", "FRA:ABCDEFGHIJKLMNOPQRSTUVWXYZ", "TUR:ABCÇDEFGĞHIİJKLMNOÖPRSŞTUÜVYZ" };

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void EveryReadIndexHasTextAndEveryPuzzleFitsTheKeyboard(int language)
        {
            // Each keyboard entry is a three-letter language code, a colon, then the letters typed
            // on that keyboard.
            string lang = Keyboards[language].Substring(0, 3), letters = Keyboards[language].Substring(4);
            string src = Path.Combine(Server.Root, "src");
            string[] strings = File.ReadAllText(Path.Combine(src, "Resources", "Lang", lang + ".txt")).Split('\n');
            foreach (string file in Directory.GetFiles(src, "*.cs"))
                foreach (Match m in Regex.Matches(File.ReadAllText(file), @"LangStr\s*\[\s*(\d+)\s*\](\.Split\s*\(\s*'\?'|\.Split\s*\(\s*""\?""|\.Replace\s*\(\s*""\{0\}"")?"))
                {
                    string text = strings[int.Parse(m.Groups[1].Value)];
                    Assert.NotEqual(string.Empty, text);
                    if (m.Groups[2].Value.Contains("Split")) Assert.Contains("?", text);
                    if (m.Groups[2].Value.Contains("Replace")) Assert.Contains("{0}", text);
                }
            for (int pack = 1; pack <= 12; pack++)
            {
                string[] lines = File.ReadAllText(Path.Combine(src, "Resources", "Question", "PACK" + lang + pack + ".txt")).Split('\n');
                // Each pack has 50 distinct questions.
                Assert.Equal(50, lines.Distinct().Count());
                // The first field must be the same on every line of a pack.
                Assert.Single(lines.Select(l => l.Split('|')[0]).Distinct());
                foreach (string line in lines)
                {
                    string puzzle = line.Split('|')[1];
                    // Puzzles are exactly 40 characters, one per board box.
                    Assert.Equal(40, puzzle.Length);
                    Assert.All(puzzle, c => Assert.Contains(c, letters + " '-"));
                    // Every puzzle needs at least one keyboard letter that is not a vowel.
                    Assert.Contains(puzzle, c => letters.IndexOf(c) >= 0 && "AEIİOÖUÜ".IndexOf(c) < 0);
                }
            }
        }
    }
}
