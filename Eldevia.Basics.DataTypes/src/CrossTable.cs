/*
 * Stores values keyed by a row key and a column key in three dictionaries kept in step: one keyed
 * by the pair, one by row holding each row's cells by column, and one by column holding each
 * column's cells by row. Add, the indexer setter and the remove methods each update all three, so
 * a pair present in one is present in the others. Lookups by pair go to the pair dictionary, while
 * slicing, per-row or per-column counting and positional access read the row or column
 * dictionaries. Removal drops emptied rows and columns, so RowCount and ColumnCount count only
 * keys with at least one cell.
 */
using System.Collections;

namespace Eldevia.Basics.DataTypes;

public class CrossTable<TKeyRows, TKeyColumns, TValue>
    : IEnumerable<KeyValuePair<(TKeyRows, TKeyColumns), TValue>>
    where TKeyRows : notnull
    where TKeyColumns : notnull
{
    // -----------------------------------------------------------
    // Collections
    // -----------------------------------------------------------

    private readonly Dictionary<(TKeyRows, TKeyColumns), TValue> m_dicCombo;

    // Structure for faster row access
    private readonly Dictionary<TKeyRows, Dictionary<TKeyColumns, TValue>> m_dicByRow;

    // Structure for column slicing
    private readonly Dictionary<TKeyColumns, Dictionary<TKeyRows, TValue>> m_dicByColumn;


    // -----------------------------------------------------------
    // ctor
    // -----------------------------------------------------------

    public CrossTable() :
        this(10, 10)
    {
    }

    public CrossTable(
        int iRowCapacity,
        int iColumnCapacity)
    {
        // The pair dictionary is presized for a full grid, so the defaults of 10 and 10 reserve
        // room for 100 pairs.
        m_dicCombo = new(iRowCapacity * iColumnCapacity);
        m_dicByRow = new(iRowCapacity);
        m_dicByColumn = new(iColumnCapacity);
    }

    /// <summary>
    /// The row capacity takes the entry count and the column capacity 1, so the pair dictionary is
    /// sized to the entry count rather than its square.
    /// </summary>
    public CrossTable(
        IDictionary<(TKeyRows, TKeyColumns), TValue> dicSource) :
        this(dicSource.Count, 1)
    {
        foreach (var kvp in dicSource)
        {
            // A repeated pair cannot arise here because the source dictionary already has unique
            // keys.
            Add(kvp.Key.Item1, kvp.Key.Item2, kvp.Value);
        }
    }

    /// <summary>
    /// Capacity is the source's row count times its column count, so a 3-row, 4-column source
    /// presizes 12 pairs.
    /// </summary>
    public CrossTable(
        CrossTable<TKeyRows, TKeyColumns, TValue> xtSource) :
        this(xtSource.RowKeys.Count(),
             xtSource.ColumnKeys.Count())
    {
        foreach (var kvp in xtSource)
        {
            Add(kvp.Key.Item1, kvp.Key.Item2, kvp.Value);
        }
    }

    public override string ToString() =>
        $"{RowCount} rows, {ColumnCount} columns, {Count} items";


    // -----------------------------------------------------------
    // Properties
    // -----------------------------------------------------------

    public int Count => m_dicCombo.Count;

    public int RowCount => m_dicByRow.Count;

    public int ColumnCount => m_dicByColumn.Count;

    public TValue this[TKeyRows row, TKeyColumns column]
    {
        // Reading a missing pair throws KeyNotFoundException from the pair dictionary, unlike
        // TryGetValue.
        get => m_dicCombo[(row, column)];
        set
        {
            // An existing pair is overwritten in all three dictionaries in place, while a new pair
            // goes through Add, which creates the row and column entries as needed.
            if (m_dicCombo.ContainsKey((row, column)))
            {
                // The combo has already been registered.
                m_dicCombo[(row, column)] = value;
                m_dicByRow[row][column] = value;
                m_dicByColumn[column][row] = value;
            }
            else
            {
                Add(row, column, value);
            }
        }
    }

    public IEnumerable<(TKeyRows, TKeyColumns)> Keys => m_dicCombo.Keys;

    public IEnumerable<TKeyRows> RowKeys => m_dicByRow.Keys;

    public IEnumerable<TKeyColumns> ColumnKeys => m_dicByColumn.Keys;

    public IEnumerable<TValue> Values => m_dicCombo.Values;

    /// <summary>
    /// A new outer dictionary is built on each access, but its values are the live per-row
    /// dictionaries, so later changes to the table show through them.
    /// </summary>
    public IReadOnlyDictionary<TKeyRows, IReadOnlyDictionary<TKeyColumns, TValue>> Rows =>
        (m_dicByRow.ToDictionary(
            kvp => kvp.Key,
            kvp => (IReadOnlyDictionary<TKeyColumns, TValue>)kvp.Value));

    /// <summary>
    /// Same as Rows: a fresh outer dictionary wrapping the live per-column dictionaries.
    /// </summary>
    public IReadOnlyDictionary<TKeyColumns, IReadOnlyDictionary<TKeyRows, TValue>> Columns =>
        (m_dicByColumn.ToDictionary(
            kvp => kvp.Key,
            kvp => (IReadOnlyDictionary<TKeyRows, TValue>)kvp.Value));


    // -----------------------------------------------------------
    // Methods
    // -----------------------------------------------------------

    public TValue[,] ToArray()
    {
        // Positions follow the enumeration order of the row and column dictionaries, and each cell
        // is looked up by key, so every row and column combination must hold a value or the lookup
        // throws; a 2-by-3 table with only 5 cells fails.
        var aR = new TValue[m_dicByRow.Count, m_dicByColumn.Count];

        for (int i = 0; i < m_dicByRow.Count; i++)
        {
            for (int j = 0; j < m_dicByColumn.Count; j++)
            {
                aR[i, j] = ElementAt(i, j);
            }
        }

        return aR;
    }

    public T[,] ToArray<T>()
    {
        // Only conversions that reflection treats as assignable pass, such as to a base type, an
        // interface or object; numeric widening such as int to long is rejected.
        if (!typeof(T).IsAssignableFrom(typeof(TValue)))
        {
            throw new ArgumentException(
                "Values in the cross table cannot be converted to the specified type.",
                nameof(T));
        }

        var aR = new T[m_dicByRow.Count, m_dicByColumn.Count];

        for (int i = 0; i < m_dicByRow.Count; i++)
        {
            for (int j = 0; j < m_dicByColumn.Count; j++)
            {
                // Going through object boxes value-type cells, so the cast to T works for the
                // assignable cases allowed above.
                aR[i, j] = (T)(object)ElementAt(i, j);
            }
        }

        return aR;
    }

    /// <summary>
    /// Returns the internal pair dictionary itself, not a copy, so it reflects later changes to the
    /// table.
    /// </summary>
    public IReadOnlyDictionary<(TKeyRows, TKeyColumns), TValue> ToTupleDictionary() =>
        m_dicCombo;

    public bool ContainsKeys(TKeyRows row, TKeyColumns column) =>
        m_dicCombo.ContainsKey((row, column));

    public bool ContainsRowKey(TKeyRows row) =>
        m_dicByRow.ContainsKey(row);

    public bool ContainsColumnKey(TKeyColumns column) =>
        m_dicByColumn.ContainsKey(column);

    public bool ContainsValue(TValue value) =>
        m_dicCombo.ContainsValue(value);

    public bool TryGetValue(
        TKeyRows row,
        TKeyColumns column,
        out TValue value) =>
        m_dicCombo.TryGetValue((row, column), out value);

    /// <summary>
    /// Positions are resolved to keys by walking each dictionary's enumeration, which costs time
    /// proportional to the index; ToArray calls this once per cell.
    /// </summary>
    public TValue ElementAt(int iRow, int iColumn)
    {
        var rowKey = m_dicByRow.ElementAt(iRow).Key;
        var colKey = m_dicByColumn.ElementAt(iColumn).Key;
        return this[rowKey, colKey];
    }

    public CrossTable<TKeyRows, TValue, int> CountCellsByRow()
    {
        var xt = new CrossTable<TKeyRows, TValue, int>();
        // Null cells are not counted, as a null value cannot key the result.
        var values = m_dicCombo.Values.Where(v => v != null).Distinct(); // dictionary does not implement distinct

        foreach (var row in m_dicByRow.Keys)
        {
            // The values query is deferred, so it is re-evaluated for each row. Every row gets a
            // cell for every distinct value, zero counts included: a row holding a=1 and b=1,
            // against values 1 and 2, yields (row,1)=2 and (row,2)=0.
            foreach (var value in values)
            {
                int count = m_dicByRow[row].Count(
                    kvp => EqualityComparer<TValue>.Default.Equals(kvp.Value, value));
                xt.Add(row, value, count);
            }
        }

        return xt;
    }

    public CrossTable<TValue, TKeyColumns, int> CountCellsByColumn()
    {
        var xt = new CrossTable<TValue, TKeyColumns, int>();
        // Null cells are not counted, as a null value cannot key the result.
        var values = m_dicCombo.Values.Where(v => v != null).Distinct(); // dictionary does not implement distinct

        foreach (var column in m_dicByColumn.Keys)
        {
            // Same pattern as CountCellsByRow, with each column's cells counted and the value used
            // as the row key.
            foreach (var value in values)
            {
                int count = m_dicByColumn[column].Count(
                    kvp => EqualityComparer<TValue>.Default.Equals(kvp.Value, value));
                xt.Add(value, column, count);
            }
        }

        return xt;
    }

    // Null cells are not counted, as a null value cannot key the result.
    public Dictionary<TValue, int> CountCells() =>
        m_dicCombo.Where(kvp => kvp.Value != null).GroupBy(kvp => kvp.Value)
            .ToDictionary(grp => grp.Key, grp => grp.Count());

    /// <summary>
    /// An unknown row throws KeyNotFoundException, and the returned dictionary is the live row, not
    /// a copy.
    /// </summary>
    public IReadOnlyDictionary<TKeyColumns, TValue> SliceRow(TKeyRows row) =>
        m_dicByRow[row];

    /// <summary>
    /// An unknown column throws KeyNotFoundException, and the returned dictionary is the live
    /// column.
    /// </summary>
    public IReadOnlyDictionary<TKeyRows, TValue> SliceColumn(TKeyColumns column) =>
        m_dicByColumn[column];

    public void Add(TKeyRows row, TKeyColumns column, TValue value)
    {
        // Adding to the pair dictionary first means a duplicate pair throws ArgumentException
        // before the row and column dictionaries are touched, keeping all three in step.
        m_dicCombo.Add((row, column), value);

        Dictionary<TKeyColumns, TValue> dicRow;
        // Row and column dictionaries are created on the first cell they hold.
        if (!(m_dicByRow.TryGetValue(row, out dicRow)))
        {
            dicRow = new();
            m_dicByRow.Add(row, dicRow);
        }
        dicRow.Add(column, value);

        Dictionary<TKeyRows, TValue> dicColumn;
        if (!(m_dicByColumn.TryGetValue(column, out dicColumn)))
        {
            dicColumn = new();
            m_dicByColumn.Add(column, dicColumn);
        }
        dicColumn.Add(row, value);
    }

    public bool Remove(TKeyRows row, TKeyColumns column)
    {
        // Only a pair present in the pair dictionary reaches the row and column lookups below, so
        // those lookups find their entries.
        if (!m_dicCombo.Remove((row, column)))
        {
            return false;
        }

        var dicRow = m_dicByRow[row];
        dicRow.Remove(column);
        // Dropping an emptied row keeps RowCount and RowKeys limited to rows that still have
        // cells; the column branch does the same for columns.
        if (dicRow.Count == 0)
        {
            m_dicByRow.Remove(row);
        }

        var dicColumn = m_dicByColumn[column];
        dicColumn.Remove(row);
        if (dicColumn.Count == 0)
        {
            m_dicByColumn.Remove(column);
        }

        return true;
    }

    public bool RemoveRow(TKeyRows row)
    {
        if (!(m_dicByRow.TryGetValue(row, out var value)))
        {
            return false;
        }

        // The loop changes the pair and column dictionaries but not this row's own dictionary, so
        // enumerating its keys stays valid; the row itself is removed after the loop.
        foreach (var column in value.Keys)
        {
            m_dicCombo.Remove((row, column));

            var dicColumn = m_dicByColumn[column];
            dicColumn.Remove(row);
            if (dicColumn.Count == 0)
            {
                m_dicByColumn.Remove(column);
            }
        }

        m_dicByRow.Remove(row);
        return true;
    }

    public bool RemoveColumn(TKeyColumns column)
    {
        if (!(m_dicByColumn.TryGetValue(column, out var value)))
        {
            return false;
        }

        // Mirrors RemoveRow with rows and columns swapped.
        foreach (var row in value.Keys)
        {
            m_dicCombo.Remove((row, column));

            var dicRow = m_dicByRow[row];
            dicRow.Remove(column);
            if (dicRow.Count == 0)
            {
                m_dicByRow.Remove(row);
            }
        }

        m_dicByColumn.Remove(column);
        return true;
    }

    public void Clear()
    {
        m_dicCombo.Clear();
        m_dicByRow.Clear();
        m_dicByColumn.Clear();
    }

    public IEnumerator<KeyValuePair<(TKeyRows, TKeyColumns), TValue>> GetEnumerator() =>
        m_dicCombo.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() =>
        m_dicCombo.GetEnumerator();
}
