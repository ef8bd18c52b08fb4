namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ElementDensity
{
  /// <summary>
  /// Element count of one kind and its densities relative to the argumentation model text.
  /// </summary>
  public record DensityRecord
  {
    private readonly int m_iCount;
    private readonly double m_dElementsPerSentence;
    private readonly double m_dElementsPerWord;
    private readonly double m_dElementsPerNSWord;
    private readonly double m_dElementsPerCharacter;
    private readonly double m_dElementsPerWFCharacter;

    internal DensityRecord
    (int iCount, double dElementsPerSentence, double dElementsPerWord, double dElementsPerNSWord,
      double dElementsPerCharacter, double dElementsPerWFCharacter)
    {
      m_iCount = iCount;
      m_dElementsPerSentence = dElementsPerSentence;
      m_dElementsPerWord = dElementsPerWord;
      m_dElementsPerNSWord = dElementsPerNSWord;
      m_dElementsPerCharacter = dElementsPerCharacter;
      m_dElementsPerWFCharacter = dElementsPerWFCharacter;
    }

    /// <summary>
    /// Number of elements of the kind in the argumentation model.
    /// </summary>
    public int Count => m_iCount;

    /// <summary>
    /// Ratio of elements relative to the number of sentences.
    /// </summary>
    public double ElementsPerSentence => m_dElementsPerSentence;

    /// <summary>
    /// Ratio of elements relative to the number of words.
    /// </summary>
    public double ElementsPerWord => m_dElementsPerWord;

    /// <summary>
    /// Ratio of elements relative to the number of non-stop words.
    /// </summary>
    public double ElementsPerNSWord => m_dElementsPerNSWord;

    /// <summary>
    /// Ratio of elements relative to the number of characters.
    /// </summary>
    public double ElementsPerCharacter => m_dElementsPerCharacter;

    /// <summary>
    /// Ratio of elements relative to the number of word-forming characters.
    /// </summary>
    public double ElementsPerWFCharacter => m_dElementsPerWFCharacter;
  }
}
