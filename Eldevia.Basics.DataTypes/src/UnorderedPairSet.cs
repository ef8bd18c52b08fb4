using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace Eldevia.Basics.DataTypes {
    // A 2D dictionary that doesn't distinguish left- and right-hand values (i.e. ordered vs unordered pair)
    public class UnorderedPairSet<TKey, TValue> : IEnumerable<KeyValuePair<(TKey, TKey), TValue>> 
        where TKey : IComparable<TKey> {

        #region CONSTRUCTORS

        // Basic constructor
        public UnorderedPairSet() : this(10) {            
            }

        // Capacity constructor
        public UnorderedPairSet(int iCapacity) {
            // Create the dictionary and the hash sets
            m_dicCombo = new(iCapacity * iCapacity);
            // Pair capacity is the square of the key capacity: the default 10 gives room for 100
            // pairs. Above 46340 the square overflows int, and the dictionary constructor rejects
            // the negative result.
            m_hshKeys = new(iCapacity);
            }
        #endregion // CONSTRUCTORS

        #region METHODS

        // Returns a string representation of this object
        public override string ToString() {
            return $"{Count} items";
            }
        #endregion // METHODS

        #region PROPERTIES

        // The number of key pairs stored
        public int Count {
            get => m_dicCombo.Count;
            }

        // Indexer for both orders of key
        public TValue this[TKey key1, TKey key2] {
            // Looks up both orders rather than normalising. A missing pair returns
            // default(TValue), the same as a stored default.
            get => m_dicCombo.TryGetValue((key1, key2), out var value) ? value : 
                m_dicCombo.GetValueOrDefault((key2, key1));
            set {
                // Get the normalised key pair
                var (key1N, key2N) = NormaliseKeyPair(key1, key2);

                // If the pair exists, use that indexer
                if (ContainsKeyPair(key1N, key2N)) {
                    // Pairs are only ever stored normalised, so the normalised pair is the key
                    // held in the dictionary.
                    m_dicCombo[(key1N, key2N)] = value;
                    }
                
                // Otherwise, add a new pair
                else {
                    // Goes through Add so both keys also enter the key set.
                    Add(key1N, key2N, value);
                    }
                }
            }

        // Gets the collection of key pairs in this instance
        public IEnumerable<(TKey, TKey)> KeyPairs {
            // Every pair comes out normalised, with the smaller key first, or the keys equal.
            get => m_dicCombo.Keys;
            }

        // Gets the collection of keys
        public IEnumerable<TKey> Keys {
            // HashSet enumeration order is not specified. ToArray and ElementAt index keys in this
            // same order.
            get => m_hshKeys;
            }

        // Gets the collection of values
        public IEnumerable<TValue> Values {
            get => m_dicCombo.Values;
            }
        #endregion // PROPERTIES

        #region PUBLIC FUNCTIONS

        // Normalises a key pair
        public static (TKey, TKey) NormaliseKeyPair((TKey, TKey) tuKeyPair) => 
            NormaliseKeyPair(tuKeyPair.Item1, tuKeyPair.Item2);

        // Normalises a key pair given as two keys
        public static (TKey, TKey) NormaliseKeyPair(TKey key1, TKey key2) => 
            key1.CompareTo(key2) < 0 ? (key1, key2) : (key2, key1);

        // Returns a 2D array of the overall contents of this set
        public TValue[,] ToArray() {
            // Create a list of distinct keys
            var aKeys = m_hshKeys.ToArray();
            // The result is symmetric, with [i, j] equal to [j, i]. Absent pairs hold
            // default(TValue). For int values with keys a, b and only (a, b) = 5, this gives [[0,
            // 5], [5, 0]].
            var iCount = aKeys.Length;
            var aReturn = new TValue[iCount, iCount];
            
            // Build the array
            for (var i = 0; i < iCount; ++i) {
                var ikeyRow = aKeys[i];
                for (var j = 0; j < iCount; ++j) {
                    var keyCol = aKeys[j];
                    aReturn[i, j] = m_dicCombo.GetValueOrDefault(NormaliseKeyPair(ikeyRow, keyCol));
                    }
                }

            // Return the array
            return aReturn;
            }

        // Returns a 2D array of the overall contents of this set with a converted type
        public T[,] ToArray<T>() {
            // Check whether the output type can be filled by our stored values
            if (!typeof(T).IsAssignableFrom(typeof(TValue))) {
                // Checked once up front. Each cell, including absent ones holding default(TValue),
                // still passes through Convert.ChangeType.
                throw new ArgumentException("Values in the set cannot be converted to the specified type.", nameof(T));
                
                }

            // Create a list of distinct keys
            var aKeys = m_hshKeys.ToArray();
            var iCount = aKeys.Length;
            var aReturn = new T[iCount, iCount];
            
            // Build the array
            for (var i = 0; i < iCount; ++i) {
                var ikeyRow = aKeys[i];
                for (var j = 0; j < iCount; ++j) {
                    var keyCol = aKeys[j];
                    TValue oValue = m_dicCombo.GetValueOrDefault(NormaliseKeyPair(ikeyRow, keyCol));
                    aReturn[i, j] = (T)Convert.ChangeType(oValue, typeof(T));
                    }
                }

            // Return the array
            return aReturn;
            }

        // Returns the underlying 2D dictionary for this object
        public IReadOnlyDictionary<(TKey, TKey), TValue> ToTupleDictionary() => m_dicCombo;

        // Returns whether or not this set contains the specified key pair (in either order)
        public bool ContainsKeyPair(TKey key1, TKey key2) => m_dicCombo.ContainsKey((key1, key2)) || 
            m_dicCombo.ContainsKey((key2, key1));
        
        // Returns whether or not this set contains the specified key
        public bool ContainsKey(TKey key) => m_hshKeys.Contains(key);
        
        // Returns whether this table contains a specified value
        public bool ContainsValue(TValue value) => m_dicCombo.ContainsValue(value);

        // Attempts to get the value with the specified keys
        public bool TryGetValue(TKey key1, TKey key2, out TValue value) => 
            m_dicCombo.TryGetValue(NormaliseKeyPair(key1, key2), out value);

        // Gets the value at the specific pair of numerical indices in the collection of keys
        public TValue ElementAt(int iIndex1, int iIndex2) {
            // Enumerable.ElementAt walks the hash set on each call. An index outside 0..Count-1
            // throws.
            var key1 = m_hshKeys.ElementAt(iIndex1);
            var key2 = m_hshKeys.ElementAt(iIndex2);
            return this[key1, key2];
            }

        // Slices this dictionary for the specified key
        public IReadOnlyDictionary<TKey, TValue> Slice(TKey key) {
            // Get the range with which we're interested
            IEnumerable<KeyValuePair<(TKey, TKey), TValue>> query =
                m_dicCombo.Where(kvp => kvp.Key.Item1.Equals(key) || kvp.Key.Item2.Equals(key));

            // Stitch it back together into a 1D dictionary
            Dictionary<TKey, TValue> dicReturn = new();
            // A pair of the key with itself is entered under that key. Pairs are unique once
            // normalised, so each other key appears once and Add cannot collide.
            foreach (var kvp in query) {
                // Get the unequal key
                TKey keyUnequal = kvp.Key.Item1.Equals(key) ? kvp.Key.Item2 : kvp.Key.Item1;
                
                // Add an entry
                dicReturn.Add(keyUnequal, kvp.Value);
                }
            
            // Return the dictionary
            return dicReturn;
            }

        // Adds a new pair and value
        public void Add(TKey key1, TKey key2, TValue value) {
            // Always add the value normalised
            m_dicCombo.Add(NormaliseKeyPair(key1, key2), value);

            // Add both keys
            m_hshKeys.Add(key1);
            // The dictionary Add runs first, so a duplicate pair in either order throws before the
            // key set changes. HashSet.Add ignores keys already present.
            m_hshKeys.Add(key2);
            }

        // Removes a key pair and value
        public bool Remove(TKey key1, TKey key2) {
            // Remove the data from the dictionary
            if (!m_dicCombo.Remove(NormaliseKeyPair(key1, key2))) {
                // Absent pairs leave the key set untouched.
                return false;
                }

            // If there are no other instances of key1, remove it from the pool of keys
            if (!m_dicCombo.Keys.Any(tuKeys => tuKeys.Item1.Equals(key1) || tuKeys.Item2.Equals(key1))) {
                // A key leaves the set only when no remaining pair mentions it.
                m_hshKeys.Remove(key1);
                }
            
            // If there are no other instances of key2, remove it from the pool of keys
            if (!m_dicCombo.Keys.Any(tuKeys => tuKeys.Item1.Equals(key2) || tuKeys.Item2.Equals(key2))) {
                m_hshKeys.Remove(key2);
                }

            return true;
            }

        // Removes all key pairs with the specified key
        public bool RemoveKey(TKey key) {
            // If the key is not present, we are unable to do anything
            if (!m_hshKeys.Remove(key)) {
                return false;
                }
            
            // Otherwise, iterate through all the matching keys and remove them
            foreach (var tuKeys in 
                     m_dicCombo.Keys.Where(tu => tu.Item1.Equals(key) || tu.Item2.Equals(key)).ToList()) {
                // The matching pairs were copied to a list first, because removing entries while
                // enumerating Keys would throw.
                Remove(tuKeys.Item1, tuKeys.Item2);
                }

            return true;
            }

        // Clears the dictionary
        public void Clear() {
            m_dicCombo.Clear();
            m_hshKeys.Clear();
            }
        #endregion // PUBLIC FUNCTIONS

        #region INTERFACE METHODS

        /// <summary>
        /// Enumerates each stored pair once, in its normalised order only.
        /// </summary>
        public IEnumerator<KeyValuePair<(TKey, TKey), TValue>> GetEnumerator() => m_dicCombo.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => 
            m_dicCombo.GetEnumerator();

        #endregion // INTERFACE METHODS

        #region FIELDS

        // Dictionary
        private readonly Dictionary<(TKey, TKey), TValue> m_dicCombo;
        
        // Key sets
        private readonly HashSet<TKey> m_hshKeys;
        #endregion // FIELDS 
        }
    }
