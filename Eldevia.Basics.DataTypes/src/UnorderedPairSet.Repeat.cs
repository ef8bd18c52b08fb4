using System.Collections;


namespace Eldevia.Basics.DataTypes;

/// <summary>
/// Represents a dictionary-like collection of key-value pairs in which pairs
/// of keys are unordered.
/// </summary>
/// <typeparam name="TKey">Type of the keys. Must implement <see cref="IComparable{TKey}"/>.</typeparam>
/// <typeparam name="TValue">Type of the values.</typeparam>
/// <remarks>
/// Instances of this collection are understood and interpreted in two different manners.
/// On the one hand, they may contain values involving multiple keys. In this sense, then,
/// the collection is but a dictionary in which the key consists of multiple single keys
/// from which a single value can be looked up.
/// On the other hand, alternatively instances of this collection may just refer to a single
/// key, to which a value can be associated. However, in this case the order in which the key
/// is specified is not significant.
/// Instances of this type are designed to be, essentially, square 2D arrays.
/// </remarks>
public class UnorderedPairSet<TKey,TValue>: IEnumerable<KeyValuePair<(TKey,TKey), TValue>>
    where TKey: IComparable<TKey>
{
    // Merge the two keys in a tuple and use that as the key, with the caveat that
    // the tuple will be ordered first to avoid pairs being duplicated.
    // Additionally, keep track of what keys have been used to allow performant
    // operations over keys directly.
    private readonly Dictionary<(TKey, TKey), TValue> m_dicCombo;
    /// <summary>
    /// Individual keys are tracked apart from the pairs. ContainsKey and Keys then need no scan
    /// over pairs, and this set's enumeration order fixes the rows and columns of ElementAt and
    /// ToArray.
    /// </summary>
    private readonly HashSet<TKey> m_hshKeys;



    /// <summary>
    /// Creates a new instance of an unordered pair set with a default initial capacity.
    /// </summary>
    public UnorderedPairSet(): this(10)
    {}

    /// <summary>
    /// Creates a new instance of an unordered pair set with a specified initial capacity.
    /// </summary>
    /// <param name="iCapacity">
    /// Maximum capacity of the instance. Note that the instance will have <c>iCapacity*iCapacity</c>
    /// elements.
    /// </param>
    public UnorderedPairSet(int iCapacity)
    {
        // Pair capacity is the square of the key capacity: 10 keys reserve 100 pairs. A capacity
        // above 46340 overflows the int product.
        m_dicCombo = new Dictionary<(TKey, TKey), TValue>(iCapacity * iCapacity);
        m_hshKeys = new HashSet<TKey>(iCapacity);
    }



    public override string ToString()
        => $"{Count} items";



    /// <summary>
    /// Number of elements in this collection.
    /// </summary>
    public int Count => m_dicCombo.Count;

    /// <summary>
    /// Look up a value associated with the two keys supplied as an argument. The order in which
    /// the two keys are presented does not play any role.
    /// </summary>
    /// <param name="key1">The first key.</param>
    /// <param name="key2">The second key.</param>
    /// <returns>The value associated with the two keys, or the default value if none.</returns>
    /// <value>
    /// Assigns the value associated with the two keys.
    /// If both keys were not previously stored in the dictionary, they are added and the provided
    /// value is stored with the keys.
    /// Note that, in general, a value cannot be added directly, as it requires the two keys to
    /// be provided alongside the value so that it can be stored with them.
    /// </value>
    public TValue this[TKey key1, TKey key2]
    {
        // Both orders are tried, so a pair is found however it was stored. A missing pair returns
        // default(TValue) rather than throwing.
        get
        {
            // If the value is not there with keys in the right order, try with keys in the other order
            if (m_dicCombo.TryGetValue((key1, key2), out TValue? valResult))
                return valResult;

            return m_dicCombo.GetValueOrDefault((key2, key1))!;
        }
        set
        {
            // Keys are normalised before storing, so each unordered pair has exactly one entry.
            var (keySmaller, keyGreater) = NormaliseKeyPair(key1, key2);

            if (ContainsKeyPair(keySmaller, keyGreater))
                m_dicCombo[(keySmaller, keyGreater)] = value; // 'Upsert'
            else
                Add(keySmaller, keyGreater, value);
        }
    }

    /// <summary>
    /// Collection of all key pairs.
    /// </summary>
    public IEnumerable<(TKey, TKey)> KeyPairs => m_dicCombo.Keys;

    /// <summary>
    /// Collection of individual keys.
    /// </summary>
    public IEnumerable<TKey> Keys => m_hshKeys;

    /// <summary>
    /// Collection of values.
    /// </summary>
    public IEnumerable<TValue> Values => m_dicCombo.Values;



    /// <summary>
    /// Normalise a tuple of keys by ensuring that the first key is always sorted before the second one.
    /// </summary>
    /// <param name="tuKeyPair">A tuple of the two keys to normalise.</param>
    /// <returns>A tuple of the two keys, normalised.</returns>
    public static (TKey, TKey) NormaliseKeyPair((TKey, TKey) tuKeyPair)
        => NormaliseKeyPair(tuKeyPair.Item1, tuKeyPair.Item2);

    /// <summary>
    /// Normalise a tuple of keys by ensuring that the first key is always sorted before the second one.
    /// </summary>
    /// <param name="key1">First key.</param>
    /// <param name="key2">Second key.</param>
    /// <returns>A tuple of the two keys, normalised.</returns>
    public static (TKey, TKey) NormaliseKeyPair(TKey key1, TKey key2)
    {
        // Only a strictly smaller key1 keeps its place. Equal keys fall through, which gives the
        // same pair either way.
        if (key1.CompareTo(key2) < 0)
            return (key1, key2);
        else
            return (key2, key1);
    }

    /// <summary>
    /// Create a 2D square array that has the same values from this dictionary in the order that
    /// keys are enumerated in <see cref="Keys"/>.
    /// </summary>
    /// <remarks>
    /// Some elements of the resulting array may contain null if they where not populated in this instance.
    /// </remarks>
    public TValue[,] ToArray()
    {
        // The array is n by n, where n counts individual keys. Keys a, b, c give 3×3, and cells
        // [0,1] and [1,0] hold the same pair's value.
        TValue[,] arrResult = new TValue[m_hshKeys.Count, m_hshKeys.Count];

        for (int i = 0; i < m_hshKeys.Count; i++)
        {
            for (int j = 0; j < m_hshKeys.Count; j++)
            {
                // ElementAt walks the hash set on each call, so filling the array costs roughly n
                // cubed steps.
                TValue valueNow = ElementAt(i, j);

                // Cells for pairs never stored keep the array's default value.
                if (valueNow is not null)
                    arrResult[i, j] = valueNow;
            }
        }

        return arrResult;
    }

    /// <summary>
    /// Create a 2D square array that has the same values from this dictionary in the order that
    /// keys are enumerated in <see cref="Keys"/>.
    /// </summary>
    /// <typeparam name="T">Target type for cast of the values stored in this instance.</typeparam>
    /// <exception cref="ArgumentException">
    /// Not all objects in this instance can be cast to the target type.
    /// </exception>
    /// <remarks>
    /// Some elements of the resulting array may contain null if they where not populated in this instance.
    /// All non-null elements in his instance are cast to the specified target type <typeparamref name="T"/>.
    /// A typical usage of this overload of the method is to obtain a double[,] from a pair set that
    /// contains a dissimilarity matrix, so that it can, for example, be used in an external library that
    /// knows how to handle such data.
    /// </remarks>
    public T[,] ToArray<T>()
    {
        // Only an assignability check is made here. The per-cell Convert.ChangeType can still
        // throw for values it cannot convert.
        if (!typeof(T).IsAssignableFrom(Nullable.GetUnderlyingType(typeof(TValue)) ?? typeof(TValue)))
            throw new ArgumentException("Values in the set cannot be converted to the specified type.", nameof(T));

        T[,] arrResult = new T[m_hshKeys.Count, m_hshKeys.Count];

        for (int i = 0; i < m_hshKeys.Count; i++)
        {
            for (int j = 0; j < m_hshKeys.Count; j++)
            {
                // Null cells for missing pairs keep the array's default value.
                TValue valueNow = ElementAt(i, j);

                if (valueNow is not null)
                    arrResult[i, j] = (T)Convert.ChangeType(valueNow, typeof(T));
            }
        }

        return arrResult;
    }

    /// <summary>
    /// Create a dictionary that holds all key/value pairs in this dictionary using tuples
    /// of keys as an index to look up values. The referenced dictionary is the actual
    /// one used in this instance, so the dictionary must not be modified in any way
    /// (add, delete or assign). It can, however, be read from.
    /// </summary>
    public IReadOnlyDictionary<(TKey, TKey), TValue> ToTupleDictionary()
        => m_dicCombo;

    /// <summary>
    /// Does this dictionary contain a value associated with the two keys supplied as arguments?
    /// The order of the two keys does not play any role.
    /// </summary>
    /// <param name="key1">The first key.</param>
    /// <param name="key2">The second key.</param>
    public bool ContainsKeyPair(TKey key1, TKey key2)
        => m_dicCombo.ContainsKey((key1, key2)) || m_dicCombo.ContainsKey((key2, key1));

    /// <summary>
    /// Does this dictionary contain a value associated with this key?
    /// </summary>
    /// <param name="key">The key to check for.</param>
    public bool ContainsKey(TKey key)
        => m_hshKeys.Contains(key);

    /// <summary>
    /// Does this dictionary contain the value supplied as argument?
    /// </summary>
    /// <param name="value">The value to check for.</param>
    public bool ContainsValue(TValue value)
        => m_dicCombo.ContainsValue(value);

    /// <summary>
    /// Try to find a value associated with the two keys supplied as arguments.
    /// </summary>
    /// <param name="key1">The first key.</param>
    /// <param name="key2">The second key.</param>
    /// <param name="value">
    /// If a value with both the two keys is found, it is stored in this argument.
    /// If the two keys are not found, this argument contains its default value.
    /// </param>
    /// <returns>True if a value for the two keys is found, false otherwise.</returns>
    public bool TryGetValue(TKey key1, TKey key2, out TValue value)
        => m_dicCombo.TryGetValue(NormaliseKeyPair(key1, key2), out value);

    /// <summary>
    /// Retrieve the value associated with positions in this dictionary mapped to integer indices
    /// based on the current order of enumeration of keys.
    /// </summary>
    /// <param name="iIndex1">Index of the first key.</param>
    /// <param name="iIndex2">Index of the second key.</param>
    /// <returns>Value associated with the provided indices.</returns>
    /// <exception cref="ArgumentOutOfRangeException">
    /// Either of the two indices is out of range, ie. equals or exceeds the number of individual
    /// keys in this dictionary.
    /// </exception>
    public TValue ElementAt(int iIndex1, int iIndex2)
    {
        // Indices map to keys by the hash set's current enumeration order. An index at or past the
        // key count throws ArgumentOutOfRangeException.
        TKey key1 = m_hshKeys.ElementAt(iIndex1);
        TKey key2 = m_hshKeys.ElementAt(iIndex2);

        // Going through the indexer makes index order irrelevant and returns default for pairs
        // never stored.
        return this[key1, key2];
    }

    /// <summary>
    /// Retrieve a dictionary with the same values as this one, but only for one specific key.
    /// </summary>
    /// <remarks>
    /// This method allows, for instance, to obtain the vector of distances from one key to all keys
    /// in this instance if this instance contains distances between keys.
    /// </remarks>
    public IReadOnlyDictionary<TKey, TValue> Slice(TKey key)
    {
        // A linear scan over all pairs. A key appears as either element, depending on
        // normalisation.
        IEnumerable<KeyValuePair<(TKey, TKey), TValue>> kvpsThatInvolveKey = m_dicCombo.Where(kvp =>
        {
            return kvp.Key.Item1.Equals(key) || kvp.Key.Item2.Equals(key);
        });

        Dictionary<TKey, TValue> dicResult = [];

        foreach (var dicKvp in kvpsThatInvolveKey)
        {
            // For a pair of the key with itself, the other key is the key itself.
            TKey computedKey = (dicKvp.Key.Item1.Equals(key))? dicKvp.Key.Item2: dicKvp.Key.Item1;

            // This Add cannot collide, because each other key forms at most one normalised pair
            // with the given key.
            dicResult.Add(computedKey, dicKvp.Value);
        }

        return dicResult;
    }

    /// <summary>
    /// Add a new entry to the dictionary.
    /// </summary>
    /// <param name="key1">The first key.</param>
    /// <param name="key2">The second key.</param>
    /// <param name="value">The value to add, associated only with the combination of these two keys.</param>
    public void Add(TKey key1, TKey key2, TValue value)
    {
        // A duplicate pair throws ArgumentException before the key set is touched. Keys already
        // known are left unchanged by the hash set.
        m_dicCombo.Add(NormaliseKeyPair(key1, key2), value);

        m_hshKeys.Add(key1);
        m_hshKeys.Add(key2);
    }

    /// <summary>
    /// Remove the entry for this combination of keys, if one exists.
    /// </summary>
    /// <param name="key1">First key of the entry to be removed.</param>
    /// <param name="key2">Second key of the entry to be removed.</param>
    /// <returns>True if an entry was removed, false otherwise.</returns>
    /// <remarks>
    /// If a previously known individual key is left unassociated to any value, the key is removed
    /// from this instance as if it had never previously been added to it.
    /// </remarks>
    public bool Remove(TKey key1, TKey key2)
    {
        // The lookup is normalised, so the order of the arguments does not matter.
        if (!m_dicCombo.Remove(NormaliseKeyPair(key1, key2)))
            return false;

        // Remove key1 from the set of keys if not used in any entry to have an unused key in this collection
        if (!m_dicCombo.Keys.Any(tuKeys => tuKeys.Item1.Equals(key1) || tuKeys.Item2.Equals(key1)))
            m_hshKeys.Remove(key1);

        // Remove key2 from the set of keys if not used in any entry to have an unused key in this collection
        if (!m_dicCombo.Keys.Any(tuKeys => tuKeys.Item1.Equals(key2) || tuKeys.Item2.Equals(key2)))
            m_hshKeys.Remove(key2);

        // Each key is dropped from the key set only when no remaining pair uses it. This shifts
        // the indices used by ElementAt and ToArray.
        return true;
    }

    /// <summary>
    /// Remove all entries containing a given key.
    /// </summary>
    /// <param name="key">The key be removed.</param>
    public bool RemoveKey(TKey key)
    {
        // An unknown key returns false at once without scanning the pairs.
        if (!m_hshKeys.Remove(key))
            return false;

        // ToList takes a copy of the matching keys, because removing entries while enumerating the
        // dictionary's own Keys throws.
        foreach (var tuple in m_dicCombo.Keys.Where(tu => tu.Item1.Equals(key) || tu.Item2.Equals(key)).ToList())
        {
            m_dicCombo.Remove(tuple); // Safe to remove in this case as we are iterating over a copy

            // Drop the partner key if no remaining pair uses it
            TKey keyOther = tuple.Item1.Equals(key) ? tuple.Item2 : tuple.Item1;
            if (!m_dicCombo.Keys.Any(tu => tu.Item1.Equals(keyOther) || tu.Item2.Equals(keyOther)))
                m_hshKeys.Remove(keyOther);
        }

        return true;
    }

    /// <summary>
    /// Clear the contents of this instance.
    /// </summary>
    public void Clear()
    {
        // Both stores are cleared together, so the pair and key views stay consistent.
        m_dicCombo.Clear();
        m_hshKeys.Clear();
    }

    /// <summary>
    /// Returns an enumerable over the values and their associated keys in this dictionary.
    /// </summary>
    public IEnumerator<KeyValuePair<(TKey, TKey), TValue>> GetEnumerator()
    {
        // Pairs come out in normalised order, smaller key first.
        return m_dicCombo.GetEnumerator();
    }

    /// <summary>
    /// Returns an enumerable over the values and their associated keys in this dictionary.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator()
    {
        return m_dicCombo.GetEnumerator();
    }
}
