/*
 * Tests one text property of a document against a test value with a chosen operator, as a simple
 * criterion owned by a compound filter criterion. CheckDocument selects the document field from
 * Property and passes either one string or, for label, topic and author properties, a sequence of
 * strings to one of two CheckImpl overloads. The sequence overload combines per-string results
 * through m_funcCollectiveTest, which UpdateFuncCollectiveTest builds from the collective
 * application mode. Comparisons use the current culture with case and diacritic options folded
 * into CompareOptions, while Contains goes through CheckContains and Matches through a regex
 * cached in m_regex. Setting Operator, CaseSensitive or TestValue rebuilds that regex, so it
 * reflects the latest of the three.
 */
using System;
using System.Collections.Generic;

using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.CorpusEngine.Filters;

public class TextFilterCriterion : SimpleFilterCriterion
{
    /// <summary>
    /// Operator is set before TestValue, and each setter rebuilds the regex, so the regex is only
    /// complete once both are assigned.
    /// </summary>
    internal TextFilterCriterion(CompoundFilterCriterion cfcOwner, TextCriterionProperty txfcprop, TextCriterionOp txfcop, string strTestValue) : base(cfcOwner)
    {
        Property = txfcprop;
        Operator = txfcop;
        TestValue = strTestValue;
        // Assigning CaseSensitive runs SetUpRegEx a third time, so a new Matches criterion ends up
        // with a case-insensitive regex; WholeWord and IgnoreDiacritics have plain setters and
        // rebuild nothing.
        CaseSensitive = false;
        WholeWord = false;
        IgnoreDiacritics = false;
    }

    public override string ToString()
    {
        // The test value is wrapped in double quotes, so Title, Contains and abc give: Title
        // Contains "abc".
        return Property + " " + Operator + " \"" + TestValue + "\"";
    }

    public TextCriterionProperty Property
    {
        get => m_txfcprop;
        set
        {
            PropertyValidator.ValidatePropertyEnum("Property", value, false);
            // No regex rebuild here, because the regex depends only on operator, test value and
            // case sensitivity, not on which property is tested.
            m_txfcprop = value;
        }
    }

    public TextCriterionOp Operator
    {
        get => m_txfcop;
        set
        {
            PropertyValidator.ValidatePropertyEnum("Operator", value, false);
            m_txfcop = value;
            // Rebuilding is needed because switching to Matches creates the regex and switching
            // away from it drops it.
            SetUpRegEx();
        }
    }

    public bool CaseSensitive
    {
        get => m_bCaseSensitive;
        set
        {
            m_bCaseSensitive = value;
            // The regex gains or loses RegexOptions.IgnoreCase, so it has to be recompiled when
            // this flag changes.
            SetUpRegEx();
        }
    }

    /// <summary>
    /// Read only by CheckContains at each check, so changing it needs no rebuild.
    /// </summary>
    public bool WholeWord { get; set; }

    /// <summary>
    /// Read at each check by CheckImpl and CheckContains; the Matches path never consults it.
    /// </summary>
    public bool IgnoreDiacritics { get; set; }

    public string TestValue
    {
        get => m_strTestValue;
        set
        {
            PropertyValidator.ValidatePropertyString("TestValue", value, 0, 4000);
            m_strTestValue = value;
            // Every change of pattern recompiles the regex; for operators other than Matches this
            // just clears it.
            SetUpRegEx();
        }
    }

    public override bool IsUsingTestValue
    {
        // The blank operators look only at whether the actual string is empty, so the test value
        // is ignored for them.
        get => Operator != TextCriterionOp.IsBlank && Operator != TextCriterionOp.IsNotBlank;
    }

    public bool IsUsingCaseSensitive
    {
        get => Operator == TextCriterionOp.Equals
            || Operator == TextCriterionOp.NotEquals
            || Operator == TextCriterionOp.StartsWith
            || Operator == TextCriterionOp.EndsWith
            || Operator == TextCriterionOp.Contains
            || Operator == TextCriterionOp.Matches;
    }

    public bool IsUsingWholeWord
    {
        // CheckContains is the only place WholeWord is applied, so the option has no effect with
        // any other operator.
        get => Operator == TextCriterionOp.Contains;
    }

    public bool IsUsingIgnoreDiacritics
    {
        // Matches is left out because the regex is built without any diacritics handling.
        get => Operator != TextCriterionOp.IsBlank && Operator != TextCriterionOp.IsNotBlank && Operator != TextCriterionOp.Matches;
    }

    public override bool IsCollectiveProperty
    {
        // Property values from 9 upward are the label, topic and author properties, which yield
        // several strings per document and go through the collective test.
        get => (byte)Property >= 9;
    }

    public override FilterCriterion Clone(CompoundFilterCriterion? cfcOwner = null)
    {
        // The object initializer runs after the constructor, so setting CaseSensitive triggers
        // SetUpRegEx again and the clone compiles its own regex from the copied values; without an
        // owner argument the clone keeps the current owner.
        return new TextFilterCriterion(
            cfcOwner == null ? OwnerCompoundFilterCriterion : cfcOwner,
            Property,
            Operator,
            TestValue)
        {
            IsNegated = IsNegated,
            CollectivePropertyApplicationMode = CollectivePropertyApplicationMode,
            CaseSensitive = CaseSensitive,
            WholeWord = WholeWord,
            IgnoreDiacritics = IgnoreDiacritics
        };
    }

    private void SetUpRegEx()
    {
        // Any operator other than Matches, or a missing test value, leaves no regex, so
        // CheckMatches then returns false.
        if (Operator != TextCriterionOp.Matches || TestValue == null)
        {
            m_regex = null;
            return;
        }

        // Multiline lets "^" and "$" match at line boundaries inside document text, and Compiled
        // suits a regex reused for every document checked.
        RegexOptions regexoptions = RegexOptions.Multiline | RegexOptions.Compiled;
        if (!CaseSensitive)
        {
            regexoptions |= RegexOptions.IgnoreCase;
        }

        // An invalid pattern also leaves no regex, so a bad pattern makes Matches fail for every
        // document instead of throwing during filtering.
        try
        {
            // Target-typed construction of a Regex from the test value as pattern.
            m_regex = new(TestValue, regexoptions);
        }
        catch
        {
            m_regex = null;
        }
    }

    private protected override bool CheckDocument(Document doc)
    {
        // Only Content is substituted with an empty string when null, so a document with no
        // content counts as blank; folder properties read through doc.Folder.
        return Property switch
        {
            TextCriterionProperty.Key => CheckImpl(doc.Key),
            TextCriterionProperty.Title => CheckImpl(doc.Title),
            TextCriterionProperty.SourceId => CheckImpl(doc.SourceId),
            TextCriterionProperty.SourceDetails => CheckImpl(doc.SourceDetails),
            TextCriterionProperty.SourceURL => CheckImpl(doc.SourceURL),
            TextCriterionProperty.SourceDOI => CheckImpl(doc.SourceDOI),
            TextCriterionProperty.Description => CheckImpl(doc.Description),
            TextCriterionProperty.Content => CheckImpl(doc.Content ?? string.Empty),

            TextCriterionProperty.FolderName => CheckImpl(doc.Folder.Name),
            TextCriterionProperty.FolderRelativePath => CheckImpl(doc.Folder.RelativePath),
            TextCriterionProperty.FolderDescription => CheckImpl(doc.Folder.Description),

            TextCriterionProperty.LabelName => CheckImpl(doc.AllLabels.Select(la => la.Name)),
            TextCriterionProperty.LabelDescription => CheckImpl(doc.AllLabels.Select(la => la.Description)),

            TextCriterionProperty.TopicName => CheckImpl(doc.AllTopics.Select(to => to.Name)),
            TextCriterionProperty.TopicFullName => CheckImpl(doc.AllTopics.Select(to => to.FullName)),
            TextCriterionProperty.TopicDescription => CheckImpl(doc.AllTopics.Select(to => to.Description)),

            TextCriterionProperty.AuthorGivenName => CheckImpl(doc.AllAuthors.Select(au => au.GivenName)),
            TextCriterionProperty.AuthorFamilyName => CheckImpl(doc.AllAuthors.Select(au => au.FamilyName)),
            TextCriterionProperty.AuthorFullName => CheckImpl(doc.AllAuthors.Select(au => au.FullName)),
            TextCriterionProperty.AuthorNickname => CheckImpl(doc.AllAuthors.Select(au => au.Nickname)),
            TextCriterionProperty.AuthorOrganisation => CheckImpl(doc.AllAuthors.Select(au => au.Organisation)),
            TextCriterionProperty.AuthorDescription => CheckImpl(doc.AllAuthors.Select(au => au.Description)),
            _ => throw new System.InvalidOperationException($"Unknown text property '{Property}'.")
        };
    }

    /// <summary>
    /// m_funcCollectiveTest is assigned only here, and the sequence overload of CheckImpl calls it
    /// for every operator.
    /// </summary>
    private protected override void UpdateFuncCollectiveTest()
    {
        // With All, an empty sequence gives false, so a document with no labels, topics or authors
        // never passes an All test; with Any it fails too.
        m_funcCollectiveTest = CollectivePropertyApplicationMode switch
        {
            CriterionCollectivePropertyApplicationMode.Any
                => (strs, funcTest) => strs.Any(str => funcTest(str)),
            CriterionCollectivePropertyApplicationMode.All
                => (strs, funcTest) => strs.Any() && strs.All(str => funcTest(str)),
            _ => throw new System.InvalidOperationException($"Unknown collective property application mode '{CollectivePropertyApplicationMode}'.")
        };
    }

    /// <summary>
    /// Handles single-valued properties, applying the operator directly to one string.
    /// </summary>
    private bool CheckImpl(string strActual)
    {
        // Equality, prefix, suffix and ordering tests use co; Contains applies the diacritics
        // option itself.
        StringComparison sc = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
        // co drives the culture comparisons below, while sc is passed only to CheckContains.
        CompareOptions co = CaseSensitive ? CompareOptions.None : CompareOptions.IgnoreCase;
        if (IgnoreDiacritics)
        {
            // IgnoreNonSpace ignores combining marks, so with it "café" Equals "cafe".
            co |= CompareOptions.IgnoreNonSpace;
        }

        // Ordering operators use culture sort order; with case ignored, "apple" LessThan "Banana"
        // is true because "a" sorts before "b".
        return Operator switch
        {
            TextCriterionOp.Equals => string.Compare(strActual, TestValue, CultureInfo.CurrentCulture, co) == 0,
            TextCriterionOp.NotEquals => string.Compare(strActual, TestValue, CultureInfo.CurrentCulture, co) != 0,
            TextCriterionOp.LessThan => string.Compare(strActual, TestValue, CultureInfo.CurrentCulture, co) < 0,
            TextCriterionOp.LessThanOrEquals => string.Compare(strActual, TestValue, CultureInfo.CurrentCulture, co) <= 0,
            TextCriterionOp.GreaterThan => string.Compare(strActual, TestValue, CultureInfo.CurrentCulture, co) > 0,
            TextCriterionOp.GreaterThanOrEquals => string.Compare(strActual, TestValue, CultureInfo.CurrentCulture, co) >= 0,

            TextCriterionOp.StartsWith => CultureInfo.CurrentCulture.CompareInfo.IsPrefix(strActual, TestValue, co),
            TextCriterionOp.EndsWith => CultureInfo.CurrentCulture.CompareInfo.IsSuffix(strActual, TestValue, co),
            TextCriterionOp.Contains => CheckContains(strActual, sc),
            TextCriterionOp.Matches => CheckMatches(strActual),

            TextCriterionOp.IsBlank => strActual == string.Empty,
            TextCriterionOp.IsNotBlank => strActual != string.Empty,

            _ => throw new System.InvalidOperationException($"Unknown text operator '{Operator}'.")
        };
    }

    /// <summary>
    /// Same operators as the single-string overload, applied to each string through the collective
    /// test chosen by the application mode.
    /// </summary>
    private bool CheckImpl(IEnumerable<string> strsActual)
    {
        // The options are computed per call and shared by every per-string test in the lambdas
        // below.
        StringComparison sc = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
        CompareOptions co = CaseSensitive ? CompareOptions.None : CompareOptions.IgnoreCase;
        if (IgnoreDiacritics)
        {
            co |= CompareOptions.IgnoreNonSpace;
        }

        // Negative operators follow the mode too: for labels "Red" and "Blue" with NotEquals
        // "Red", Any passes because "Blue" differs, while All fails because "Red" does not.
        return Operator switch
        {
            TextCriterionOp.Equals => m_funcCollectiveTest(strsActual, str => string.Compare(str, TestValue, CultureInfo.CurrentCulture, co) == 0),
            TextCriterionOp.NotEquals => m_funcCollectiveTest(strsActual, str => string.Compare(str, TestValue, CultureInfo.CurrentCulture, co) != 0),
            TextCriterionOp.LessThan => m_funcCollectiveTest(strsActual, str => string.Compare(str, TestValue, CultureInfo.CurrentCulture, co) < 0),
            TextCriterionOp.LessThanOrEquals => m_funcCollectiveTest(strsActual, str => string.Compare(str, TestValue, CultureInfo.CurrentCulture, co) <= 0),
            TextCriterionOp.GreaterThan => m_funcCollectiveTest(strsActual, str => string.Compare(str, TestValue, CultureInfo.CurrentCulture, co) > 0),
            TextCriterionOp.GreaterThanOrEquals => m_funcCollectiveTest(strsActual, str => string.Compare(str, TestValue, CultureInfo.CurrentCulture, co) >= 0),

            TextCriterionOp.StartsWith => m_funcCollectiveTest(strsActual, str => CultureInfo.CurrentCulture.CompareInfo.IsPrefix(str, TestValue, co)),
            TextCriterionOp.EndsWith => m_funcCollectiveTest(strsActual, str => CultureInfo.CurrentCulture.CompareInfo.IsSuffix(str, TestValue, co)),
            TextCriterionOp.Contains => m_funcCollectiveTest(strsActual, str => CheckContains(str, sc)),
            TextCriterionOp.Matches => m_funcCollectiveTest(strsActual, str => CheckMatches(str)),

            TextCriterionOp.IsBlank => m_funcCollectiveTest(strsActual, str => str == string.Empty),
            TextCriterionOp.IsNotBlank => m_funcCollectiveTest(strsActual, str => str != string.Empty),

            _ => throw new System.InvalidOperationException($"Unknown text operator '{Operator}'.")
        };
    }

    private bool CheckContains(string strActual, System.StringComparison sc)
    {
        // A local copy, so removing diacritics never changes the stored TestValue.
        string strTestValue = TestValue;

        if (IgnoreDiacritics)
        {
            // Diacritic removal runs under a per-instance lock, so concurrent checks on one
            // criterion go through it one at a time.
            lock (m_obLanguageUtilsLock)
            {
                strActual = LanguageUtils.RemoveDiacritics(strActual);
                strTestValue = LanguageUtils.RemoveDiacritics(strTestValue);
            }
        }

        // When diacritics were removed, both strings are already stripped, so sc only has to
        // handle case.
        int iIndex = strActual.IndexOf(strTestValue, sc);
        while (iIndex != -1)
        {
            // Without WholeWord the first hit decides; with it, a hit surrounded by word
            // characters is skipped and the search goes on.
            if (!WholeWord || IsWholeWordAt(strActual, iIndex, strTestValue.Length))
            {
                return true;
            }

            // The search resumes one character after the last hit, so overlapping hits are tried
            // too; in "aaa" searching for "aa", hits at 0 and 1 are both checked.
            iIndex = iIndex < strActual.Length ? strActual.IndexOf(strTestValue, iIndex + 1, sc) : -1;
        }

        // Reached when no hit exists or every hit sat inside a longer word.
        return false;
    }

    /// <summary>
    /// A hit is a whole word when the characters on both sides, where present, are neither letters,
    /// digits, hyphens nor underscores; "co-op" holds no whole-word "op".
    /// </summary>
    private static bool IsWholeWordAt(string strActual, int iIndex, int iLength)
    {
        // A hit at the start of the string has no left neighbour and counts as bounded on that
        // side.
        if (iIndex > 0)
        {
            char chBefore = strActual[iIndex - 1];
            if (char.IsLetterOrDigit(chBefore) || chBefore == '-' || chBefore == '_')
            {
                return false;
            }
        }

        // A hit ending at the last character has no right neighbour; "cat" is a whole word in "a
        // cat." but not in "cat_1".
        if (iIndex + iLength < strActual.Length)
        {
            char chAfter = strActual[iIndex + iLength];
            if (char.IsLetterOrDigit(chAfter) || chAfter == '-' || chAfter == '_')
            {
                return false;
            }
        }

        return true;
    }

    private bool CheckMatches(string strActual)
    {
        // No regex means the operator is not Matches or the pattern failed to compile.
        if (m_regex == null)
        {
            return false;
        }
        // When the pattern holds a caret, carriage returns become line feeds so that Multiline's
        // "^" also matches after a CR line break.
        if (m_regex.ToString().Contains('^'))
        {
            // A CRLF line break such as "a\r\nb" becomes "a\n\nb", so "^b" matches at the start of
            // the second line.
            strActual = strActual.Replace('\r', '\n');
        }

        // The regex carries Multiline and, unless CaseSensitive, IgnoreCase from SetUpRegEx.
        return m_regex.IsMatch(strActual);
    }

    private TextCriterionProperty m_txfcprop;
    private TextCriterionOp m_txfcop;
    private bool m_bCaseSensitive;
    private string m_strTestValue;
    /// <summary>
    /// Non-null only while Operator is Matches and TestValue compiled as a pattern.
    /// </summary>
    private Regex? m_regex;
    /// <summary>
    /// Takes the property's strings and a per-string test and returns the combined Any or All
    /// result.
    /// </summary>
    private System.Func<System.Collections.Generic.IEnumerable<string>, System.Func<string, bool>, bool> m_funcCollectiveTest;

    /// <summary>
    /// One lock object per criterion, so separate criteria never wait on each other.
    /// </summary>
    private readonly object m_obLanguageUtilsLock = new();
}
