/*
 * Base for statistics over a dataset. Collect stamps the local time and then runs the subclass's
 * DoCollect. DoCollect can use the helpers here to count elements per enum item, roll those counts
 * up an item hierarchy, and measure how densely elements are connected.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Common;

public abstract class DatasetStatistics<TDataset> where TDataset : Dataset
{
    public DatasetStatistics() { }

    public bool IsCollected => CollectionTime is not null;

    public DateTime? CollectionTime { get; private set; }

    public void Collect()
    {
        // The time is set before DoCollect runs, so IsCollected turns true even if DoCollect
        // throws. Each further call overwrites the timestamp.
        CollectionTime = DateTime.Now;

        DoCollect();
    }

    protected IReadOnlyDictionary<BetterEnumItem<TEnum>, int> GetEnumStats<TElement, TEnum>
        (BetterEnumType<TEnum> bet, IEnumerable<TElement> es,
        Func<TElement, TEnum> funcGetValue)
        where TElement : Element
        where TEnum : Enum, IConvertible
    {
        // Every item in AllItems gets a key, with a count of zero when no element matches. The
        // sequence es is enumerated once per item, so a lazy sequence is re-run each time.
        return bet.AllItems.ToDictionary(bei => bei, bei => es.Count(e => funcGetValue(e).Equals(bei.Value)));
    }

    protected IReadOnlyDictionary<BetterEnumItem<TEnum>, (int, int)> GetHierarchicalEnumStats<TElement, TEnum>
        (BetterEnumType<TEnum> bet, IEnumerable<TElement> es,
        Func<TElement, TEnum> funcGetValue)
        where TElement : Element
        where TEnum : Enum, IConvertible
    {
        // The first pass stores only the direct counts and leaves each grand total at zero.
        Dictionary<BetterEnumItem<TEnum>, (int iDirect, int iGrandTotal)> dicResults =
            bet.AllItems.ToDictionary(bei => bei, bei => (es.Count(e => funcGetValue(e).Equals(bei.Value)), 0));

        // Deepest items go first, so a sub-item's grand total is final before its parent reads it.
        // For example, a parent with direct count 2 and two leaf children with 3 and 1 gets 2 + 3
        // + 1 = 6.
        foreach (BetterEnumItem<TEnum> bei in bet.AllItems.OrderByDescending(bei => bei.Depth))
        {
            int iGrandTotal;

            if (bei.DirectSubItems.Count == 0)
                iGrandTotal = dicResults[bei].iDirect;
            else
                iGrandTotal = dicResults[bei].iDirect +
                    bei.DirectSubItems.Select(beiSub => dicResults[beiSub].iGrandTotal).Sum();

            dicResults[bei] = (dicResults[bei].iDirect, iGrandTotal);
        }

        return dicResults;
    }

    /// <summary>
    /// Counts ordered pairs, n(n-1). With 4 elements, 2 * (4*3/2) = 12, so 6 connections give 0.5.
    /// Below two elements the divisor is 0, and the double division yields NaN or infinity.
    /// </summary>
    protected double ComputeUniDiConnectivity(int iConnectionCount, int iElementCount)
    {
        // Compute the possible number of connections (disregarding apparent loops, which we
        // don’t want to have).

        int iPossibleConnectionCount = 2 * (iElementCount * (iElementCount - 1) / 2);

        return (double) iConnectionCount / iPossibleConnectionCount;
    }

    /// <summary>
    /// Counts unordered pairs, n(n-1)/2. With 4 elements this gives 6, so 3 connections give 0.5.
    /// </summary>
    protected double ComputeBiDiConnectivity(int iConnectionCount, int iElementCount)
    {
        // Compute the possible number of connections (disregarding apparent loops, which we
        // don’t want to have).

        int iPossibleConnectionCount = iElementCount * (iElementCount - 1) / 2;

        return (double) iConnectionCount / iPossibleConnectionCount;
    }

    protected abstract void DoCollect();
}
