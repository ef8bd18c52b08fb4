/*
 * Holds one-letter storable tokens, one for each of seven temporal resolutions plus an empty
 * marker, and two separator characters, all internal to this assembly.
 */
using System.Runtime.CompilerServices;

namespace Eldevia.Basics.DataTypes {
    // Internal globals
    internal static class InternalGlobals {
        #region INTERNAL CONSTANTS
        // Token for century
        internal const string StorableToken_Century = "C";
        internal const string StorableToken_Decade = "T";
        internal const string StorableToken_Year = "Y";
        internal const string StorableToken_Month = "M";
        internal const string StorableToken_Day = "D";
        /// <summary>
        /// M already belongs to Month, and no two tokens here share a letter.
        /// </summary>
        internal const string StorableToken_Minute = "N";
        internal const string StorableToken_Second = "S";
        internal const string StorableToken_Empty = "Z";
        internal const string StorableToken_ResolutionSep = "!";
        internal const string StorableToken_ContentsSep = ".";
        #endregion // INTERNAL CONSTANTS
        }
    }
