namespace Eldevia.LogosLink.ContextEngine.Analytics.Balance;

/// <summary>
/// Simple record of balance calculation for an item.
/// </summary>
public record BalanceRecord
{
    /// <param name="dBalanceSubThemes">Balance value for all sub-issues of the item.</param>
    /// <param name="dBalancePositions">Balance value for all positions of the item.</param>
    /// <param name="dBalanceAgents">Balance value for all agents of the item.</param>
    /// <param name="dBalanceOverall">Overall balance value of the item.</param>
    internal BalanceRecord(
        double dBalanceSubThemes,
        double dBalancePositions,
        double dBalanceAgents,
        double dBalanceOverall
        )
    {
        // Values are stored as passed, with no range check, so NaN or infinity passes through
        // unchanged. The constructor is internal, so only this assembly creates records, and the
        // get-only properties keep each record fixed afterwards.
        BalanceSubThemes = dBalanceSubThemes;
        BalancePositions = dBalancePositions;
        BalanceAgents = dBalanceAgents;
        // The overall value is taken as given, not derived from the three values above, and record
        // equality compares all four.
        BalanceOverall = dBalanceOverall;
    }

    /// <summary>
    /// Balance value for all sub-issues of the item.
    /// </summary>
    public double BalanceSubThemes { get; }

    /// <summary>
    /// Balance value for all positions of the item.
    /// </summary>
    public double BalancePositions { get; }

    /// <summary>
    /// Balance value for all agents of the item.
    /// </summary>
    public double BalanceAgents { get; }

    /// <summary>
    /// Overall balance value of the item.
    /// </summary>
    public double BalanceOverall { get; }
}
