/*
 * Holds one text value tagged with a language. The language is fixed at construction, and the text
 * can be replaced but never set to null. Equality, hashing and ordering look only at the text and
 * ignore the language, so the same text in two languages counts as equal. The == operator settles
 * identity and null cases before delegating to Equals.
 */
using System;

namespace Eldevia.Selsaria.ModellingEngine
{
    public class LocalizedString : IComparable, IComparable<LocalizedString>
    {
        public bool IsEmpty
        {
            get
            {
                // The value can never be null, so comparing with the empty string is enough to
                // detect emptiness.
                return Value == string.Empty;
            }
        }

        public string Value
        { 
            get
            {
                return m_str;
            }
            set
            {
                EnsureValidString(value);
                m_str = value;
            }
        }

        public Language Language
        {
            get;
        }

        public override string ToString()
        {
            // For example, the text colour in a language named en_GB gives "colour |en_GB".
            return m_str + " |" + Language.Name;
        }

        /// <summary>
        /// A null argument throws NullReferenceException, because the cast reads Value directly.
        /// </summary>
        public static explicit operator string(LocalizedString mlstr)
        {
            return mlstr.Value;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            
            if (! (obj is LocalizedString))
                return false;
            
            var lstr = (LocalizedString) obj;
            return Equals(lstr);
        }

        public bool Equals(LocalizedString lstr)
        {
            if (lstr == null)
                return false;

            if (IsEmpty && lstr.IsEmpty)
                return true;
            
            if (IsEmpty || lstr.IsEmpty)
                return false;
            
            return this.Value == lstr.Value;
        }

        /// <summary>
        /// The hash uses only the text, so it agrees with Equals, which also ignores Language.
        /// </summary>
        public override int GetHashCode()
        {
            return m_str.GetHashCode();
        }

        public static bool operator ==(LocalizedString lstr1, LocalizedString lstr2)
        {
            // If both are null, or both are same instance, return true.
            if (object.ReferenceEquals(lstr1, lstr2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lstr1 == null) || ((object)lstr2 == null))
            {
                return false;
            }

            // Call Equals to check.
            return lstr1.Equals(lstr2);
        }

        public static bool operator !=(LocalizedString lstr1, LocalizedString lstr2)
        {
            return ! (lstr1 == lstr2);
        }

        public int CompareTo(object obj)
        {
            // A null argument also fails this type test and throws ArgumentException.
            if (! (obj is LocalizedString))
                throw new ArgumentException("Cannot compare objects of different types.");

            var lstr = (LocalizedString) obj;
            return ((IComparable<LocalizedString>)this).CompareTo(lstr);
        }

        public int CompareTo(LocalizedString lstr)
        {
            // This is a culture-sensitive string comparison. A null argument compares as null,
            // which any string exceeds, so this instance sorts after it.
            return this.Value.CompareTo(lstr?.Value);
        }

        /// <summary>
        /// A localized string created with only a language starts out empty.
        /// </summary>
        internal LocalizedString(Language lang)
            : this(lang, string.Empty)
        {
        }
            
        internal LocalizedString(Language lang, string str)
        {
            // The language is checked before the text, so when both are null the language error is
            // the one reported.
            EnsureValidLanguage(lang);
            EnsureValidString(str);
                
            Language = lang;
            m_str = str;
        }

        internal static void EnsureValidLanguage(Language lang)
        {
            if (lang == null)
                throw new ArgumentNullException("lang", "The provided language is null.");
        }

        internal static void EnsureValidString(string str)
        {
            if (str == null)
                throw new ArgumentNullException("str", "Localized strings cannot be null.");
        }

        // Fields

        private string m_str;
    }
}
