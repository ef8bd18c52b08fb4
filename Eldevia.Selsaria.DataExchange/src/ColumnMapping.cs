using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Collections.Generic;

namespace Eldevia.Selsaria.DataExchange
{
    // --------------------------------------------------------- CLASS ---------
    /// <summary>
    /// Maps a feature of a class onto a column of a delimited text file: by header name when the
    /// job uses column headers, otherwise by 1-based position.
    /// </summary>
    public class ColumnMapping
    {
        // ------------------------------------- private instance fields -------
        private readonly TabularExchangeJob m_job;
        private Feature m_feat;  // null until the caller assigns one
        private string m_strColumnName;
        private int m_iColumnIndex;

        // ------------------------------------------- public operations -------
        public ColumnMapping(TabularExchangeJob job, Feature feat, string strColumnName, int iColumnIndex)
        {
            m_job = job;
            m_feat = feat;
            m_strColumnName = strColumnName;
            m_iColumnIndex = iColumnIndex;
        }
        /// <summary>
        /// Edits are checked by the owning job, as AddColumnMapping checks new mappings.
        /// </summary>
        public Feature Feature
        {
            get { return m_feat; }
            set
            {
                m_job.EnsureCanUseColumnMappingFeature(value);
                m_feat = value;
            }
        }
        public string ColumnName
        {
            get { return m_strColumnName; }
            set
            {
                m_job.EnsureCanUseColumnMappingName(value);
                m_strColumnName = value;
            }
        }
        public int ColumnIndex
        {
            get { return m_iColumnIndex; }
            set
            {
                m_job.EnsureCanUseColumnMappingIndex(value);
                m_iColumnIndex = value;
            }
        }

        // ------------------------------------- internal operations -----------
        internal void SwapColumnIndexWith(ColumnMapping cmOther)
        {
            int iColumnIndex = m_iColumnIndex;
            m_iColumnIndex = cmOther.m_iColumnIndex;
            cmOther.m_iColumnIndex = iColumnIndex;
        }
    }

    // --------------------------------------------------------- CLASS ---------
    /// <summary>
    /// The ordered column mappings of a job.
    /// </summary>
    public class ColumnMappingCollection : List<ColumnMapping>
    {
        /// <summary>
        /// Moves a mapping up (negative offset) or down (positive offset) in the list. The two
        /// mappings also swap their column positions, so the moved feature reads or writes the
        /// neighbouring column. A move past either end does nothing.
        /// </summary>
        internal void Move(ColumnMapping cm, int iOffset)
        {
            int iFrom = IndexOf(cm);
            if (iFrom < 0)
            {
                throw new ArgumentException("The provided column mapping does not belong to this job.", "cm");
            }
            int iTo = iFrom + iOffset;
            if (iTo < 0 || iTo >= Count)
            {
                return;
            }
            ColumnMapping cmOther = this[iTo];
            this[iTo] = cm;
            this[iFrom] = cmOther;
            cm.SwapColumnIndexWith(cmOther);
        }
    }
}
