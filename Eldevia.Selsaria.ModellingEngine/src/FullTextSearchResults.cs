using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Container for the results of a fullTextSearch operation
    /// </summary>
    public class FullTextSearchResults
    {
        /// <summary>
        /// The search language is read from the model's default language once, so later changes to
        /// that default do not alter these results.
        /// </summary>
        internal FullTextSearchResults(Model mo, string strText, SearchTarget schtg, TextMatchMode txmm, bool bCaseSensitive)
        {
            Matches = new FullTextSearchResultsMatchCollection();

            Model = mo;
            SearchLanguage = mo.DefaultLanguage;
            SearchText = strText;
            SearchTarget = schtg;
            TextMatchMode = txmm;
            CaseSensitive = bCaseSensitive;
            // Set in local time when the results are created, not when the matches are added.
            SearchTime = DateTime.Now;
        }

        /// <summary> The time when the search ended, as a DataType.DateTime object.</summary>
        public DateTime SearchTime { get; }

        /// <summary> The search text </summary>
        public string SearchText { get; }

        /// <summary> The search target, i.e. identifier, fully qualified name or comments </summary>
        public SearchTarget SearchTarget { get; }

        /// <summary> The search match mode, i.e. exact or substring </summary>
        public TextMatchMode TextMatchMode { get; }

        /// <summary> Case sensitive flag </summary>
        public bool CaseSensitive { get; }

        /// <summary> The searched model </summary>
        public Model Model { get; }

        /// <summary> The language in which the search was performed </summary>
        public Language SearchLanguage { get; }

        /// <summary> The collection of matches found </summary>
        public FullTextSearchResultsMatchCollection Matches { get; }

        /// <summary>
        /// Each element becomes one match tagged with schtg, so results from several targets can be
        /// gathered by repeated calls; an element matched under two targets appears twice.
        /// </summary>
        internal void AddFullTextSearchResultsMatches(IEnumerable<ModelElement> mes, SearchTarget schtg) =>
            Matches.Add(mes.Select(me => new FullTextSearchResultsMatch(me, schtg)));
    }

    /// <summary>
    /// Container for the information on a match in the results of a fullTextSearch operation
    /// </summary>
    public class FullTextSearchResultsMatch
    {
        internal FullTextSearchResultsMatch(ModelElement me, SearchTarget schtg)
        {
            RelatedModelElement = me;
            SearchTarget = schtg;
        }

        /// <returns> The related model element followed into parentheses by the matched search target </summary>
        public override string ToString() => $"{RelatedModelElement} ({SearchTarget})";

        /// <summary> The search target that generated this match, i.e. identifier, fully qualified name or comments </summary>
        public SearchTarget SearchTarget { get; }

        /// <summary> The model element with the matching text </summary>
        public ModelElement RelatedModelElement { get; }
    }

    /// <summary> Container for matches found in the results of a fullTextSearch operation </summary>
    public class FullTextSearchResultsMatchCollection: ListCollectionBase<FullTextSearchResultsMatch>
    {
        /// <summary> Initializes a new instance of the FullTextSearchResultsMatchCollection class </summary>
        public FullTextSearchResultsMatchCollection() { }
    }
}
