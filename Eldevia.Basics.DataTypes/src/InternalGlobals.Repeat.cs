/*
 * Holds the one-character tokens for each time resolution, an empty marker, and two separator
 * characters, shared as constants within the library.
 */
namespace Eldevia.Basics.DataTypes;

static class InternalGlobals
{
    // These should NEVER be changed in a public version
    internal const string StorableToken_Century = "C";
    internal const string StorableToken_Decade  = "T"; // 10 years
    internal const string StorableToken_Year    = "Y";
    internal const string StorableToken_Month   = "M";
    internal const string StorableToken_Day     = "D";
    /// <summary>
    /// Each token is distinct, so Minute uses "N" because "M" already stands for Month.
    /// </summary>
    internal const string StorableToken_Minute  = "N";
    internal const string StorableToken_Second  = "S";
    internal const string StorableToken_Empty   = "Z";
    internal const string StorableToken_ResolutionSep = "!";
    internal const string StorableToken_ContentsSep = ".";
}
