using System;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eldevia.Basics.Infrastructure
{
    /// <summary>
    /// Path to a cursus containing its path, last access time, and an optional tag.
    /// </summary>
    [JsonConverter(typeof(RecentPathJsonConverter))]
    public record RecentPath
    {
        /// <summary>
        /// Constructor. Notice that this constructor is <b>internal</b> so that
        /// just instances of this class inside this same assembly can create
        /// <i>recent paths</i>. The primary reason for doing so is to prevent
        /// code from outside this assembly to potentially bypass the work done
        /// by the class <see cref="RecentPathManager"/>, which does all the
        /// work for adding and removing recent paths to a list of them.
        /// </summary>
        /// <param name="strPath">Path of the object</param>
        /// <param name="dtLastAccessTime">Last time that this path was accessed by an action</param>
        /// <param name="strTag">An optional tag. Blank (not null, blank) if
        /// none. Not null.</param>
        internal RecentPath(string strPath, DateTime dtLastAccessTime, string strTag)
        {
            Path = strPath;
            LastAccessTime = dtLastAccessTime;
            Tag = strTag;
        }

        /// <summary>
        /// Constructor. Notice that this constructor is <b>internal</b> so that
        /// just instances of this class inside this same assembly can create
        /// <i>recent paths</i>. The primary reason for doing so is to prevent
        /// code from outside this assembly to potentially bypass the work done
        /// by the class <see cref="RecentPathManager"/>, which does all the
        /// work for adding and removing recent paths to a list of them.
        /// </summary>
        /// <param name="strStored">String formatted with a path, last access time, and
        /// possibly a tag. The path shouldn't contain the separator "|", since it
        /// would harm the values.</param>
        internal RecentPath(string strStored)
        {
            // Only the tag is escaped, so a path containing "|" splits into extra parts and is
            // rejected or misread.
            string[] astr = strStored.Split(k_strStorableSeparator);
            // Two parts are path and time; three add the escaped tag. AsStorable always writes
            // three.
            if (astr.Length != 2 && astr.Length != 3)
                throw new ArgumentException("Unknown format: expected 2 or 3 parts.");
            // TryParse uses the current culture but still reads the "O" round-trip text that
            // AsStorable writes.
            if (!DateTime.TryParse(astr[1], out var dt))
                throw new ArgumentException("Unknown format: can't parse second part as DateTime.");
            Path = astr[0];
            LastAccessTime = dt;
            if (astr.Length == 3)
            {
                Tag = UnEscapeString(astr[2]);
            }
            else
            {
                // Without a stored tag, the file name without extension becomes the tag:
                // "C:\Docs\plan.txt" gives "plan".
                Tag = System.IO.Path.GetFileNameWithoutExtension(Path);
            }
        }

        ///<inheritdoc/>
        public override string ToString()
        {
            // This text is for display only; the string constructor does not accept it.
            return $"{Path} ({LastAccessTime}) [{Tag}]";
        }

        /// <summary>
        /// The full filesystem path to the cursus
        /// </summary>
        public string Path { get; }

        /// <summary>
        /// The last time the cursus was accessed, as filesystem information
        /// </summary>
        public DateTime LastAccessTime { get; }

        /// <summary>
        /// An optional tag. Blank (not null, blank) if
        /// none. Not null.
        /// </summary>
        public string Tag { get; }

        /// <summary>
        /// Serializes itself as a single string. This method is useful to allow
        /// to save this recent path in a text-file-like destinations, e.g. an app's
        /// settings file or the Windows registry, without losing information.
        /// </summary>
        /// <returns>String containing all information stored in this instance.</returns>
        internal string AsStorable
        {
            get
            {
                // The "O" format lets the time parse back without loss; the tag is always escaped,
                // so a "|" inside it cannot split the string.
                return $"{Path}{k_strStorableSeparator}{LastAccessTime:O}{k_strStorableSeparator}{EscapeString(Tag)}";
            }
        }

        /// <summary>
        /// Separator between the parts of <see cref="AsStorable"/>. Constant.
        /// </summary>
        private const string k_strStorableSeparator = "|";

        #region Escape/Unescape
        /// <summary>
        /// Stored tags depend on this exact prefix; changing it would make UnEscapeString return
        /// existing tags still encoded.
        /// </summary>
        private const string k_strEscapePrefix = @"<b64>:";

        /// <summary>
        /// Escapes the specified string using a Base64 encoded UTF-8 string, preceded
        /// by <see cref="k_strEscapePrefix"/>, so that it can't contain the
        /// <see cref="k_strStorableSeparator"/> character.
        /// </summary>
        /// <param name="str">String to escape. Not null.</param>
        /// <returns>An escaped string.</returns>
        private static string EscapeString(string str)
        {
            // Base64 output uses only letters, digits, "+", "/" and "=", none of which is the
            // separator.
            return k_strEscapePrefix + Convert.ToBase64String(Encoding.UTF8.GetBytes(str));
        }

        /// <summary>
        /// Does the appropriate unescape operation on an string that was already
        /// escaped before with <see cref="EscapeString"/>.
        /// </summary>
        /// <param name="str">String to unescape. Not null.</param>
        /// <returns>The original string.</returns>
        /// <exception cref="ArgumentNullException">When <paramref name="str"/> is null.</exception>
        private static string UnEscapeString(string str)
        {
            // Text without the prefix is returned as is, so a plain tag without "|" also loads. A
            // body after the prefix that is not valid Base64 throws FormatException.
            if (str.StartsWith(k_strEscapePrefix))
            {
                str = str.Substring(k_strEscapePrefix.Length);
                return Encoding.UTF8.GetString(Convert.FromBase64String(str));
            }
            else
            {
                return str;
            }
        }
        #endregion Escape/Unescape
    }
}
