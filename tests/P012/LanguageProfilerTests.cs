/*
 * Tests a profiler that counts characters and two-character sequences, called digraphs, in text
 * and compares these counts to tell languages apart. A LanguageProfileUtils instance holds the
 * language profiles it has created or loaded, and detection compares a text's profile against each
 * profile it holds. The tests trace small inputs through the counts and frequencies, round-trip a
 * profile through its file format, and check the rules for malformed data, duplicate languages and
 * unclear detection results.
 */
using System;
using System.IO;
using System.Linq;
using Eldevia.LanguageProfiler.Engine;
using Xunit;

namespace Eldevia.Tests.P012
{
    public class LanguageProfilerTests
    {
        /// <summary>
        /// The two sample texts say the same thing, so their profiles differ mainly in the letters
        /// and letter pairs each language uses.
        /// </summary>
        private const string English =
            "The quick brown fox jumps over the lazy dog while the farmer watches from the window. " +
            "Everything that we have learned about the weather this year shows that the summer will be warm, " +
            "and the children are looking forward to their holidays with their friends near the river.";
        private const string Spanish =
            "El rápido zorro marrón salta sobre el perro perezoso mientras el granjero mira desde la ventana. " +
            "Todo lo que hemos aprendido sobre el tiempo este año muestra que el verano será caluroso, " +
            "y los niños esperan con ilusión sus vacaciones con sus amigos cerca del río.";

        [Fact]
        public void CalculatesProfileFromText()
        {
            // Upper case is lowered, e + combining accent composes to é, and '.' breaks the digraph chain.
            Profile p = new LanguageProfileUtils().CalculateProfileFromText("Ab c.e\u0301");
            // Of the six symbols a, b, space, c, '.' and é only five are counted, so '.' is left
            // out; the three digraphs are ab, b-space and space-c.
            Assert.Equal(5, p.TotalCharacterCount);
            Assert.Equal(3, p.TotalDigraphCount);
            Assert.Equal(1, p.GetCharacterCount('é'));
            Assert.Equal(1, p.GetDigraphCount(' ', 'c'));
            Assert.Equal(0, p.GetDigraphCount('c', 'é'));
            // Frequencies are counts divided by the totals: a occurs once among 5 characters,
            // giving 0.2, and ab once among 3 digraphs, giving 1/3.
            Assert.Equal(0.2, p.GetCharacterFrequency('a'), 10);
            Assert.Equal(1.0 / 3, p.GetDigraphFrequency('a', 'b'), 10);
        }

        [Fact]
        public void SavedProfileLoadsBack()
        {
            var utils = new LanguageProfileUtils();
            LanguageProfile lp = utils.CreateLanguageProfile(SupportedLanguage.Spanish, utils.CalculateProfileFromText(Spanish));
            string strFile = Path.GetTempFileName();
            try
            {
                utils.SaveLanguageProfile(lp, strFile);
                // The file holds one header line, one line for each of 52 characters and one for
                // each of the 52 × 52 = 2704 ordered pairs, so every tracked character and pair is
                // written, even with a count of zero.
                Assert.Equal(1 + 52 + 52 * 52, File.ReadAllLines(strFile).Length);
                // A fresh instance loads the text, so Spanish is not already held when the loaded
                // profile is added.
                LanguageProfile lp2 = new LanguageProfileUtils().LoadLanguageProfileFromDataText(File.ReadAllText(strFile));
                Assert.Equal(SupportedLanguage.Spanish, lp2.Language);
                Assert.Equal(lp.TotalCharacterCount, lp2.TotalCharacterCount);
                Assert.Equal(lp.TotalDigraphCount, lp2.TotalDigraphCount);
                Assert.Equal(lp.GetCharacterCount('ñ'), lp2.GetCharacterCount('ñ'));
                Assert.Equal(lp.GetDigraphFrequency('l', ' '), lp2.GetDigraphFrequency('l', ' '));
            }
            finally
            {
                File.Delete(strFile);
            }
        }

        [Fact]
        public void ComparesProfiles()
        {
            var utils = new LanguageProfileUtils();
            Profile pa = utils.CalculateProfileFromText("aa"), pb = utils.CalculateProfileFromText("bb");
            Assert.Equal(0, utils.CompareProfiles(pa, pa).WeightedDifference);
            ProfileDifference diff = utils.CompareProfiles(pa, pb);
            // For "aa" against "bb" the character frequencies differ by 1 at a and by 1 at b;
            // averaged over 52 characters this gives 2/52. The digraphs aa and bb differ in the
            // same way, averaged over 2704 pairs.
            Assert.Equal(2.0 / 52, diff.CharacterDifference, 10);
            Assert.Equal(2.0 / 2704, diff.DigraphDifference, 10);
            // The weighted difference gives characters a weight of 0.2 and digraphs a weight of
            // 0.8.
            Assert.Equal(0.2 * 2 / 52 + 0.8 * 2 / 2704, diff.WeightedDifference, 10);
        }

        [Fact]
        public void AggregatesProfiles()
        {
            var utils = new LanguageProfileUtils();
            AggregateProfile ap = utils.AggregateProfiles(utils.CalculateProfileFromText("ab"), utils.CalculateProfileFromText("bb"));
            // The counts add up: "ab" and "bb" give 4 characters, three of them b, and the
            // digraphs ab and bb give ab a frequency of 1 in 2, which is 0.5.
            Assert.Equal(4, ap.TotalCharacterCount);
            Assert.Equal(3, ap.GetCharacterCount('b'));
            Assert.Equal(0.5, ap.GetDigraphFrequency('a', 'b'), 10);
        }

        [Fact]
        public void DetectsTheCloserLanguage()
        {
            var utils = new LanguageProfileUtils();
            // CreateLanguageProfile also registers the profile with utils, and these registered
            // profiles are what DetermineLanguageFromText compares against.
            utils.CreateLanguageProfile(SupportedLanguage.English, utils.CalculateProfileFromText(English));
            utils.CreateLanguageProfile(SupportedLanguage.Spanish, utils.CalculateProfileFromText(Spanish));
            Assert.Equal(SupportedLanguage.English, utils.DetermineLanguageFromText("There are three houses on the hill, and the people who live there are happy.").Language);
            DetermineLanguageResults res = utils.DetermineLanguageFromText("Hay tres casas en la colina, y la gente que vive allí es feliz.");
            Assert.Equal(SupportedLanguage.Spanish, res.Language);
            // Differences holds one entry for each registered profile, here English and Spanish.
            Assert.Equal(2, res.Differences.Count);
        }

        [Fact]
        public void DetectionIsUnknownWithoutAClearLead()
        {
            var utils = new LanguageProfileUtils();
            // Both languages get the same profile from the English text, so any text is equally
            // far from each of them.
            utils.CreateLanguageProfile(SupportedLanguage.Catalan, utils.CalculateProfileFromText(English));
            utils.CreateLanguageProfile(SupportedLanguage.Galician, utils.CalculateProfileFromText(English));
            // Equal non-zero differences: the runner-up is not 5 % behind.
            Assert.Equal(SupportedLanguage.Unknown, utils.DetermineLanguageFromText("the houses").Language);
            // Both differences zero.
            Assert.Equal(SupportedLanguage.Unknown, utils.DetermineLanguageFromText(English).Language);
            // Empty text also gives Unknown rather than an error.
            Assert.Equal(SupportedLanguage.Unknown, utils.DetermineLanguageFromText(string.Empty).Language);
            // With no profile held, detection throws instead of answering Unknown.
            Assert.Throws<InvalidOperationException>(() => new LanguageProfileUtils().DetermineLanguageFromText("the houses"));
        }

        /// <summary>
        /// Each case breaks one rule of the data text: it is empty, names an unknown language, has
        /// a space in place of the tab, has a non-numeric count, has a key longer than two
        /// characters, or repeats a character or digraph key (the first repeat across a CRLF line
        /// end).
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("Klingon\na\t1")]
        [InlineData("English\na 1")]
        [InlineData("English\na\tmany")]
        [InlineData("English\nabc\t1")]
        [InlineData("English\na\t1\r\na\t2")]
        [InlineData("English\nab\t1\nab\t2")]
        public void MalformedDataTextThrowsFormatException(string strData)
        {
            var utils = new LanguageProfileUtils();
            Assert.Throws<Eldevia.LanguageProfiler.Engine.FormatException>(() => utils.LoadLanguageProfileFromDataText(strData));
            // A failed load leaves no profile behind.
            Assert.Empty(utils.LanguageProfiles);
        }

        [Fact]
        public void LoadedLanguagesAreUniqueUntilUnloaded()
        {
            var utils = new LanguageProfileUtils();
            // Lines may end in CRLF, a single key may be a space, and a two-character key such as
            // th is a digraph count.
            utils.LoadLanguageProfileFromDataText("English\r\n \t3\r\nth\t2\r\n");
            // The header of this second data text also resolves to English, as the final assertion
            // shows, so loading it while English is held throws.
            Assert.Throws<EngineException>(() => utils.LoadLanguageProfileFromDataText("5575\na\t1"));
            utils.UnloadLanguageProfile(SupportedLanguage.English);
            // Unloading a language that is not held throws as well.
            Assert.Throws<EngineException>(() => utils.UnloadLanguageProfile(SupportedLanguage.English));
            Assert.Equal(SupportedLanguage.English, utils.LoadLanguageProfileFromDataText("5575\na\t1").Language);
        }
    }
}
