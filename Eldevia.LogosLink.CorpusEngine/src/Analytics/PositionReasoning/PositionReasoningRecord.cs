namespace Eldevia.LogosLink.CorpusEngine.Analytics.PositionReasoning;

/// <summary>
/// One piece of reasoning about a position found in a document of the corpus: the document it
/// comes from, the element that holds it and its relationship to the position.
/// </summary>
public abstract record PositionReasoningRecord
{
    private protected PositionReasoningRecord(Document doc)
    {
        Document = doc;
    }

    /// <summary>
    /// The document whose model holds the reasoning.
    /// </summary>
    public Document Document { get; }

    /// <summary>
    /// Text shown for the element that holds the reasoning.
    /// </summary>
    public abstract string Element { get; }

    /// <summary>
    /// Text shown for the relationship of the element to the position or to its parent record.
    /// </summary>
    public abstract string Relationship { get; }
}
