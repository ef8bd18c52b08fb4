/*
 * Computes a one-time statistical snapshot of a corpus: counts, averages and per-category
 * breakdowns for folders, labels, topics, authors, documents, document references, collections,
 * files, embedded datasets, custom property values and aggregate text. DoCollect overrides the
 * base class step and first copies every active entity sequence into a list. It then fills the
 * stored properties section by section, so later sections can reuse counts set earlier. For
 * topics, authors and documents it calls CollectCustomProperties, which writes per-type results
 * into the private dictionaries that DoCollect then publishes. Rates, totals and the "documents
 * with no X file" values are computed on every read from the stored counts, so they are meaningful
 * only after collection has run.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine
{
    /// <summary>
    /// Statistics for the Corpus passed to the base constructor, which exposes it as Dataset. Every
    /// stored property is written only inside DoCollect. Until that runs, the numeric properties
    /// read zero and the dictionary properties read null.
    /// </summary>
    public class CorpusStatistics : SingleDatasetStatistics<Corpus>
    {
        /// <summary>
        /// itt is kept unchanged and handed to AggregateTextStatistics at the end of DoCollect, so
        /// it controls which tokens the text statistics ignore.
        /// </summary>
        public CorpusStatistics(Corpus cor, IgnoreTextTokens itt)
            : base(cor)
        {
            IgnoreTextTokens = itt;
        }

        /// <summary>
        /// Same as the other constructor, but with a newly constructed IgnoreTextTokens, so the
        /// text statistics use whatever filtering that default instance applies.
        /// </summary>
        public CorpusStatistics(Corpus cor)
            : base(cor)
        {
            IgnoreTextTokens = new IgnoreTextTokens();
        }

        #region IEntityStatistics

        /// <summary>
        /// Works in a fixed order: snapshot the entity lists, fill each entity section, derive
        /// dataset counts from counts already set, publish the custom property dictionaries, and
        /// finally run the text statistics. Dataset counts read TopicsWithContext,
        /// TopicsWithOntology and the model file counts, so those must be assigned before the
        /// Datasets region runs.
        /// </summary>
        protected override void DoCollect()
        {
            AnalystCount = Dataset.EmbeddedTeam.Analysts.Count;
            TotalWorkedTime = Dataset.TotalWorkedTime;

            // Each active sequence is materialised once with ToList. Every later count, average
            // and breakdown in this method then works on the same snapshot instead of enumerating
            // the dataset again for each statistic.
            var fols = Dataset.ActiveFolders.ToList();
            var las = Dataset.ActiveLabels.ToList();
            var tos = Dataset.ActiveTopics.ToList();
            var aus = Dataset.ActiveAuthors.ToList();
            var docs = Dataset.ActiveDocuments.ToList();

            // The file lists are split by role. The source list also feeds a per-extension
            // breakdown; the text and four model lists are only counted.
            List<DocumentFile> difis = Dataset.ActiveTextFiles.ToList();
            List<DocumentFile> dssfis = Dataset.ActiveSourceFiles.ToList();
            List<DocumentFile> dcfis = Dataset.ActiveContextFiles.ToList();
            List<DocumentFile> dofis = Dataset.ActiveOntologyFiles.ToList();
            List<DocumentFile> dafis = Dataset.ActiveArgumentationModelFiles.ToList();
            List<DocumentFile> doafis = Dataset.ActiveAgencyModelFiles.ToList();

            // References are snapshotted like the other entities, so the per-kind counts and the
            // blank-kind count below see the same set.
            var drefs = Dataset.ActiveDocumentReferences.ToList();

            #region Folders

            FolderCount = fols.Count();

            #endregion

            #region Labels

            LabelCount = las.Count();
            // The average is taken over the document snapshot, using each document's AllLabels
            // count.
            AverageLabelsPerDocument = docs.AverageValues(doc => doc.AllLabels.Count);

            #endregion

            #region Topics

            TopicCount = tos.Count;
            // Root topics are read from the dataset's own ActiveRootTopics and are not derived by
            // filtering tos.
            RootTopicCount = Dataset.ActiveRootTopics.Count;
            // A leaf is a topic whose AllSubTopics list is empty. A single topic with no children
            // is therefore both a root and a leaf.
            LeafTopicCount = tos.Where(to => to.AllSubTopics.Count == 0).Count();
            // Enumerable.Max throws InvalidOperationException on an empty sequence, hence the
            // guard. With no topics, MaximumTopicDepth keeps its current value, which is zero on a
            // fresh instance.
            if (TopicCount > 0)
            {
                MaximumTopicDepth = tos.Max(to => to.Depth);
            }
            AverageTopicDepth = tos.AverageValues(to => to.Depth);
            AverageSubTopicsPerTopic = tos.AverageValues(to => to.AllSubTopics.Count);
            AverageTopicsPerDocument = docs.AverageValues(doc => doc.AllTopics.Count);

            // These two counts are reused in the Datasets region below to add topic-embedded
            // contexts and ontologies to the dataset totals.
            TopicsWithContext = tos.Count(to => to.EmbeddedContext != null);
            TopicsWithOntology = tos.Count(to => to.EmbeddedOntology != null);

            // T is inferred as Topic here, so the topic custom property results land under
            // typeof(Topic) in every per-type dictionary.
            CollectCustomProperties(tos);

            #endregion

            #region Authors

            AuthorCount = aus.Count();
            AverageAuthorsPerDocument = docs.AverageValues(doc => doc.AllAuthors.Count);
            // Every item of the gender option list becomes a key, including items no author uses,
            // which then map to zero. Keys are sorted by Name before they are inserted. Authors
            // with no gender are counted separately on the next line.
            AuthorCountByGender = base.Dataset.GendersOptionList.Items
                                          .OrderBy(opi => opi.Name)
                                          .ToDictionary(opi => opi, opi => aus.Count(au => au.Gender == opi));
            AuthorsWithBlankGender = aus.Count(au => au.Gender == null);
            AuthorsWithBlankDateOfBirth = aus.Count(au => au.DateOfBirth.IsEmpty);
            // Authors with an empty date of birth are filtered out first, so they reach neither
            // the grouping nor the month conversion. The FuzzyDateTime overload of
            // GetDateMonthYear is the one chosen. For example, two authors born on different days
            // of the same month get one key with a count of 2.
            var authsByDoB = aus.Where(au => !au.DateOfBirth.IsEmpty)
                                .GroupBy(au => GetDateMonthYear(au.DateOfBirth))
                                .OrderBy(grp => grp.Key);
            AuthorCountByMonthYearOfBirth = authsByDoB.ToDictionary(grp => grp.Key,
                                                                    grp => grp.Count());
            // Only an exact empty string counts as blank here, and the same applies to URL below.
            // A null Organisation is not counted.
            AuthorsWithBlankOrganisation = aus.Count(au => au.Organisation == string.Empty);
            AuthorCountByCountry = base.Dataset.CountriesOptionList.Items
                                              .OrderBy(opi => opi.Name)
                                              .ToDictionary(opi => opi, opi => aus.Count(au => au.Country == opi));
            AuthorsWithBlankCountry = aus.Count(au => au.Country == null);
            AuthorsWithBlankURL = aus.Count(au => au.URL == string.Empty);

            CollectCustomProperties(aus);

            #endregion

            #region Documents

            DocumentCount = docs.Count;
            // Each average looks from the container side, using the container's own
            // ActiveDocuments. AverageDocumentsPerLabel can therefore differ from what
            // AverageLabelsPerDocument suggests if the two views disagree.
            AverageDocumentsPerFolder = fols.AverageValues(fol => fol.ActiveDocuments.Count);
            AverageDocumentsPerLabel = las.AverageValues(la => la.ActiveDocuments.Count);
            AverageDocumentsPerTopic = tos.AverageValues(to => to.ActiveDocuments.Count);
            AverageDocumentsPerAuthor = aus.AverageValues(au => au.ActiveDocuments.Count);
            // This line reads Dataset.Collections and each collection's Documents, not the Active*
            // sequences used by the other averages.
            AverageDocumentsPerCollection = base.Dataset.Collections.AverageValues(dc => dc.Documents.Count);

            // InclusionDate is a DateTime, so the DateTime overload applies and no empty-value
            // filter is used. Every document gets a key, namely the first day of its inclusion
            // month.
            var docsByInclDate = docs.GroupBy(doc => GetDateMonthYear(doc.InclusionDate))
                                     .OrderBy(grp => grp.Key);
            DocumentCountByInclusionMonthYear = docsByInclDate.ToDictionary(grp => grp.Key,
                                                                            grp => grp.Count());
            // Language items come from LanguageEnum, and each document is matched to one through
            // its Language selector.
            DocumentCountByLanguage = GetEnumStats<Document, Language>(Common.BetterEnums.LanguageEnum,
                                                                        docs,
                                                                        doc => doc.Language);
            // Counts come from each label's ActiveDocuments. DocumentsWithNoLabels, on the next
            // lines, instead checks each document's AllLabels. Labels are keyed in Name order.
            DocumentCountByLabel = las.OrderBy(la => la.Name)
                                        .ToDictionary(la => la,
                                                        la => la.ActiveDocuments.Count());
            DocumentsWithNoLabels = docs.Count(doc => doc.AllLabels.Count == 0);
            // Topics are keyed in FullName order, and each count comes from the topic's own
            // ActiveDocuments.
            DocumentCountByTopic = tos.OrderBy(to => to.FullName)
                                        .ToDictionary(to => to,
                                                        to => to.ActiveDocuments.Count());
            DocumentsWithNoTopics = docs.Count(doc => doc.AllTopics.Count == 0);
            DocumentCountByAuthor = aus.OrderBy(au => au.FullName)
                                          .ToDictionary(au => au,
                                                        au => au.ActiveDocuments.Count());
            DocumentsWithNoAuthors = docs.Count(doc => doc.AllAuthors.Count == 0);
            DocumentsWithBlankPublicationDate = docs.Count(doc => doc.PublicationDate.IsEmpty);
            // Publication dates are grouped by month, whether their resolution is finer or coarser
            // than a month; see the FuzzyDateTime overload below.
            var docsByPubDate = docs.Where(doc => !doc.PublicationDate.IsEmpty)
                                    .GroupBy(doc => GetDateMonthYear(doc.PublicationDate))
                                    .OrderBy(grp => grp.Key);
            DocumentCountByPublicationMonthYear = docsByPubDate.ToDictionary(grp => grp.Key,
                                                                                grp => grp.Count());

            // As with gender, every document-kind option gets a key even when its count is zero.
            // Documents whose Kind is null are counted on the following line.
            DocumentCountByKind = base.Dataset.DocumentKindsOptionList.Items
                                              .OrderBy(opi => opi.Name)
                                              .ToDictionary(opi => opi, opi => docs.Count(doc => doc.Kind == opi));
            DocumentsWithBlankKind = docs.Count(doc => doc.Kind == null);
            // These blank counts compare with string.Empty only, so a null source field is not
            // counted as blank.
            DocumentsWithBlankSourceId = docs.Count(doc => doc.SourceId == string.Empty);
            DocumentsWithBlankSourceDetails = docs.Count(doc => doc.SourceDetails == string.Empty);
            DocumentsWithBlankSourceURL = docs.Count(doc => doc.SourceURL == string.Empty);
            DocumentsWithBlankSourceDOI = docs.Count(doc => doc.SourceDOI == string.Empty);
            DocumentsForDiscard = docs.Count(doc => doc.Discard);

            CollectCustomProperties(docs);

            #endregion

            #region Document references

            DocumentReferenceCount = drefs.Count();

            // The per-document average uses each document's ActiveDocumentReferences, not the
            // drefs snapshot.
            AverageDocumentReferencesPerDocument = docs.AverageValues(doc => doc.ActiveDocumentReferences.Count);
            // A reference with several kinds is counted under each of them. For example, a
            // reference with kinds A and B adds one to both keys, so the values can sum to more
            // than DocumentReferenceCount.
            DocumentReferenceCountByKind = base.Dataset.DocumentReferenceKindsOptionList.Items
                                                      .OrderBy(opi => opi.Name)
                                                      .ToDictionary(opi => opi, opi => drefs.Count(dref => dref.Kinds.Contains(opi)));
            DocumentReferencesWithBlankKind = drefs.Count(dref => dref.Kinds.Count == 0);
            // The ratio is computed from the two totals alone: the reference count and the
            // document count set above.
            DocumentReferenceConnecivityRatio = ComputeBiDiConnectivity(DocumentReferenceCount, DocumentCount);

            #endregion

            #region Collections

            // The three collection kinds are counted separately. CollectionCount adds them on
            // read.
            ManualCollectionCount = base.Dataset.ManualCollections.Count();
            SmartCollectionCount = base.Dataset.SmartCollections.Count();
            RandomCollectionCount = base.Dataset.RandomCollections.Count();

            #endregion

            #region Files

            // These averages use each document's own Files and ModelFiles, not the role lists
            // snapshotted at the top.
            AverageFilesPerDocument = docs.AverageValues(doc => doc.Files.Count());
            AverageModelFilesPerDocument = docs.AverageValues(doc => doc.ModelFiles.Count());

            SourceFileCount = dssfis.Count;
            // Files are grouped by the extension that FileSystemUtils.GetFileNameExtension
            // returns. For example, three source files sharing an extension produce one key with a
            // count of 3. Keys are sorted before they are inserted.
            SourceFileCountByExtension = dssfis.GroupBy(docfi => FileSystemUtils.GetFileNameExtension(docfi.Filename))
                                                .OrderBy(grp => grp.Key)
                                                .ToDictionary(grp => grp.Key, grp => grp.Count());

            TextFileCount = difis.Count;

            ContextFileCount = dcfis.Count;
            OntologyFileCount = dofis.Count;
            ArgumentationModelFileCount = dafis.Count;
            AgencyModelFileCount = doafis.Count;

            // This breakdown is computed from Dataset.ActiveFiles and not from the role lists
            // above.
            FileCountByExtension = base.Dataset.ActiveFiles.GroupBy(docfi => FileSystemUtils.GetFileNameExtension(docfi.Filename))
                                                    .OrderBy(grp => grp.Key)
                                                    .ToDictionary(grp => grp.Key, grp => grp.Count());

            #endregion

            #region Datasets

            // A dataset is either embedded in the corpus or in one of its active topics, or held
            // in a model file of an active document, so each model file counts as one dataset.
            ContextDatasetCount = (Dataset.EmbeddedContext != null ? 1 : 0) + TopicsWithContext + ContextFileCount;
            // Worked example: an embedded corpus ontology, two topics with ontologies and three
            // ontology files give 1 + 2 + 3 = 6.
            OntologyDatasetCount = (Dataset.EmbeddedOntology != null ? 1 : 0) + TopicsWithOntology + OntologyFileCount;
            // Argumentation and agency models are counted only from files; no embedded instances
            // are checked.
            ArgumentationModelDatasetCount = ArgumentationModelFileCount;
            // Question sets are counted only as embedded ones, in the corpus and in its topics. No
            // file-based question sets are added.
            QuestionSetDatasetCount = (Dataset.EmbeddedQuestionSet != null ? 1 : 0) + tos.Count(to => to.EmbeddedQuestionSet != null);
            AgencyModelDatasetCount = AgencyModelFileCount;

            #endregion

            #region Custom properties

            // Each public property receives the same dictionary instance as its private field,
            // seen through a read-only interface. These assignments must follow all three
            // CollectCustomProperties calls, which have already filled the fields.
            EntityBooleanCustomValues = m_dicEntityBooleanCustomValues;
            EntityNumericCustomValues = m_dicEntityNumericCustomValues;
            EntityDateTimeCustomValues = m_dicEntityDateTimeCustomValues;
            EntityDateTimeOffsetCustomValues = m_dicEntityDateTimeOffsetCustomValues;
            EntityTimeSpanCustomValues = m_dicEntityTimeSpanCustomValues;
            EntityCharCustomValues = m_dicEntityCharCustomValues;
            EntityStringCustomValues = m_dicEntityStringCustomValues;
            EntityEnumCustomValues = m_dicEntityEnumCustomValues;
            EntityGuidCustomValues = m_dicEntityGuidCustomValues;
            EntityUriCustomValues = m_dicEntityUriCustomValues;
            EntityByteListCustomValues = m_dicEntityByteListCustomValues;
            EntityFuzzyDateTimeCustomValues = m_dicEntityFuzzyDateTimeCustomValues;
            EntityFuzzyTimeSpanCustomValues = m_dicEntityFuzzyTimeSpanCustomValues;
            EntityEntityCustomValues = m_dicEntityEntityCustomValues;
            EntityOptionListCustomValues = m_dicEntityOptionListCustomValues;
            EntityCollectionCustomValues = m_dicEntityCollectionCustomValues;

            #endregion
            
            // Only documents that have a text file and a known language contribute. Select is
            // deferred, so TextContent is read only when AggregateTextStatistics enumerates the
            // sequence.
            var tcs = docs.Where(doc => (doc.TextFile != null) && (doc.Language != Language.Unknown))
                          .Select(doc => doc.TextContent);
            var ed = new AggregateTextStatistics(tcs, IgnoreTextTokens);
            ed.Collect();
            // The property is set only after Collect returns. If Collect throws, the property
            // keeps its previous value.
            AggregateTextStatistics = ed;
        }

        #endregion

        #region Private members

        /// <summary>
        /// Each section picks the simple properties of T with matching type codes, builds one
        /// result per property, and adds the dictionary to its field under typeof(T).
        /// Dictionary.Add throws on a duplicate key, so a given T can be collected only once per
        /// instance. items is enumerated many times, once per statistic and property, so callers
        /// pass materialised lists.
        /// </summary>
        private void CollectCustomProperties<T>(IEnumerable<T> items) where T : ICustomPropertyManaged
        {
            #region Boolean

            // Each Boolean property maps to (blank, chkTrue, chkFalse). For example, five items
            // holding null, true, true, true and false give (1, 3, 1). The casts to bool? expect
            // each content value to be a boxed bool or null.
            var dicBool = new Dictionary<SimpleCustomProperty, (int blank, int chkTrue, int chkFalse)>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.Boolean))
            {
                // Every count repeats the GetSimpleValues lookup for each item and looks the value
                // up by the property's Name.
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name].Content == null);
                int chkTrue = items.Count(item => (bool?)Dataset.CustomPropertyManager
                                                                .GetSimpleValues(item)[scp.Name].Content == true);
                int chkFalse = items.Count(item => (bool?)Dataset.CustomPropertyManager
                                                                .GetSimpleValues(item)[scp.Name].Content == false);
                dicBool.Add(scp, (blank, chkTrue, chkFalse));
            }
            m_dicEntityBooleanCustomValues.Add(typeof(T), dicBool);

            #endregion

            #region Numeric

            var dicNumeric = new Dictionary<SimpleCustomProperty, (int blank, double min, double max, double avg)>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.SByte ||
                                                                        scp.TypeCode == ValueTypeCode.Int16 ||
                                                                        scp.TypeCode == ValueTypeCode.Int32 ||
                                                                        scp.TypeCode == ValueTypeCode.Int64 ||
                                                                        scp.TypeCode == ValueTypeCode.Byte ||
                                                                        scp.TypeCode == ValueTypeCode.UInt16 ||
                                                                        scp.TypeCode == ValueTypeCode.UInt32 ||
                                                                        scp.TypeCode == ValueTypeCode.UInt64 ||
                                                                        scp.TypeCode == ValueTypeCode.Single ||
                                                                        scp.TypeCode == ValueTypeCode.Double ||
                                                                        scp.TypeCode == ValueTypeCode.Decimal))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                       .GetSimpleValues(item)[scp.Name].Content == null);
                // NaN marks "no value" for min and max. They remain NaN when every item is blank.
                double min = double.NaN;
                double max = double.NaN;
                double avg = double.NaN;
                var nnuis = items.Where(item => Dataset.CustomPropertyManager
                                                    .GetSimpleValues(item)[scp.Name].Content != null)
                                .ToList();
                // Min and Max run only when at least one value exists. For example, values 2,
                // null, 8 and 5 give blank 1, min 2 and max 8.
                if (nnuis.Count > 0)
                {
                    min = nnuis.Min(item => Convert.ToDouble(Dataset.CustomPropertyManager
                                                                    .GetSimpleValues(item)[scp.Name].Content));
                    max = nnuis.Max(item => Convert.ToDouble(Dataset.CustomPropertyManager
                                                                    .GetSimpleValues(item)[scp.Name].Content));
                }
                // Unlike min and max, the average is computed outside the guard. On an empty list
                // it takes whatever AverageValues returns for no items, replacing the NaN set
                // above.
                avg = nnuis.AverageValues(item => Convert.ToDouble(Dataset.CustomPropertyManager
                                                                            .GetSimpleValues(item)[scp.Name].Content));
                dicNumeric.Add(scp, (blank, min, max, avg));
            }
            m_dicEntityNumericCustomValues.Add(typeof(T), dicNumeric);

            #endregion

            #region DateTime

            // When no item has a value, earliest and latest both stay DateTime.MinValue. In that
            // case blank equals the item count, which is how a reader can tell the two cases
            // apart.
            var dicDateTime = new Dictionary<SimpleCustomProperty, (int blank, DateTime earliest, DateTime latest)>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.DateTime))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name].Content == null);
                DateTime earliest = DateTime.MinValue;
                DateTime latest = DateTime.MinValue;
                var nnuis = items.Where(item => Dataset.CustomPropertyManager
                                                .GetSimpleValues(item)[scp.Name].Content != null)
                                .ToList();
                if (nnuis.Count > 0)
                {
                    earliest = nnuis.Min(item => (DateTime)Dataset.CustomPropertyManager
                                            .GetSimpleValues(item)[scp.Name].Content);
                    latest = nnuis.Max(item => (DateTime)Dataset.CustomPropertyManager
                                            .GetSimpleValues(item)[scp.Name].Content);
                }
                dicDateTime.Add(scp, (blank, earliest, latest));
            }
            m_dicEntityDateTimeCustomValues.Add(typeof(T), dicDateTime);

            #endregion

            #region DateTimeOffset

            // DateTimeOffset values are compared by the instant they represent, so values with
            // different offsets are ordered correctly. With no values, both ends stay
            // DateTimeOffset.MinValue.
            var dicDateTimeOffset = new Dictionary<SimpleCustomProperty, (int blank, DateTimeOffset earliest, DateTimeOffset latest)>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.DateTimeOffset))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name].Content == null);
                DateTimeOffset earliest = DateTimeOffset.MinValue;
                DateTimeOffset latest = DateTimeOffset.MinValue;
                var nnuis = items.Where(item => Dataset.CustomPropertyManager
                                                .GetSimpleValues(item)[scp.Name].Content != null)
                                .ToList();
                if (nnuis.Count > 0)
                {
                    earliest = nnuis.Min(item => (DateTimeOffset)Dataset.CustomPropertyManager
                                            .GetSimpleValues(item)[scp.Name].Content);
                    latest = nnuis.Max(item => (DateTimeOffset)Dataset.CustomPropertyManager
                                            .GetSimpleValues(item)[scp.Name].Content);
                }
                dicDateTimeOffset.Add(scp, (blank, earliest, latest));
            }
            m_dicEntityDateTimeOffsetCustomValues.Add(typeof(T), dicDateTimeOffset);

            #endregion

            #region TimeSpan

            // With no values, both shortest and longest stay TimeSpan.MinValue, a negative span,
            // so blank must be checked before these values are used.
            var dicTimeSpan = new Dictionary<SimpleCustomProperty, (int blank, TimeSpan shortest, TimeSpan longest)>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.TimeSpan))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name].Content == null);
                TimeSpan shortest = TimeSpan.MinValue;
                TimeSpan longest = TimeSpan.MinValue;
                var nnuis = items.Where(item => Dataset.CustomPropertyManager
                                                .GetSimpleValues(item)[scp.Name].Content != null)
                                .ToList();
                if (nnuis.Count > 0)
                {
                    shortest = nnuis.Min(item => (TimeSpan)Dataset.CustomPropertyManager
                                            .GetSimpleValues(item)[scp.Name].Content);
                    longest = nnuis.Max(item => (TimeSpan)Dataset.CustomPropertyManager
                                            .GetSimpleValues(item)[scp.Name].Content);
                }
                dicTimeSpan.Add(scp, (blank, shortest, longest));
            }
            m_dicEntityTimeSpanCustomValues.Add(typeof(T), dicTimeSpan);

            #endregion

            #region Char

            // Char properties record only how many items have a null value.
            var dicChar = new Dictionary<SimpleCustomProperty, int>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.Char))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager.GetSimpleValues(item)[scp.Name]
                                                        .Content == null);
                dicChar.Add(scp, blank);
            }
            m_dicEntityCharCustomValues.Add(typeof(T), dicChar);

            #endregion

            #region String

            // Blank here means GetContentAs<string> returned exactly the empty string. A null
            // result is not counted.
            var dicString = new Dictionary<SimpleCustomProperty, int>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.String))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name]
                                                        .GetContentAs<string>() == string.Empty);
                dicString.Add(scp, blank);
            }
            m_dicEntityStringCustomValues.Add(typeof(T), dicString);

            #endregion

            #region Enum

            // Each Enum property maps to its blank count plus a per-value count over the non-null
            // items. The groups are sorted by the enum values' ToString text before they are
            // inserted.
            var dicEnum = new Dictionary<SimpleCustomProperty, (int blank, Dictionary<Enum, int> cnts)>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.Enum))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager.GetSimpleValues(item)[scp.Name]
                                                        .Content == null);
                var cnts = items.ToList()
                                .Where(item => Dataset.CustomPropertyManager.GetSimpleValues(item)[scp.Name]
                                                    .Content != null)
                                .GroupBy(item => (Enum)Dataset.CustomPropertyManager.GetSimpleValues(item)[scp.Name]
                                                                                    .Content)
                                .OrderBy(grp => grp.Key.ToString())
                                .ToDictionary(grp => grp.Key,
                                                grp => grp.Count());
                dicEnum.Add(scp, (blank, cnts));
            }
            m_dicEntityEnumCustomValues.Add(typeof(T), dicEnum);

            #endregion

            #region Guid

            // Guid properties record only the null count.
            var dicGuid = new Dictionary<SimpleCustomProperty, int>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.Guid))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name].Content == null);
                dicGuid.Add(scp, blank);
            }
            m_dicEntityGuidCustomValues.Add(typeof(T), dicGuid);

            #endregion

            #region Uri

            // A Uri value is blank when GetContentAs<Uri> yields null.
            var dicUri = new Dictionary<SimpleCustomProperty, int>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.Uri))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name]
                                                        .GetContentAs<Uri>() == null);
                dicUri.Add(scp, blank);
            }
            m_dicEntityUriCustomValues.Add(typeof(T), dicUri);

            #endregion

            #region ByteList

            var dicByteList = new Dictionary<SimpleCustomProperty, int>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.ByteList))
            {
                // Blank means no list or a list of length zero.
                int blank = items.Count(item => (Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name]
                                                        .GetContentAs<ByteList>()?.Length ?? 0) == 0);
                dicByteList.Add(scp, blank);
            }
            m_dicEntityByteListCustomValues.Add(typeof(T), dicByteList);

            #endregion

            #region FuzzyDateTime

            // FuzzyDateTime.Empty marks "no values". Otherwise Min and Max use FuzzyDateTime's
            // default comparer to pick the earliest and latest.
            var dicFuzzyDateTime = new Dictionary<SimpleCustomProperty, (int blank, FuzzyDateTime earliest, FuzzyDateTime latest)>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.FuzzyDateTime))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name].Content == null);
                FuzzyDateTime earliest = FuzzyDateTime.Empty;
                FuzzyDateTime latest = FuzzyDateTime.Empty;
                var nnuis = items.Where(item => Dataset.CustomPropertyManager
                                                .GetSimpleValues(item)[scp.Name].Content != null)
                                .ToList();
                if (nnuis.Count > 0)
                {
                    earliest = nnuis.Min(item => (FuzzyDateTime)Dataset.CustomPropertyManager
                                            .GetSimpleValues(item)[scp.Name].Content);
                    latest = nnuis.Max(item => (FuzzyDateTime)Dataset.CustomPropertyManager
                                            .GetSimpleValues(item)[scp.Name].Content);
                }
                dicFuzzyDateTime.Add(scp, (blank, earliest, latest));
            }
            m_dicEntityFuzzyDateTimeCustomValues.Add(typeof(T), dicFuzzyDateTime);

            #endregion

            #region FuzzyTimeSpan

            // This follows the FuzzyDateTime pattern, with FuzzyTimeSpan.Empty as the marker for
            // no values.
            var dicFuzzyTimeSpan = new Dictionary<SimpleCustomProperty, (int blank, FuzzyTimeSpan shortest, FuzzyTimeSpan longest)>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.FuzzyTimeSpan))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name].Content == null);
                FuzzyTimeSpan shortest = FuzzyTimeSpan.Empty;
                FuzzyTimeSpan longest = FuzzyTimeSpan.Empty;
                var nnuis = items.Where(item => Dataset.CustomPropertyManager
                                                .GetSimpleValues(item)[scp.Name].Content != null)
                                .ToList();
                if (nnuis.Count > 0)
                {
                    shortest = nnuis.Min(item => (FuzzyTimeSpan)Dataset.CustomPropertyManager
                                            .GetSimpleValues(item)[scp.Name].Content);
                    longest = nnuis.Max(item => (FuzzyTimeSpan)Dataset.CustomPropertyManager
                                            .GetSimpleValues(item)[scp.Name].Content);
                }
                dicFuzzyTimeSpan.Add(scp, (blank, shortest, longest));
            }
            m_dicEntityFuzzyTimeSpanCustomValues.Add(typeof(T), dicFuzzyTimeSpan);

            #endregion

            #region Entity

            // Entity-typed properties record only how many items hold no entity.
            var dicEntity = new Dictionary<SimpleCustomProperty, int>();
            foreach (SimpleCustomProperty scp in Dataset.CustomPropertyManager.GetSimpleProperties<T>()
                                                        .Where(scp => scp.TypeCode == ValueTypeCode.Entity))
            {
                int blank = items.Count(item => Dataset.CustomPropertyManager
                                                        .GetSimpleValues(item)[scp.Name].Content == null);
                dicEntity.Add(scp, blank);
            }
            m_dicEntityEntityCustomValues.Add(typeof(T), dicEntity);

            #endregion

            #region OptionList

            // Option-list properties come from GetOptionListProperties, not from the
            // simple-property filter, and each maps to a string-to-count dictionary.
            var dicOpt = new Dictionary<OptionListCustomProperty, IReadOnlyDictionary<string, int>>();
            foreach (OptionListCustomProperty olcp in Dataset.CustomPropertyManager.GetOptionListProperties<T>())
            {
                // Each item is counted under the option string its value equals. For example, ten
                // items with options A (4 matches) and B (3 matches) give A: 4 and B: 3.
                var dic = olcp.Options.ToDictionary(str => str,
                                                    str => items.Count(item => Dataset.CustomPropertyManager.GetOptionListValues(item)[olcp.Name].Content == str));
                // Blank is derived, not counted: the item count minus all matches. In the example
                // above, 10 - (4 + 3) = 3, stored under string.Empty. This requires that no option
                // is itself the empty string, because Add throws on a duplicate key.
                var blank = items.Count() - dic.Values.Sum();
                dic.Add(string.Empty, blank);
                dicOpt.Add(olcp, dic);
            }
            m_dicEntityOptionListCustomValues.Add(typeof(T), dicOpt);

            #endregion

            #region CollectionCustomProperty

            // A collection property is blank for an item when its Contents holds no element.
            var dicCollection = new Dictionary<CollectionCustomProperty, int>();
            foreach (CollectionCustomProperty ccp in Dataset.CustomPropertyManager.GetCollectionProperties<T>())
            {
                int blank = items.Count(item => !Dataset.CustomPropertyManager.GetCollectionValues(item)[ccp.Name]
                                                        .Contents.Cast<object>().Any());
                dicCollection.Add(ccp, blank);
            }
            m_dicEntityCollectionCustomValues.Add(typeof(T), dicCollection);

            #endregion
        }

        #endregion

        #region CorpusStatistics

        /// <summary>
        /// Set only by the constructors and passed to AggregateTextStatistics during DoCollect.
        /// </summary>
        public IgnoreTextTokens IgnoreTextTokens { get; }

        public AggregateTextStatistics AggregateTextStatistics { get; private set; }

        public int AnalystCount { get; private set; }

        /// <summary>
        /// Copied from the dataset when DoCollect runs. Every rate property divides by its
        /// TotalHours.
        /// </summary>
        public TimeSpan TotalWorkedTime { get; private set; }

        public int FolderCount { get; private set; }

        public int LabelCount { get; private set; }

        public double AverageLabelsPerDocument { get; private set; }

        public int TopicCount { get; private set; }

        public double AverageTopicsPerDocument { get; private set; }

        public int RootTopicCount { get; private set; }

        public int LeafTopicCount { get; private set; }

        /// <summary>
        /// Stays zero when the corpus has no topics, because DoCollect skips Max in that case.
        /// </summary>
        public int MaximumTopicDepth { get; private set; }

        public double AverageTopicDepth { get; private set; }

        public double AverageSubTopicsPerTopic { get; private set; }

        public int TopicsWithContext { get; private set; }

        public int TopicsWithOntology { get; private set; }

        public int AuthorCount { get; private set; }

        public double AverageAuthorsPerDocument { get; private set; }

        public IReadOnlyDictionary<OptionItem, int> AuthorCountByGender { get; private set; }

        public int AuthorsWithBlankGender { get; private set; }

        public int AuthorsWithBlankDateOfBirth { get; private set; }

        /// <summary>
        /// Keys have Month resolution, produced by the FuzzyDateTime overload of GetDateMonthYear.
        /// </summary>
        public IReadOnlyDictionary<FuzzyDateTime, int> AuthorCountByMonthYearOfBirth { get; private set; }

        public int AuthorsWithBlankOrganisation { get; private set; }

        public IReadOnlyDictionary<OptionItem, int> AuthorCountByCountry { get; private set; }

        public int AuthorsWithBlankCountry { get; private set; }

        public int AuthorsWithBlankURL { get; private set; }

        public int DocumentCount { get; private set; }

        public double AverageDocumentsPerFolder { get; private set; }

        public double AverageDocumentsPerLabel { get; private set; }

        public double AverageDocumentsPerTopic { get; private set; }

        public double AverageDocumentsPerAuthor { get; private set; }

        /// <summary>
        /// Each key is the first day of a month at midnight, produced by the DateTime overload of
        /// GetDateMonthYear.
        /// </summary>
        public IReadOnlyDictionary<DateTime, int> DocumentCountByInclusionMonthYear { get; private set; }

        public IReadOnlyDictionary<BetterEnumItem<Language>, int> DocumentCountByLanguage { get; private set; }

        public IReadOnlyDictionary<Label, int> DocumentCountByLabel { get; private set; }

        public int DocumentsWithNoLabels { get; private set; }

        public IReadOnlyDictionary<Topic, int> DocumentCountByTopic { get; private set; }

        public int DocumentsWithNoTopics { get; private set; }

        public IReadOnlyDictionary<Author, int> DocumentCountByAuthor { get; private set; }

        public int DocumentsWithNoAuthors { get; private set; }

        public int DocumentsWithBlankPublicationDate { get; private set; }

        public IReadOnlyDictionary<FuzzyDateTime, int> DocumentCountByPublicationMonthYear { get; private set; }

        public IReadOnlyDictionary<OptionItem, int> DocumentCountByKind { get; private set; }

        public double RateDocumentsPerHour
        {
            // Worked example: 30 documents over 2.5 hours give 12. The division is in double, so
            // zero worked time gives positive infinity, or NaN when DocumentCount is also zero.
            get { return DocumentCount / TotalWorkedTime.TotalHours; }
        }

        public int DocumentsWithBlankKind { get; private set; }

        public int DocumentsWithBlankSourceId { get; private set; }

        public int DocumentsWithBlankSourceDetails { get; private set; }

        public int DocumentsWithBlankSourceURL { get; private set; }

        public int DocumentsWithBlankSourceDOI { get; private set; }

        public int DocumentsForDiscard { get; private set; }

        public double AverageDocumentsPerCollection { get; private set; }

        public int DocumentsWithNoSourceFile
        {
            // This is a difference of two totals, not a scan of documents. For example, 10
            // documents and 7 source files give 3. The following "no file" properties work the
            // same way with their own file counts.
            get { return DocumentCount - SourceFileCount; }
        }

        public int DocumentsWithNoTextFile
        {
            get { return DocumentCount - TextFileCount; }
        }

        public int DocumentsWithNoContextFile
        {
            get { return DocumentCount - ContextFileCount; }
        }

        public int DocumentsWithNoOntologyFile
        {
            get { return DocumentCount - OntologyFileCount; }
        }

        public int DocumentsWithNoArgumentationModelFile
        {
            get { return DocumentCount - ArgumentationModelFileCount; }
        }

        public int DocumentsWithNoAgencyModelFile
        {
            get { return DocumentCount - AgencyModelFileCount; }
        }

        public int DocumentReferenceCount { get; private set; }

        /// <summary>
        /// Starts at zero and is overwritten by DoCollect.
        /// </summary>
        public double AverageDocumentReferencesPerDocument { get; private set; } = 0;

        public double DocumentReferenceConnecivityRatio { get; private set; }

        public IReadOnlyDictionary<OptionItem, int> DocumentReferenceCountByKind { get; private set; }

        public int DocumentReferencesWithBlankKind { get; private set; }

        public int CorpusElementCount
        {
            // Counts only folders, labels, topics, authors, documents and references. Collections,
            // files and datasets are excluded.
            get { return FolderCount + LabelCount + TopicCount + AuthorCount + DocumentCount + DocumentReferenceCount; }
        }

        public double RateCorpusElementsPerHour
        {
            // Uses the same double division as RateDocumentsPerHour, with the same infinity or NaN
            // result when no time has been worked.
            get { return CorpusElementCount / TotalWorkedTime.TotalHours; }
        }

        public int ManualCollectionCount { get; private set; }

        public int SmartCollectionCount { get; private set; }

        public int RandomCollectionCount { get; private set; }

        public int CollectionCount
        {
            // Computed on each read from the three counts stored by DoCollect.
            get { return ManualCollectionCount + SmartCollectionCount + RandomCollectionCount; }
        }

        public int ContextDatasetCount { get; private set; }

        public int OntologyDatasetCount { get; private set; }

        public int ArgumentationModelDatasetCount { get; private set; }

        public int QuestionSetDatasetCount { get; private set; }

        public int AgencyModelDatasetCount { get; private set; }

        /// <summary>
        /// The sum of the context, ontology, argumentation-model, question-set and agency-model
        /// dataset counts. The embedded team is not included.
        /// </summary>
        public int DatasetCount
        {
            get { return ContextDatasetCount + OntologyDatasetCount + ArgumentationModelDatasetCount + QuestionSetDatasetCount + AgencyModelDatasetCount; }
        }

        public int FileCount
        {
            // Worked example: 4 source files, 5 text files and 3 model files give 12.
            get { return SourceFileCount + TextFileCount + ModelFileCount; }
        }

        #region DocumentFiles

        public int ModelFileCount
        {
            // Sums the four model roles: context, ontology, argumentation model and agency model.
            get { return ContextFileCount + OntologyFileCount + ArgumentationModelFileCount + AgencyModelFileCount; }
        }

        public double AverageFilesPerDocument { get; private set; }

        public double AverageModelFilesPerDocument { get; private set; }

        public IReadOnlyDictionary<string, int> FileCountByExtension { get; private set; }

        public int SourceFileCount { get; private set; }

        public IReadOnlyDictionary<string, int> SourceFileCountByExtension { get; private set; }

        public int TextFileCount { get; private set; }

        public int ContextFileCount { get; private set; }

        public int OntologyFileCount { get; private set; }

        public int ArgumentationModelFileCount { get; private set; }

        public int AgencyModelFileCount { get; private set; }

        public double RateModelFilesPerHour
        {
            // Divides in double, like the other rates, so zero worked time gives infinity or NaN.
            get { return ModelFileCount / TotalWorkedTime.TotalHours; }
        }

        public double RateFilesPerHour
        {
            get { return FileCount / TotalWorkedTime.TotalHours; }
        }

        #endregion
        #endregion

        #region CustomProperties

        /// <summary>
        /// Null until DoCollect publishes the private dictionary below. Keyed by entity type, then
        /// by property, mapping to (blank, true count, false count).
        /// </summary>
        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, int chkTrue, int chkFalse)>> EntityBooleanCustomValues { get; private set; }
        /// <summary>
        /// Created once per instance and filled by CollectCustomProperties, one entry per entity
        /// type.
        /// </summary>
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, int chkTrue, int chkFalse)>> m_dicEntityBooleanCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, int chkTrue, int chkFalse)>>();

        /// <summary>
        /// Min and max are NaN when a property has no values on that entity type.
        /// </summary>
        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, double min, double max, double avg)>> EntityNumericCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, double min, double max, double avg)>> m_dicEntityNumericCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, double min, double max, double avg)>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, DateTime earliest, DateTime latest)>> EntityDateTimeCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, DateTime earliest, DateTime latest)>> m_dicEntityDateTimeCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, DateTime earliest, DateTime latest)>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, DateTimeOffset earliest, DateTimeOffset latest)>> EntityDateTimeOffsetCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, DateTimeOffset earliest, DateTimeOffset latest)>> m_dicEntityDateTimeOffsetCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, DateTimeOffset earliest, DateTimeOffset latest)>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, TimeSpan shortest, TimeSpan longest)>> EntityTimeSpanCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, TimeSpan shortest, TimeSpan longest)>> m_dicEntityTimeSpanCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, TimeSpan shortest, TimeSpan longest)>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> EntityCharCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> m_dicEntityCharCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> EntityStringCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> m_dicEntityStringCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>>();

        /// <summary>
        /// The local tuple in CollectCustomProperties names its element cnts. Tuple conversions
        /// ignore element names, so it is stored here as counts.
        /// </summary>
        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, Dictionary<Enum, int> counts)>> EntityEnumCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, Dictionary<Enum, int> counts)>> m_dicEntityEnumCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, Dictionary<Enum, int> counts)>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> EntityGuidCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> m_dicEntityGuidCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> EntityUriCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> m_dicEntityUriCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> EntityByteListCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> m_dicEntityByteListCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, FuzzyDateTime earliest, FuzzyDateTime latest)>> EntityFuzzyDateTimeCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, FuzzyDateTime earliest, FuzzyDateTime latest)>> m_dicEntityFuzzyDateTimeCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, FuzzyDateTime earliest, FuzzyDateTime latest)>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, FuzzyTimeSpan shortest, FuzzyTimeSpan longest)>> EntityFuzzyTimeSpanCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, FuzzyTimeSpan shortest, FuzzyTimeSpan longest)>> m_dicEntityFuzzyTimeSpanCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, (int blank, FuzzyTimeSpan shortest, FuzzyTimeSpan longest)>>();

        public IReadOnlyDictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> EntityEntityCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>> m_dicEntityEntityCustomValues = new Dictionary<Type, IReadOnlyDictionary<SimpleCustomProperty, int>>();

        /// <summary>
        /// The inner dictionary has one key per option string, plus string.Empty holding the number
        /// of items that match no option.
        /// </summary>
        public IReadOnlyDictionary<Type, IReadOnlyDictionary<OptionListCustomProperty, IReadOnlyDictionary<string, int>>> EntityOptionListCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<OptionListCustomProperty, IReadOnlyDictionary<string, int>>> m_dicEntityOptionListCustomValues = new Dictionary<Type, IReadOnlyDictionary<OptionListCustomProperty, IReadOnlyDictionary<string, int>>>();
        
        /// <summary>
        /// Maps each collection property to the number of items whose collection is empty.
        /// </summary>
        public IReadOnlyDictionary<Type, IReadOnlyDictionary<CollectionCustomProperty, int>> EntityCollectionCustomValues { get; private set; }
        private readonly Dictionary<Type, IReadOnlyDictionary<CollectionCustomProperty, int>> m_dicEntityCollectionCustomValues = new Dictionary<Type, IReadOnlyDictionary<CollectionCustomProperty, int>>();

        #endregion

        #region Private methods

        /// <summary>
        /// Keeps year and month, setting the day to 1 and the time to midnight. For example, the
        /// 17th of a month at 14:30 becomes the 1st of that month at 00:00, so all dates in one
        /// month share a key.
        /// </summary>
        private static DateTime GetDateMonthYear(DateTime dt)
        {
            return new DateTime(dt.Year, dt.Month, 1);
        }

        /// <summary>
        /// Day, Week, Minute, Second, Timestamp, Quarter, Semester, Year, Decade and Century values
        /// are changed to Month resolution, so all dates in one month share a key. Month values are
        /// returned unchanged. Any other resolution throws, which aborts the whole collection.
        /// </summary>
        private static FuzzyDateTime GetDateMonthYear(FuzzyDateTime fdt)
        {
            switch (fdt.Resolution)
            {
                case TemporalResolution.Month:
                    return fdt;
                case TemporalResolution.Day:
                case TemporalResolution.Week:
                case TemporalResolution.Minute:
                case TemporalResolution.Second:
                case TemporalResolution.Timestamp:
                case TemporalResolution.Quarter:
                case TemporalResolution.Semester:
                case TemporalResolution.Year:
                case TemporalResolution.Decade:
                case TemporalResolution.Century:
                    // Finer and coarser resolutions both go through ChangeResolution. Which month
                    // a Year, Decade or Century value lands on is decided by that method.
                    return fdt.ChangeResolution(TemporalResolution.Month);
                default:
                    // Reached for any resolution not listed above. The exception propagates out of
                    // DoCollect.
                    throw new InvalidOperationException($"Unknown temporal resolution '{fdt.Resolution}'.");
            }
        }

        #endregion
    }
}
