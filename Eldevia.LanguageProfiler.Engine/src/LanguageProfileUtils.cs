/*
 * Loads, saves, builds and compares character and digraph profiles, and uses them to guess the
 * language of a text. Reference profiles are kept per language in an instance dictionary, filled
 * from embedded resources, files or text; a loader throws if that language is already present.
 * Sample text becomes a CalculatedProfile by counting only characters from a fixed static set.
 * CompareProfiles averages the absolute frequency gaps against one reference, and
 * DetermineLanguageFromText gathers those gaps for every loaded language into a result that picks
 * the winner.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;

using Eldevia.LanguageProfiler.Engine.Properties;


namespace Eldevia.LanguageProfiler.Engine
{
    
    /// <summary>
    /// Each instance holds its own loaded profiles, while the character set is shared by all
    /// instances.
    /// </summary>
    public class LanguageProfileUtils
    {
        // Constructors
        public LanguageProfileUtils()
        {
            m_dicLanguageProfiles = new Dictionary<SupportedLanguage, LanguageProfile>();
        }
        /// <summary>
        /// Runs once before any member is used, so the shared character set is filled before
        /// counting or comparing begins.
        /// </summary>
        static LanguageProfileUtils()
        {
            InitializeProfileCharacters();
        }

        // Properties
        public IReadOnlyDictionary<SupportedLanguage, LanguageProfile> LanguageProfiles
        {
            get { return m_dicLanguageProfiles; }
        }
        public static IEnumerable<char> ProfileCharacters { get { return ms_chsProfileCharacters; } }

        // Methods
        public LanguageProfile CreateLanguageProfile (SupportedLanguage slang, Profile pSource)
        {
            // Replaces any profile already held for the language, whereas the loaders throw in
            // that case.
            m_dicLanguageProfiles.Remove (slang);
            LanguageProfile lp = new LanguageProfile (slang);
            foreach (var kvp in pSource.CharacterCounts)
            {
                // Counts are copied, and LoadCharacter and LoadDigraph rebuild the totals by
                // summing them rather than taking pSource's totals. Keys come from a dictionary,
                // so the duplicate checks cannot fire here.
                lp.LoadCharacter (kvp.Key, kvp.Value);
            }
            foreach (var kvp in pSource.DigraphCounts)
            {
                lp.LoadDigraph (kvp.Key.Item1, kvp.Key.Item2, kvp.Value);
            }
            // Without this call the frequency tables stay null, and frequency lookups on the new
            // profile would throw.
            lp.Calculate();
            m_dicLanguageProfiles.Add (slang, lp);
            return lp;
        }
        [SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "<Pending>")]
        [SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "Don't need Dispose as we have a strongly typed resource manager.")]
        public LanguageProfile LoadStockLanguageProfile (SupportedLanguage slang)
        {
            Assembly assemblyCurrent = Assembly.GetExecutingAssembly();
            // The base name is built from the assembly name, so it matches the generated Resources
            // class only while that name is Eldevia.LanguageProfiler.Engine.
            ResourceManager rm = new (assemblyCurrent.GetName().Name + ".Properties.Resources", assemblyCurrent);
            // The key is "LanguageProfile_" plus the enum name, for example
            // LanguageProfile_Spanish, looked up for the current UI culture.
            string? strData = rm.GetString ("LanguageProfile_" + slang.ToString(), Thread.CurrentThread.CurrentUICulture);
            if (strData is null)
            {
                throw new InvalidOperationException($"Stock data for language '{slang}' could not be loaded.");
            }
            // This also registers the profile, so loading the same language twice throws
            // EngineException.
            return LoadLanguageProfileFromDataText (strData);
        }
        [SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression", Justification = "<Pending>")]
        [SuppressMessage("Reliability", "CA2000:Dispose objects before losing scope", Justification = "Don't need Dispose as we have a strongly typed resource manager.")]
        public void LoadAllStockLanguageProfiles()
        {
            Assembly assemblyCurrent = Assembly.GetExecutingAssembly();
            ResourceManager rm = new (assemblyCurrent.GetName().Name + ".Properties.Resources", assemblyCurrent);
            // Every enum value except Unknown needs a resource. The first missing one throws, as
            // does any language already loaded, and languages loaded earlier in the loop stay
            // loaded.
            foreach (SupportedLanguage slang in Enum.GetValues<SupportedLanguage>())
            {
                if (slang == SupportedLanguage.Unknown)
                {
                    continue;
                }
                string? strData = rm.GetString ("LanguageProfile_" + slang.ToString(), Thread.CurrentThread.CurrentUICulture);
                if (strData is null)
                {
                    throw new InvalidOperationException($"Stock data for language '{slang}' could not be loaded.");
                }
                LoadLanguageProfileFromDataText (strData);
            }
        }
        public LanguageProfile LoadLanguageProfileFromFile (string strFilename)
        {
            string strFile = File.ReadAllText (strFilename);
            return LoadLanguageProfileFromDataText (strFile);
        }
        /// <summary>
        /// Expected format: the first non-empty line names the language, and each later line is a
        /// key, a tab and an integer count. A one-character key is a character and a two-character
        /// key is a digraph, for example "Spanish", then "a\t120", then "ab\t7".
        /// </summary>
        public LanguageProfile LoadLanguageProfileFromDataText (string strDataText)
        {
            (SupportedLanguage slang, IEnumerable<string> adata) = ParseText (strDataText);
            // The language is checked before the body is read, so a duplicate fails before any
            // lines are parsed.
            if (m_dicLanguageProfiles.ContainsKey (slang))
            {
                throw new EngineException($"A profile for the {slang} language is already loaded.");
            }
            LanguageProfile lp = new LanguageProfile (slang);
            foreach (string strData in adata)
            {
                string[] astrData = strData.Split (['\t']);
                if (astrData.Length != 2)
                {
                    throw new FormatException("Invalid line format for '" + strData + "'; 2 parts were expected.");
                }
                if (! int.TryParse (astrData[1], out int iValue))
                {
                    throw new FormatException("Invalid data format for '" + astrData[1] + "'; an integer was expected.");
                }
                // Keys of any other length, including an empty key from a line that starts with a
                // tab, throw.
                switch (astrData[0].Length)
                {
                case 1:
                    char ch = astrData[0][0];
                    lp.LoadCharacter (ch, iValue);
                    break;
                case 2:
                    char chFirst = astrData[0][0];
                    char chSecond = astrData[0][1];
                    lp.LoadDigraph (chFirst, chSecond, iValue);
                    break;
                default:
                    throw new FormatException("Invalid data format for '" + astrData[0] + "'; a single character was expected.");
                }
            }
            // The profile is registered only after every line parses, so a bad line leaves the
            // loaded profiles unchanged.
            lp.Calculate();
            m_dicLanguageProfiles.Add (slang, lp);
            return lp;
        }
        public void UnloadLanguageProfile (SupportedLanguage slang)
        {
            if (! m_dicLanguageProfiles.ContainsKey (slang))
            {
                throw new EngineException($"No profile for the {slang} language is loaded.");
            }
            m_dicLanguageProfiles.Remove (slang);
        }
        private (SupportedLanguage, IEnumerable<string>) ParseText (string strDataText)
        {
            // Splitting on both '\n' and '\r' and dropping empty entries handles both "\n" and
            // "\r\n" line ends. The sequence is lazy, so Any, First and the caller's loop each
            // repeat the split.
            IEnumerable<string> adata = strDataText.Split (['\n', '\r'], StringSplitOptions.RemoveEmptyEntries).Where (str => str != string.Empty);
            if (! adata.Any())
            {
                throw new FormatException("The text contains no data.");
            }
            // Enum.TryParse is case-sensitive here and also accepts numeric text, so "5575" reads
            // as English.
            if (! Enum.TryParse (adata.First(), out SupportedLanguage slang))
            {
                throw new FormatException("Unknown language name '" + adata.First() + "'.");
            }
            adata = adata.Skip (1);
            return (slang, adata);
        }

        // I/O
        public void SaveLanguageProfile (LanguageProfile lp, string strFilename)
        {
            // Writes the language name, then every profile character and every ordered pair (52
            // and 2704 lines), each sorted by character code. Zero counts are included. The output
            // is in the format that LoadLanguageProfileFromDataText reads.
            StringBuilder sb = new();
            sb.AppendLine (lp.Language.ToString());
            foreach (char ch in ProfileCharacters.OrderBy (ch => ch))
            {
                sb.AppendLine ($"{ch}\t{lp.GetCharacterCount (ch)}");
            }
            foreach (char ch1 in ProfileCharacters.OrderBy (ch => ch))
            {
                foreach (char ch2 in ProfileCharacters.OrderBy (ch => ch))
                {
                    sb.AppendLine ($"{ch1}{ch2}\t{lp.GetDigraphCount (ch1, ch2)}");
                }
            }
            File.WriteAllText (strFilename, sb.ToString());
        }

        // Calculation
        public CalculatedProfile CalculateProfileFromFile (string strFilename)
        {
            string strFile = File.ReadAllText (strFilename);
            return CalculateProfileFromText (strFile);
        }
        public CalculatedProfile CalculateProfileFromText (string strText)
        {
            CalculatedProfile profile = new CalculatedProfile();
            int i;
            char ch2;
            // FormC composes a base letter with a combining accent, for example 'e' plus a
            // combining acute becomes 'é', so it matches the set. ToLower uses the current
            // culture.
            strText = strText.Normalize (NormalizationForm.FormC).ToLower();
            for (i = 0; i < strText.Length; i++)
            {
                char ch1 = strText[i];
                // The last character is paired with (char)0, which is not in the set, so no
                // digraph is counted past the end.
                if (i < strText.Length - 1)
                {
                    ch2 = strText[i+1];
                }
                else
                {
                    ch2 = (char)0;
                }
                // Characters outside the set are skipped, and a digraph is counted only when both
                // characters are in the set. Example: "ab c" counts four characters and the
                // digraphs "ab", "b " and " c"; "a.b" counts 'a' and 'b' but no digraph.
                if (ms_chsProfileCharacters.Contains (ch1))
                {
                    if (profile.CharacterCounts.TryGetValue (ch1, out int iCharacterCount))
                    {
                        // Writes go straight into the profile's own dictionary through the
                        // CharacterCounts property.
                        profile.CharacterCounts[ch1] = ++iCharacterCount;
                    }
                    else
                    {
                        profile.CharacterCounts.Add (ch1, 1);
                    }
                    if (ms_chsProfileCharacters.Contains (ch2))
                    {
                        if (profile.DigraphCounts.ContainsKey ((ch1, ch2)))
                        {
                            profile.DigraphCounts[(ch1, ch2)]++;
                        }
                        else
                        {
                            profile.DigraphCounts.Add ((ch1, ch2), 1);
                        }
                    }
                }
            }
            // The totals become the sums of the counts just gathered, and the frequencies are
            // derived from them.
            profile.Calculate();
            return profile;
        }
        public AggregateProfile AggregateProfiles (IEnumerable<Profile> ps)
        {
            // The constructor already calculates when ps is not null, so the extra call recomputes
            // the same values. With a null ps it is the only calculation, giving zero totals and
            // empty frequency tables.
            AggregateProfile ap = new AggregateProfile (ps);
            ap.Calculate();
            return ap;
        }
        public AggregateProfile AggregateProfiles (params Profile[] ps)
        {
            AggregateProfile ap = new AggregateProfile (ps);
            ap.Calculate();
            return ap;
        }

        // Comparison
        public ProfileDifference CompareProfiles (Profile pSubject, Profile pReference)
        {
            // Characters.
            double dCharacterDifference = 0;
            int iCount = 0;
            foreach (char ch in ProfileCharacters)
            {
                double d = Math.Abs (pSubject.GetCharacterFrequency (ch) - pReference.GetCharacterFrequency (ch));
                dCharacterDifference += d;
                iCount++;
            }
            double dCharacterDifferenceFinal = dCharacterDifference / iCount;

            // Digraphs.
            double dDigraphDifference = 0;
            iCount = 0;
            foreach (char ch1 in ProfileCharacters)
            {
                foreach (char ch2 in ProfileCharacters)
                {
                    double d = Math.Abs (pSubject.GetDigraphFrequency (ch1, ch2) - pReference.GetDigraphFrequency (ch1, ch2));
                    dDigraphDifference += d;
                    iCount++;
                }
            }
            // Digraph gaps are averaged over all 2704 ordered pairs, including pairs absent from
            // both profiles.
            double dDigraphDifferenceFinal = dDigraphDifference / iCount;

            // Return
            return new ProfileDifference (dCharacterDifferenceFinal, dDigraphDifferenceFinal);
        }
        public DetermineLanguageResults DetermineLanguageFromFile (string strFilename)
        {
            string strFile = File.ReadAllText (strFilename);
            return DetermineLanguageFromText (strFile);
        }
        public DetermineLanguageResults DetermineLanguageFromText (string strText)
        {
            // This throws when no profile is loaded, even for empty text.
            if (LanguageProfiles.Count == 0)
            {
                throw new InvalidOperationException("There are no available language profiles.");
            }
            DetermineLanguageResults dlr = new();
            // Empty text returns a result with no differences, whose Language is Unknown.
            if (strText == string.Empty)
            {
                return dlr;
            }
            CalculatedProfile profile = CalculateProfileFromText (strText);
            foreach (var lp in LanguageProfiles.Values)
            {
                ProfileDifference pdiff = CompareProfiles (profile, lp);
                dlr.AddDifference (lp.Language, pdiff);
            }
            return dlr;
        }

        // Static Methods
        [SuppressMessage("CodeQuality", "IDE0079:Remove unnecessary suppression")]
        [SuppressMessage("Maintainability", "CA1505:Avoid unmaintainable code", Justification = "This is just a lot of characters.")]
        private static void InitializeProfileCharacters()
        {
            // The set holds 52 characters: a to z, 22 accented lowercase letters, the hyphen, the
            // apostrophe, the comma and the space. Text is lowercased before counting, so capitals
            // still match.
            ms_chsProfileCharacters = new HashSet<char>();
            for (char ch = 'a'; ch <= 'z'; ch++)
            {
                ms_chsProfileCharacters.Add (ch);
            }
            ms_chsProfileCharacters.Add ('á');
            ms_chsProfileCharacters.Add ('à');
            ms_chsProfileCharacters.Add ('â');
            ms_chsProfileCharacters.Add ('ä');
            ms_chsProfileCharacters.Add ('é');
            ms_chsProfileCharacters.Add ('è');
            ms_chsProfileCharacters.Add ('ê');
            ms_chsProfileCharacters.Add ('ë');
            ms_chsProfileCharacters.Add ('í');
            ms_chsProfileCharacters.Add ('ì');
            ms_chsProfileCharacters.Add ('î');
            ms_chsProfileCharacters.Add ('ï');
            ms_chsProfileCharacters.Add ('ó');
            ms_chsProfileCharacters.Add ('ò');
            ms_chsProfileCharacters.Add ('ô');
            ms_chsProfileCharacters.Add ('ö');
            ms_chsProfileCharacters.Add ('ú');
            ms_chsProfileCharacters.Add ('ù');
            ms_chsProfileCharacters.Add ('û');
            ms_chsProfileCharacters.Add ('ü');
            ms_chsProfileCharacters.Add ('ñ');
            ms_chsProfileCharacters.Add ('ç');
            ms_chsProfileCharacters.Add ('-');
            ms_chsProfileCharacters.Add ('\'');
            ms_chsProfileCharacters.Add (',');
            ms_chsProfileCharacters.Add (' ');
        }

        // Private Fields
        private readonly Dictionary<SupportedLanguage, LanguageProfile> m_dicLanguageProfiles;
        /// <summary>
        /// Static and shared by every instance; it is filled only by the static constructor.
        /// </summary>
        private static HashSet<char> ms_chsProfileCharacters;
    }
}
