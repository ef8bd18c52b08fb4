namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptualDensity;

/// <summary>
/// Represents the conceptual density analytics record of one element.
/// </summary>
public record DensityRecord
{

  /// <summary>
  /// Fields are readonly and only the internal constructor sets them, so a record cannot change
  /// after it is built.
  /// </summary>
  private readonly int    m_iCount;
  private readonly double m_dConceptsPerSentence;
  private readonly double m_dConceptsPerWord;
  private readonly double m_dConceptsPerNSWord;
  private readonly double m_dConceptsPerCharacter;
  private readonly double m_dConceptsPerWFCharacter;

  /// <summary>
  /// Initializes a new instance of the <see cref="DensityRecord"/> record.
  /// </summary>
  /// <param name="iCount">The total count of elements in the model.</param>
  /// <param name="dConceptsPerSentence">The conceptual density per sentence.</param>
  /// <param name="dConceptsPerWord">The conceptual density per word.</param>
  /// <param name="dConceptsPerNSWord">The conceptual density per non-stopword.</param>
  /// <param name="dConceptsPerCharacter">The conceptual density per character.</param>
  /// <param name="dConceptsPerWFCharacter">The conceptual density per word-forming character.</param>
  internal DensityRecord(
    int iCount,
    double dConceptsPerSentence,
    double dConceptsPerWord,
    double dConceptsPerNSWord,
    double dConceptsPerCharacter,
    double dConceptsPerWFCharacter)
  {
    // Values are stored exactly as given, with no check of sign or range; a zero count with zero
    // densities is kept as it is.
    m_iCount = iCount;
    // Each density is a ratio worked out by the caller. Every unit (sentence, word, non-stopword,
    // character, word-forming character) gets its own field, so changing one figure never alters
    // another.
    m_dConceptsPerSentence = dConceptsPerSentence;
    m_dConceptsPerWord = dConceptsPerWord;
    m_dConceptsPerNSWord = dConceptsPerNSWord;
    m_dConceptsPerCharacter = dConceptsPerCharacter;
    m_dConceptsPerWFCharacter = dConceptsPerWFCharacter;
  } // end constructor

  /// <summary>
  /// The total count of elements in the model.
  /// </summary>
  public int Count { get { return m_iCount; } }

  /// <summary>
  /// The conceptual density per sentence.
  /// </summary>
  public double ConceptsPerSentence { get { return m_dConceptsPerSentence; } }

  /// <summary>
  /// The conceptual density per word.
  /// </summary>
  public double ConceptsPerWord { get { return m_dConceptsPerWord; } }

  /// <summary>
  /// The conceptual density per non-stopword.
  /// </summary>
  public double ConceptsPerNSWord { get { return m_dConceptsPerNSWord; } }

  /// <summary>
  /// The conceptual density per character.
  /// </summary>
  public double ConceptsPerCharacter { get { return m_dConceptsPerCharacter; } }

  /// <summary>
  /// The conceptual density per word-forming character.
  /// </summary>
  public double ConceptsPerWFCharacter { get { return m_dConceptsPerWFCharacter; } }

} // end record DensityRecord
