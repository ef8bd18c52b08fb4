using Eldevia.Selsaria.ModellingEngine;
using System;
using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.DataExchange
{
    // --------------------------------------------------------- CLASS ---------
    /// <summary>
    /// What import and export jobs share: the instance model, the column mappings and the layout
    /// of the delimited text file. The defaults are those that the import and export dialogs show
    /// first.
    /// </summary>
    public abstract class TabularExchangeJob
    {
        // ------------------------------------- private instance fields -------
        private bool m_bUseColumnHeaders = true;

        // ----------------------------------------------- construction --------
        protected TabularExchangeJob(InstanceModel imo)
        {
            if (imo == null)
            {
                throw new ArgumentNullException("imo", "The specified instance model is null.");
            }

            InstanceModel = imo;
            ColumnMappings = new ColumnMappingCollection();
        }

        // ------------------------------------------- public operations -------
        public InstanceModel InstanceModel { get; private set; }
        public ColumnMappingCollection ColumnMappings { get; private set; }
        /// <summary>
        /// With headers, the first line of the file holds the column names. The subclass is told
        /// only when the value really changes, since the dialogs set it again on every edit.
        /// </summary>
        public bool UseColumnHeaders
        {
            get { return m_bUseColumnHeaders; }
            set
            {
                if (value != m_bUseColumnHeaders)
                {
                    m_bUseColumnHeaders = value;
                    NotifyChangeUseColumnHeaders();
                }
            }
        }
        /// <summary>
        /// With row identifiers, the first column of every line holds the object's identifier.
        /// </summary>
        public bool UseRowObjectIdentifiers { get; set; } = true;
        /// <summary>
        /// With multilingual texts, a multilingual cell holds every translation as "text|language",
        /// the translations separated by LanguageSeparator.
        /// </summary>
        public bool UseMultilingualTexts { get; set; } = true;
        public string ColumnSeparator { get; set; } = ",";
        public string ValueDelimiterBegin { get; set; } = string.Empty;
        public string ValueDelimiterEnd { get; set; } = string.Empty;
        public string CollectionSeparator { get; set; } = ";";
        public string LanguageSeparator { get; set; } = ":";
        public Object DefaultPerspectiveQualifier { get; set; }
        public Object DefaultPhaseQualifier { get; set; }

        public void ClearColumnMappings()
        {
            ColumnMappings.Clear();
        }
        public void DeleteColumnMapping(ColumnMapping cm)
        {
            ColumnMappings.Remove(cm);
        }

        // ------------------------------------- internal operations -----------
        internal virtual void NotifyChangeUseColumnHeaders()
        {
        }
        internal virtual void EnsureCanUseColumnMappingFeature(Feature feat)
        {
            if (feat == null)
            {
                throw new ArgumentNullException("feat", "The specified feature is null.");
            }
            // Properties have no values in an instance model, so there is nothing to read or write.
            if (feat is Property)
            {
                throw new InvalidOperationException("Properties cannot be mapped to columns.");
            }
        }
        internal virtual void EnsureCanUseColumnMappingName(string strColumnName)
        {
            if (strColumnName == null)
            {
                throw new ArgumentNullException("strColumnName", "The specified column name is null.");
            }
        }
        internal virtual void EnsureCanUseColumnMappingIndex(int iColumnIndex)
        {
        }

        // ------------------------------------ protected operations -----------
        protected void EnsurePropertiesAreValid()
        {
            if (string.IsNullOrEmpty(ColumnSeparator))
            {
                throw new InvalidOperationException("Please specify a column separator.");
            }
            if (UseMultilingualTexts && string.IsNullOrEmpty(LanguageSeparator))
            {
                throw new InvalidOperationException("Please specify a language separator, or do not use multilingual texts.");
            }
        }
    }
}
