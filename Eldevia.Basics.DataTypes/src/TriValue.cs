using System;
using System.Collections.Generic;

namespace Eldevia.Basics.DataTypes {
    // Three-valued truth structure
    public readonly struct TriValue : IComparable, IComparable<TriValue> {

        #region CLASS VARIABLES

        // True value
        public static readonly TriValue True = new(true);
        
        // False value
        public static readonly TriValue False = new(false);
        
        // Indeterminate value
        public static readonly TriValue Indeterminate = new(null);
        
        // String representation of indeterminacy
        private const string ks_strIndeterminate = "Indeterminate";
        #endregion // CLASS VARIABLES

        #region CONSTRUCTORS
        
        // Constructor from a binary value
        public TriValue(bool? bqValue) {
            // default(TriValue) also leaves this field null, so an uninitialised value reads as
            // Indeterminate.
            m_bqValue = bqValue;
            }
        #endregion // CONSTRUCTORS

        #region CLASS PROPERTIES

        // All values in this type
        public static IEnumerable<TriValue> Values {
            get => new TriValue[] {True, False, Indeterminate};
            }

        #endregion // CLASS PROPERTIES

        #region INSTANCE METHODS

        // Return a friendly string
        public override string ToString() {
            return AsString;
            }

        #endregion // INSTANCE METHODS

        #region INSTANCE PROPERTIES

        // The value as a string
        public string AsString {
            // Gives "True" or "False" from bool.ToString. Parse accepts both back, since
            // bool.TryParse ignores case.
            get => m_bqValue.HasValue ? m_bqValue.Value.ToString() : ks_strIndeterminate;
            }

        // Indicates whether or not this instance is indeterminate
        public bool IsIndeterminate {
            get => !m_bqValue.HasValue;
            }

        // Indicates whether or not this instance is determinate
        public bool IsDeterminate {
            get => m_bqValue.HasValue;
            }
        
        // Indicates whether or not this instance is true
        public bool IsTrue {
            get => m_bqValue.HasValue && m_bqValue.Value;
            }

        // Indicates whether or not this instance is false
        public bool IsFalse {
            get => m_bqValue.HasValue && !m_bqValue.Value;
            }
        #endregion // INSTANCE PROPERTIES

        #region CLASS FUNCTIONS

        // Parses a string into a TriValue
        public static TriValue Parse(string strValue) {
            // A null string throws NullReferenceException here. "Indeterminate" is matched
            // ignoring case under the current culture.
            if (strValue.Equals(ks_strIndeterminate, StringComparison.CurrentCultureIgnoreCase)) {
                return TriValue.Indeterminate;
                }

            // bool.TryParse accepts "true" or "false" in any case, with surrounding whitespace.
            // Anything else throws.
            if (!bool.TryParse(strValue, out var bValue)) {
                throw new ArgumentOutOfRangeException(nameof(strValue));
                }

            return new TriValue(bValue);
            }

        // Attempts to parse a string into a TriValue
        public static bool TryParse(string strValue, out TriValue tvResult) {
            if (string.Equals(strValue, ks_strIndeterminate, StringComparison.CurrentCultureIgnoreCase)) {
                tvResult = TriValue.Indeterminate;
                return true;
                }

            if (!bool.TryParse(strValue, out var bValue)) {
                // A failed parse also yields Indeterminate, the same as a successful
                // "Indeterminate". Only the return value tells them apart.
                tvResult = TriValue.Indeterminate;
                return false;
                }

            tvResult = new TriValue(bValue);
            return true;
            }
        #endregion // CLASS FUNCTIONS

        #region INSTANCE FUNCTIONS

        // Hash code
        public override int GetHashCode() {
            if (!m_bqValue.HasValue) {
                return -1;
                }
            
            // Uses the same -1/0/1 mapping as ConvertToInt, so equal values hash alike.
            return m_bqValue.Value ? 1 : 0;
            }

        // Converts this instance to an int where indeterminate is -1, true is 1 and false is 0.
        private int ConvertToInt() {
            // Convert to an integer for easier comparing
            if (!m_bqValue.HasValue) {
                return -1;
                }
            // This mapping sets the sort order Indeterminate < False < True. For example,
            // False.CompareTo(True) is -1.
            return m_bqValue.Value ? 1 : 0;
            }

        // Returns an indicator as to whether this instance is equal to the one supplied
        public override bool Equals(object obj) {
            // ValueType.Equals compares the stored field. So Indeterminate == Indeterminate is
            // true, even though & and | treat Indeterminate as unknown.
            return base.Equals(obj);
            }

        #endregion // INSTANCE FUNCTIONS

        #region OPERATOR OVERLOADS

        // Explicit cast from an instance to a nullable boolean
        public static explicit operator bool?(TriValue tv) {
            // If the instance is indeterminate, return null
            if (tv.IsIndeterminate) {
                return null;
                }
            
            // Otherwise return the stored value
            return tv.IsTrue;
            }

        // True operator
        public static bool operator true(TriValue tv) => tv.IsTrue;

        // False operator
        public static bool operator false(TriValue tv) => tv.IsFalse;

        // Logical NOT operator
        public static TriValue operator !(TriValue tv) {
            // If we're indeterminate, return indeterminate
            if (tv.IsIndeterminate) {
                return TriValue.Indeterminate;
                }

            // Otherwise, return the negation
            return new TriValue(!((bool?)tv).Value);
            }

        // Logical AND operator
        public static TriValue operator &(TriValue tv1, TriValue tv2) {
            // If either object is indeterminate, return indeterminate
            if (tv1.IsIndeterminate || tv2.IsIndeterminate) {
                // Any Indeterminate operand wins, so Indeterminate & False is Indeterminate, not
                // False. With &&, False short-circuits to False through operator false.
                // Indeterminate is neither true nor false, so it falls through to &.
                return TriValue.Indeterminate;
                }

            // Otherwise, return the AND result
            return new TriValue(((bool?)tv1).Value && ((bool?)tv2).Value);
            }

        // Logical OR operator
        public static TriValue operator |(TriValue tv1, TriValue tv2) {
            // If either object is indeterminate, return indeterminate
            if (tv1.IsIndeterminate || tv2.IsIndeterminate) {
                // Likewise, True | Indeterminate is Indeterminate. With ||, True short-circuits
                // through operator true.
                return TriValue.Indeterminate;
                }

            // Otherwise, return the OR result
            return new TriValue(((bool?)tv1).Value || ((bool?)tv2).Value);
            }

        // Equality operator
        public static bool operator ==(TriValue tv1, TriValue tv2) => tv1.Equals(tv2);

        // Inequality operator
        public static bool operator !=(TriValue tv1, TriValue tv2) => !tv1.Equals(tv2);

        // Less-than operator
        public static bool operator <(TriValue tv1, TriValue tv2) {
            // Orders by the -1/0/1 mapping, so Indeterminate < False is true.
            return (tv1.CompareTo(tv2) < 0);
            }

        // Greater-than operator
        public static bool operator >(TriValue tv1, TriValue tv2) {
            return (tv1.CompareTo(tv2) > 0);
            }

        // Less-than-or-equals operator
        public static bool operator <=(TriValue tv1, TriValue tv2) {
            return (tv1.CompareTo(tv2) <= 0);
            }

        // Greater-than-or-equals operator
        public static bool operator >=(TriValue tv1, TriValue tv2) {
            return tv1.CompareTo(tv2) >= 0;
            }
        #endregion // OPERATOR OVERLOADS

        #region INTERFACE FUNCTIONS

        // CompareTo object
        public int CompareTo(object obj) {
            // Check whether the specified object is a TriValue
            if (!(obj is TriValue tvOther)) {
                // A null argument also fails the type test and throws here.
                throw new ArgumentException("Cannot compare objects of different types.");
                }

            // Compare as TriValue
            return ((IComparable<TriValue>)this).CompareTo(tvOther);
            }

        // CompareTo TriValue
        public int CompareTo(TriValue tvOther) {
            // Compare on the int value
            return ConvertToInt().CompareTo(tvOther.ConvertToInt());
            }
        #endregion // INTERFACE FUNCTIONS

        #region PRIVATE VARIABLES

        // Nullable value
        private readonly bool? m_bqValue;
        #endregion // PRIVATE VARIABLES
        }
    }
