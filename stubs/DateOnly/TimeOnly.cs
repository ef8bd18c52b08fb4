// Stand-in for .NET 6's System.TimeOnly, which net48 lacks: only what
// Eldevia.Basics.DataProcessing calls (TimeOnly.MinValue, passed to DateOnly.ToDateTime).
namespace System;

public readonly struct TimeOnly
{
    private TimeOnly(long lTicks)
    {
        Ticks = lTicks;
    }

    /// <summary>Midnight, the start of the day.</summary>
    public static TimeOnly MinValue => new(0L);

    /// <summary>The time of day in ticks since midnight.</summary>
    public long Ticks { get; }
}
