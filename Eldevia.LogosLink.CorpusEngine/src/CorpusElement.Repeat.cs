/*
 * Provides the base for elements owned by a Corpus. It narrows the inherited owner to Corpus and
 * reports an element kind that subclasses may override. It ranks other elements by how closely
 * their SimpleText matches this element's, and exposes key and display text to the custom property
 * engine.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine
{
    public abstract class CorpusElement : Element, ICustomPropertyManaged
    {
        #region CorpusElement()
        private protected CorpusElement(Corpus corOwner, int iId) : base(corOwner, iId)
        {
        }
        #endregion

        #region CorpusElementKind
        public virtual CorpusElementKind ElementKind { get { return CorpusElementKind.CorpusElement; } }
        #endregion

        #region Owner
        public override Corpus Owner { get { return (Corpus)base.Owner; } }
        #endregion

        #region Methods

        public IReadOnlyDictionary<T, double> FindPotentialDuplicates<T>(IEnumerable<T> coresScope, double dMinimumSimilarity) where T : CorpusElement
        {
            // Skips this element, scores each other candidate with Jaro-Winkler (prefix scale 0.1)
            // and keeps scores at or above the minimum. With a minimum of 0.9, candidates scoring
            // 0.95 and 0.8 leave only the first. The same candidate listed twice in the scope
            // makes ToDictionary throw.
            return coresScope.Where(core => core != this).Select(core => (core, StringProcessor.CalculateJaroWinklerSimilarity(SimpleText, core.SimpleText, 0.1))).Where(tu => tu.Item2 >= dMinimumSimilarity).OrderByDescending(tu => tu.Item2).ToDictionary(tu => tu.Item1, tu => tu.Item2);
        }
        #endregion

        #region Explicit Interfaces

        #region Key
        string ICustomPropertyManaged.Key { get { return base.Key; } }
        #endregion

        #region DisplayText
        /// <summary>
        /// Joins key and SimpleText with " - ", so key "E12" and text "river" give "E12 - river".
        /// </summary>
        string ICustomPropertyManaged.DisplayText { get { return base.Key + " - " + SimpleText; } }
        #endregion

        #endregion
    }

}
