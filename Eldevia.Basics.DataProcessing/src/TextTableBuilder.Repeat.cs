using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Basics.DataProcessing {
    /// <summary>
    /// Provides functionality to format a table of text data.
    /// </summary>
    public class TextTableBuilder {
        /// <summary>
        /// Initializes a new instance of a writer for tables of text data.
        /// </summary>
        /// <param name="strItemSeparator">[<b>Optional;</b> defaults to <c>"\t"</c>.] The separator string to be used for the individual columns.</param>
        public TextTableBuilder(string strItemSeparator = "\t") {
            m_strsColumns = new List<string>();
            m_strssRows = new List<List<string>>();
            // The separator is read only when Text is built, so a later change applies to the
            // header and every row.
            ItemSeparator = strItemSeparator;
        }

        private readonly List<string> m_strsColumns;
        private readonly List<List<string>> m_strssRows;
        private List<string> m_strCurrentRow;

        /// <summary>
        /// Gets or sets the separator string to be used for the individual columns.
        /// </summary>
        public string ItemSeparator { get; set; }

        /// <summary>
        /// Gets the fully built text.
        /// </summary>
        public string Text {
            get {
                string strHeader = string.Join(ItemSeparator, m_strsColumns);
                string strBody = string.Join(Environment.NewLine,
                        m_strssRows.Select(strsRow => string.Join(ItemSeparator, strsRow)));
                // With no rows, the text is the header followed by a trailing line break.
                return strHeader + Environment.NewLine + strBody;
            }
        }

        /// <summary>
        /// Add table columns.
        /// </summary>
        public void AddColumns(params string[] strsColumns) {
            // Columns are locked once a row is committed, so every stored row keeps the column
            // count checked in EndRow.
            if (m_strssRows.Count > 0)
                throw new InvalidOperationException("The text table builder already has some rows.");

            m_strsColumns.AddRange(strsColumns);
        }

        /// <summary>
        /// Starts a new row.
        /// </summary>
        public void BeginRow() {
            // Any unfinished row is discarded. Both AddRowItems and EndRow need this call first,
            // because the current row is null otherwise.
            m_strCurrentRow = new List<string>(m_strsColumns.Count);
        }

        /// <summary>
        /// Ends a row.
        /// </summary>
        public void EndRow() {
            if (m_strCurrentRow.Count != m_strsColumns.Count)
                throw new InvalidOperationException(
                    $"The text table builder has {m_strsColumns.Count} columns, but {m_strCurrentRow.Count} items have been added for this row.");
            m_strssRows.Add(m_strCurrentRow);
            // Clearing the row forces a new BeginRow before more items can be added.
            m_strCurrentRow = null;
        }

        /// <summary>
        /// Adds values to the current row.
        /// </summary>
        /// <param name="strsItems">The items to add.</param>
        public void AddRowItems(params string[] strsItems) {
            foreach (string strItem in strsItems)
                m_strCurrentRow.Add(strItem ?? string.Empty);
        }

        /// <summary>
        /// Adds a complete row.
        /// </summary>
        /// <param name="strsItems">The items to add.</param>
        public void AddFullRow(params string[] strsItems) {
            BeginRow();
            AddRowItems(strsItems);
            EndRow();
        }
    }
}
