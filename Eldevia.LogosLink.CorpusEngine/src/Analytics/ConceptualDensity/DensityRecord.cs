/*
 * Holds one immutable snapshot of conceptual density: a count and five ratios of concepts to
 * sentences, words, NSWords, characters and WFCharacters. Code in the same assembly builds it
 * through the internal constructor, and outside callers can only read the values.
 */
using System;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.ConceptualDensity
{
    /// <summary>
    /// Being a record class, it gets compiler-generated value equality over the six private fields.
    /// Two instances built from the same arguments therefore compare equal and hash alike.
    /// </summary>
    public record class DensityRecord
    {
        #region Constructors & Destructors --------------------------------------------------
        /// <summary>
        /// Stores each argument as given, with no range or sign checks. Any NaN, infinity or
        /// negative value the caller computed is kept and returned unchanged.
        /// </summary>
        internal DensityRecord(int iCount, double dConceptsPerSentence, double dConceptsPerWord, double dConceptsPerNSWord, double dConceptsPerCharacter, double dConceptsPerWFCharacter)
        {
            _iCount = iCount;
            _dConceptsPerSentence = dConceptsPerSentence;
            _dConceptsPerWord = dConceptsPerWord;
            _dConceptsPerNSWord = dConceptsPerNSWord;
            _dConceptsPerCharacter = dConceptsPerCharacter;
            _dConceptsPerWFCharacter = dConceptsPerWFCharacter;
        }
        #endregion Constructors & Destructors -----------------------------------------------

        #region Public Properties -----------------------------------------------------------
        /// <summary>
        /// Returned exactly as passed to the constructor. Nothing here ties it to the five ratios.
        /// </summary>
        public int Count => _iCount;

        public double ConceptsPerSentence => _dConceptsPerSentence;

        public double ConceptsPerWord => _dConceptsPerWord;

        public double ConceptsPerNSWord => _dConceptsPerNSWord;

        public double ConceptsPerCharacter => _dConceptsPerCharacter;

        public double ConceptsPerWFCharacter => _dConceptsPerWFCharacter;
        #endregion Public Properties --------------------------------------------------------

        #region Internal Properties ---------------------------------------------------------
        #endregion Internal Properties ------------------------------------------------------

        #region Private Properties ----------------------------------------------------------

        #endregion Private Properties -------------------------------------------------------

        #region Instance Variables ----------------------------------------------------------
        /// <summary>
        /// Readonly and set only in the constructor, so a record's values never change after it is
        /// built.
        /// </summary>
        private readonly int _iCount;
        private readonly double _dConceptsPerSentence;
        private readonly double _dConceptsPerWord;
        private readonly double _dConceptsPerNSWord;
        private readonly double _dConceptsPerCharacter;
        private readonly double _dConceptsPerWFCharacter;
        #endregion Instance Variables -------------------------------------------------------

        #region Type Declarations -----------------------------------------------------------

        #endregion Type Declarations --------------------------------------------------------

        #region Enumerations ----------------------------------------------------------------

        #endregion Enumerations -------------------------------------------------------------
    }
}
