namespace Eldevia.LanguageProfiler.Engine;

using Eldevia.LanguageProfiler.Engine.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;

/// <summary>
/// Utility class for the language profiles.
/// </summary>
public class LanguageProfileUtils
{
    /// <summary>
    /// The loaded language profiles.
    /// </summary>
    private Dictionary<SupportedLanguage, LanguageProfile> m_dicLanguageProfiles;

    /// <summary>
    /// The characters to classify when creating profiles.
    /// </summary>
    private static HashSet<char> ms_chs;

    /// <summary>
    /// Initializes a new instance of the <see cref="LanguageProfileUtils" /> class.
    /// </summary>
    public LanguageProfileUtils()
    {
        // Instance profiles are kept per object. The character set is shared by all instances.
        m_dicLanguageProfiles = new();
    }

    /// <summary>
    /// Class constructor.
    /// </summary>
    static LanguageProfileUtils()
    {
        // The set must exist before any instance counts or compares text, which the static
        // constructor guarantees.
        InitializeProfileCharacters();
    }

    /// <summary>
    /// Gets the language profiles.
    /// </summary>
    public IReadOnlyDictionary<SupportedLanguage, LanguageProfile> LanguageProfiles => m_dicLanguageProfiles;

    /// <summary>
    /// Gets the characters to classify when creating profiles.
    /// </summary>
    public static IEnumerable<char> ProfileCharacters => ms_chs;

    /// <summary>
    /// Creates a new language profile from a base profile.
    /// </summary>
    /// <param name="slang">Language for the resulting profile.</param>
    /// <param name="pSource">Source profile to use to create the language profile.</param>
    /// <returns>The language profile created.</returns>
    /// <exception cref="EngineException">If the language is already loaded.</exception>
    public LanguageProfile CreateLanguageProfile(SupportedLanguage slang, Profile pSource)
    {
        // Checked first so that a failed call leaves the loaded set unchanged.
        if (m_dicLanguageProfiles.ContainsKey(slang))
            throw new EngineException($"A profile for the {slang} language is already loaded.");

        var p = new LanguageProfile(slang);

        foreach (KeyValuePair<char, int> kvp in pSource.CharacterCounts)
            p.LoadCharacter(kvp.Key, kvp.Value);

        foreach (KeyValuePair<(char, char), int> kvp in pSource.DigraphCounts)
            p.LoadDigraph(kvp.Key.Item1, kvp.Key.Item2, kvp.Value);

        // The totals come from the copied counts, e.g. counts 3 and 5 give a total of 8, whatever
        // the source's own total was.
        p.Calculate();

        m_dicLanguageProfiles.Add(slang, p);

        return p;
    }

    /// <summary>
    /// Loads a stock language profile for a particular language.
    /// </summary>
    /// <param name="slang">The language for which to load a profile.</param>
    /// <returns>The language profile contained in the stock.</returns>
    public LanguageProfile LoadStockLanguageProfile(SupportedLanguage slang)
    {
        var asm = Assembly.GetExecutingAssembly();

        // The resource base name is built from the assembly name. It has to match the embedded
        // Properties.Resources name.
        var rm = new ResourceManager(asm.GetName().Name! + ".Properties.Resources", asm);

        // The current UI culture is used, so a satellite resource for that culture takes
        // precedence over the neutral one.
        var str = rm.GetString($"LanguageProfile_{slang}", Thread.CurrentThread.CurrentUICulture);

        if (str == null)
            throw new InvalidOperationException($"Stock data for language '{slang}' could not be loaded.");

        // This also registers the profile, so loading the same language twice throws
        // EngineException.
        return LoadLanguageProfileFromDataText(str);
    }

    /// <summary>
    /// Loads all the available stock language profiles.
    /// </summary>
    public void LoadAllStockLanguageProfiles()
    {
        var asm = Assembly.GetExecutingAssembly();

        var rm = new ResourceManager(asm.GetName().Name! + ".Properties.Resources", asm);

        foreach (SupportedLanguage slang in Enum.GetValues(typeof(SupportedLanguage)))
        {
            // Unknown is the default value and has no stock data.
            if (slang == SupportedLanguage.Unknown)
                continue;

            var strInfo = rm.GetString($"LanguageProfile_{slang}", Thread.CurrentThread.CurrentUICulture);

            if (strInfo == null)
                throw new InvalidOperationException($"Stock data for language '{slang}' could not be loaded.");

            // Languages loaded before a failure stay loaded. A language already present throws
            // EngineException and stops the loop.
            LoadLanguageProfileFromDataText(strInfo);
        }
    }

    /// <summary>
    /// Loads a language profile from a file.
    /// </summary>
    /// <param name="strFilename">The file to load.</param>
    /// <returns>The loaded language profile.</returns>
    public LanguageProfile LoadLanguageProfileFromFile(string strFilename)
    {
        var strDataText = File.ReadAllText(strFilename);

        return LoadLanguageProfileFromDataText(strDataText);
    }

    /// <summary>
    /// Loads a language profile from data text.
    /// </summary>
    /// <param name="strDataText">The data text to load.</param>
    /// <returns>The loaded language profile.</returns>
    /// <exception cref="EngineException">A profile
    /// for the specified language is already loaded.</exception>
    /// <exception cref="FormatException">The specified text contains
    /// invalid characters or does not have a valid format.</exception>
    public LanguageProfile LoadLanguageProfileFromDataText(string strDataText)
    {
        (SupportedLanguage slang, IEnumerable<string> psLines) = ParseText(strDataText);

        // The language comes from the first line of the text, not from the caller.
        if (m_dicLanguageProfiles.ContainsKey(slang))
            throw new EngineException($"A profile for the {slang} language is already loaded.");

        var p = new LanguageProfile(slang);

        foreach (var strLine in psLines)
        {
            // Each data line is the key, one tab, then the count.
            var psParts = strLine.Split('\t');

            if (psParts.Length != 2)
                throw new FormatException($"Invalid line format for '{strLine}'; 2 parts were expected.");

            // Parsed with the current culture, like the count written by SaveLanguageProfile.
            if (!int.TryParse(psParts[1], out var iCount))
                throw new FormatException($"Invalid data format for '{psParts[1]}'; an integer was expected.");

            // The key length decides the kind: one character is a character entry, two characters
            // are a digraph.
            switch (psParts[0].Length)
            {
                case 1:
                    char ch = psParts[0][0];
                    p.LoadCharacter(ch, iCount);
                    break;
                case 2:
                    char chFirst = psParts[0][0];
                    char chSecond = psParts[0][1];
                    p.LoadDigraph(chFirst, chSecond, iCount);
                    break;
                default:
                    throw new FormatException($"Invalid data format for '{psParts[0]}'; a single character was expected.");
            }
        }

        // Frequencies are computed only after every line is read, so a format error leaves no
        // profile registered.
        p.Calculate();

        m_dicLanguageProfiles.Add(slang, p);

        return p;
    }

    /// <summary>
    /// Unloads a language profile.
    /// </summary>
    /// <param name="slang">The language for which to unload the profile.</param>
    /// <exception cref="EngineException">No profile
    /// for the specified language is loaded.</exception>
    public void UnloadLanguageProfile(SupportedLanguage slang)
    {
        if (!m_dicLanguageProfiles.ContainsKey(slang))
            throw new EngineException($"No profile for the {slang} language is loaded.");

        // Only this instance's map changes. A profile object already returned stays usable.
        m_dicLanguageProfiles.Remove(slang);
    }

    /// <summary>
    /// Parses the data text and splits it into lines.
    /// </summary>
    /// <param name="strDataText">The text to split.</param>
    /// <returns>The parsed language and data lines.</returns>
    /// <exception cref="FormatException">The data text is empty
    /// or the language is unknown.</exception>
    private (SupportedLanguage, IEnumerable<string>) ParseText(string strDataText)
    {
        // Splitting on both \r and \n lets CRLF files load without producing blank lines.
        IEnumerable<string> psLines = strDataText.Split(['\n', '\r'], StringSplitOptions.RemoveEmptyEntries).Where(str => str != String.Empty);

        if (psLines.Count() == 0)
            throw new FormatException("The text contains no data.");

        // Enum.TryParse also accepts numeric text, so "5575" reads as English and "Unknown" is
        // accepted.
        if (!Enum.TryParse<SupportedLanguage>(psLines.First(), out SupportedLanguage slang))
            throw new FormatException($"Unknown language name '{psLines.First()}'.");

        // Deferred query. It is enumerated again by the caller, which re-splits the text.
        psLines = psLines.Skip(1);

        return (slang, psLines);
    }

    /// <summary>
    /// Saves a language profile to a file.
    /// </summary>
    /// <param name="lp">The language profile to save.</param>
    /// <param name="strFilename">The file to save.</param>
    public void SaveLanguageProfile(LanguageProfile lp, string strFilename)
    {
        var sb = new StringBuilder();

        // The first line is the language name, which ParseText expects.
        sb.AppendLine($"{lp.Language}");

        // Every profile character is written, zeros included, in ordinal order. With 52 characters
        // that makes 52 lines.
        foreach (var ch in LanguageProfileUtils.ProfileCharacters.OrderBy(ch => ch))
        {
            sb.AppendLine($"{ch}\t{lp.GetCharacterCount(ch)}");
        }

        // All ordered pairs are written, 52 × 52 = 2704 lines, in the two-character form the
        // loader reads as digraphs.
        foreach (var ch1 in LanguageProfileUtils.ProfileCharacters.OrderBy(ch => ch))
        {
            foreach (var ch2 in LanguageProfileUtils.ProfileCharacters.OrderBy(ch => ch))
            {
                sb.AppendLine($"{ch1}{ch2}\t{lp.GetDigraphCount(ch1, ch2)}");
            }
        }

        File.WriteAllText(strFilename, sb.ToString());
    }

    /// <summary>
    /// Calculates a profile from a file.
    /// </summary>
    /// <param name="strFilename">The file to calculate.</param>
    /// <returns>The calculated character and digraph counts.</returns>
    public CalculatedProfile CalculateProfileFromFile(string strFilename)
    {
        var strText = File.ReadAllText(strFilename);

        return CalculateProfileFromText(strText);
    }

    /// <summary>
    /// Calculates a profile from a text.
    /// </summary>
    /// <param name="strText">The text to calculate.</param>
    /// <returns>The calculated character and digraph counts.</returns>
    public CalculatedProfile CalculateProfileFromText(string strText)
    {
        var prof = new CalculatedProfile();

        // FormC composes accents so that 'é' is a single char matching the set. ToLower uses the
        // current culture.
        strText = strText.Normalize(NormalizationForm.FormC).ToLower();

        for (var i = 0; i < strText.Length; i++)
        {
            char ch = strText[i];

            char chNext;
            // '\0' is never in the set, so the last character produces no digraph.
            if (i < strText.Length - 1)
                chNext = strText[i + 1];
            else
                chNext = '\0';

            // Characters outside the set are skipped and also break digraphs. For example, "ab c"
            // gives 4 characters and 3 digraphs: "ab", "b ", " c".
            if (LanguageProfileUtils.ms_chs.Contains(ch))
            {
                #region Character

                if (prof.CharacterCounts.ContainsKey(ch))
                    prof.CharacterCounts[ch]++;
                else
                    prof.CharacterCounts.Add(ch, 1);

                #endregion

                #region Digraph

                // A digraph is counted only when both characters are profile characters.
                if (LanguageProfileUtils.ms_chs.Contains(chNext))
                {
                    if (prof.DigraphCounts.ContainsKey((ch, chNext)))
                        prof.DigraphCounts[(ch, chNext)]++;
                    else
                        prof.DigraphCounts.Add((ch, chNext), 1);
                }

                #endregion
            }
        }

        // The totals are the sums of the counts gathered above.
        prof.Calculate();

        return prof;
    }

    /// <summary>
    /// Creates an aggregate profile based on language profiles.
    /// </summary>
    /// <param name="ps">The language profiles to aggregate.</param>
    /// <returns>The aggregated profile.</returns>
    public AggregateProfile AggregateProfiles(IEnumerable<Profile> ps)
    {
        var prof = new AggregateProfile(ps);

        // The constructor has already calculated. This second pass gives the same result.
        prof.Calculate();

        return prof;
    }

    /// <summary>
    /// Creates an aggregate profile based on language profiles.
    /// </summary>
    /// <param name="ps">The language profiles to aggregate.</param>
    /// <returns>The aggregated profile.</returns>
    public AggregateProfile AggregateProfiles(params Profile[] ps)
    {
        var prof = new AggregateProfile(ps);

        prof.Calculate();

        return prof;
    }

    /// <summary>
    /// Compares two profiles.
    /// </summary>
    /// <param name="pSubject">The profile to test against the reference.</param>
    /// <param name="pReference">The reference profile.</param>
    /// <returns>The profile difference.</returns>
    public ProfileDifference CompareProfiles(Profile pSubject, Profile pReference)
    {
        #region Character

        var dTotalCharacterDifferenceSinceFirstPass = 0.0;

        var iCharacterCountSinceFirstPass = 0;

        // Every profile character is visited, so a character missing from either profile counts as
        // frequency 0.
        foreach (var ch in LanguageProfileUtils.ms_chs)
        {
            var dDifference = Math.Abs(pSubject.GetCharacterFrequency(ch) - pReference.GetCharacterFrequency(ch));

            dTotalCharacterDifferenceSinceFirstPass += dDifference;

            iCharacterCountSinceFirstPass++;
        }

        // This is the mean absolute frequency difference over the set, with a divisor of 52. For
        // example, a = 0.10 against 0.08 adds 0.02 / 52.
        var dCharacterDifference = dTotalCharacterDifferenceSinceFirstPass / iCharacterCountSinceFirstPass;

        #endregion

        #region Digraph

        var dTotalDigraphDifferenceSinceFirstPass = 0.0;

        var iDigraphCountSinceFirstPass = 0;

        // Ordered pairs over the whole set give 2704 terms. Most are 0 − 0 for rare pairs.
        foreach (var ch1 in LanguageProfileUtils.ms_chs)
        {
            foreach (var ch2 in LanguageProfileUtils.ms_chs)
            {
                var dDifference = Math.Abs(pSubject.GetDigraphFrequency(ch1, ch2) - pReference.GetDigraphFrequency(ch1, ch2));

                dTotalDigraphDifferenceSinceFirstPass += dDifference;

                iDigraphCountSinceFirstPass++;
            }
        }

        // The mean over all pairs. It is the only part WeightedDifference currently uses.
        var dDigraphDifference = dTotalDigraphDifferenceSinceFirstPass / iDigraphCountSinceFirstPass;

        #endregion

        return new ProfileDifference(dCharacterDifference, dDigraphDifference);
    }

    /// <summary>
    /// Reads the specified file and determines what language it corresponds to.
    /// </summary>
    /// <param name="strFilename">The file to read.</param>
    /// <returns>The language detection results.</returns>
    public DetermineLanguageResults DetermineLanguageFromFile(string strFilename)
    {
        var strText = File.ReadAllText(strFilename);

        return DetermineLanguageFromText(strText);
    }

    /// <summary>
    /// Determines what language the specified text corresponds to.
    /// </summary>
    /// <param name="strText">The text to analyze.</param>
    /// <returns>The language detection results.</returns>
    public DetermineLanguageResults DetermineLanguageFromText(string strText)
    {
        // At least one profile must be loaded, otherwise no language can be scored.
        if (LanguageProfiles.Count() == 0)
            throw new InvalidOperationException("There are no available language profiles.");

        var res = new DetermineLanguageResults();

        // Empty text yields results with no differences, so their Language is Unknown.
        if (strText == String.Empty)
            return res;

        CalculatedProfile profSubject = CalculateProfileFromText(strText);

        // Each language is compared independently. The smallest WeightedDifference is chosen
        // later.
        foreach (LanguageProfile profReference in LanguageProfiles.Values)
        {
            ProfileDifference pdiff = CompareProfiles(profSubject, profReference);

            res.AddDifference(profReference.Language, pdiff);
        }

        return res;
    }

    /// <summary>
    /// Initializes the profile character collection.
    /// </summary>
    private static void InitializeProfileCharacters()
    {
        // The set has 52 members: 26 letters, 20 accented vowels, ñ, ç and 4 punctuation marks.
        // Both CompareProfiles and SaveLanguageProfile depend on this size.
        ms_chs = new HashSet<char>();

        for (var ch = 'a'; ch <= 'z'; ch++)
            ms_chs.Add(ch);

        ms_chs.Add('á');
        ms_chs.Add('à');
        ms_chs.Add('â');
        ms_chs.Add('ä');

        ms_chs.Add('é');
        ms_chs.Add('è');
        ms_chs.Add('ê');
        ms_chs.Add('ë');

        ms_chs.Add('í');
        ms_chs.Add('ì');
        ms_chs.Add('î');
        ms_chs.Add('ï');

        ms_chs.Add('ó');
        ms_chs.Add('ò');
        ms_chs.Add('ô');
        ms_chs.Add('ö');

        ms_chs.Add('ú');
        ms_chs.Add('ù');
        ms_chs.Add('û');
        ms_chs.Add('ü');

        ms_chs.Add('ñ');
        ms_chs.Add('ç');

        // Space and punctuation take part in digraphs, so word boundaries such as "a " are
        // profiled.
        ms_chs.Add('-');
        ms_chs.Add('\'');
        ms_chs.Add(',');
        ms_chs.Add(' ');
    }
}
