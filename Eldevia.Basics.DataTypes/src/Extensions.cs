/*
 * Adds aggregate helpers for sequences of TimeSpan, FuzzyDateTime and FuzzyTimeSpan. The TimeSpan
 * helpers total ticks with overflow checks, and the fuzzy helpers skip empty values before picking
 * the smallest or largest through the types' comparison operators.
 */
namespace Eldevia.Basics.DataTypes;

public static class Extensions
{
    public static TimeSpan Sum(
        this IEnumerable<TimeSpan> tss)
    {
        long ticks = 0;
        foreach (var ts in tss)
        {
            // checked makes a tick total past long.MaxValue throw OverflowException instead of
            // wrapping.
            ticks = checked(ticks + ts.Ticks);
        }
        return TimeSpan.FromTicks(ticks);
    }

    public static TimeSpan Average(
        this IEnumerable<TimeSpan> tss)
    {
        long ticks = 0;
        long count = 0;
        foreach (var ts in tss)
        {
            ticks = checked(ticks + ts.Ticks);
            count = checked(count + 1);
        }
        // An empty sequence throws rather than divide by zero.
        if (count == 0)
        {
            throw new InvalidOperationException(
                "Sequence contains no elements.");
        }
        // Integer division truncates: 10 ticks over 3 items gives 3 ticks.
        return TimeSpan.FromTicks(ticks / count);
    }

    public static FuzzyDateTime Min(
        this IEnumerable<FuzzyDateTime> fdts)
    {
        // When no non-empty value remains, FirstOrDefault yields the type's default, which is
        // returned unchanged.
        fdts = fdts.Where(fdt => !fdt.IsEmpty);
        var min = fdts.FirstOrDefault();
        // The filtered sequence is enumerated again here, so the first value is compared with
        // itself and is kept unless a smaller one follows.
        foreach (var fdt in fdts)
        {
            if (fdt < min)
            {
                min = fdt;
            }
        }
        return min;
    }

    public static FuzzyDateTime Max(
        this IEnumerable<FuzzyDateTime> fdts)
    {
        // Same approach as Min, keeping a value only when it is greater.
        fdts = fdts.Where(fdt => !fdt.IsEmpty);
        var max = fdts.FirstOrDefault();
        foreach (var fdt in fdts)
        {
            if (fdt > max)
            {
                max = fdt;
            }
        }
        return max;
    }

    public static FuzzyTimeSpan Min(
        this IEnumerable<FuzzyTimeSpan> ftss)
    {
        // Same approach as the FuzzyDateTime Min, applied to non-empty spans.
        ftss = ftss.Where(fts => !fts.IsEmpty);
        var min = ftss.FirstOrDefault();
        foreach (var fts in ftss)
        {
            if (fts < min)
            {
                min = fts;
            }
        }
        return min;
    }

    public static FuzzyTimeSpan Max(
        this IEnumerable<FuzzyTimeSpan> ftss)
    {
        ftss = ftss.Where(fts => !fts.IsEmpty);
        var max = ftss.FirstOrDefault();
        foreach (var fts in ftss)
        {
            if (fts > max)
            {
                max = fts;
            }
        }
        return max;
    }
}
