using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Basics.DataProcessing
{
  /// <summary>
  /// A class that prepares a text table, providing a stub for other classes.
  /// </summary>
  public class TextTableBuilder
  {
    /// <summary>
    /// Default constructor for the text table builder.
    /// </summary>
    /// <param name="strItemSeparator">String used to separate elements in a same row.</param>
    public TextTableBuilder(string strItemSeparator = "\t")
    {
      m_strsColumns = new List<string>();
      m_strssRows = new List<List<string>>();
      ItemSeparator = strItemSeparator;
    }


    /// <summary>
    /// The string used to separate elements in a same row (default is a tab).
    /// </summary>
    public string ItemSeparator { get; set; }


    /// <summary>
    /// The text table.
    /// </summary>
    public string Text
    {
      get
      {
        string strHeaders = string.Join(ItemSeparator, m_strsColumns);
        // Rows have no trailing newline. With no rows, the text is the header line followed by one
        // newline.
        string strRows = string.Join(Environment.NewLine, m_strssRows.Select((strsRow) => string.Join(ItemSeparator, strsRow)));

        return $"{strHeaders}{Environment.NewLine}{strRows}";
      }
    }


    /// <summary>
    /// Adds a number of columns to the table.
    /// </summary>
    /// <param name="strsColumns">The names of the columns to be added.</param>
    /// <exception cref="InvalidOperationException">Thrown when rows have already been added.</exception>
    public void AddColumns(params string[] strsColumns)
    {
      // Columns are fixed once a row exists, so every stored row keeps the column count.
      if (m_strssRows.Count > 0)
        throw new InvalidOperationException("The text table builder already has some rows.");

      foreach (string strIn in strsColumns)
      {
        // Only tab, CR and LF are removed, so a custom ItemSeparator inside a value is kept.
        string strCell = SanitiseString(strIn);
        m_strsColumns.Add(strCell);
      }
    }


    /// <summary>
    /// Begins a new row.
    /// </summary>
    public void BeginRow()
    {
      // Replaces any unfinished row and drops its items.
      m_strsCurrentRow = new(m_strsColumns.Count);
    }


    /// <summary>
    /// Ends a row.
    /// </summary>
    /// <exception cref="InvalidOperationException">Thrown when the number of items in the row differs from the number of columns.</exception>
    public void EndRow()
    {
      // Must follow BeginRow, because the current row is null otherwise.
      if (m_strsCurrentRow.Count != m_strsColumns.Count)
        throw new InvalidOperationException($"The text table builder has {m_strsColumns.Count} columns, " +
                                            $"but {m_strsCurrentRow.Count} items have been added for this row.");

      m_strssRows.Add(m_strsCurrentRow);
      // Cleared so that no items can be added to a stored row without a new BeginRow.
      m_strsCurrentRow = null!;
    }


    /// <summary>
    /// Adds some items to the current row.
    /// </summary>
    /// <param name="strsItems">The values to be added.</param>
    public void AddRowItems(params string[] strsItems)
    {
      // Requires BeginRow first. Items may be added over several calls before EndRow.
      foreach (string strIn in strsItems)
      {
        string strItem = SanitiseString(strIn);
        m_strsCurrentRow.Add(strItem);
      }
    }


    /// <summary>
    /// Adds a whole row to a table.
    /// </summary>
    /// <param name="strsItems">The values to be added.</param>
    public void AddFullRow(params string[] strsItems)
    {
      BeginRow();
      AddRowItems(strsItems);
      EndRow();
    }


    /// <summary>
    /// Helper method to remove prohibited characters from items.
    /// </summary>
    /// <param name="strInput">String as provided by the user.</param>
    /// <returns>A string where prohibited cahracters have been removed.</returns>
    private static string SanitiseString(string strInput)
    {
      // Characters are removed rather than replaced, so a tab between two words joins them.
      // Surrounding spaces are trimmed afterwards.
      return strInput.Replace("\n", string.Empty)
                     .Replace("\r", string.Empty)
                     .Replace("\t", string.Empty)
                     .Trim();
    }


    #region Private fields

    private readonly List<string> m_strsColumns;

    private readonly List<List<string>> m_strssRows;

    private List<string>? m_strsCurrentRow;

    #endregion
  }
}
