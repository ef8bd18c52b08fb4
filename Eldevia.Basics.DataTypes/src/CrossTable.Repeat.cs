using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Basics.DataTypes;

/// <summary>
/// Bidirectional dictionary where two keys in orthogonal directions map to a value
/// </summary>
/// <typeparam name="TKeyRows">Type of the row keys</typeparam>
/// <typeparam name="TKeyColumns">Type of the column keys</typeparam>
/// <typeparam name="TValue">Type of the cell values</typeparam>
public class CrossTable<TKeyRows, TKeyColumns, TValue> : IEnumerable<KeyValuePair<(TKeyRows, TKeyColumns), TValue>>
{
    #region Fields
    /// <summary>
    /// These three dictionaries hold the same cells indexed three ways. Every change must update
    /// all of them.
    /// </summary>
    private readonly Dictionary<(TKeyRows, TKeyColumns), TValue> m_dicCombo;
    private readonly Dictionary<TKeyRows, Dictionary<TKeyColumns, TValue>> m_dicByRow;
    private readonly Dictionary<TKeyColumns, Dictionary<TKeyRows, TValue>> m_dicByColumn;
    #endregion

    #region Constructors
    /// <summary>
    /// Creates a cross table (two key index) dictionary object
    /// </summary>
    public CrossTable() : this(10, 10) { }

    /// <summary>
    /// Creates a cross table (two key index) dictionary object
    /// </summary>
    /// <param name="iRowCapacity">Number of planned rows</param>
    /// <param name="iColumnCapacity">Number of planned columns</param>
    public CrossTable(int iRowCapacity, int iColumnCapacity)
    {
        // The combined dictionary is sized for a full grid, rows times columns, while each index
        // dictionary is sized for its own key count.
        m_dicCombo = new Dictionary<(TKeyRows, TKeyColumns), TValue>(iRowCapacity * iColumnCapacity);
        m_dicByRow = new Dictionary<TKeyRows, Dictionary<TKeyColumns, TValue>>(iRowCapacity);
        m_dicByColumn = new Dictionary<TKeyColumns, Dictionary<TKeyRows, TValue>>(iColumnCapacity);
    }

    /// <summary>
    /// Creates a cross table (two key index) dictionary object
    /// </summary>
    /// <param name="dicSource">Dictionary with tuple keys to copy the cells from</param>
    public CrossTable(IDictionary<(TKeyRows, TKeyColumns), TValue> dicSource) : this(dicSource.Count, 1)
    {
        // A duplicate key cannot occur in a dictionary source, so Add never throws for a duplicate
        // here.
        foreach (var kvp in dicSource) Add((kvp.Key.Item1), (kvp.Key.Item2), (kvp.Value));
    }

    /// <summary>
    /// Creates a cross table (two key index) dictionary object
    /// </summary>
    /// <param name="xtSource">Cross table to copy the cells from</param>
    public CrossTable(CrossTable<TKeyRows, TKeyColumns, TValue> xtSource) : this(xtSource.RowKeys.Count(), xtSource.ColumnKeys.Count())
    {
        // Cells are re-added one by one, so this table gets its own dictionaries and later changes
        // to the source do not reach it.
        foreach (var kvp in xtSource) Add((kvp.Key.Item1), (kvp.Key.Item2), (kvp.Value));
    }

    public override string ToString()
    {
        return $"{RowCount} rows, {ColumnCount} columns, {Count} items";
    }
    #endregion

    #region Index related

    #region Properties
    /// <summary>
    /// Gets the total number of cells in the cross table
    /// </summary>
    public int Count { get { return m_dicCombo.Count; } }

    /// <summary>
    /// Gets the number of rows in the cross table
    /// </summary>
    public int RowCount { get { return m_dicByRow.Count; } }

    /// <summary>
    /// Gets the number of columns in the cross table
    /// </summary>
    public int ColumnCount { get { return m_dicByColumn.Count; } }

    /// <summary>
    /// Gets or sets the cell value for a pair of row and column indexers
    /// </summary>
    /// <param name="row">Row indexer</param>
    /// <param name="column">Column indexer</param>
    public TValue this[TKeyRows row, TKeyColumns column]
    {
        get { return m_dicCombo[(row, column)]; }
        set
        {
            // An existing cell is overwritten in all three dictionaries so they keep the same
            // value, and a new pair goes through Add so its row and column entries are created.
            if (ContainsKeys(row, column))
            {
                m_dicCombo[(row, column)] = value;
                m_dicByRow[row][column] = value;
                m_dicByColumn[column][row] = value;
            }
            else Add(row, column, value);
        }
    }

    /// <summary>
    /// Gets a collection of all index keys
    /// </summary>
    public IEnumerable<(TKeyRows, TKeyColumns)> Keys { get { return m_dicCombo.Keys; } }

    /// <summary>
    /// Gets a collection of the row-by index keys
    /// </summary>
    public IEnumerable<TKeyRows> RowKeys { get { return m_dicByRow.Keys; } }

    /// <summary>
    /// Gets a collection of the column-by index keys
    /// </summary>
    public IEnumerable<TKeyColumns> ColumnKeys { get { return m_dicByColumn.Keys; } }

    /// <summary>
    /// Gets a collection of all values in the cells of the cross table
    /// </summary>
    public IEnumerable<TValue> Values { get { return m_dicCombo.Values; } }
    #endregion

    #region Access
    /// <summary>
    /// Gets the entire cross table formatted as a row-oriented dictionary
    /// </summary>
    public IReadOnlyDictionary<TKeyRows, IReadOnlyDictionary<TKeyColumns, TValue>> Rows => m_dicByRow.ToDictionary(kvp => kvp.Key, kvp => kvp.Value as IReadOnlyDictionary<TKeyColumns, TValue>);

    /// <summary>
    /// Gets the entire crosstable formatted as a column-oriented dictionary
    /// </summary>
    public IReadOnlyDictionary<TKeyColumns, IReadOnlyDictionary<TKeyRows, TValue>> Columns => m_dicByColumn.ToDictionary(kvp => kvp.Key, kvp => kvp.Value as IReadOnlyDictionary<TKeyRows, TValue>);

    /// <summary>
    /// Converts the cross table to a 2d array (unsorted)
    /// </summary>
    public TValue[,] ToArray()
    {
        // The array covers every row key against every column key, so each pair must have a cell
        // or ElementAt throws. For example, 2 rows and 3 columns give a 2 by 3 array that needs
        // all 6 cells.
        TValue[,] aNew = new TValue[m_dicByRow.Count, m_dicByColumn.Count];
        for (int i = 0; i < m_dicByRow.Count; i++)
        {
            for (int j = 0; j < m_dicByColumn.Count; j++)
            {
                aNew[i, j] = ElementAt(i, j);
            }
        }
        return aNew;
    }

    /// <summary>
    /// Converts the cross table to a 2d array (unsorted)
    /// </summary>
    public T[,] ToArray<T>()
    {
        // The check runs before any conversion, so an unsuitable T fails once with an
        // ArgumentException instead of failing partway through the loop.
        if (!typeof(T).IsAssignableFrom(typeof(TValue)))
        {
            throw new ArgumentException("Values in the cross table cannot be converted to the specified type.", nameof(T));
        }

        T[,] aNew = new T[m_dicByRow.Count, m_dicByColumn.Count];
        for (int i = 0; i < m_dicByRow.Count; i++)
        {
            for (int j = 0; j < m_dicByColumn.Count; j++)
            {
                // The check above makes every value assignable to T, so a plain cast suffices,
                // and a null cell stays null.
                aNew[i, j] = (T)(object)ElementAt(i, j);
            }
        }
        return aNew;
    }

    /// <summary>
    /// Converts the cross table to a single dictionary with tuple keys
    /// </summary>
    public IReadOnlyDictionary<(TKeyRows, TKeyColumns), TValue> ToTupleDictionary()
    {
        // This returns the internal dictionary itself behind a read-only interface, so it reflects
        // later changes to this table.
        return m_dicCombo;
    }
    #endregion

    #region Query
    /// <summary>
    /// Returns whether a cell value at the specified row and column exists
    /// </summary>
    /// <param name="row">Row indexer</param>
    /// <param name="column">Column indexer</param>
    public bool ContainsKeys(TKeyRows row, TKeyColumns column)
    {
        return m_dicCombo.ContainsKey((row, column));
    }

    /// <summary>
    /// Returns whether a row contains a value
    /// </summary>
    /// <param name="row">Row indexer</param>
    public bool ContainsRowKey(TKeyRows row)
    {
        return m_dicByRow.ContainsKey(row);
    }

    /// <summary>
    /// Returns whether a column contains a value
    /// </summary>
    /// <param name="column">Column indexer</param>
    public bool ContainsColumnKey(TKeyColumns column)
    {
        return m_dicByColumn.ContainsKey(column);
    }

    /// <summary>
    /// returns whether a value exists in the crosstable
    /// </summary>
    /// <param name="value">value to search cells for</param>
    public bool ContainsValue(TValue value)
    {
        return m_dicCombo.ContainsValue(value);
    }

    /// <summary>
    /// Gets the value at a row and column indexer
    /// </summary>
    /// <param name="row">Row indexer</param>
    /// <param name="column">Column indexer</param>
    /// <param name="value">Value in that cell</param>
    public bool TryGetValue(TKeyRows row, TKeyColumns column, out TValue value)
    {
        return m_dicCombo.TryGetValue((row, column), out value);
    }

    /// <summary>
    /// Gets the value at the specified row and column indices (not indexers)
    /// </summary>
    /// <param name="iRow">Row index</param>
    /// <param name="iColumn">Column index</param>
    public TValue ElementAt(int iRow, int iColumn)
    {
        // Positions follow the enumeration order of the row and column dictionaries, not any key
        // order, so index 0 is simply the first row key stored. Each call walks the dictionary
        // from the start to reach the position.
        var rowKey = m_dicByRow.ElementAt(iRow).Key;
        var columnKey = m_dicByColumn.ElementAt(iColumn).Key;
        // Throws KeyNotFoundException when that row and column pair has no cell, because the
        // combined dictionary holds only cells that were added.
        return this[rowKey, columnKey];
    }

    /// <summary>
    /// Counts the number of occurrences of every value broken down by row
    /// </summary>
    /// <returns>A crosstable of value counts for each row</returns>
    /// <remarks>Cells holding <see langword="null"/> are not counted, as a <see langword="null"/> value cannot key the result</remarks>
    public CrossTable<TKeyRows, TValue, int> CountCellsByRow()
    {
        CrossTable<TKeyRows, TValue, int> xtByRow = new();
        // Distinct is deferred, so it is evaluated again for each row. The cells are not changed
        // during the loop, so each pass yields the same set.
        IEnumerable<TValue> distinctValues = m_dicCombo.Values.Where(v => v != null).Distinct();
        foreach (var kvpRow in m_dicByRow)
        {
            foreach (TValue value in distinctValues)
            {
                // A non-null cell is compared with its own Equals, so a null cell never matches a
                // counted value. Every distinct value gets an entry in every row, including a count
                // of 0 where it does not occur.
                var iCount = m_dicByRow[kvpRow.Key].Count(kvp => kvp.Value?.Equals(value)??false);
                xtByRow.Add(kvpRow.Key, value, iCount);
            }
        }
        return xtByRow;
    }

    /// <summary>
    /// Counts the number of occurrences of every value broken down by column
    /// </summary>
    /// <returns>A crosstable of value counts for each column</returns>
    /// <remarks>Cells holding <see langword="null"/> are not counted, as a <see langword="null"/> value cannot key the result</remarks>
    public CrossTable<TValue, TKeyColumns, int> CountCellsByColumn()
    {
        CrossTable<TValue, TKeyColumns, int> xtByColumn = new();
        IEnumerable<TValue> distinctValues = m_dicCombo.Values.Where(v => v != null).Distinct();
        foreach (var kvpColumn in m_dicByColumn)
        {
            foreach (TValue value in distinctValues)
            {
                // Same matching rule as CountCellsByRow. The result uses values as row keys and
                // columns as column keys; null values were left out above, as they cannot be keys.
                var iCount = m_dicByColumn[kvpColumn.Key].Count(kvp => kvp.Value?.Equals(value)??false);
                xtByColumn.Add(value, kvpColumn.Key, iCount);
            }
        }
        return xtByColumn;
    }

    /// <summary>
    /// Counts the number of occurrences of every value in the crosstable
    /// </summary>
    /// <returns>A dict of value counts for the entire crosstable</returns>
    /// <remarks>Cells holding <see langword="null"/> are not counted, as a <see langword="null"/> value cannot key the result</remarks>
    public Dictionary<TValue, int> CountCells()
    {
        // The values become dictionary keys, so null cell values are left out.
        return m_dicCombo.Where(kvp => kvp.Value != null).GroupBy(kvp => kvp.Value).ToDictionary(grp => grp.Key, grp => grp.Count());
    }
    #endregion

    #region Slicing
    /// <summary>
    /// Slices the cross table along a row and returns a one-dimensional dictionary
    /// </summary>
    /// <param name="row">Key index of row</param>
    public IReadOnlyDictionary<TKeyColumns, TValue> SliceRow(TKeyRows row)
    {
        // Throws KeyNotFoundException for an unknown row. The result is the live inner dictionary,
        // not a copy.
        return m_dicByRow[row];
    }

    /// <summary>
    /// Slices the cross table along a column and returns a one-dimensional dictionary
    /// </summary>
    /// <param name="column">Key index of column</param>
    public IReadOnlyDictionary<TKeyRows, TValue> SliceColumn(TKeyColumns column)
    {
        return m_dicByColumn[column];
    }
    #endregion
    #endregion

    #region Modifying
    /// <summary>
    /// Adds the specified value to the cross table at the specified row and column indices
    /// </summary>
    /// <param name="row">Key of row to use</param>
    /// <param name="column">Key of column to use</param>
    /// <param name="value">Value to add to the cross table</param>
    public void Add(TKeyRows row, TKeyColumns column, TValue value)
    {
        // The combined dictionary is written first, so a duplicate pair throws before either
        // per-row or per-column dictionary is touched. This keeps all three in step.
        m_dicCombo.Add((row, column), value);
        if (!m_dicByRow.TryGetValue(row, out var dicColumn))
        {
            dicColumn = new Dictionary<TKeyColumns, TValue>();
            m_dicByRow.Add(row, dicColumn);
        }
        dicColumn.Add(column, value);
        if (!m_dicByColumn.TryGetValue(column, out var dicRow))
        {
            dicRow = new Dictionary<TKeyRows, TValue>();
            m_dicByColumn.Add(column, dicRow);
        }
        dicRow.Add(row, value);
    }

    /// <summary>
    /// Removes the cell and all indices that have no more values from the cross table
    /// </summary>
    /// <param name="row">Row indexer to remove cell from</param>
    /// <param name="column">Column indexer to remove cell from</param>
    public bool Remove(TKeyRows row, TKeyColumns column)
    {
        // Return here if we can't remove the cell
        if (!m_dicCombo.Remove((row, column))) { return false; }
        // Use indexers to remove cells in row and column dicts
        m_dicByRow[row].Remove(column);
        // A row or column with no cells left is dropped, so RowCount and ColumnCount count only
        // keys that still hold a cell.
        if (m_dicByRow[row].Count == 0) { m_dicByRow.Remove(row); }
        m_dicByColumn[column].Remove(row);
        if (m_dicByColumn[column].Count == 0) { m_dicByColumn.Remove(column); }
        return true;
    }

    /// <summary>
    /// Removes all cells of the specified row from the cross table
    /// </summary>
    /// <param name="row">Row indexer to remove cells from</param>
    public bool RemoveRow(TKeyRows row)
    {
        // Return here if we can't remove the row
        if (!m_dicByRow.Remove(row)) { return false; }
        // The matching keys are copied with ToList before removing, because removing from a
        // dictionary while enumerating its Keys would throw. Matching uses Equals on the row key.
        foreach ((TKeyRows rowkey, TKeyColumns collKey) in m_dicCombo.Keys.Where(tu => tu.Item1.Equals(row)).ToList())
            m_dicCombo.Remove((rowkey, collKey));
        // The column entries are copied with ToList, so a column left with no cells can be
        // dropped during the loop.
        foreach (var kvp in m_dicByColumn.ToList())
        {
            kvp.Value.Remove(row);
            if (kvp.Value.Count == 0) { m_dicByColumn.Remove(kvp.Key); }
        }
        return true;
    }

    /// <summary>
    /// Removes all cells of the specified column from the cross table
    /// </summary>
    /// <param name="column">Column indexer to remove cells from</param>
    public bool RemoveColumn(TKeyColumns column)
    {
        // Return here if we can't remove the column
        if (!m_dicByColumn.Remove(column)) { return false; }
        // Same as RemoveRow. The keys are copied first so the removals do not break the
        // enumeration.
        foreach ((TKeyRows rowKey, TKeyColumns columnKey) in m_dicCombo.Keys.Where(tu => tu.Item2.Equals(column)).ToList())
            m_dicCombo.Remove((rowKey, columnKey));
        // The row entries are copied with ToList, so a row left with no cells can be dropped.
        foreach (var kvp in m_dicByRow.ToList())
        {
            kvp.Value.Remove(column);
            if (kvp.Value.Count == 0) { m_dicByRow.Remove(kvp.Key); }
        }
        return true;
    }

    /// <summary>
    /// Removes all cells of the cross table
    /// </summary>
    public void Clear()
    {
        m_dicCombo.Clear();
        m_dicByRow.Clear();
        m_dicByColumn.Clear();
    }
    #endregion

    /// <summary>
    /// Enumerates the cells in the order of the combined dictionary.
    /// </summary>
    public IEnumerator<KeyValuePair<(TKeyRows, TKeyColumns), TValue>> GetEnumerator()
    {
        return m_dicCombo.GetEnumerator();
    }

    #region Interface implementations
    IEnumerator IEnumerable.GetEnumerator()
    {
        return m_dicCombo.GetEnumerator();
    }
    #endregion
}
