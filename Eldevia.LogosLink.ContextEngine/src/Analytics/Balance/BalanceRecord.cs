namespace Eldevia.LogosLink.ContextEngine.Analytics.Balance
{
    /// <summary>
    /// Provides the results of an analysis of the balance among the themes in the context.
    /// </summary>
    public record BalanceRecord
    {
        /// <summary>
        /// (Constructor) Initialises a new instance of the record.
        /// </summary>
        /// <param name="dBalanceSubThemes">The balance of the number of sub-themes.</param>
        /// <param name="dBalancePositions">The balance of the number of positions.</param>
        /// <param name="dBalanceAgents">The balance of the number of agents.</param>
        /// <param name="dBalanceOverall">The overall balance.</param>
        internal BalanceRecord(double dBalanceSubThemes, double dBalancePositions, double dBalanceAgents, double dBalanceOverall)
        {
            // For a theme, the first three values are signed z-scores where 0 means the theme is
            // at the average, positive means above and negative means below. In the overall
            // record, all four values are averages of absolute values and so are never negative.
            BalanceSubThemes = dBalanceSubThemes;
            BalancePositions = dBalancePositions;
            BalanceAgents = dBalanceAgents;
            BalanceOverall = dBalanceOverall;
        }

        /// <summary>
        /// Gets the balance of the number of sub-themes, compared with the other themes.
        /// </summary>
        public double BalanceSubThemes { get; }

        /// <summary>
        /// Gets the balance of the number of positions, compared with the other themes.
        /// </summary>
        public double BalancePositions { get; }

        /// <summary>
        /// Gets the balance of the number of agents, compared with the other themes.
        /// </summary>
        public double BalanceAgents { get; }

        /// <summary>
        /// Gets the overall balance, combining the sub-theme, position and agent balances.
        /// </summary>
        public double BalanceOverall { get; }
    }
}
