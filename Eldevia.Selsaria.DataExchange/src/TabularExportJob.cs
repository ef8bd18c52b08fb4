/*
 * Exports every object of one class from an InstanceModel into a delimited text file. The caller
 * builds the column mappings, either with InferColumnMappings or AddColumnMapping, can reorder
 * them, sets TargetFilename and then calls Export. Export checks the settings and opens the file.
 * It writes an optional header line and then one line per object through WriteObject, which uses
 * FormatContent for attribute values. WriteFileLine wraps and joins the cells. Separators,
 * delimiters and flags come from the inherited TabularExchangeJob settings, and ColumnMappings is
 * shared state that sets both the column order and the content.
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
    /// <summary>
    /// Writes the objects of a class as delimited text, one line per object and one column per
    /// mapping in the order of the mappings, in the form that TabularImportJob reads.
    /// </summary>
    public class TabularExportJob : TabularExchangeJob
    {
        // Header of the identifier column; the importer skips it.
        private const string IdentifierColumnName = "Identifier";

        // ------------------------------------------- public operations -------
        public TabularExportJob(InstanceModel imo, Class clSource)
            : base(imo)
        {
            // A job without a source class would have no features to map or objects to export.
            if (clSource == null)
            {
                throw new ArgumentNullException("clSource", "The specified source class is null.");
            }

            SourceClass = clSource;
            // An empty name makes Export fail in OpenWriteStream until a real file name is set.
            TargetFilename = string.Empty;
        }
        public Class SourceClass { get; private set; }
        public string TargetFilename { get; set; }
        /// <summary>
        /// One mapping for each non-Property feature, in name order and named after the feature,
        /// which is the order and the naming that TabularImportJob infers.
        /// </summary>
        public void InferColumnMappings()
        {
            // Any existing mappings, including hand-made ones, are replaced.
            ColumnMappings.Clear();
            int iColumnIndex = 0;
            foreach (Feature feat in SourceClass.AllFeatures
                .Where(feat => !(feat is Property))
                .OrderBy(feat => feat.Name))
            {
                // Column indexes start at 1. Example: non-Property features "b" and "a" become a →
                // 1 and b → 2.
                ++iColumnIndex;
                ColumnMappings.Add(new ColumnMapping(this, feat, feat.Name, iColumnIndex));
            }
        }
        public ColumnMapping AddColumnMapping(Feature feat, string strColumnName)
        {
            // Both checks run before the mapping is built, so a rejected feature or name leaves
            // ColumnMappings unchanged.
            EnsureCanUseColumnMappingFeature(feat);
            EnsureCanUseColumnMappingName(strColumnName);

            // The new mapping always goes at the end. With three mappings present it gets index 4.
            ColumnMapping cm = new ColumnMapping(this, feat, strColumnName, ColumnMappings.Count + 1);
            ColumnMappings.Add(cm);
            return cm;
        }
        public void MoveColumnMappingUp(ColumnMapping cm)
        {
            // The order of ColumnMappings is the order in which columns are written, both for the
            // header and for each object line.
            ColumnMappings.Move(cm, -1);
        }
        public void MoveColumnMappingDown(ColumnMapping cm)
        {
            ColumnMappings.Move(cm, +1);
        }
        public int Export()
        {
            EnsurePropertiesAreValid();
            // Checked before the file is opened, so an incomplete mapping never truncates an
            // existing target file.
            if (ColumnMappings.Any((cm) => cm.Feature == null))
            {
                throw new InvalidOperationException("Some column mappings do not specify a feature. Please make sure that all column mappings are complete before attemting to run the export job.");
            }

            // The StreamWriter path constructor creates the file or overwrites an existing one.
            System.IO.StreamWriter sw = OpenWriteStream(TargetFilename);
            int iResult = 0;
            try
            {
                if (UseColumnHeaders)
                {
                    List<string> strsHeaders = ColumnMappings.Select(cm => cm.ColumnName).ToList();
                    if (UseRowObjectIdentifiers)
                    {
                        // WriteObject puts the identifier first as well, so header and data
                        // columns line up. Example: mappings Name, Age give the header Identifier,
                        // Name, Age.
                        strsHeaders.Insert(0, IdentifierColumnName);
                    }
                    WriteFileLine(sw, strsHeaders);
                }

                // Only objects of SourceClass are written, and only when UseColumnHeaders holds is
                // the header line written before them.
                foreach (Object obj in InstanceModel.GetObjectsOfClass(SourceClass))
                {
                    WriteObject(sw, obj);
                    ++iResult;
                }
            }
            finally
            {
                // The writer is closed even if writing throws, so the file handle is released; any
                // lines written so far stay in the file.
                sw.Close();
            }
            // Counts objects written; the header line is not included.
            return iResult;
        }

        // ------------------------------------- internal operations -----------
        internal override void EnsureCanUseColumnMappingFeature(Feature feat)
        {
            base.EnsureCanUseColumnMappingFeature(feat);
            if (!SourceClass.AllFeatures.Contains(feat))
            {
                throw new InvalidOperationException("The provided feature does not belong to the source class.");
            }
        }
        internal override void EnsureCanUseColumnMappingName(string strColumnName)
        {
            base.EnsureCanUseColumnMappingName(strColumnName);
            // An empty name is allowed when no header is written, because then column names never
            // reach the file.
            if (UseColumnHeaders && strColumnName == string.Empty)
            {
                throw new InvalidOperationException("Column names cannot be empty with UseColumnHeaders set to true.");
            }
        }
        internal override void EnsureCanUseColumnMappingIndex(int iColumnIndex)
        {
            base.EnsureCanUseColumnMappingIndex(iColumnIndex);
            // Matches the 1-based indexes given out by InferColumnMappings and AddColumnMapping.
            if (iColumnIndex < 1)
            {
                throw new InvalidOperationException("Column indexes must be equal or greater than 1.");
            }
        }

        // ------------------------------------- private operations ------------
        private System.IO.StreamWriter OpenWriteStream(string strFilename)
        {
            if (string.IsNullOrEmpty(strFilename))
            {
                throw new FileSystemException("Please provide a valid file name.");
            }
            try
            {
                // Any failure opening the file, such as a bad path or missing rights, is rethrown
                // as FileSystemException with the original as inner exception.
                return new System.IO.StreamWriter(strFilename);
            }
            catch (Exception exc)
            {
                throw new FileSystemException("The file '" + strFilename + "' could not be opened.", exc);
            }
        }
        private void WriteObject(System.IO.StreamWriter sw, Object obj)
        {
            // One cell per mapping, plus a leading identifier cell when UseRowObjectIdentifiers is
            // set.
            List<string> strsColumns = new List<string>();
            if (UseRowObjectIdentifiers)
            {
                strsColumns.Add(obj.Identifier);
            }

            foreach (ColumnMapping cm in ColumnMappings)
            {
                // The value or reference set is the one for the default qualifiers, which must be
                // given when the feature is temporal or subjective.
                Object obPhase = cm.Feature.IsTemporal ? DefaultPhaseQualifier : null;
                Object obPerspective = cm.Feature.IsSubjective ? DefaultPerspectiveQualifier : null;
                IEnumerable<string> enuCollection;
                switch (cm.Feature)
                {
                    case Attribute att:
                        ValueSet vaset = obj.ValueSets[att, obPhase, obPerspective];
                        // A missing value set gives an empty cell, not "unknown"; only a null
                        // content inside a set becomes "unknown".
                        enuCollection = (vaset == null) ? Enumerable.Empty<string>() : vaset.Values.Select(va => FormatContent(va.Content));
                        break;

                    case SemiAssociation sas:
                        // Referenced objects are written by identifier, which the importer looks up.
                        ReferenceSet rfset = obj.ReferenceSets[sas, obPhase, obPerspective];
                        // References without an opposite object are dropped, since they have no
                        // identifier to write.
                        enuCollection = (rfset == null) ? Enumerable.Empty<string>() : rfset.References.Where(rf => rf.Opposite != null).Select(rf => rf.Opposite.Identifier);
                        break;

                    // Only attributes and semi-associations can be exported; any other feature
                    // kind stops the export with this exception.
                    default: throw new ArgumentOutOfRangeException("Feature");
                }
                // Several values share one cell. Example: values 1 and 2 with separator ";" give
                // "1;2"; a null separator runs them together.
                strsColumns.Add(string.Join(CollectionSeparator ?? string.Empty, enuCollection));
            }

            WriteFileLine(sw, strsColumns);
        }
        /// <summary>
        /// The reverse of TabularImportJob.UnFormatContent.
        /// </summary>
        private string FormatContent(object oContent)
        {
            if (oContent == null)
            {
                // Written as the word "unknown", so the cell is not left empty.
                return "unknown";
            }
            switch (oContent)
            {
                case bool b: return b ? "true" : "false";
                // Current culture, as decimal.Parse on import.
                case decimal dec: return dec.ToString();
                case FuzzyDateTime fzt: return fzt.AsStorable;
                case ByteList bl: return bl.AsBase64;
                case EnumeratedItem eit: return eit.AbsoluteName;
                case MultilingualString mls:
                    if (UseMultilingualTexts)
                    {
                        // Each text is written as value|language name, joined by
                        // LanguageSeparator. Example: "Hello" in "en" and "Hallo" in "de" with
                        // separator "#" give "Hello|en#Hallo|de".
                        return string.Join(LanguageSeparator, mls.LocalizedStrings.Select(lstr => lstr.Value + "|" + lstr.Language.Name));
                    }
                    // Without multilingual output, only the default text is kept.
                    return mls.DefaultLocalizedString.Value;
                default: return oContent.ToString();
            }
        }
        private void WriteFileLine(System.IO.StreamWriter sw, IEnumerable<string> strsCells)
        {
            string strBegin = ValueDelimiterBegin ?? string.Empty;
            string strEnd = ValueDelimiterEnd ?? string.Empty;
            // Each cell is wrapped in the begin and end delimiters, and null delimiters are
            // treated as empty. Example: cells a and b with '"' delimiters and "," as separator
            // give "a","b".
            sw.WriteLine(string.Join(ColumnSeparator, strsCells.Select(str => strBegin + str + strEnd)));
        }
    }
}
