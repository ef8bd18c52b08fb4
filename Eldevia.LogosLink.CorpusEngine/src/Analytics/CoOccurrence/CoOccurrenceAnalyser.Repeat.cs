/*
 * Counts how many active documents each pair of corpus elements (folders, labels, topics, authors)
 * share, turns those counts into heterogeneity scores between 0 and 1, and, when a reference
 * context exists, sums the counts onto the themes and agents that topics and authors link to.
 * CleanUpResults resets every table to empty and every score to NaN. Analyse relies on the
 * dictionaries created there: it fills the nine corpus cross tables in four parallel tasks,
 * derives per-element and overall heterogeneities, then builds the context tables through the
 * three aggregation helpers. The Compose methods turn the finished results into tab-separated text
 * sorted by element Id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence {
    public class CoOccurrenceAnalyser : CorpusAnalyser {

        #region Corpus - Properties

        /// <summary>
        /// Analyse fills this with a cell for every pair of active folder and active label, zero
        /// counts included, so each row has one entry per active label. The other corpus tables
        /// below follow the same rule for their own pair of element kinds.
        /// </summary>
        private CrossTable<Folder, Label, int> m_xtFolderLabelCoOccurrences;
        private CrossTable<Folder, Topic, int> m_xtFolderTopicCoOccurrences;
        private CrossTable<Folder, Author, int> m_xtFolderAuthorCoOccurrences;

        /// <summary>
        /// Both row and column run over the same active labels, so every pair is stored in both
        /// orders. The diagonal holds each label's own count of distinct active documents. The
        /// Topic–Topic and Author–Author tables are built the same way.
        /// </summary>
        private CrossTable<Label, Label, int> m_xtLabelLabelCoOccurrences;
        private CrossTable<Label, Topic, int> m_xtLabelTopicCoOccurrences;
        private CrossTable<Label, Author, int> m_xtLabelAuthorCoOccurrences;

        private CrossTable<Topic, Topic, int> m_xtTopicTopicCoOccurrences;
        private CrossTable<Topic, Author, int> m_xtTopicAuthorCoOccurrences;

        private CrossTable<Author, Author, int> m_xtAuthorAuthorCoOccurrences;

        /// <summary>
        /// Per-element records built in Analyse from the element's counts against each other kind.
        /// Folder records carry NaN in the folder slot because no folder-to-folder counts are made;
        /// label, topic and author records fill all four slots.
        /// </summary>
        private Dictionary<Folder, HeterogeneityRecord> m_dicFolderHeterogeneities;
        private Dictionary<Label, HeterogeneityRecord> m_dicLabelHeterogeneities;
        private Dictionary<Topic, HeterogeneityRecord> m_dicTopicHeterogeneities;
        private Dictionary<Author, HeterogeneityRecord> m_dicAuthorHeterogeneities;

        #endregion

        #region Corpus - Results

        #region Corpus - CrossTables

        /// <summary>
        /// Folder counts on rows and Label counts on columns
        /// </summary>
        public CrossTable<Folder, Label, int> FolderLabelCoOccurrences {
            // Returns the field itself. CleanUpResults and Analyse assign new tables rather than
            // clearing old ones, so a reference taken earlier keeps the earlier results.
            get { return m_xtFolderLabelCoOccurrences; }
        }

        /// <summary>
        /// Folder counts on rows and Topic counts on columns
        /// </summary>
        public CrossTable<Folder, Topic, int> FolderTopicCoOccurrences {
            get { return m_xtFolderTopicCoOccurrences; }
        }

        /// <summary>
        /// Folder counts on rows and Author counts on columns
        /// </summary>
        public CrossTable<Folder, Author, int> FolderAuthorCoOccurrences {
            get { return m_xtFolderAuthorCoOccurrences; }
        }

        /// <summary>
        /// Label counts on rows and Labelt counts on columns
        /// </summary>
        public CrossTable<Label, Label, int> LabelLabelCoOccurrences {
            get { return m_xtLabelLabelCoOccurrences; }
        }

        /// <summary>
        /// Label counts on rows and Topic counts on columns
        /// </summary>
        public CrossTable<Label, Topic, int> LabelTopicCoOccurrences {
            get { return m_xtLabelTopicCoOccurrences; }
        }

        /// <summary>
        /// Label counts on rows and Author counts on columns
        /// </summary>
        public CrossTable<Label, Author, int> LabelAuthorCoOccurrences {
            get { return m_xtLabelAuthorCoOccurrences; }
        }

        /// <summary>
        /// Topic counts on rows and Topic counts on columns
        /// </summary>
        public CrossTable<Topic, Topic, int> TopicTopicCoOccurrences {
            get { return m_xtTopicTopicCoOccurrences; }
        }

        /// <summary>
        /// Topic counts on rows and Author counts on columns
        /// </summary>
        public CrossTable<Topic, Author, int> TopicAuthorCoOccurrences {
            get { return m_xtTopicAuthorCoOccurrences; }
        }

        /// <summary>
        /// Author counts on rows and Author counts on columns
        /// </summary>
        public CrossTable<Author, Author, int> AuthorAuthorCoOccurrences {
            get { return m_xtAuthorAuthorCoOccurrences; }
        }

        #endregion

        #region Corpus - Dictionaries

        /// <summary>
        /// Each returns the same Dictionary instance that Analyse fills, typed as read-only for
        /// callers.
        /// </summary>
        public IReadOnlyDictionary<Folder, HeterogeneityRecord> FolderHeterogeneities { get { return m_dicFolderHeterogeneities; } }
        public IReadOnlyDictionary<Label, HeterogeneityRecord> LabelHeterogeneities { get { return m_dicLabelHeterogeneities; } }
        public IReadOnlyDictionary<Topic, HeterogeneityRecord> TopicHeterogeneities { get { return m_dicTopicHeterogeneities; } }
        public IReadOnlyDictionary<Author, HeterogeneityRecord> AuthorHeterogeneities { get { return m_dicAuthorHeterogeneities; } }

        #endregion

        #region Corpus - Scalars

        /// <summary>
        /// NaN after CleanUpResults. Analyse sets each one by flattening every cell of the matching
        /// count lists and passing them to CalculateHeterogeneity, so a set value lies between 0
        /// and 1.
        /// </summary>
        public double FolderLabelHeterogeneity { get; private set; }
        public double FolderTopicHeterogeneity { get; private set; }
        public double FolderAuthorHeterogeneity { get; private set; }

        public double LabelLabelHeterogeneity { get; private set; }
        public double LabelTopicHeterogeneity { get; private set; }
        public double LabelAuthorHeterogeneity { get; private set; }

        public double TopicTopicHeterogeneity { get; private set; }
        public double TopicAuthorHeterogeneity { get; private set; }

        public double AuthorAuthorHeterogeneity { get; private set; }

        #endregion

        #endregion

        #region Context - Properties

        /// <summary>
        /// These are filled only when a reference context exists. The counts are sums of corpus
        /// table cells over each topic's linked theme or each author's linked agents, not fresh
        /// document intersections.
        /// </summary>
        private CrossTable<Folder, Theme, int> m_xtFolderLinkedThemeCoOccurrences;
        private CrossTable<Label, Theme, int> m_xtLabelLinkedThemeCoOccurrences;
        private CrossTable<Author, Theme, int> m_xtAuthorLinkedThemeCoOccurrences;

        /// <summary>
        /// Averages of the topic records grouped by linked theme; the topic slot is NaN.
        /// </summary>
        private Dictionary<Theme, HeterogeneityRecord> m_dicLinkedThemeHeterogeneities;

        private CrossTable<Folder, Agent, int> m_xtFolderLinkedAgentCoOccurrences;
        private CrossTable<Label, Agent, int> m_xtLabelLinkedAgentCoOccurrences;
        private CrossTable<Topic, Agent, int> m_xtTopicLinkedAgentCoOccurrences;

        /// <summary>
        /// Averages of the author records grouped by linked agent; the author slot is NaN.
        /// </summary>
        private Dictionary<Agent, HeterogeneityRecord> m_dicLinkedAgentHeterogeneities;

        /// <summary>
        /// Built from the Topic–Topic, Topic–Author and Author–Author tables by mapping both axes
        /// onto context elements.
        /// </summary>
        private CrossTable<Theme, Theme, int> m_xtLinkedThemeLinkedThemeCoOccurrences;
        private CrossTable<Theme, Agent, int> m_xtLinkedThemeLinkedAgentCoOccurrences;
        private CrossTable<Agent, Agent, int> m_xtLinkedAgentLinkedAgentCoOccurrences;

        #endregion

        #region Context - Results

        #region Context - CrossTables

        /// <summary>
        /// Folders as rows and linked Themes as columns
        /// </summary>
        public CrossTable<Folder, Theme, int> FolderLinkedThemeCoOccurrences { 
            get { return m_xtFolderLinkedThemeCoOccurrences; } 
        }

        /// <summary>
        /// Labels as rows and linked Themes as columns
        /// </summary>
        public CrossTable<Label, Theme, int> LabelLinkedThemeCoOccurrences { 
            get { return m_xtLabelLinkedThemeCoOccurrences; } 
        }

        /// <summary>
        /// Authors as rows and linked Themes as columns
        /// </summary>
        public CrossTable<Author, Theme, int> AuthorLinkedThemeCoOccurrences { 
            get { return m_xtAuthorLinkedThemeCoOccurrences; } 
        }

        /// <summary>
        /// Folders as rows and linked Agents as columns
        /// </summary>
        public CrossTable<Folder, Agent, int> FolderLinkedAgentCoOccurrences { 
            get { return m_xtFolderLinkedAgentCoOccurrences; } 
        }

        /// <summary>
        /// Labels as rows and linked Agents as columns
        /// </summary>
        public CrossTable<Label, Agent, int> LabelLinkedAgentCoOccurrences { 
            get { return m_xtLabelLinkedAgentCoOccurrences; } 
        }

        /// <summary>
        /// Topics as rows and linked Agents as columns
        /// </summary>
        public CrossTable<Topic, Agent, int> TopicLinkedAgentCoOccurrences { 
            get { return m_xtTopicLinkedAgentCoOccurrences; } 
        }

        /// <summary>
        /// Linked Themes as rows and linked Linked Themes as columns
        /// </summary>
        public CrossTable<Theme, Theme, int> LinkedThemeLinkedThemeCoOccurrences { 
            get { return m_xtLinkedThemeLinkedThemeCoOccurrences; } 
        }

        /// <summary>
        /// Linked Themes as rows and linked Linked Agents as columns
        /// </summary>
        public CrossTable<Theme, Agent, int> LinkedThemeLinkedAgentCoOccurrences { 
            get { return m_xtLinkedThemeLinkedAgentCoOccurrences; } 
        }

        /// <summary>
        /// Linked Agents as rows and Linked Agents as columns
        /// </summary>
        public CrossTable<Agent, Agent, int> LinkedAgentLinkedAgentCoOccurrences { 
            get { return m_xtLinkedAgentLinkedAgentCoOccurrences; }
        }

        #endregion

        #region Context - Dictionaries

        public IReadOnlyDictionary<Theme, HeterogeneityRecord> LinkedThemeHeterogeneities { get { return m_dicLinkedThemeHeterogeneities; } }
        public IReadOnlyDictionary<Agent, HeterogeneityRecord> LinkedAgentHeterogeneities { get { return m_dicLinkedAgentHeterogeneities; } }

        #endregion

        #region Context - Scalars

        /// <summary>
        /// These keep the NaN set by CleanUpResults when Analyse finds no reference context,
        /// because the whole context block is skipped then.
        /// </summary>
        public double FolderLinkedThemeHeterogeneity { get; private set; }
        public double LabelLinkedThemeHeterogeneity { get; private set; }
        public double AuthorLinkedThemeHeterogeneity { get; private set; }

        public double FolderLinkedAgentHeterogeneity { get; private set; }
        public double LabelLinkedAgentHeterogeneity { get; private set; }
        public double TopicLinkedAgentHeterogeneity { get; private set; }

        public double LinkedThemeLinkedThemeHeterogeneity { get; private set; }
        public double LinkedThemeLinkedAgentHeterogeneity { get; private set; }
        public double LinkedAgentLinkedAgentHeterogeneity { get; private set; }

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Prepare runs here, so ReferenceContext is resolved as soon as the analyser exists.
        /// Analyse reads it later to decide whether the context tables are built at all.
        /// </summary>
        public CoOccurrenceAnalyser(Corpus cor) : base(cor) { this.Prepare(); }

        #endregion

        #region Methods Preparation

        /// <summary>
        /// The base preparation runs first, and then the reference context is fetched. Analyse
        /// treats a null context as "skip every theme and agent result".
        /// </summary>
        public override void Prepare() {
            base.Prepare();
            ReferenceContext = this.GetReferenceContext();
        }

        #endregion

        #region Methods - Exports between Corpus Elements

        /// <summary>
        /// Each of these passes one of the nine corpus tables to the shared writer with the row and
        /// column titles used as column-header prefixes.
        /// </summary>
        public string ComposeFolderLabelCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusImpl<Folder, Label>("Folder", "Label", this.FolderLabelCoOccurrences); }
        public string ComposeFolderTopicCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusImpl<Folder, Topic>("Folder", "Topic", this.FolderTopicCoOccurrences); }
        public string ComposeFolderAuthorCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusImpl<Folder, Author>("Folder", "Author", this.FolderAuthorCoOccurrences); }

        public string ComposeLabelLabelCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusImpl<Label, Label>("Label", "Label", LabelLabelCoOccurrences); }
        public string ComposeLabelTopicCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusImpl<Label, Topic>("Label", "Topic", LabelTopicCoOccurrences); }
        public string ComposeLabelAuthorCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusImpl<Label, Author>("Label", "Author", LabelAuthorCoOccurrences); }

        public string ComposeTopicTopicCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusImpl<Topic, Topic>("Topic", "Topic", TopicTopicCoOccurrences); }
        public string ComposeTopicAuthorCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusImpl<Topic, Author>("Topic", "Author", TopicAuthorCoOccurrences); }

        public string ComposeAuthorAuthorCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusImpl<Author, Author>("Author", "Author", AuthorAuthorCoOccurrences); }

        /// <summary>
        /// Writes one line per stored cell: key and simple text of the row element, key and simple
        /// text of the column element, then the count. Because Analyse stores zero counts too, a
        /// table with 3 folders and 4 labels gives 12 data lines.
        /// </summary>
        private static string ComposeCoOccurrencesTableCorpusImpl<TRow, TColumn>(string strRowsTitle, string strColumnsTitle,
            CrossTable<TRow, TColumn, int> xtOccurrences) where TRow : CorpusElement where TColumn : CorpusElement {

            // The tab separator makes the result paste directly into spreadsheet columns.
            TextTableBuilder ttbResult = new TextTableBuilder("\t");

            ttbResult.AddColumns(strRowsTitle + " Key", strRowsTitle + " Text", strColumnsTitle + " Key", strColumnsTitle + " Text");
            ttbResult.AddColumns("Count");

            // Ordering by row Id and then column Id makes the output stable, whatever order the
            // parallel tasks used to add the cells.
            foreach (var kvp in xtOccurrences.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id)) {
                ttbResult.BeginRow();
                ttbResult.AddRowItems(kvp.Key.Item1.Key, kvp.Key.Item1.SimpleText, kvp.Key.Item2.Key, kvp.Key.Item2.SimpleText);
                // The count goes in as its own AddRowItems call after the four identity columns,
                // matching the separate "Count" header added above.
                ttbResult.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value));
                ttbResult.EndRow();
            }

            return ttbResult.Text;
        }

        /// <summary>
        /// iDecimalDigits sets how many decimals each heterogeneity value is printed with; the
        /// default is 2.
        /// </summary>
        public string ComposeFolderHeterogeneitiesTable(int iDecimalDigits = 2) { return ComposeHeterogeneityTableCorpusImpl<Folder>("Folder", m_dicFolderHeterogeneities, iDecimalDigits); }
        public string ComposeLabelHeterogeneitiesTable(int iDecimalDigits = 2) { return ComposeHeterogeneityTableCorpusImpl<Label>("Label", m_dicLabelHeterogeneities, iDecimalDigits); }
        public string ComposeTopicHeterogeneitiesTable(int iDecimalDigits = 2) { return ComposeHeterogeneityTableCorpusImpl<Topic>("Topic", m_dicTopicHeterogeneities, iDecimalDigits); }
        public string ComposeAuthorHeterogeneitiesTable(int iDecimalDigits = 2) { return ComposeHeterogeneityTableCorpusImpl<Author>("Author", m_dicAuthorHeterogeneities, iDecimalDigits); }

        /// <summary>
        /// Writes one line per element with its four heterogeneity slots. For folders the "With
        /// Folders" column comes from the NaN slot, because folder records have no folder
        /// comparison.
        /// </summary>
        private static string ComposeHeterogeneityTableCorpusImpl<T>(string strTitle, 
            Dictionary<T, HeterogeneityRecord> dicHeterogeneities, int iDecimalDigits) where T : CorpusElement {

            TextTableBuilder ttbResult = new TextTableBuilder("\t");
            ttbResult.AddColumns(strTitle + " Key", strTitle + " Text");
            // The column order folders, labels, topics, authors matches the order in which the
            // four HeterogeneityRecord properties are read below.
            ttbResult.AddColumns("With Folders", "With Labels", "With Topics", "With Authors");

            // Rows are sorted by element Id so the table does not depend on the order in which the
            // parallel tasks added entries.
            foreach(var kvp in dicHeterogeneities.OrderBy(kvp => kvp.Key.Id)) {
                ttbResult.BeginRow();
                ttbResult.AddRowItems(kvp.Key.Key, kvp.Key.SimpleText);
                ttbResult.AddRowItems(
                    DataConversion.DoubleToText(kvp.Value.WithFolders, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.WithLabels, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.WithTopics, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.WithAuthors, iDecimalDigits)
                );
                ttbResult.EndRow();
            }

            return ttbResult.Text;
        }

        /// <summary>
        /// Mixed tables with a corpus element on rows and a linked context element on columns. They
        /// use the writer that adds the context element's Identifier.
        /// </summary>
        public string ComposeFolderLinkedThemeCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusContextImpl<Folder, Theme>("Folder", "Theme", this.FolderLinkedThemeCoOccurrences); }
        public string ComposeLabelLinkedThemeCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusContextImpl<Label, Theme>("Label", "Theme", this.LabelLinkedThemeCoOccurrences); }
        public string ComposeAuthorLinkedThemeCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusContextImpl<Author, Theme>("Author", "Theme", this.AuthorLinkedThemeCoOccurrences); }

        /// <summary>
        /// Theme rows show key, identifier and full name. The topic column is left out because
        /// theme records always carry NaN in that slot.
        /// </summary>
        public string ComposeLinkedThemeHeterogeneitiesTable(int iDecimalDigits = 2) {
            TextTableBuilder ttbResult = new TextTableBuilder("\t");
            ttbResult.AddColumns("Theme Key", "Theme Identifier", "Theme Name");
            // Only three value columns are written, in the order folders, labels, authors read
            // below.
            ttbResult.AddColumns("With Folders", "With Labels", "With Authors");

            foreach(var kvp in this.m_dicLinkedThemeHeterogeneities.OrderBy(kvp => kvp.Key.Id)) {
                ttbResult.BeginRow();
                ttbResult.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
                ttbResult.AddRowItems(
                    DataConversion.DoubleToText(kvp.Value.WithFolders, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.WithLabels, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.WithAuthors, iDecimalDigits)
                );
                ttbResult.EndRow();
            }

            return ttbResult.Text;
        }

        public string ComposeFolderLinkedAgentCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusContextImpl<Folder, Agent>("Folder", "Agent", this.FolderLinkedAgentCoOccurrences); }
        public string ComposeLabelLinkedAgentCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusContextImpl<Label, Agent>("Label", "Agent", this.LabelLinkedAgentCoOccurrences); }
        public string ComposeTopicLinkedAgentCoOccurrencesTable() { return ComposeCoOccurrencesTableCorpusContextImpl<Topic, Agent>("Topic", "Agent", this.TopicLinkedAgentCoOccurrences); }

        /// <summary>
        /// Agent rows mirror the theme table but drop the author column, since agent records carry
        /// NaN there.
        /// </summary>
        public string ComposeLinkedAgentHeterogeneitiesTable(int iDecimalDigits = 2) {
            TextTableBuilder ttbResult = new TextTableBuilder("\t");
            ttbResult.AddColumns("Agent Key", "Agent Identifier", "Agent Name");
            ttbResult.AddColumns("With Folders", "With Labels", "With Topics");

            foreach(var kvp in this.m_dicLinkedAgentHeterogeneities.OrderBy(kvp => kvp.Key.Id)) {
                ttbResult.BeginRow();
                ttbResult.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
                ttbResult.AddRowItems(
                    DataConversion.DoubleToText(kvp.Value.WithFolders, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.WithLabels, iDecimalDigits),
                    DataConversion.DoubleToText(kvp.Value.WithTopics, iDecimalDigits)
                );
                ttbResult.EndRow();
            }

            return ttbResult.Text;
        }

        /// <summary>
        /// Tables whose rows and columns are both context elements go to the writer that adds an
        /// Identifier column on each side.
        /// </summary>
        public string ComposeLinkedThemeLinkedThemeCoOccurrencesTable() { return ComposeCoOccurrencesTableContextImpl<Theme, Theme>("Linked Theme", "Linked Theme", this.LinkedThemeLinkedThemeCoOccurrences); }
        public string ComposeLinkedThemeLinkedAgentCoOccurrencesTable() { return ComposeCoOccurrencesTableContextImpl<Theme, Agent>("Linked Theme", "Linked Agent", this.LinkedThemeLinkedAgentCoOccurrences); }
        public string ComposeLinkedAgentLinkedAgentCoOccurrencesTable() { return ComposeCoOccurrencesTableContextImpl<Agent, Agent>("Linked Agent", "Linked Agent", this.LinkedAgentLinkedAgentCoOccurrences); }

        /// <summary>
        /// Same row order and layout rules as the corpus writer, but each side gets three columns
        /// (key, identifier, simple text) before the count, so each line has seven fields.
        /// </summary>
        private static string ComposeCoOccurrencesTableContextImpl<TRow, TColumn>(string strRowsTitle, string strColumnsTitle,
            CrossTable<TRow, TColumn, int> xtOccurrences) where TRow : ContextElement where TColumn : ContextElement {

            TextTableBuilder ttbResult = new TextTableBuilder("\t");

            ttbResult.AddColumns(
                strRowsTitle + " Key", strRowsTitle + " Identifier", strRowsTitle + " Text",
                strColumnsTitle + " Key", strColumnsTitle + " Identifier", strColumnsTitle + " Text");
            ttbResult.AddColumns("Count");

            foreach (var kvp in xtOccurrences.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id)) {
                ttbResult.BeginRow();
                ttbResult.AddRowItems(
                    kvp.Key.Item1.Key, kvp.Key.Item1.Identifier, kvp.Key.Item1.SimpleText,
                    kvp.Key.Item2.Key, kvp.Key.Item2.Identifier, kvp.Key.Item2.SimpleText);
                ttbResult.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value));
                ttbResult.EndRow();
            }

            return ttbResult.Text;
        }

        /// <summary>
        /// A mix of the two other writers: two columns for the corpus row element and three for the
        /// context column element, then the count.
        /// </summary>
        private static string ComposeCoOccurrencesTableCorpusContextImpl<TRow, TColumn>(string strRowsTitle, string strColumnsTitle,
            CrossTable<TRow, TColumn, int> xtOccurrences) where TRow : CorpusElement where TColumn : ContextElement {

            TextTableBuilder ttbResult = new TextTableBuilder("\t");

            ttbResult.AddColumns(strRowsTitle + " Key", strRowsTitle + " Text",
                strColumnsTitle + " Key", strColumnsTitle + " Identifier", strColumnsTitle + " Text");
            ttbResult.AddColumns("Count");

            foreach (var kvp in xtOccurrences.OrderBy(kvp => kvp.Key.Item1.Id).ThenBy(kvp => kvp.Key.Item2.Id)) {
                ttbResult.BeginRow();
                ttbResult.AddRowItems(
                    kvp.Key.Item1.Key, kvp.Key.Item1.SimpleText,
                    kvp.Key.Item2.Key, kvp.Key.Item2.Identifier, kvp.Key.Item2.SimpleText);
                ttbResult.AddRowItems(DataConversion.Int32ToTextCount(kvp.Value));
                ttbResult.EndRow();
            }

            return ttbResult.Text;
        }

        #endregion

        #region Methods - Analyse Infrastructure

        /// <summary>
        /// Every result is replaced with a new empty object and every scalar is set to NaN. Analyse
        /// depends on this having run, because it only resizes the heterogeneity dictionaries and
        /// never creates them.
        /// </summary>
        protected override void CleanUpResults() {
            base.CleanUpResults();

            m_xtFolderLabelCoOccurrences = new CrossTable<Folder, Label, int>();
            m_xtFolderTopicCoOccurrences = new CrossTable<Folder, Topic, int>();
            m_xtFolderAuthorCoOccurrences = new CrossTable<Folder, Author, int>();

            m_xtLabelLabelCoOccurrences = new CrossTable<Label, Label, int>();
            m_xtLabelTopicCoOccurrences = new CrossTable<Label, Topic, int>();
            m_xtLabelAuthorCoOccurrences = new CrossTable<Label, Author, int>();

            m_xtTopicTopicCoOccurrences = new CrossTable<Topic, Topic, int>();
            m_xtTopicAuthorCoOccurrences = new CrossTable<Topic, Author, int>();

            m_xtAuthorAuthorCoOccurrences = new CrossTable<Author, Author, int>();

            m_dicFolderHeterogeneities = new Dictionary<Folder, HeterogeneityRecord>();
            m_dicLabelHeterogeneities = new Dictionary<Label, HeterogeneityRecord>();
            m_dicTopicHeterogeneities = new Dictionary<Topic, HeterogeneityRecord>();
            m_dicAuthorHeterogeneities = new Dictionary<Author, HeterogeneityRecord>();

            // NaN marks "not computed". A real score from CalculateHeterogeneity is never NaN.
            FolderLabelHeterogeneity = Double.NaN;
            FolderTopicHeterogeneity = Double.NaN;
            FolderAuthorHeterogeneity = Double.NaN;

            LabelLabelHeterogeneity = Double.NaN;
            LabelTopicHeterogeneity = Double.NaN;
            LabelAuthorHeterogeneity = Double.NaN;

            TopicTopicHeterogeneity = Double.NaN;
            TopicAuthorHeterogeneity = Double.NaN;

            AuthorAuthorHeterogeneity = Double.NaN;

            // The context tables are reset here as well. When there is no reference context, this
            // reset is the only state they get.
            m_xtFolderLinkedThemeCoOccurrences = new CrossTable<Folder, Theme, int>();
            m_xtLabelLinkedThemeCoOccurrences = new CrossTable<Label, Theme, int>();
            m_xtAuthorLinkedThemeCoOccurrences = new CrossTable<Author, Theme, int>();

            m_dicLinkedThemeHeterogeneities = new Dictionary<Theme, HeterogeneityRecord>();

            FolderLinkedThemeHeterogeneity = Double.NaN;
            LabelLinkedThemeHeterogeneity = Double.NaN;
            AuthorLinkedThemeHeterogeneity = Double.NaN;

            m_xtFolderLinkedAgentCoOccurrences = new CrossTable<Folder, Agent, int>();
            m_xtLabelLinkedAgentCoOccurrences = new CrossTable<Label, Agent, int>();
            m_xtTopicLinkedAgentCoOccurrences = new CrossTable<Topic, Agent, int>();

            m_dicLinkedAgentHeterogeneities = new Dictionary<Agent, HeterogeneityRecord>();

            FolderLinkedAgentHeterogeneity = Double.NaN;
            LabelLinkedAgentHeterogeneity = Double.NaN;
            TopicLinkedAgentHeterogeneity = Double.NaN;

            m_xtLinkedThemeLinkedThemeCoOccurrences = new CrossTable<Theme, Theme, int>();
            m_xtLinkedThemeLinkedAgentCoOccurrences = new CrossTable<Theme, Agent, int>();
            m_xtLinkedAgentLinkedAgentCoOccurrences = new CrossTable<Agent, Agent, int>();

            LinkedThemeLinkedThemeHeterogeneity = Double.NaN;
            LinkedThemeLinkedAgentHeterogeneity = Double.NaN;
            LinkedAgentLinkedAgentHeterogeneity = Double.NaN;
        }

        /// <summary>
        /// Runs in four stages: counting shared documents for every corpus pair, deriving
        /// heterogeneities, aggregating onto linked themes, and aggregating onto linked agents. The
        /// last two stages run only when a reference context exists. Every count is the number of
        /// distinct active documents two elements share, so all values are non-negative integers.
        /// </summary>
        protected override bool Analyse() {

            #region Initialise internal state

            // These four collections fix the sets and the order used for every table and count
            // list below.
            CorpusElementCollection<Folder> fos = this.Dataset.ActiveFolders;
            CorpusElementCollection<Label> las = this.Dataset.ActiveLabels;
            CorpusElementCollection<Topic> tos = this.Dataset.ActiveTopics;
            CorpusElementCollection<Author> aus = this.Dataset.ActiveAuthors;

            // The total counts every step reported below. There is one step per element in each of
            // three per-element passes, plus two single steps for the corpus stage, plus five for
            // each of the three context stages. With 2 folders, 3 labels, 1 topic and 4 authors
            // the total is 10 × 3 + 2 + 15 = 47.
            this.StartProgressReporting((fos.Count + las.Count + tos.Count + aus.Count) * 3 + 2 + 5 + 5 + 5);

            // One counter is shared by the sequential loops and by the parallel tasks. The tasks
            // change it only under oProgressLock.
            int iDoneCount = 0;
            object oProgressLock = new object();

            #endregion

            #region Count Co-Occurrences between Corpus Elements

            // Fresh tables replace the ones from CleanUpResults, with element counts as sizes.
            // Each run therefore starts from empty tables, and Add below never meets a leftover
            // cell.
            this.m_xtFolderLabelCoOccurrences = new CrossTable<Folder, Label, int>(fos.Count, las.Count);
            this.m_xtFolderTopicCoOccurrences = new CrossTable<Folder, Topic, int>(fos.Count, tos.Count);
            this.m_xtFolderAuthorCoOccurrences = new CrossTable<Folder, Author, int>(fos.Count, aus.Count);
            this.m_xtLabelLabelCoOccurrences = new CrossTable<Label, Label, int>(las.Count, las.Count);
            this.m_xtLabelTopicCoOccurrences = new CrossTable<Label, Topic, int>(las.Count, tos.Count);
            this.m_xtLabelAuthorCoOccurrences = new CrossTable<Label, Author, int>(las.Count, aus.Count);
            this.m_xtTopicTopicCoOccurrences = new CrossTable<Topic, Topic, int>(tos.Count, tos.Count);
            this.m_xtTopicAuthorCoOccurrences = new CrossTable<Topic, Author, int>(tos.Count, aus.Count);
            this.m_xtAuthorAuthorCoOccurrences = new CrossTable<Author, Author, int>(aus.Count, aus.Count);

            // The dictionaries are only grown here, not recreated, so they must already exist from
            // CleanUpResults.
            this.m_dicFolderHeterogeneities.EnsureCapacity(fos.Count);
            this.m_dicLabelHeterogeneities.EnsureCapacity(las.Count);
            this.m_dicTopicHeterogeneities.EnsureCapacity(tos.Count);
            this.m_dicAuthorHeterogeneities.EnsureCapacity(aus.Count);

            ReportProgress(++iDoneCount);

            // Four tasks run at once. Each writes only its own tables: folders write the three
            // Folder tables, labels the three Label tables, topics the two Topic tables, authors
            // the Author–Author table. No two tasks add to the same table.
            Parallel.Invoke(
                () => {
                    // Folders //
                    foreach (Folder fo in fos) {
                        // Enumerable.Intersect yields the distinct documents of the folder that
                        // also occur in the label. If a folder and a label share documents A, B
                        // and B, the count stored is 2.
                        foreach (Label la in las)
                            this.FolderLabelCoOccurrences.Add(fo, la, fo.ActiveDocuments.Intersect(la.ActiveDocuments).Count());
                        foreach (Topic to in tos)
                            this.FolderTopicCoOccurrences.Add(fo, to, fo.ActiveDocuments.Intersect(to.ActiveDocuments).Count());
                        foreach (Author au in aus)
                            this.FolderAuthorCoOccurrences.Add(fo, au, fo.ActiveDocuments.Intersect(au.ActiveDocuments).Count());

                        // Without the lock, two tasks could read the same counter value and report
                        // the same step twice.
                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    }
                },
                () => {
                    // Labels //
                    foreach (Label lb1 in las) {
                        // Because both loops run over all labels, (A, B) and (B, A) are both added
                        // with the same count, and (A, A) gets A's own distinct document count.
                        foreach (Label lb2 in las)
                            this.LabelLabelCoOccurrences.Add(lb1, lb2, lb1.ActiveDocuments.Intersect(lb2.ActiveDocuments).Count());
                        foreach (Topic to in tos)
                            this.LabelTopicCoOccurrences.Add(lb1, to, lb1.ActiveDocuments.Intersect(to.ActiveDocuments).Count());
                        foreach (Author au in aus)
                            this.LabelAuthorCoOccurrences.Add(lb1, au, lb1.ActiveDocuments.Intersect(au.ActiveDocuments).Count());

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    }
                },
                () => {
                    // Topics //
                    foreach (Topic to1 in tos) {
                        foreach (Topic to2 in tos)
                            this.TopicTopicCoOccurrences.Add(to1, to2, to1.ActiveDocuments.Intersect(to2.ActiveDocuments).Count());
                        foreach (Author au in aus)
                            this.TopicAuthorCoOccurrences.Add(to1, au, to1.ActiveDocuments.Intersect(au.ActiveDocuments).Count());

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    }
                },
                () => {
                    // Authors //
                    foreach (Author au1 in aus) {
                        // Author–Author is filled completely, both orders and the diagonal, the
                        // same as the Label–Label table.
                        foreach (Author au2 in aus)
                            this.AuthorAuthorCoOccurrences.Add(au1, au2, au1.ActiveDocuments.Intersect(au2.ActiveDocuments).Count());

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    }
                }
            );

            #endregion

            #region Calculate Heterogeneites for Corpus Elements

            // Per folder, three lists of counts against every label, topic and author, kept in
            // collection order. They are recomputed by intersection here instead of read from the
            // tables, and serve both the per-folder and the overall heterogeneities.
            var dicFolderCounts = new Dictionary<Folder, (IEnumerable<double> dsLabelCounts,
                IEnumerable<double> dsTopicCounts, IEnumerable<double> dsAuthorCounts)>(fos.Count);
            foreach (Folder fo in fos) {
                // ToList fixes the values once, so the later parallel readers and the SelectMany
                // calls all see the same numbers without repeating the intersections.
                List<double> liLabelCounts = las.Select(la => (double)fo.ActiveDocuments.Intersect(la.ActiveDocuments).Count()).ToList();
                List<double> liTopicCounts = tos.Select(to => (double)fo.ActiveDocuments.Intersect(to.ActiveDocuments).Count()).ToList();
                List<double> liAuthorCounts = aus.Select(au => (double)fo.ActiveDocuments.Intersect(au.ActiveDocuments).Count()).ToList();
                dicFolderCounts.Add(fo, (liLabelCounts, liTopicCounts, liAuthorCounts));
                // This loop runs on the calling thread with no task active, so the counter needs
                // no lock here.
                ReportProgress(++iDoneCount);
            }

            // Labels, topics and authors get four lists each, including one against their own
            // kind. That is why their records fill all four heterogeneity slots.
            var dicLabelCounts = new Dictionary<Label, (IEnumerable<double> dsFolderCounts,
                IEnumerable<double> dsLabelCounts, IEnumerable<double> dsTopicCounts, IEnumerable<double> dsAuthorCounts)>(las.Count);
            foreach (Label la in las) {
                List<double> liFolderCounts = fos.Select(fo => (double)la.ActiveDocuments.Intersect(fo.ActiveDocuments).Count()).ToList();
                List<double> liLabelCounts = las.Select(la2 => (double)la.ActiveDocuments.Intersect(la2.ActiveDocuments).Count()).ToList();
                List<double> liTopicCounts = tos.Select(to => (double)la.ActiveDocuments.Intersect(to.ActiveDocuments).Count()).ToList();
                List<double> liAuthorCounts = aus.Select(au => (double)la.ActiveDocuments.Intersect(au.ActiveDocuments).Count()).ToList();
                dicLabelCounts.Add(la, (liFolderCounts, liLabelCounts, liTopicCounts, liAuthorCounts));
                ReportProgress(++iDoneCount);
            }

            var dicTopicCounts = new Dictionary<Topic, (IEnumerable<double> dsFolderCounts,
                IEnumerable<double> dsLabelCounts, IEnumerable<double> dsTopicCounts, IEnumerable<double> dsAuthorCounts)>(tos.Count);
            foreach (Topic to in tos) {
                List<double> liFolderCounts = fos.Select(fo => (double)to.ActiveDocuments.Intersect(fo.ActiveDocuments).Count()).ToList();
                List<double> liLabelCounts = las.Select(la => (double)to.ActiveDocuments.Intersect(la.ActiveDocuments).Count()).ToList();
                List<double> liTopicCounts = tos.Select(to2 => (double)to.ActiveDocuments.Intersect(to2.ActiveDocuments).Count()).ToList();
                List<double> liAuthorCounts = aus.Select(au => (double)to.ActiveDocuments.Intersect(au.ActiveDocuments).Count()).ToList();
                dicTopicCounts.Add(to, (liFolderCounts, liLabelCounts, liTopicCounts, liAuthorCounts));
                ReportProgress(++iDoneCount);
            }

            var dicAuthorCounts = new Dictionary<Author, (IEnumerable<double> dsFolderCounts,
                IEnumerable<double> dsLabelCounts, IEnumerable<double> dsTopicCounts, IEnumerable<double> dsAuthorCounts)>(aus.Count);
            foreach (Author au in aus) {
                List<double> liFolderCounts = fos.Select(fo => (double)au.ActiveDocuments.Intersect(fo.ActiveDocuments).Count()).ToList();
                List<double> liLabelCounts = las.Select(la => (double)au.ActiveDocuments.Intersect(la.ActiveDocuments).Count()).ToList();
                List<double> liTopicCounts = tos.Select(to => (double)au.ActiveDocuments.Intersect(to.ActiveDocuments).Count()).ToList();
                List<double> liAuthorCounts = aus.Select(au2 => (double)au.ActiveDocuments.Intersect(au2.ActiveDocuments).Count()).ToList();
                dicAuthorCounts.Add(au, (liFolderCounts, liLabelCounts, liTopicCounts, liAuthorCounts));
                ReportProgress(++iDoneCount);
            }


            // The four tasks only read the count dictionaries, which are complete by now. Each
            // writes to its own heterogeneity dictionary.
            Parallel.Invoke(
                () => {
                    // Calculate Heterogeneities for Folders //
                    foreach (Folder fo in fos) {
                        var (liLabelCounts, liTopicCounts, liAuthorCounts) = dicFolderCounts[fo];

                        double dLabelHeterogeneity = CalculateHeterogeneity(liLabelCounts);
                        double dTopicHeterogeneity = CalculateHeterogeneity(liTopicCounts);
                        double dAuthorHeterogeneity = CalculateHeterogeneity(liAuthorCounts);

                        // The folder slot is NaN because no folder-to-folder count list exists.
                        this.m_dicFolderHeterogeneities.Add(fo, new HeterogeneityRecord(double.NaN, dLabelHeterogeneity,
                            dTopicHeterogeneity, dAuthorHeterogeneity));

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    }
                },
                () => {
                    // Calculate Heterogeneities for Labels //
                    foreach (Label la in las) {
                        var (liFolderCounts, liLabelCounts, liTopicCounts, liAuthorCounts) = dicLabelCounts[la];

                        double dFolderHeterogeneity = CalculateHeterogeneity(liFolderCounts);
                        double dLabelHeterogeneity = CalculateHeterogeneity(liLabelCounts);
                        double dTopicHeterogeneity = CalculateHeterogeneity(liTopicCounts);
                        double dAuthorHeterogeneity = CalculateHeterogeneity(liAuthorCounts);

                        this.m_dicLabelHeterogeneities.Add(la, new HeterogeneityRecord(dFolderHeterogeneity, dLabelHeterogeneity,
                            dTopicHeterogeneity, dAuthorHeterogeneity));

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    }
                },
                () => {
                    // Calculate Heterogeneities for Topics //
                    foreach (Topic to in tos) {
                        var (liFolderCounts, liLabelCounts, liTopicCounts, liAuthorCounts) = dicTopicCounts[to];

                        double dFolderHeterogeneity = CalculateHeterogeneity(liFolderCounts);
                        double dLabelHeterogeneity = CalculateHeterogeneity(liLabelCounts);
                        double dTopicHeterogeneity = CalculateHeterogeneity(liTopicCounts);
                        double dAuthorHeterogeneity = CalculateHeterogeneity(liAuthorCounts);

                        this.m_dicTopicHeterogeneities.Add(to, new HeterogeneityRecord(dFolderHeterogeneity, dLabelHeterogeneity,
                            dTopicHeterogeneity, dAuthorHeterogeneity));

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    }
                },
                () => {
                    // Calculate Heterogeneities for Authors //
                    foreach (Author au in aus) {
                        var (liFolderCounts, liLabelCounts, liTopicCounts, liAuthorCounts) = dicAuthorCounts[au];

                        double dFolderHeterogeneity = CalculateHeterogeneity(liFolderCounts);
                        double dLabelHeterogeneity = CalculateHeterogeneity(liLabelCounts);
                        double dTopicHeterogeneity = CalculateHeterogeneity(liTopicCounts);
                        double dAuthorHeterogeneity = CalculateHeterogeneity(liAuthorCounts);

                        this.m_dicAuthorHeterogeneities.Add(au, new HeterogeneityRecord(dFolderHeterogeneity,
                            dLabelHeterogeneity, dTopicHeterogeneity, dAuthorHeterogeneity));

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    }
                }
            );

            // Each overall score flattens the lists of every element into one sequence. With 2
            // folders and 3 labels, six counts go into CalculateHeterogeneity, so the score
            // measures spread across all cells, not an average of per-folder scores.
            FolderLabelHeterogeneity = CalculateHeterogeneity(dicFolderCounts.Values.SelectMany(tu => tu.dsLabelCounts));
            FolderTopicHeterogeneity = CalculateHeterogeneity(dicFolderCounts.Values.SelectMany(tu => tu.dsTopicCounts));
            FolderAuthorHeterogeneity = CalculateHeterogeneity(dicFolderCounts.Values.SelectMany(tu => tu.dsAuthorCounts));

            // For a kind paired with itself, the flattened sequence includes the diagonal
            // self-counts as well as both orders of each pair.
            LabelLabelHeterogeneity = CalculateHeterogeneity(dicLabelCounts.Values.SelectMany(tu => tu.dsLabelCounts));
            LabelTopicHeterogeneity = CalculateHeterogeneity(dicLabelCounts.Values.SelectMany(tu => tu.dsTopicCounts));
            LabelAuthorHeterogeneity = CalculateHeterogeneity(dicLabelCounts.Values.SelectMany(tu => tu.dsAuthorCounts));

            TopicTopicHeterogeneity = CalculateHeterogeneity(dicTopicCounts.Values.SelectMany(tu => tu.dsTopicCounts));
            TopicAuthorHeterogeneity = CalculateHeterogeneity(dicTopicCounts.Values.SelectMany(tu => tu.dsAuthorCounts));

            AuthorAuthorHeterogeneity = CalculateHeterogeneity(dicAuthorCounts.Values.SelectMany(tu => tu.dsAuthorCounts));

            // This step closes the corpus stage; the +2 in the progress total covers it and the
            // table set-up step.
            ReportProgress(++iDoneCount);

            #endregion

            #region Collect Co-Occurrences of Context Elements

            ContextElementCollection<Theme> themes;
            ContextElementCollection<Agent> agents;

            // Without a reference context, all fifteen context steps are skipped. The theme and
            // agent tables stay empty and their scalars stay NaN.
            if (this.ReferenceContext != null) {
                themes = this.ReferenceContext.Themes;
                // Rows are the same active corpus elements as in the corpus tables; columns are
                // themes of the reference context.
                this.m_xtFolderLinkedThemeCoOccurrences = new CrossTable<Folder, Theme, int>(fos.Count, themes.Count);
                this.m_xtLabelLinkedThemeCoOccurrences = new CrossTable<Label, Theme, int>(las.Count, themes.Count);
                this.m_xtAuthorLinkedThemeCoOccurrences = new CrossTable<Author, Theme, int>(aus.Count, themes.Count);
                this.m_dicLinkedThemeHeterogeneities.EnsureCapacity(themes.Count);

                ReportProgress(++iDoneCount);

                // Three tasks, each writing only its own target table while reading corpus tables
                // that are already complete.
                Parallel.Invoke(
                    () => {
                        // A topic maps to a one-element array holding its linked theme. If that
                        // theme is null, the helper skips it, so topics without a theme add
                        // nothing.
                        AggregateCorpusElementsIntoContextElementsSingleDirect<Folder, Topic, Theme>(
                            this.FolderTopicCoOccurrences, (to) => new Theme[] { to.LinkedTheme }, this.FolderLinkedThemeCoOccurrences);
                        
                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    },
                    () => {
                        AggregateCorpusElementsIntoContextElementsSingleDirect<Label, Topic, Theme>(
                            this.LabelTopicCoOccurrences, (to) => new Theme[] { to.LinkedTheme }, this.LabelLinkedThemeCoOccurrences);

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    },
                    () => {
                        // The inverse helper is needed because the Topic–Author table has topics
                        // on rows and authors on columns, while the target needs authors on rows.
                        AggregateCorpusElementsIntoContextElementsSingleInverse<Author, Topic, Theme>(
                            this.TopicAuthorCoOccurrences, (to) => new Theme[] { to.LinkedTheme }, this.AuthorLinkedThemeCoOccurrences);

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    });

                // Calculate Heterogeneities for Linked Themes //
                foreach(var tu in from kvp in this.m_dicTopicHeterogeneities where kvp.Key.LinkedTheme != null group kvp by kvp.Key.LinkedTheme into grp
                    select (grp.Key, new HeterogeneityRecord(grp.AverageValues(kvp => kvp.Value.WithFolders),
                        grp.AverageValues(kvp => kvp.Value.WithLabels), double.NaN, grp.AverageValues(kvp => kvp.Value.WithAuthors)))) {

                    // Only topics with a linked theme take part. Their records are grouped by
                    // theme and each slot is averaged with AverageValues. Each theme appears as
                    // one group, so each key is added once. Themes with no such topic get no
                    // record.
                    this.m_dicLinkedThemeHeterogeneities.Add(tu.Key, tu.Item2);
                }

                // Flattening every stored cell of the Folder–Theme table gives the overall spread.
                // Only cells the aggregation created exist there, so themes that no topic links to
                // contribute nothing.
                FolderLinkedThemeHeterogeneity = CalculateHeterogeneity(this.FolderLinkedThemeCoOccurrences.Rows.SelectMany(q => 
                    { return q.Value.Values.Select((int i) => (double)i); }));
                LabelLinkedThemeHeterogeneity = CalculateHeterogeneity(this.LabelLinkedThemeCoOccurrences.Rows.SelectMany(q =>
                { return q.Value.Values.Select((int i) => (double)i); }));
                AuthorLinkedThemeHeterogeneity = CalculateHeterogeneity(this.AuthorLinkedThemeCoOccurrences.Rows.SelectMany(q =>
                { return q.Value.Values.Select((int i) => (double)i); }));

                ReportProgress(++iDoneCount);

                // Agents come from the same reference context. The agent tables below are filled
                // from author-based corpus tables.
                agents = this.ReferenceContext.Agents;
                this.m_xtFolderLinkedAgentCoOccurrences = new CrossTable<Folder, Agent, int>(fos.Count, themes.Count);
                this.m_xtLabelLinkedAgentCoOccurrences = new CrossTable<Label, Agent, int>(las.Count, themes.Count);
                this.m_xtTopicLinkedAgentCoOccurrences = new CrossTable<Topic, Agent, int>(tos.Count, themes.Count);
                this.m_dicLinkedAgentHeterogeneities.EnsureCapacity(themes.Count);

                ReportProgress(++iDoneCount);

                Parallel.Invoke(
                    () => {
                        // Each author maps to all of its linked agents. A count for an author with
                        // two agents is added to both agent columns, and an author with none
                        // contributes nothing.
                        AggregateCorpusElementsIntoContextElementsSingleDirect<Folder, Author, Agent>(
                            this.FolderAuthorCoOccurrences, (au) => au.LinkedAgents, this.FolderLinkedAgentCoOccurrences);

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    },
                    () => {
                        AggregateCorpusElementsIntoContextElementsSingleDirect<Label, Author, Agent>(
                            this.LabelAuthorCoOccurrences, (au) => au.LinkedAgents, this.LabelLinkedAgentCoOccurrences);

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    },
                    () => {
                        AggregateCorpusElementsIntoContextElementsSingleDirect<Topic, Author, Agent>(
                            this.TopicAuthorCoOccurrences, (au) => au.LinkedAgents, this.TopicLinkedAgentCoOccurrences);

                        lock (oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    });

                // Calculate Heterogeneities for Linked Agents //
                foreach(var tu in from kvp in this.m_dicAuthorHeterogeneities from ag in kvp.Key.LinkedAgents select (ag, kvp.Value) into kvp
                    group kvp by kvp.ag into grp select (grp.Key, new HeterogeneityRecord(grp.AverageValues(kvp => kvp.Value.WithFolders),
                        grp.AverageValues(kvp => kvp.Value.WithLabels), grp.AverageValues(kvp => kvp.Value.WithTopics), double.NaN))) {

                    // Each author record is paired with every agent it links to, then grouped by
                    // agent and averaged. An author with three agents therefore counts once in
                    // each of three groups.
                    this.m_dicLinkedAgentHeterogeneities.Add(tu.Key, tu.Item2);
                }
                
                // Same flattening rule as for the theme scalars, applied to the three agent
                // tables.
                FolderLinkedAgentHeterogeneity = CalculateHeterogeneity(this.FolderLinkedAgentCoOccurrences.Rows.SelectMany(q =>
                { return q.Value.Values.Select((int i) => (double)i); }));
                LabelLinkedAgentHeterogeneity = CalculateHeterogeneity(this.LabelLinkedAgentCoOccurrences.Rows.SelectMany(q =>
                { return q.Value.Values.Select((int i) => (double)i); }));
                TopicLinkedAgentHeterogeneity = CalculateHeterogeneity(this.TopicLinkedAgentCoOccurrences.Rows.SelectMany(q =>
                { return q.Value.Values.Select((int i) => (double)i); }));

                ReportProgress(++iDoneCount);

                // The context-to-context tables are sized by theme and agent counts, because both
                // axes are context elements.
                this.m_xtLinkedThemeLinkedThemeCoOccurrences = new CrossTable<Theme, Theme, int>(themes.Count, themes.Count);
                this.m_xtLinkedThemeLinkedAgentCoOccurrences = new CrossTable<Theme, Agent, int>(themes.Count, agents.Count);
                this.m_xtLinkedAgentLinkedAgentCoOccurrences = new CrossTable<Agent, Agent, int>(agents.Count, agents.Count);

                ReportProgress(++iDoneCount);

                Parallel.Invoke(
                    () => {
                        // Both axes of the Topic–Topic table map to linked themes. Topics T1 and
                        // T2 with themes X and Y send their shared count to (X, Y), and a topic's
                        // diagonal self-count lands on (X, X).
                        AggregateCorpusElementsIntoContextElementsDoubleDirect<Topic, Topic, Theme, Theme>(this.TopicTopicCoOccurrences,
                            (to1) => new Theme[] { to1.LinkedTheme }, (to2) => new Theme[] { to2.LinkedTheme }, 
                            this.LinkedThemeLinkedThemeCoOccurrences);
                        
                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    },
                    () => {
                        // Rows map to the topic's theme and columns to the author's agents, so one
                        // Topic–Author cell can feed several (theme, agent) cells.
                        AggregateCorpusElementsIntoContextElementsDoubleDirect<Topic, Author, Theme, Agent>(this.TopicAuthorCoOccurrences,
                            (to) => new Theme[] { to.LinkedTheme }, (au) => au.LinkedAgents, this.LinkedThemeLinkedAgentCoOccurrences);

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    },
                    () => {
                        // Both axes map through LinkedAgents. An author pair whose authors have 2
                        // and 3 agents spreads its count over 6 agent pairs.
                        AggregateCorpusElementsIntoContextElementsDoubleDirect<Author, Author, Agent, Agent>(this.AuthorAuthorCoOccurrences, 
                            (au1) => au1.LinkedAgents, (au2) => au2.LinkedAgents, this.LinkedAgentLinkedAgentCoOccurrences);

                        lock(oProgressLock)
                            this.ReportProgress(++iDoneCount);
                    });

                // These three scores flatten the context-to-context tables built just above, so
                // they must follow that Parallel.Invoke.
                LinkedThemeLinkedThemeHeterogeneity = CalculateHeterogeneity(this.LinkedThemeLinkedThemeCoOccurrences.Rows.SelectMany(q =>
                { return q.Value.Values.Select((int i) => (double)i); }));
                LinkedThemeLinkedAgentHeterogeneity = CalculateHeterogeneity(this.LinkedThemeLinkedAgentCoOccurrences.Rows.SelectMany(q =>
                { return q.Value.Values.Select((int i) => (double)i); }));
                LinkedAgentLinkedAgentHeterogeneity = CalculateHeterogeneity(this.LinkedAgentLinkedAgentCoOccurrences.Rows.SelectMany(q =>
                { return q.Value.Values.Select((int i) => (double)i); }));

                ReportProgress(++iDoneCount);
            }

            #endregion

            // Called whether or not the context stage ran; without a reference context, fewer
            // steps than announced have been reported by this point.
            this.EndProgressReporting();

            // The method never returns false; any failure surfaces as an exception.
            return true;
        }

        /// <summary>
        /// Scales the coefficient of variation (standard deviation over mean) by 1/√(n−1) and caps
        /// the result at 1, so non-negative counts give a score from 0 to 1. Equal values give 0;
        /// for {0, 0, 6} the mean is 2 and the result comes out at 1 after the cap. The input is
        /// enumerated by Any, AverageAndStandardDeviation and Count, so a lazy sequence such as a
        /// SelectMany is evaluated three times.
        /// </summary>
        private static double CalculateHeterogeneity(IEnumerable<double> dsValues) {
            double dHeterogeneity = 0;

            if (dsValues.Any()) {
                // The tuple deconstruction takes the mean and the standard deviation from one pass
                // of the helper.
                var (dMean, dStDev) = dsValues.AverageAndStandardDeviation();
                // With a single value, n - 1 is 0 and the divisor is 0. If every count is 0 the
                // mean is 0 and the ratio has no number. A result with no number is given as 0,
                // the same as for an empty sequence.
                dHeterogeneity = (dStDev / dMean) / Math.Sqrt(dsValues.Count() - 1);
                // Only the upper end is capped. A NaN passes this test, because comparisons with
                // NaN are false, so it is checked separately.
                if (dHeterogeneity > 1)
                    dHeterogeneity = 1;
                else if (double.IsNaN(dHeterogeneity))
                    dHeterogeneity = 0;
            }

            // An empty input never enters the block above and returns 0.
            return dHeterogeneity;
        }

        #endregion

        #region Aggregation Helpers

        /// <summary>
        /// Adds every cell of a source column into the target cell for the same row and each
        /// context element the column element links to. Example: folder F shares 3 documents with
        /// topic T1 and 2 with T2, and both topics link to theme X, so [F, X] becomes 5. The sum
        /// counts a document once per topic, not once per theme.
        /// </summary>
        private static void AggregateCorpusElementsIntoContextElementsSingleDirect<TInvariant, TAggregationSource, TAggregationTarget>(
            CrossTable<TInvariant, TAggregationSource, int> xtSource,
            Func<TAggregationSource, IEnumerable<TAggregationTarget>> funcGetLinkedElements,
            CrossTable<TInvariant, TAggregationTarget, int> xtTarget)
            where TInvariant : CorpusElement where TAggregationSource : CorpusElement where TAggregationTarget : ContextElement {

            // Out variable reused by TryGetValue in the innermost loop.
            int iCurrentValue;

            // The walk goes by columns so that each source element's linked targets are looked up
            // once, not once per row.
            foreach(var kvpAggregationSource in xtSource.Columns) {
                foreach(TAggregationTarget aggregationTarget in funcGetLinkedElements(kvpAggregationSource.Key)) {
                    // A null target, such as a topic with no linked theme wrapped in an array, is
                    // skipped and adds nothing.
                    if(aggregationTarget != null) {
                        foreach(var kvpInvariant in kvpAggregationSource.Value) {
                            // The first hit creates the cell with Add; later hits add to the value
                            // already there. A target cell therefore exists only where at least
                            // one source cell mapped to it.
                            if(xtTarget.TryGetValue(kvpInvariant.Key, aggregationTarget, out iCurrentValue))
                                xtTarget[kvpInvariant.Key, aggregationTarget] = iCurrentValue + kvpInvariant.Value;
                            else
                                xtTarget.Add(kvpInvariant.Key, aggregationTarget, kvpInvariant.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same accumulation as the direct helper, but the source table holds the aggregated
        /// elements on rows and the kept elements on columns. It walks rows and writes into a
        /// target whose row axis is the source's column axis.
        /// </summary>
        private static void AggregateCorpusElementsIntoContextElementsSingleInverse<TInvariant, TAggregationSource, TAggregationTarget>(
            CrossTable<TAggregationSource, TInvariant, int> xtSource,
            Func<TAggregationSource, IEnumerable<TAggregationTarget>> funcGetLinkedElements,
            CrossTable<TInvariant, TAggregationTarget, int> xtTarget)
            where TInvariant : CorpusElement where TAggregationSource : CorpusElement where TAggregationTarget : ContextElement {

            int iCurrentValue;

            // Each row's key is the element mapped to targets; its entries supply the kept element
            // and the count.
            foreach (var kvpAggregationSource in xtSource.Rows) {
                foreach (TAggregationTarget aggregationTarget in funcGetLinkedElements(kvpAggregationSource.Key)) {
                    if (aggregationTarget != null) {
                        foreach (var kvpInvariant in kvpAggregationSource.Value) {
                            if (xtTarget.TryGetValue(kvpInvariant.Key, aggregationTarget, out iCurrentValue))
                                xtTarget[kvpInvariant.Key, aggregationTarget] = iCurrentValue + kvpInvariant.Value;
                            else
                                xtTarget.Add(kvpInvariant.Key, aggregationTarget, kvpInvariant.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps both axes of the source table. For each source cell, every (target1, target2) pair
        /// produced by the two mapping functions receives that cell's count, and sums build up
        /// across source cells that map to the same pair.
        /// </summary>
        private static void AggregateCorpusElementsIntoContextElementsDoubleDirect<TAggregationSource1, 
            TAggregationSource2, TAggregationTarget1, TAggregationTarget2>(
            CrossTable<TAggregationSource1, TAggregationSource2, int> xtSource,
            Func<TAggregationSource1, IEnumerable<TAggregationTarget1>> funcGetLinkedElements1,
            Func<TAggregationSource2, IEnumerable<TAggregationTarget2>> funcGetLinkedElements2,
            CrossTable<TAggregationTarget1, TAggregationTarget2, int> xtTarget)
            where TAggregationSource1 : CorpusElement where TAggregationSource2 : CorpusElement where TAggregationTarget1 : ContextElement
            where TAggregationTarget2 : ContextElement {

            int iCurrentValue;

            foreach(var kvpAggregationSource1 in xtSource.Rows) {
                foreach(TAggregationTarget1 aggregationTarget1 in funcGetLinkedElements1(kvpAggregationSource1.Key)) {
                    if(aggregationTarget1 != null) {
                        // The second mapping runs once per cell, so for a row with many columns
                        // the linked elements of each column element are fetched once for every
                        // linked target of the row.
                        foreach(var kvpAggregationSource2 in kvpAggregationSource1.Value) {
                            foreach(TAggregationTarget2 aggregationTarget2 in funcGetLinkedElements2(kvpAggregationSource2.Key)) {
                                if(aggregationTarget2 != null) {
                                    // Accumulates like the single helpers: the cell is added on
                                    // the first hit and increased on later ones.
                                    if(xtTarget.TryGetValue(aggregationTarget1, aggregationTarget2, out iCurrentValue))
                                        xtTarget[aggregationTarget1, aggregationTarget2] = iCurrentValue + kvpAggregationSource2.Value;
                                    else
                                        xtTarget.Add(aggregationTarget1, aggregationTarget2, kvpAggregationSource2.Value);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
