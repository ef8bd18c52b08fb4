/*
 * Reads a delimited text file and turns each data row into a new object of a chosen concrete class
 * in the instance model, setting attribute values and adding association links from the cells. The
 * caller sets TargetClass, then calls InferColumnMappings (which, in header mode, also reads the
 * header row) and adjusts mappings before Import. Import validates the mappings, opens the file,
 * skips the header line if there is one, and hands each remaining line to ReadObject. ReadObject
 * splits the line with ParseFileLine, which uses the nested LineParser when values are wrapped in
 * delimiters, and converts cells with DecomposeCollection and UnFormatContent.
 */
using Eldevia.Selsaria.DataTypes;
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.DataExchange
{
    // --------------------------------------------------------- CLASS ---------
    public class TabularImportJob : TabularExchangeJob
    {
        // ------------------------------------- private instance fields -------
        private Class m_clTarget;  // null if not set
        /// <summary>
        /// Filled only by InitializeColumnMappings in header mode; name checks and per-row cell
        /// lookups depend on it, so headers must be inferred before name mappings are added or an
        /// import runs in that mode.
        /// </summary>
        private List<string> m_strsHeaders;  // null if unknown

        // ------------------------------------------- public operations -------
        public TabularImportJob(InstanceModel imo, string strSourceFilename) 
            : base(imo)
        {
            // The existence check happens once, at construction; the file is reopened later by
            // OpenReadStream for each read, so it can still fail then.
            if (!System.IO.File.Exists(strSourceFilename))
            {
                throw new ModelPersistenceException("File '" + strSourceFilename + "' cannot be found.");
            }

            SourceFilename = strSourceFilename;
            // Headers stay unknown until InferColumnMappings reads them, which makes name-based
            // mapping edits throw until then.
            m_strsHeaders = null;
        }
        public string SourceFilename { get; private set; }
        public Class TargetClass
        {
            get { return m_clTarget; }
            // Assigning a new class does not clear or revalidate the existing mappings; only the
            // check in EnsureCanUseColumnMappingFeature ties new features to the class.
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("TargetClass", "The specified target class is null.");
                }
                // Abstract classes are refused because every imported row creates an object of
                // exactly this class.
                if (value.IsAbstract)
                {
                    throw new ArgumentException("The specified target class is abstract. Import can only work on concrete classes.", "TargetClass");
                }

                m_clTarget = value;
            }
        }
        /// <summary>
        /// Replaces all current mappings with ones derived from the target class (and, in header
        /// mode, from the file's header row), so manual edits are lost.
        /// </summary>
        public void InferColumnMappings()
        {
            if (TargetClass == null)
            {
                throw new InvalidOperationException("Please specify a target class before attempting to infer column mappings.");
            }

            InitializeColumnMappings();
        }
        /// <summary>
        /// Name-based mapping for header mode; the index is passed as 0 because rows are matched by
        /// column name in that mode, not by position.
        /// </summary>
        public ColumnMapping AddColumnMapping(Feature feat, string strColumnName)
        {
            if (!UseColumnHeaders)
            {
                throw new InvalidOperationException("Column names cannot be used with UseColumnHeaders set to false.");
            }

            EnsureCanUseColumnMappingFeature(feat);
            EnsureCanUseColumnMappingName(strColumnName);

            ColumnMapping cm = new ColumnMapping(this, feat, strColumnName, 0);
            ColumnMappings.Add(cm);
            return cm;
        }
        /// <summary>
        /// Index-based mapping for headerless mode; the name is left empty and the index is
        /// 1-based, as EnsureCanUseColumnMappingIndex enforces.
        /// </summary>
        public ColumnMapping AddColumnMapping(Feature feat, int iColumnIndex)
        {
            if (UseColumnHeaders)
            {
                throw new InvalidOperationException("Column indexes cannot be used with UseColumnHeaders set to true.");
            }

            EnsureCanUseColumnMappingFeature(feat);
            EnsureCanUseColumnMappingIndex(iColumnIndex);

            ColumnMapping cm = new ColumnMapping(this, feat, string.Empty, iColumnIndex);
            ColumnMappings.Add(cm);
            return cm;
        }
        /// <summary>
        /// Reordering is refused in header mode, where each mapping finds its cell by name and list
        /// order does not pick columns.
        /// </summary>
        public void MoveColumnMappingUp(ColumnMapping cm)
        {
            if (UseColumnHeaders)
            {
                throw new InvalidOperationException("Column mappings cannot be moved with UseColumnHeaders set to true.");
            }

            ColumnMappings.Move(cm, -1);
        }
        public void MoveColumnMappingDown(ColumnMapping cm)
        {
            if (UseColumnHeaders)
            {
                throw new InvalidOperationException("Column mappings cannot be moved with UseColumnHeaders set to true.");
            }

            ColumnMappings.Move(cm, +1);
        }
        /// <summary>
        /// Returns the number of data lines read, each of which creates one object.
        /// </summary>
        public int Import()
        {
            if (TargetClass == null)
            {
                throw new InvalidOperationException("Please specify a target class before attempting to run the import job.");
            }
            // Validation runs in this order before the file is opened, so a bad configuration
            // fails without touching the model.
            EnsurePropertiesAreValid();
            // Headers that matched no usable feature get a null feature from
            // InitializeColumnMappings, so they must be completed or removed before importing.
            if (ColumnMappings.Any((cm) => cm.Feature == null))
            {
                throw new InvalidOperationException("Some column mappings do not specify a feature. Please make sure that all column mappings are complete before attemting to run the import job.");
            }
            // Example: three mappings naming only two distinct features give 2 < 3 and throw,
            // since two columns writing the same feature would conflict.
            if (ColumnMappings.Select(cm => cm.Feature).Distinct().Count() < ColumnMappings.Count)
            {
                throw new InvalidOperationException("Some column mappings specify duplicate features. Please make sure that all column mappings specify distinct features before attemting to run the import job.");
            }

            System.IO.StreamReader sr = OpenReadStream(SourceFilename);
            int iResult = 0;
            // Objects and links added before an exception in ReadObject stay in the model; the
            // finally block only closes the reader.
            try
            {
                // strip off header line from the file
                if (UseColumnHeaders)
                {
                    sr.ReadLine();
                }

                // read each remaining line as an object
                while (!sr.EndOfStream)
                {
                    ReadObject(sr);
                    ++iResult;
                }
            }
            finally
            {
                sr.Close();
            }
            return iResult;
        }
        // ------------------------------------- internal operations -----------
        internal override void NotifyChangeUseColumnHeaders()
        {
            // Switching between header and index mode clears all mappings, because name-based and
            // index-based mappings are not accepted side by side.
            ColumnMappings.Clear();
        }
        internal override void EnsureCanUseColumnMappingFeature(Feature feat)
        {
            base.EnsureCanUseColumnMappingFeature(feat);

            if (TargetClass == null)
            {
                throw new InvalidOperationException("Please specify the target class before you attempt to add or edit column mappings.");
            }
            // AllFeatures is used, so a feature counts as the target class's own here only if it
            // is in that collection.
            if (!TargetClass.AllFeatures.Contains(feat))
            {
                throw new InvalidOperationException("The provided feature does not belnong to the target class.");
            }
        }
        internal override void EnsureCanUseColumnMappingName(string strColumnName)
        {
            base.EnsureCanUseColumnMappingName(strColumnName);
            if (UseColumnHeaders)
            {
                // A null header list means InferColumnMappings has not yet run in header mode.
                if (m_strsHeaders == null)
                {
                    throw new InvalidOperationException("Please call InferColumnMappings() before you attempt to add or edit column mappings.");
                }
                // Names are checked against the header row as it was read at inference time, with
                // the identifier column already removed.
                if (!m_strsHeaders.Contains(strColumnName))
                {
                    throw new InvalidOperationException("The provided column name cannot be found in the source file.");
                }
            }
            else
            {
                throw new InvalidOperationException("Column names cannot be used with UseColumnHeaders set to false.");
            }
        }
        internal override void EnsureCanUseColumnMappingIndex(int iColumnIndex)
        {
            base.EnsureCanUseColumnMappingIndex(iColumnIndex);
            if (UseColumnHeaders)
            {
                throw new InvalidOperationException("Column indexes cannot be used with UseColumnHeaders set to true.");
            }
            // Indexes start at 1; ReadObject subtracts 1 to address the parsed column list.
            if (iColumnIndex < 1)
            {
                throw new InvalidOperationException("Column indexes must be equal or greater than 1.");
            }
        }

        // ------------------------------------- private operations ------------
        private void InitializeColumnMappings()
        {
            // Existing mappings are cleared first, so calling this twice does not duplicate
            // entries.
            ColumnMappings.Clear();
            if (UseColumnHeaders)
            {
                System.IO.StreamReader file = OpenReadStream(SourceFilename);
                try
                {
                    m_strsHeaders = ReadHeaders(file);
                    int iColumnIndex = 0;
                    foreach (string strHeader in m_strsHeaders)
                    {
                        // Each header is looked up as a feature name; a header that matches a
                        // Property is given no feature, like a header with no match, and must be
                        // completed by hand.
                        Feature feat = TargetClass.FindFeature(strHeader);
                        if (feat is Property)
                        {
                            feat = null;
                        }
                        // Indexes are counted from 1 in header order, even though header mode
                        // later looks cells up by name.
                        ++iColumnIndex;
                        ColumnMapping cm = new ColumnMapping(this, feat, strHeader, iColumnIndex);
                        ColumnMappings.Add(cm);
                    }
                }
                finally
                {
                    file.Close();
                }
            }
            else
            {
                int iColumnIndex = 0;
                // Without headers, non-Property features are mapped in alphabetical order of name
                // to columns 1, 2, 3, and so on; for example features Colour and Area map Area to
                // column 1 and Colour to column 2.
                foreach (Feature feat in TargetClass.AllFeatures
                    .Where(feat => !(feat is Property)) // not now, at least
                    .OrderBy(feat => feat.Name))
                {
                    ++iColumnIndex;
                    ColumnMapping cm = new ColumnMapping(this, feat, string.Empty, iColumnIndex);
                    ColumnMappings.Add(cm);
                }
            }
        }
        private System.IO.StreamReader OpenReadStream(string strFilename)
        {
            // A null or empty name is refused before the reader is built.
            if (string.IsNullOrEmpty(strFilename))
            {
                throw new FileSystemException("Please provide a valid file name.");
            }
            System.IO.StreamReader sr;
            try
            {
                sr = new System.IO.StreamReader(strFilename);
            }
            catch (Exception exc)
            {
                // Any failure to open, such as a missing file or denied access, is rethrown as a
                // FileSystemException carrying the original exception.
                throw new FileSystemException("The file '´" + strFilename + "' could not be opened.", exc);
            }

            return sr;
        }
        private List<string> ReadHeaders(System.IO.StreamReader sr)
        {
            // The line is trimmed of spaces first, so they never become part of the first or last
            // header. Tabs stay, since a tab may be the column separator of an empty first or last cell.
            string strLine = sr.ReadLine().Trim(' ');
            List<string> strsHeaders = ParseFileLine(strLine);
            // With row identifiers the first column holds object ids, not a feature, so its header
            // is dropped to keep header positions aligned with the data columns that ReadObject
            // keeps after removing the id.
            if (UseRowObjectIdentifiers)
            {
                strsHeaders.RemoveAt(0);
            }
            return strsHeaders;
        }
        private void ReadObject(System.IO.StreamReader sr)
        {
            // read a line
            string strLine = sr.ReadLine().Trim(' ');
            // Only spaces are trimmed here; see the note in ReadHeaders on why tabs are kept.
            List<string> strsColumns = ParseFileLine(strLine);

            string strId = string.Empty;
            // The identifier is removed from the column list so the remaining positions line up
            // with the headers and the 1-based mapping indexes.
            if (UseRowObjectIdentifiers)
            {
                // take off the identifier
                strId = strsColumns[0];
                strsColumns.RemoveAt(0);
            }

            Object obj;
            if (UseRowObjectIdentifiers)
            {
                // The identifier from the row is passed to the model so later rows can refer to
                // this object by name in association cells.
                obj = InstanceModel.AddNewObject(TargetClass, strId);
            }
            else
            {
                obj = InstanceModel.AddNewObject(TargetClass);
            }

            // for each ColumnMapping
            foreach (ColumnMapping cm in ColumnMappings)
            {
                // read out the text
                string strCellText;
                if (UseColumnHeaders)
                {
                    // The header position of the mapping's name picks the cell; because headers
                    // and cells have both lost the identifier column, the same position is valid
                    // in both lists.
                    strCellText = strsColumns[m_strsHeaders.FindIndex(str => str == cm.ColumnName)];
                }
                else
                {
                    strCellText = strsColumns[cm.ColumnIndex - 1]; // -1 for zero-basing
                }

                // add responses
                switch (cm.Feature)
                {
                    // A cell may hold several values joined by the collection separator; empty
                    // parts are skipped, so "a,,b" with separator "," gives two values, and a
                    // fully empty cell leaves the value set untouched.
                    case Attribute att:
                        IEnumerable<string> enuCollection = DecomposeCollection(strCellText);
                        object[] aobjValues = enuCollection.Where(str => str != string.Empty).Select(str => UnFormatContent(att, str)).ToArray();
                        if (aobjValues.Count() > 0)
                        {
                            obj.ValueSets[att].SetContents(aobjValues);
                        }
                        break;

                    // Each non-empty name in the cell is looked up as an existing object, and one
                    // link of the feature's association is created per name with the job's default
                    // phase and perspective qualifiers.
                    case SemiAssociation sas:
                        IEnumerable<string> enuNames = DecomposeCollection(strCellText);
                        foreach (string strName in enuNames)
                        {
                            if (strName != string.Empty)
                            {
                                Object objOther = InstanceModel.FindObject(strName);
                                Object objOrigin;
                                Object objDestination;
                                // A non-null AsPrimaryIn makes the row's object the origin of the
                                // link; otherwise the named object is the origin and the row's
                                // object is the destination.
                                if (sas.AsPrimaryIn != null)
                                {
                                    objOrigin = obj;
                                    objDestination = objOther;
                                }
                                else
                                {
                                    objOrigin = objOther;
                                    objDestination = obj;
                                }
                                InstanceModel.AddNewLink(sas.Association, objOrigin, objDestination, DefaultPhaseQualifier, DefaultPerspectiveQualifier);
                            }
                        }
                        break;

                    // Any feature kind other than an attribute or a semi-association stops the
                    // import with an exception.
                    default: throw new ArgumentOutOfRangeException("Feature");
                }
            }
        }
        private object UnFormatContent(Attribute att, string strText)
        {
            // The literal text "unknown" becomes a null value for every attribute type.
            if (strText == "unknown")
            {
                return null;
            }
            else
            {
                switch (att.Type)
                {
                    case SimpleDataType sdtBase:
                        switch (sdtBase.Base)
                        {
                            case BaseDataType.Boolean:
                                // Booleans must be exactly "true" or "false"; other spellings or
                                // casings throw.
                                switch (strText)
                                {
                                    case "true": return true;
                                    case "false": return false;
                                    default: throw new ArgumentOutOfRangeException("strText");
                                }

                            case BaseDataType.Number:
                                // Parsed with decimal.Parse using the current culture's number
                                // format, so the decimal separator depends on that culture.
                                return decimal.Parse(strText);

                            case BaseDataType.Time:
                                return FuzzyDateTime.FromStorable(strText);

                            case BaseDataType.Text:
                                if (att.IsMultilingual)
                                {
                                    MultilingualString mls = InstanceModel.NewMultilingualString();
                                    if (UseMultilingualTexts)
                                    {
                                        // Translations are joined by LanguageSeparator, and each
                                        // one is the text, a bar and the key used to index the
                                        // string; for example "Haus|de" sets the entry keyed "de"
                                        // to "Haus".
                                        string[] astrTranslations = strText.Split(new string[] { LanguageSeparator }, StringSplitOptions.None);
                                        foreach (string strTranslation in astrTranslations)
                                        {
                                            string[] astr = strTranslation.Split(new string[] { "|" }, StringSplitOptions.None);
                                            mls[astr[1]].Value = astr[0];
                                        }
                                    }
                                    else
                                    {
                                        // Without multilingual texts in the file, the whole cell
                                        // is handed to AssignFromSimple.
                                        mls.AssignFromSimple(strText);
                                    }
                                    return mls;
                                }
                                else
                                {
                                    return strText;
                                }

                            case BaseDataType.Data:
                                // Binary data is expected as Base64 text.
                                return ByteList.FromBase64(strText);

                            default: throw new ArgumentOutOfRangeException("Base");
                        }

                    case EnumeratedType etpBase:
                        // Enumerated values are matched by the item's absolute name.
                        return etpBase.FindEnumeratedItemByAbsoluteName(strText);

                    default: throw new ArgumentOutOfRangeException("Type");
                }
            }
        }
        private List<string> ParseFileLine(string strLine)
        {
            // unfortunately, we have to do something a little more complex 
            // if we have enclosing delimiters
            List<string> strsResult;
            // When no begin delimiter is set, a plain split is used; for example "x;y;" with
            // separator ";" yields "x", "y" and an empty last cell.
            if (string.IsNullOrWhiteSpace(ValueDelimiterBegin))
            {
                // just split
                strsResult = strLine.Split(new string[] { ColumnSeparator }, StringSplitOptions.None).ToList();
            }
            else
            {
                // call in the cavalry
                LineParser lp = new LineParser(strLine, ColumnSeparator, ValueDelimiterBegin, ValueDelimiterEnd);
                strsResult = lp.Parse();
            }
            return strsResult;
        }

        private IEnumerable<string> DecomposeCollection(string str)
        {
            if (string.IsNullOrEmpty(CollectionSeparator))
            {
                // we're export just one single value, i.e. no composite content
                return new string[] { str };
            }
            else
            {
                // Parts are not trimmed and empty parts are kept here; callers decide whether to
                // skip them.
                return str.Split(new string[] { CollectionSeparator }, StringSplitOptions.None);
            }
        }

        // -------------------------------- private nested classes -------------
        class LineParser
        {
            private readonly string m_strLine;
            private readonly string m_strColumnSeparator;
            private readonly string m_strValueDelimiterBegin;
            private readonly string m_strValueDelimiterEnd;

            /// <summary>
            /// Shared cursor into the line, advanced by Accept and GetUntil and reset at the start
            /// of each Parse call.
            /// </summary>
            private int m_iPos;  // the current line position

            internal LineParser(string strLine, string strColumnSeparator, string strValueDelimiterBegin, string strValueDelimiterEnd)
            {
                m_strLine = strLine;
                m_strColumnSeparator = strColumnSeparator;
                m_strValueDelimiterBegin = strValueDelimiterBegin;
                m_strValueDelimiterEnd = strValueDelimiterEnd;
            }

            /// <summary>
            /// Trace for the line "a","b" with quote delimiters and a comma separator: accept the
            /// quote (position 1), read until the next quote giving a (position 2), accept the
            /// quote and the comma, then read b the same way; the position reaches the line length
            /// of 7 and the loop ends with the list a, b.
            /// </summary>
            internal List<string> Parse()
            {
                List<string> strsResult = new List<string>();
                m_iPos = 0;
                while (true)
                {
                    Accept(m_strValueDelimiterBegin);
                    string strValue;
                    // With no end delimiter a value runs to the next column separator, so unquoted
                    // values work when only a begin delimiter is configured.
                    if (string.IsNullOrWhiteSpace(m_strValueDelimiterEnd))
                    {
                        strValue = GetUntil(m_strColumnSeparator);
                    }
                    else
                    {
                        strValue = GetUntil(m_strValueDelimiterEnd);
                    }
                    Accept(m_strValueDelimiterEnd);
                    strsResult.Add(strValue);
                    // Parsing stops only when a value ends exactly at the end of the line;
                    // anything else must be followed by a column separator, or Accept throws a
                    // FormatException.
                    if (m_iPos == m_strLine.Length) // we're finished
                    {
                        break;
                    }
                    Accept(m_strColumnSeparator);
                }
                return strsResult;
            }
            private void EatWhite()
            {
                while (m_iPos < m_strLine.Length && Char.IsWhiteSpace(m_strLine[m_iPos]))
                {
                    ++m_iPos;
                }
            }
            /// <summary>
            /// Consumes the expected text at the cursor or throws; an empty expectation is a no-op,
            /// which lets Parse pass unset delimiters unchanged.
            /// </summary>
            private void Accept(string strText)
            {
                if (string.IsNullOrEmpty(strText))
                {
                    return;
                }
                // Guards the Substring call: too few characters left to hold the expected text is
                // reported as premature end of input.
                if (m_iPos > m_strLine.Length - strText.Length)
                {
                    throw new FormatException("'" + strText + "' was expected, but the input text ended unexpectedly.");
                }
                string strActual = m_strLine.Substring(m_iPos, strText.Length);
                if (strActual != strText)
                {
                    throw new FormatException("'" + strText + "' was expected, but '" + strActual + "' was found instead.");
                }
                m_iPos += strText.Length;
            }
            /// <summary>
            /// Returns the text from the cursor up to, but not including, the stop text and moves
            /// the cursor there; if the stop text never occurs, the rest of the line is returned
            /// and the cursor lands at its end.
            /// </summary>
            private string GetUntil(string strStop)
            {
                // An empty stop text yields an empty value and does not move the cursor.
                if (string.IsNullOrEmpty(strStop))
                {
                    return string.Empty;
                }
                int iPosNext = m_strLine.IndexOf(strStop, m_iPos);
                string strResult;
                if (iPosNext == -1)
                {
                    strResult = m_strLine.Substring(m_iPos);
                }
                else
                {
                    strResult = m_strLine.Substring(m_iPos, iPosNext - m_iPos);
                }
                m_iPos += strResult.Length;
                return strResult;
            }
        }
    }
}
