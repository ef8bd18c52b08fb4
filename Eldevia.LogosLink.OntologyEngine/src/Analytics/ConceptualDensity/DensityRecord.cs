using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.OntologyEngine.Analytics.ConceptualDensity
{
  /// <summary>
  /// Raw data for the density computation/analytics.
  /// </summary>
  public record DensityRecord
  {
    //VARIABLES
    private readonly int m_iCount;
    /// <summary>
    /// Only the constructor sets these ratios, and it is internal, so each record is filled once
    /// inside this assembly and never changes after.
    /// </summary>
    private readonly double m_dConceptsPerSentence;
    private readonly double m_dConceptsPerWord;
    private readonly double m_dConceptsPerNSWord;
    /// <summary>
    /// The per-character ratio and the word-form-character ratio below use different denominators,
    /// so for the same text their values will differ.
    /// </summary>
    private readonly double m_dConceptsPerCharacter;
    private readonly double m_dConceptsPerWFCharacter;

    //INITIALIZATION
    internal DensityRecord
    (int iCount, double dConceptsPerSentence, double dConceptsPerWord, double dConceptsPerNSWord,
      double dConceptsPerCharacter, double dConceptsPerWFCharacter)
    {
      // Initialize
      m_iCount = iCount;
      // Values are stored as given; nothing here checks for negative, infinite or NaN ratios, so
      // the code computing the ratios must guard against a zero denominator.
      m_dConceptsPerSentence = dConceptsPerSentence;
      m_dConceptsPerWord = dConceptsPerWord;
      m_dConceptsPerNSWord = dConceptsPerNSWord;
      m_dConceptsPerCharacter = dConceptsPerCharacter;
      m_dConceptsPerWFCharacter = dConceptsPerWFCharacter;
    }

    //PROPERTIES
    /// <summary>
    /// Number of concepts (categories and entities) in the ontology.
    /// </summary>
    public int Count => m_iCount;

    /// <summary>
    /// Ratio of concepts in textual representations of the ontology relative to the number of sentences.
    /// </summary>
    public double ConceptsPerSentence => m_dConceptsPerSentence;

    /// <summary>
    /// Ratio of concepts in textual representations of the ontology relative to the number of words.
    /// </summary>
    public double ConceptsPerWord => m_dConceptsPerWord;

    /// <summary>
    /// Ratio of concepts in textual representations of the ontology relative to the number of non-stop words.
    /// </summary>
    public double ConceptsPerNSWord => m_dConceptsPerNSWord;

    /// <summary>
    /// Ratio of concepts in textual representations of the ontology relative to the number of characters.
    /// </summary>
    public double ConceptsPerCharacter => m_dConceptsPerCharacter;

    /// <summary>
    /// Ratio of concepts in textual representations of the ontology relative to the number of word-form-only characters.
    /// </summary>
    public double ConceptsPerWFCharacter => m_dConceptsPerWFCharacter;
  }
}
