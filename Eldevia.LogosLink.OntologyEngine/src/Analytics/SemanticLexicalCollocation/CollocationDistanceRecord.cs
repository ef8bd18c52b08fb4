using System.Linq;

namespace Eldevia.LogosLink.OntologyEngine.Analytics.SemanticLexicalCollocation;

/// <inheritdoc />
public record CollocationDistanceRecord
{
    /// <summary>
    /// Initialises the record.
    /// </summary>
    /// <param name="iCollocationCount">The number of word occurrences that collocate with the focus concept.</param>
    /// <param name="iMinimumDistance">The closest sequential word distance of a collocate from the focus concept.</param>
    /// <param name="iMaximumDistance">The furthest sequential word distance of a collocate from the focus concept.</param>
    /// <param name="dAverageDistance">The average sequential word distance of a collocate from the focus concept.</param>
    internal CollocationDistanceRecord(int iCollocationCount, int iMinimumDistance, int iMaximumDistance, double dAverageDistance)
    {
        // The record holds values only, with no checks; for distances 2, 3 and 1 the analyser
        // supplies a count of 3, a minimum of 1, a maximum of 3 and an average of 2.0.
        CollocationCount = iCollocationCount;
        // Distances arrive as absolute values, so a word before the focus concept and one after it
        // count the same.
        MinimumDistance = iMinimumDistance;
        MaximumDistance = iMaximumDistance;
        AverageDistance = dAverageDistance;
    }

    /// <summary>
    /// Gets the number of occurrences of the word collocating with the analyser's focus concept.
    /// </summary>
    public int CollocationCount { get; }

    /// <summary>
    /// Gets the closest sequential word distance that the word has from the analyser's focus concept
    /// in all the collocations so far.
    /// </summary>
    public int MinimumDistance { get; }

    /// <summary>
    /// Gets the furthest sequential word distance that the word has from the analyser's focus concept
    /// in all the collocations so far.
    /// </summary>
    public int MaximumDistance { get; }

    /// <summary>
    /// Gets the average sequential word distance that the word has from the analyser's focus concept
    /// in the collocations so far.
    /// </summary>
    public double AverageDistance { get; }
}
