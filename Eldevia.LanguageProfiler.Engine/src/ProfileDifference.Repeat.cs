namespace Eldevia.LanguageProfiler.Engine;

using System;

/// <summary>
/// Contains the calculated difference between two profiles.
/// </summary>
public struct ProfileDifference
{
    /// <summary>
    /// Weight of the character difference part in the weighted difference.
    /// </summary>
    private const double km_iCharacterWeight = 0;

    /// <summary>
    /// Weight of the digraph difference part in the weighted difference.
    /// </summary>
    private const double km_iDigraphWeight = 1;

    /// <summary>
    /// Initializes a new instance of the <see cref="ProfileDifference" /> struct.
    /// </summary>
    /// <param name="dCharacterDifference">The calculated character difference.</param>
    /// <param name="dDigraphDifference">The calculated digraph difference.</param>
    internal ProfileDifference(double dCharacterDifference, double dDigraphDifference)
    {
        // Both values are means of absolute frequency differences, so they lie between 0 and 1.
        CharacterDifference = dCharacterDifference;

        DigraphDifference = dDigraphDifference;
    }

    /// <summary>
    /// Gets the character difference between two profiles.
    /// If zero, then it means that there are no differences in character frequencies between the two languages.
    /// </summary>
    public double CharacterDifference { get; }

    /// <summary>
    /// Gets the logarithmic character difference between two profiles.
    /// </summary>
    public double CharacterDifferenceLog => -1.0 / Math.Log10(CharacterDifference);

    /// <summary>
    /// Gets the digraph difference between two profiles.
    /// If zero, then it means that there are no differences in digraph frequencies between the two languages.
    /// </summary>
    public double DigraphDifference { get; }

    /// <summary>
    /// Gets the logarithmic digraph difference between two profiles.
    /// </summary>
    public double DigraphDifferenceLog => -1.0 / Math.Log10(DigraphDifference);

    /// <summary>
    /// Gets the weighted difference between two profiles.
    /// If zero, then it means that there are no differences between the profiles using the current weighting.
    /// </summary>
    public double WeightedDifference => (CharacterDifference * km_iCharacterWeight) + (DigraphDifference * km_iDigraphWeight);

    /// <summary>
    /// Gets the logarithmic weighted difference between two profiles.
    /// </summary>
    public double WeightedDifferenceLog => -1.0 / Math.Log10(WeightedDifference);
}
