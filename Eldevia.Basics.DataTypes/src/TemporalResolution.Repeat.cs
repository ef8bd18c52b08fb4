namespace Eldevia.Basics.DataTypes;


/// <summary>
/// Represents the highest granularity expressed in a specific time point.
/// Valid values range from <see cref="TemporalResolution.Century"/> to
/// <see cref="TemporalResolution.Second"/>, in increasing order of the
/// numeric constant associated with each value. In addition, a special
/// value <see cref="TemporalResolution.Unknown"/> can also be provided.
/// </summary>
/// <remarks>
/// For any given working resolution, the other units of time are assumed
/// to be minimised. For example, a resolution of
/// <see cref="TemporalResolution.Year"/> means that the day, month, hour,
/// minute and so are minimised or equivalently zeroed. As a result time
/// points have the meaningful property of forming an <em>order</em> among
/// themselves given their first digits and the highest working resolution
/// (in the previous example, the year) is the same among all.
/// </remarks>
public enum TemporalResolution: byte
{
    /// <summary>
    /// Unknown is 0, so default(TemporalResolution) is Unknown. The others count up from Century =
    /// 1 to Second = 7. Ordering comparisons rely on these values, so inserting or reordering
    /// members changes them.
    /// </summary>
    Unknown = 0,
    Century,
    Decade,          // 10 years
    Year,
    Month,
    Day,
    Minute,
    Second,
}
