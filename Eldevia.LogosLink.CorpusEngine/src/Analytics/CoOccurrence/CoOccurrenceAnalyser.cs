/*
 * Counts, for each pair of active folders, labels, topics and authors in a corpus, how many active
 * documents the two share, and rates how unevenly those counts are spread. Analyse first fills the
 * pairwise cross tables. It then builds a list of counts for each element and turns those lists
 * into per-element HeterogeneityRecord values and overall heterogeneity numbers through
 * CalculateHeterogeneity. When a reference context exists, it also folds the topic and author
 * tables into themes and agents through the three Aggregate helpers. Analyse creates new cross
 * tables itself, but it only adds to the heterogeneity dictionaries that CleanUpResults creates,
 * so those must exist before it runs. The Compose methods print the results as tab-separated text
 * sorted by element Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.CoOccurrence
{
	/// <summary>
	/// Results live in the fields below. Each run assigns new cross table instances, so a reference
	/// taken from a getter before a run keeps the data of the earlier run.
	/// </summary>
	public class CoOccurrenceAnalyser : CorpusAnalyser
	{
		/// <summary>
		/// Shared-document counts among the four corpus element kinds. After Analyse each table
		/// holds one cell for every pair of active elements, zero counts included, because the
		/// first phase adds every pair.
		/// </summary>
		private CrossTable<Folder, Label, int> m_xtFolderLabelCoOccurrences;
		private CrossTable<Folder, Topic, int> m_xtFolderTopicCoOccurrences;
		private CrossTable<Folder, Author, int> m_xtFolderAuthorCoOccurrences;
		private CrossTable<Label, Label, int> m_xtLabelLabelCoOccurrences;
		private CrossTable<Label, Topic, int> m_xtLabelTopicCoOccurrences;
		private CrossTable<Label, Author, int> m_xtLabelAuthorCoOccurrences;
		private CrossTable<Topic, Topic, int> m_xtTopicTopicCoOccurrences;
		private CrossTable<Topic, Author, int> m_xtTopicAuthorCoOccurrences;
		private CrossTable<Author, Author, int> m_xtAuthorAuthorCoOccurrences;
		/// <summary>
		/// One record per active element, keyed by the element itself; folder records carry NaN in
		/// WithFolders because folders are never measured against folders.
		/// </summary>
		private Dictionary<Folder, HeterogeneityRecord> m_dicFolderHeterogeneities;
		private Dictionary<Label, HeterogeneityRecord> m_dicLabelHeterogeneities;
		private Dictionary<Topic, HeterogeneityRecord> m_dicTopicHeterogeneities;
		private Dictionary<Author, HeterogeneityRecord> m_dicAuthorHeterogeneities;
		/// <summary>
		/// Folder, label and author counts summed over the themes that topics link to; Analyse
		/// fills these only when ReferenceContext is not null.
		/// </summary>
		private CrossTable<Folder, Theme, int> m_xtFolderLinkedThemeCoOccurrences;
		private CrossTable<Label, Theme, int> m_xtLabelLinkedThemeCoOccurrences;
		private CrossTable<Author, Theme, int> m_xtAuthorLinkedThemeCoOccurrences;
		private Dictionary<Theme, HeterogeneityRecord> m_dicLinkedThemeHeterogeneities;
		/// <summary>
		/// Counts summed over the agents that authors link to; these are also filled only when a
		/// reference context exists.
		/// </summary>
		private CrossTable<Folder, Agent, int> m_xtFolderLinkedAgentCoOccurrences;
		private CrossTable<Label, Agent, int> m_xtLabelLinkedAgentCoOccurrences;
		private CrossTable<Topic, Agent, int> m_xtTopicLinkedAgentCoOccurrences;
		private Dictionary<Agent, HeterogeneityRecord> m_dicLinkedAgentHeterogeneities;
		/// <summary>
		/// Context-to-context counts, built by mapping both sides of the topic-topic, topic-author
		/// and author-author tables to their linked themes and agents.
		/// </summary>
		private CrossTable<Theme, Theme, int> m_xtLinkedThemeLinkedThemeCoOccurrences;
		private CrossTable<Theme, Agent, int> m_xtLinkedThemeLinkedAgentCoOccurrences;
		private CrossTable<Agent, Agent, int> m_xtLinkedAgentLinkedAgentCoOccurrences;

		/// <summary>
		/// Prepare is virtual, so an override in a derived class also runs here, before that
		/// class's own constructor body has run; this sets ReferenceContext before any analysis can
		/// use it.
		/// </summary>
		public CoOccurrenceAnalyser( Corpus cor )
			: base( cor )
		{
			Prepare();
		}


		//------------------------------------------------------------------------------
		// Public getters
		//------------------------------------------------------------------------------

		public CrossTable<Folder, Label, int> FolderLabelCoOccurrences
		{
			// Returns whichever instance the field holds now; CleanUpResults and Analyse both
			// assign new instances, so callers should read the property again after each run.
			get { return m_xtFolderLabelCoOccurrences; }
		}

		public CrossTable<Folder, Topic, int> FolderTopicCoOccurrences
		{
			get { return m_xtFolderTopicCoOccurrences; }
		}

		public CrossTable<Folder, Author, int> FolderAuthorCoOccurrences
		{
			get { return m_xtFolderAuthorCoOccurrences; }
		}

		public CrossTable<Label, Label, int> LabelLabelCoOccurrences
		{
			get { return m_xtLabelLabelCoOccurrences; }
		}

		public CrossTable<Label, Topic, int> LabelTopicCoOccurrences
		{
			get { return m_xtLabelTopicCoOccurrences; }
		}

		public CrossTable<Label, Author, int> LabelAuthorCoOccurrences
		{
			get { return m_xtLabelAuthorCoOccurrences; }
		}

		public CrossTable<Topic, Topic, int> TopicTopicCoOccurrences
		{
			get { return m_xtTopicTopicCoOccurrences; }
		}

		public CrossTable<Topic, Author, int> TopicAuthorCoOccurrences
		{
			get { return m_xtTopicAuthorCoOccurrences; }
		}

		public CrossTable<Author, Author, int> AuthorAuthorCoOccurrences
		{
			get { return m_xtAuthorAuthorCoOccurrences; }
		}

		public IReadOnlyDictionary<Folder, HeterogeneityRecord> FolderHeterogeneities
		{
			// Exposes the internal dictionary through a read-only interface; it is the same
			// instance, so it shows later additions made by Analyse until CleanUpResults replaces
			// it.
			get { return m_dicFolderHeterogeneities; }
		}

		public IReadOnlyDictionary<Label, HeterogeneityRecord> LabelHeterogeneities
		{
			get { return m_dicLabelHeterogeneities; }
		}

		public IReadOnlyDictionary<Topic, HeterogeneityRecord> TopicHeterogeneities
		{
			get { return m_dicTopicHeterogeneities; }
		}

		public IReadOnlyDictionary<Author, HeterogeneityRecord> AuthorHeterogeneities
		{
			get { return m_dicAuthorHeterogeneities; }
		}

		/// <summary>
		/// CleanUpResults sets this to NaN and Analyse sets it from CalculateHeterogeneity, which
		/// never returns NaN and caps results at 1.0.
		/// </summary>
		public double FolderLabelHeterogeneity
		{
			get;
			private set;
		}

		public double FolderTopicHeterogeneity
		{
			get;
			private set;
		}

		public double FolderAuthorHeterogeneity
		{
			get;
			private set;
		}

		public double LabelLabelHeterogeneity
		{
			get;
			private set;
		}

		public double LabelTopicHeterogeneity
		{
			get;
			private set;
		}

		public double LabelAuthorHeterogeneity
		{
			get;
			private set;
		}

		public double TopicTopicHeterogeneity
		{
			get;
			private set;
		}

		public double TopicAuthorHeterogeneity
		{
			get;
			private set;
		}

		public double AuthorAuthorHeterogeneity
		{
			get;
			private set;
		}

		/// <summary>
		/// Filled by adding up FolderTopicCoOccurrences over each topic's linked theme.
		/// </summary>
		public CrossTable<Folder, Theme, int> FolderLinkedThemeCoOccurrences
		{
			get { return m_xtFolderLinkedThemeCoOccurrences; }
		}

		public CrossTable<Label, Theme, int> LabelLinkedThemeCoOccurrences
		{
			get { return m_xtLabelLinkedThemeCoOccurrences; }
		}

		/// <summary>
		/// Filled from TopicAuthorCoOccurrences, whose topics sit on the rows, through the Inverse
		/// aggregation helper.
		/// </summary>
		public CrossTable<Author, Theme, int> AuthorLinkedThemeCoOccurrences
		{
			get { return m_xtAuthorLinkedThemeCoOccurrences; }
		}

		/// <summary>
		/// One record per theme that at least one active topic links to; WithTopics is always NaN
		/// here.
		/// </summary>
		public IReadOnlyDictionary<Theme, HeterogeneityRecord> LinkedThemeHeterogeneities
		{
			get { return m_dicLinkedThemeHeterogeneities; }
		}

		/// <summary>
		/// Stays NaN when ReferenceContext is null, because Analyse sets it only inside the context
		/// branch; the same holds for every linked heterogeneity below.
		/// </summary>
		public double FolderLinkedThemeHeterogeneity
		{
			get;
			private set;
		}

		public double LabelLinkedThemeHeterogeneity
		{
			get;
			private set;
		}

		public double AuthorLinkedThemeHeterogeneity
		{
			get;
			private set;
		}

		/// <summary>
		/// Filled by adding up FolderAuthorCoOccurrences over each author's linked agents.
		/// </summary>
		public CrossTable<Folder, Agent, int> FolderLinkedAgentCoOccurrences
		{
			get { return m_xtFolderLinkedAgentCoOccurrences; }
		}

		public CrossTable<Label, Agent, int> LabelLinkedAgentCoOccurrences
		{
			get { return m_xtLabelLinkedAgentCoOccurrences; }
		}

		public CrossTable<Topic, Agent, int> TopicLinkedAgentCoOccurrences
		{
			get { return m_xtTopicLinkedAgentCoOccurrences; }
		}

		/// <summary>
		/// One record per agent that at least one active author links to; WithAuthors is always NaN
		/// here.
		/// </summary>
		public IReadOnlyDictionary<Agent, HeterogeneityRecord> LinkedAgentHeterogeneities
		{
			get { return m_dicLinkedAgentHeterogeneities; }
		}

		public double FolderLinkedAgentHeterogeneity
		{
			get;
			private set;
		}

		public double LabelLinkedAgentHeterogeneity
		{
			get;
			private set;
		}

		public double TopicLinkedAgentHeterogeneity
		{
			get;
			private set;
		}

		/// <summary>
		/// Theme-theme counts come from TopicTopicCoOccurrences, with both sides mapped to linked
		/// themes.
		/// </summary>
		public CrossTable<Theme, Theme, int> LinkedThemeLinkedThemeCoOccurrences
		{
			get { return m_xtLinkedThemeLinkedThemeCoOccurrences; }
		}

		public CrossTable<Theme, Agent, int> LinkedThemeLinkedAgentCoOccurrences
		{
			get { return m_xtLinkedThemeLinkedAgentCoOccurrences; }
		}

		/// <summary>
		/// Agent-agent counts come from AuthorAuthorCoOccurrences, with both sides mapped to linked
		/// agents.
		/// </summary>
		public CrossTable<Agent, Agent, int> LinkedAgentLinkedAgentCoOccurrences
		{
			get { return m_xtLinkedAgentLinkedAgentCoOccurrences; }
		}

		public double LinkedThemeLinkedThemeHeterogeneity
		{
			get;
			private set;
		}

		public double LinkedThemeLinkedAgentHeterogeneity
		{
			get;
			private set;
		}

		public double LinkedAgentLinkedAgentHeterogeneity
		{
			get;
			private set;
		}


		//------------------------------------------------------------------------------
		// Overriding base class methods
		//------------------------------------------------------------------------------

		/// <summary>
		/// Extends base class preparations
		/// </summary>
		public override void Prepare()
		{
			// Runs the base preparation first, because Dataset is read on the next step. Analyse
			// skips every theme and agent step when the reference context taken here is null.
			base.Prepare();

			ReferenceContext = Dataset.GetReferenceContext();
		}


		//------------------------------------------------------------------------------
		// Composing outputs
		//------------------------------------------------------------------------------

		/// <summary>
		/// Compose co-occurrences of folders with labels
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of corpus elements,
		/// i.e., elements of the class CorpusElement and derived.
		/// </remarks>
		public string ComposeFolderLabelCoOccurrencesTable()
		{
			// Each corpus-pair composer passes singular titles; the shared implementation appends
			// " Key" and " Text" to build headings such as "Folder Key" and "Label Text".
			return ComposeCoOccurrencesTableCorpusImpl<Folder, Label>( "Folder", "Label", FolderLabelCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of folders with topics
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of corpus elements,
		/// i.e., elements of the class CorpusElement and derived.
		/// </remarks>
		public string ComposeFolderTopicCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusImpl<Folder, Topic>( "Folder", "Topic", FolderTopicCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of folders with authors
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of corpus elements,
		/// i.e., elements of the class CorpusElement and derived.
		/// </remarks>
		public string ComposeFolderAuthorCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusImpl<Folder, Author>( "Folder", "Author", FolderAuthorCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of labels with labels
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of corpus elements,
		/// i.e., elements of the class CorpusElement and derived.
		/// </remarks>
		public string ComposeLabelLabelCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusImpl<Label, Label>( "Label", "Label", LabelLabelCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of labels with topics
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of corpus elements,
		/// i.e., elements of the class CorpusElement and derived.
		/// </remarks>
		public string ComposeLabelTopicCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusImpl<Label, Topic>( "Label", "Topic", LabelTopicCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of labels with authors
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of corpus elements,
		/// i.e., elements of the class CorpusElement and derived.
		/// </remarks>
		public string ComposeLabelAuthorCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusImpl<Label, Author>( "Label", "Author", LabelAuthorCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of topics with topics
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of corpus elements,
		/// i.e., elements of the class CorpusElement and derived.
		/// </remarks>
		public string ComposeTopicTopicCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusImpl<Topic, Topic>( "Topic", "Topic", TopicTopicCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of topics with authors
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of corpus elements,
		/// i.e., elements of the class CorpusElement and derived.
		/// </remarks>
		public string ComposeTopicAuthorCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusImpl<Topic, Author>( "Topic", "Author", TopicAuthorCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of authors with authors
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of corpus elements,
		/// i.e., elements of the class CorpusElement and derived.
		/// </remarks>
		public string ComposeAuthorAuthorCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusImpl<Author, Author>( "Author", "Author", AuthorAuthorCoOccurrences );
		}

		/// <summary>
		/// Builds five columns: the row element's key and simple text, the column element's key and
		/// simple text, and the count. Only cells present in the table are written, and after
		/// Analyse that means every active pair, zeros included.
		/// </summary>
		private static string ComposeCoOccurrencesTableCorpusImpl<TRow, TColumn>( string strRowsTitle, string strColumnsTitle, CrossTable<TRow, TColumn, int> xtOccurrences )
			where TRow : CorpusElement
			where TColumn : CorpusElement
		{
			TextTableBuilder oTableBuilder = new TextTableBuilder( "\t" );
			const string strSuffixKey = " Key";
			const string strSuffixText = " Text";
			const string strCount = "Count";

			//
			// existing element pairs
			//
			oTableBuilder.AddColumns( strRowsTitle + strSuffixKey, strRowsTitle + strSuffixText, strColumnsTitle + strSuffixKey, strColumnsTitle + strSuffixText );	// headings
			oTableBuilder.AddColumns( strCount );
			// Sorting by row Id and then by column Id keeps the output stable whatever order the
			// cross table enumerates in. For example, cells (2,1), (1,3) and (1,1) print as (1,1),
			// (1,3), (2,1).
			foreach( KeyValuePair<( TRow, TColumn ), int> kvp in xtOccurrences.OrderBy( kvp => kvp.Key.Item1.Id ).ThenBy( kvp => kvp.Key.Item2.Id ) )
			{
				oTableBuilder.BeginRow();
				oTableBuilder.AddRowItems( kvp.Key.Item1.Key, kvp.Key.Item1.SimpleText, kvp.Key.Item2.Key, kvp.Key.Item2.SimpleText );
				oTableBuilder.AddRowItems( DataConversion.Int32ToTextCount( kvp.Value ) );
				oTableBuilder.EndRow();
			}

			return oTableBuilder.Text;
		}

		/// <summary>
		/// Compose folders with their heterogeneities
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <param name="iDecimalDigits">Digits after decimal point (default: 2)</param>
		/// <remarks>
		/// Heterogeneities are measured on different dimensions, respectively.
		/// </remarks>
		public string ComposeFolderHeterogeneitiesTable( int iDecimalDigits = 2 )
		{
			// Folder rows show WithFolders formatted from NaN, because Analyse never fills that
			// slot for folders.
			return ComposeHeterogeneityTableCorpusImpl<Folder>( "Folder", m_dicFolderHeterogeneities, iDecimalDigits );
		}

		/// <summary>
		/// Compose labels with their heterogeneities
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <param name="iDecimalDigits">Digits after decimal point (default: 2)</param>
		/// <remarks>
		/// Heterogeneities are measured on different dimensions, respectively.
		/// </remarks>
		public string ComposeLabelHeterogeneitiesTable( int iDecimalDigits = 2 )
		{
			return ComposeHeterogeneityTableCorpusImpl<Label>( "Label", m_dicLabelHeterogeneities, iDecimalDigits );
		}

		/// <summary>
		/// Compose topics with their heterogeneities
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <param name="iDecimalDigits">Digits after decimal point (default: 2)</param>
		/// <remarks>
		/// Heterogeneities are measured on different dimensions, respectively.
		/// </remarks>
		public string ComposeTopicHeterogeneitiesTable( int iDecimalDigits = 2 )
		{
			return ComposeHeterogeneityTableCorpusImpl<Topic>( "Topic", m_dicTopicHeterogeneities, iDecimalDigits );
		}

		/// <summary>
		/// Compose authors with their heterogeneities
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <param name="iDecimalDigits">Digits after decimal point (default: 2)</param>
		/// <remarks>
		/// Heterogeneities are measured on different dimensions, respectively.
		/// </remarks>
		public string ComposeAuthorHeterogeneitiesTable( int iDecimalDigits = 2 )
		{
			return ComposeHeterogeneityTableCorpusImpl<Author>( "Author", m_dicAuthorHeterogeneities, iDecimalDigits );
		}

		/// <summary>
		/// Writes one row per element in Id order, with all four HeterogeneityRecord values
		/// formatted to iDecimalDigits places. Each kind gets all four columns, even where a slot
		/// holds NaN.
		/// </summary>
		private static string ComposeHeterogeneityTableCorpusImpl<T>( string strTitle, Dictionary<T, HeterogeneityRecord> dicHeterogeneities, int iDecimalDigits )
			where T : CorpusElement
		{
			TextTableBuilder oTableBuilder = new TextTableBuilder( "\t" );
			const string strSuffixKey = " Key";
			const string strSuffixText = " Text";

			oTableBuilder.AddColumns( strTitle + strSuffixKey, strTitle + strSuffixText );	// headings
			oTableBuilder.AddColumns( "With Folders", "With Labels", "With Topics", "With Authors" );
			// The value headings follow the record's four slots in order, so a change to one must
			// be matched in the other.
			foreach( KeyValuePair<T, HeterogeneityRecord> kvp in dicHeterogeneities.OrderBy( kvp => kvp.Key.Id ) )
			{
				oTableBuilder.BeginRow();
				oTableBuilder.AddRowItems( kvp.Key.Key, kvp.Key.SimpleText );
				oTableBuilder.AddRowItems( DataConversion.DoubleToText( kvp.Value.WithFolders, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.WithLabels, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.WithTopics, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.WithAuthors, iDecimalDigits ) );
				oTableBuilder.EndRow();
			}

			return oTableBuilder.Text;
		}

		/// <summary>
		/// Compose co-occurrences of folders with linked themes
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of a corpus element (folder)
		/// and a coordinate context element (theme).
		/// </remarks>
		public string ComposeFolderLinkedThemeCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusContextImpl<Folder, Theme>( "Folder", "Theme", FolderLinkedThemeCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of labels with linked themes
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of a corpus element (label)
		/// and a coordinate context element (theme).
		/// </remarks>
		public string ComposeLabelLinkedThemeCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusContextImpl<Label, Theme>( "Label", "Theme", LabelLinkedThemeCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of authors with linked themes
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of a corpus element (author)
		/// and a coordinate context element (theme).
		/// </remarks>
		public string ComposeAuthorLinkedThemeCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusContextImpl<Author, Theme>( "Author", "Theme", AuthorLinkedThemeCoOccurrences );
		}

		/// <summary>
		/// Compose linked themes with their heterogeneities
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <param name="iDecimalDigits">Digits after decimal point (default: 2)</param>
		/// <remarks>
		/// Heterogeneities are measured on different dimensions, respectively.
		/// </remarks>
		public string ComposeLinkedThemeHeterogeneitiesTable( int iDecimalDigits = 2 )
		{
			// Themes have no topic dimension, since Analyse stores NaN there, so only three value
			// columns are written; headings and values must stay in the same order.
			TextTableBuilder oTableBuilder = new TextTableBuilder( "\t" );

			oTableBuilder.AddColumns( "Theme Key", "Theme Identifier", "Theme Name" );	// headings
			oTableBuilder.AddColumns( "With Folders", "With Labels", "With Authors" );
			foreach( KeyValuePair<Theme, HeterogeneityRecord> kvp in m_dicLinkedThemeHeterogeneities.OrderBy( kvp => kvp.Key.Id ) )
			{
				oTableBuilder.BeginRow();
				// Context elements print Identifier and FullName, where corpus elements print
				// SimpleText.
				oTableBuilder.AddRowItems( kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName );
				oTableBuilder.AddRowItems( DataConversion.DoubleToText( kvp.Value.WithFolders, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.WithLabels, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.WithAuthors, iDecimalDigits ) );
				oTableBuilder.EndRow();
			}

			return oTableBuilder.Text;
		}

		/// <summary>
		/// Compose co-occurrences of folders with linked agents
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of a corpus element (folder)
		/// and a coordinate context element (agent).
		/// </remarks>
		public string ComposeFolderLinkedAgentCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusContextImpl<Folder, Agent>( "Folder", "Agent", FolderLinkedAgentCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of labels with linked agents
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of a corpus element (label)
		/// and a coordinate context element (agent).
		/// </remarks>
		public string ComposeLabelLinkedAgentCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusContextImpl<Label, Agent>( "Label", "Agent", LabelLinkedAgentCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of topics with linked agents
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of a corpus element (topic)
		/// and a coordinate context element (agent).
		/// </remarks>
		public string ComposeTopicLinkedAgentCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableCorpusContextImpl<Topic, Agent>( "Topic", "Agent", TopicLinkedAgentCoOccurrences );
		}

		/// <summary>
		/// Compose linked agents with their heterogeneities
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <param name="iDecimalDigits">Digits after decimal point (default: 2)</param>
		/// <remarks>
		/// Heterogeneities are measured on different dimensions, respectively.
		/// </remarks>
		public string ComposeLinkedAgentHeterogeneitiesTable( int iDecimalDigits = 2 )
		{
			// Agents have no author dimension, since Analyse stores NaN there, so the table stops
			// at topics.
			TextTableBuilder oTableBuilder = new TextTableBuilder( "\t" );

			oTableBuilder.AddColumns( "Agent Key", "Agent Identifier", "Agent Name" );	// headings
			oTableBuilder.AddColumns( "With Folders", "With Labels", "With Topics" );
			foreach( KeyValuePair<Agent, HeterogeneityRecord> kvp in m_dicLinkedAgentHeterogeneities.OrderBy( kvp => kvp.Key.Id ) )
			{
				oTableBuilder.BeginRow();
				oTableBuilder.AddRowItems( kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName );
				oTableBuilder.AddRowItems( DataConversion.DoubleToText( kvp.Value.WithFolders, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.WithLabels, iDecimalDigits ), DataConversion.DoubleToText( kvp.Value.WithTopics, iDecimalDigits ) );
				oTableBuilder.EndRow();
			}

			return oTableBuilder.Text;
		}

		/// <summary>
		/// Compose co-occurrences of linked themes with linked themes
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of coordinate context elements (themes).
		/// </remarks>
		public string ComposeLinkedThemeLinkedThemeCoOccurrencesTable()
		{
			// The title "Linked Theme" produces headings such as "Linked Theme Key" and "Linked
			// Theme Identifier".
			return ComposeCoOccurrencesTableContextImpl<Theme, Theme>( "Linked Theme", "Linked Theme", LinkedThemeLinkedThemeCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of linked themes with linked agents
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of coordinate context elements (theme and agent).
		/// </remarks>
		public string ComposeLinkedThemeLinkedAgentCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableContextImpl<Theme, Agent>( "Linked Theme", "Linked Agent", LinkedThemeLinkedAgentCoOccurrences );
		}

		/// <summary>
		/// Compose co-occurrences of linked agents with linked agents
		/// as a tabulator-delimited spreadsheet table.
		/// </summary>
		/// <remarks>
		/// This method composes co-occurrences of coordinate context elements (agents).
		/// </remarks>
		public string ComposeLinkedAgentLinkedAgentCoOccurrencesTable()
		{
			return ComposeCoOccurrencesTableContextImpl<Agent, Agent>( "Linked Agent", "Linked Agent", LinkedAgentLinkedAgentCoOccurrences );
		}

		/// <summary>
		/// Builds seven columns: key, Identifier and SimpleText for each side, then the count, with
		/// rows sorted by row Id and then column Id.
		/// </summary>
		private static string ComposeCoOccurrencesTableContextImpl<TRow, TColumn>( string strRowsTitle, string strColumnsTitle, CrossTable<TRow, TColumn, int> xtOccurrences )
			where TRow : ContextElement
			where TColumn : ContextElement
		{
			TextTableBuilder oTableBuilder = new TextTableBuilder( "\t" );
			string strSuffixKey = " Key";
			string strSuffixText = " Text";

			//
			// existing element pairs
			//
			oTableBuilder.AddColumns( strRowsTitle + strSuffixKey, strRowsTitle + " Identifier", strRowsTitle + strSuffixText, strColumnsTitle + strSuffixKey, strColumnsTitle + " Identifier", strColumnsTitle + strSuffixText );	// headings
			oTableBuilder.AddColumns( "Count" );
			foreach( KeyValuePair<( TRow, TColumn ), int> kvp in xtOccurrences.OrderBy( kvp => kvp.Key.Item1.Id ).ThenBy( kvp => kvp.Key.Item2.Id ) )
			{
				oTableBuilder.BeginRow();
				oTableBuilder.AddRowItems( kvp.Key.Item1.Key, kvp.Key.Item1.Identifier, kvp.Key.Item1.SimpleText, kvp.Key.Item2.Key, kvp.Key.Item2.Identifier, kvp.Key.Item2.SimpleText );
				oTableBuilder.AddRowItems( DataConversion.Int32ToTextCount( kvp.Value ) );
				oTableBuilder.EndRow();
			}

			return oTableBuilder.Text;
		}

		/// <summary>
		/// A mixed table: the corpus side gets key and text, the context side gets key, Identifier
		/// and text, then the count follows, giving six columns in all.
		/// </summary>
		private static string ComposeCoOccurrencesTableCorpusContextImpl<TRow, TColumn>( string strRowsTitle, string strColumnsTitle, CrossTable<TRow, TColumn, int> xtOccurrences )
			where TRow : CorpusElement
			where TColumn : ContextElement
		{
			TextTableBuilder oTableBuilder = new TextTableBuilder( "\t" );
			string strSuffixKey = " Key";
			string strSuffixText = " Text";

			//
			// existing element pairs
			//
			oTableBuilder.AddColumns( strRowsTitle + strSuffixKey, strRowsTitle + strSuffixText, strColumnsTitle + strSuffixKey, strColumnsTitle + " Identifier", strColumnsTitle + strSuffixText );	// headings
			oTableBuilder.AddColumns( "Count" );
			// Same ordering as the other composers: row element Id first, then column element Id.
			foreach( KeyValuePair<( TRow, TColumn ), int> kvp in xtOccurrences.OrderBy( kvp => kvp.Key.Item1.Id ).ThenBy( kvp => kvp.Key.Item2.Id ) )
			{
				oTableBuilder.BeginRow();
				oTableBuilder.AddRowItems( kvp.Key.Item1.Key, kvp.Key.Item1.SimpleText, kvp.Key.Item2.Key, kvp.Key.Item2.Identifier, kvp.Key.Item2.SimpleText );
				oTableBuilder.AddRowItems( DataConversion.Int32ToTextCount( kvp.Value ) );
				oTableBuilder.EndRow();
			}

			return oTableBuilder.Text;
		}


		//------------------------------------------------------------------------------
		// Implementing the base class protocol
		//------------------------------------------------------------------------------

		protected override void CleanUpResults()
		{
			// Calls the base cleanup first, then resets every result to an empty table or
			// dictionary and every heterogeneity to NaN. The six heterogeneity dictionaries must
			// be created here, because Analyse only adds to them.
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
			FolderLabelHeterogeneity = double.NaN;
			FolderTopicHeterogeneity = double.NaN;
			FolderAuthorHeterogeneity = double.NaN;
			LabelLabelHeterogeneity = double.NaN;
			LabelTopicHeterogeneity = double.NaN;
			LabelAuthorHeterogeneity = double.NaN;
			TopicTopicHeterogeneity = double.NaN;
			TopicAuthorHeterogeneity = double.NaN;
			AuthorAuthorHeterogeneity = double.NaN;
			m_xtFolderLinkedThemeCoOccurrences = new CrossTable<Folder, Theme, int>();
			m_xtLabelLinkedThemeCoOccurrences = new CrossTable<Label, Theme, int>();
			m_xtAuthorLinkedThemeCoOccurrences = new CrossTable<Author, Theme, int>();
			m_dicLinkedThemeHeterogeneities = new Dictionary<Theme, HeterogeneityRecord>();
			FolderLinkedThemeHeterogeneity = double.NaN;
			LabelLinkedThemeHeterogeneity = double.NaN;
			AuthorLinkedThemeHeterogeneity = double.NaN;
			m_xtFolderLinkedAgentCoOccurrences = new CrossTable<Folder, Agent, int>();
			m_xtLabelLinkedAgentCoOccurrences = new CrossTable<Label, Agent, int>();
			m_xtTopicLinkedAgentCoOccurrences = new CrossTable<Topic, Agent, int>();
			m_dicLinkedAgentHeterogeneities = new Dictionary<Agent, HeterogeneityRecord>();
			FolderLinkedAgentHeterogeneity = double.NaN;
			LabelLinkedAgentHeterogeneity = double.NaN;
			TopicLinkedAgentHeterogeneity = double.NaN;
			m_xtLinkedThemeLinkedThemeCoOccurrences = new CrossTable<Theme, Theme, int>();
			m_xtLinkedThemeLinkedAgentCoOccurrences = new CrossTable<Theme, Agent, int>();
			m_xtLinkedAgentLinkedAgentCoOccurrences = new CrossTable<Agent, Agent, int>();
			LinkedThemeLinkedThemeHeterogeneity = double.NaN;
			LinkedThemeLinkedAgentHeterogeneity = double.NaN;
			LinkedAgentLinkedAgentHeterogeneity = double.NaN;
		}

		/// <summary>
		/// Runs in fixed phases: corpus cross tables, count lists, heterogeneities, and then, only
		/// with a reference context, three aggregation stages. The later stages read the finished
		/// corpus tables through the getters, so the phases must keep this order. It returns true
		/// on both paths.
		/// </summary>
		protected override bool Analyse()
		{
			// Only active elements take part, and every intersection below uses ActiveDocuments,
			// so inactive documents never add to a count.
			CorpusElementCollection<Folder> fos = Dataset.ActiveFolders;
			CorpusElementCollection<Label> las = Dataset.ActiveLabels;
			CorpusElementCollection<Topic> tos = Dataset.ActiveTopics;
			CorpusElementCollection<Author> aus = Dataset.ActiveAuthors;

			// The total matches the steps below: one step per element in each of three loops over
			// all four kinds, 2 for the first initialise and final steps, and 5 for each of the
			// three context stages. For example, 2 folders, 3 labels, 4 topics and 1 author give
			// 10*3+17 = 47 steps; without a reference context the counter stops at 32.
			StartProgressReporting( (fos.Count + las.Count + tos.Count + aus.Count) * 3 + 2 + 5 + 5 + 5 );
			// All tasks share this counter. The parallel sections increment it only inside
			// oProgressLock, while the sequential loops increment it directly because no other
			// task is running then.
			int iDoneCount = 0;

			object oProgressLock = new object();

			//
			// Initialise
			//

			m_xtFolderLabelCoOccurrences = new CrossTable<Folder, Label, int>( fos.Count, las.Count );
			// New tables take the active element counts as size hints and replace whatever
			// CleanUpResults created.
			m_xtFolderTopicCoOccurrences = new CrossTable<Folder, Topic, int>( fos.Count, tos.Count );
			m_xtFolderAuthorCoOccurrences = new CrossTable<Folder, Author, int>( fos.Count, aus.Count );
			m_xtLabelLabelCoOccurrences = new CrossTable<Label, Label, int>( las.Count, las.Count );
			m_xtLabelTopicCoOccurrences = new CrossTable<Label, Topic, int>( las.Count, tos.Count );
			m_xtLabelAuthorCoOccurrences = new CrossTable<Label, Author, int>( las.Count, aus.Count );
			m_xtTopicTopicCoOccurrences = new CrossTable<Topic, Topic, int>( tos.Count, tos.Count );
			m_xtTopicAuthorCoOccurrences = new CrossTable<Topic, Author, int>( tos.Count, aus.Count );
			m_xtAuthorAuthorCoOccurrences = new CrossTable<Author, Author, int>( aus.Count, aus.Count );
			// The dictionaries are only given capacity, not replaced, so they must already exist.
			// Any entry left from an earlier run would make the later Add throw on a duplicate
			// key.
			m_dicFolderHeterogeneities.EnsureCapacity( fos.Count );
			m_dicLabelHeterogeneities.EnsureCapacity( las.Count );
			m_dicTopicHeterogeneities.EnsureCapacity( tos.Count );
			m_dicAuthorHeterogeneities.EnsureCapacity( aus.Count );

			// This is the initialise step, the first of the fixed 2.
			ReportProgress( ++iDoneCount );

			//
			// Calculate base co-occurrences
			//
			Parallel.Invoke(
				//
				() => {
					// Four tasks run at the same time, and each fills its own tables, so no
					// CrossTable is written from two threads. Together they cover each mixed kind
					// pair once, plus the three same-kind tables. Intersect yields distinct shared
					// documents: a folder with documents {a,b,c} and a label with {b,c,d} give 2.
					foreach( Folder fo in fos )
					{
						foreach( Label la in las ) m_xtFolderLabelCoOccurrences.Add( fo, la, fo.ActiveDocuments.Intersect( la.ActiveDocuments ).Count() );
						foreach( Topic to in tos ) m_xtFolderTopicCoOccurrences.Add( fo, to, fo.ActiveDocuments.Intersect( to.ActiveDocuments ).Count() );
						foreach( Author au in aus ) m_xtFolderAuthorCoOccurrences.Add( fo, au, fo.ActiveDocuments.Intersect( au.ActiveDocuments ).Count() );

						// One step per folder; the lock keeps the shared counter exact while the
						// other three tasks also increment it.
						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					}
				},
				//
				() => {
					foreach( Label la1 in las )
					{
						// Same-kind tables hold both orders and the diagonal: (la1,la2) equals
						// (la2,la1), and (la,la) is the number of distinct active documents of la.
						foreach( Label la2 in las ) m_xtLabelLabelCoOccurrences.Add( la1, la2, la1.ActiveDocuments.Intersect( la2.ActiveDocuments ).Count() );
						foreach( Topic to in tos ) m_xtLabelTopicCoOccurrences.Add( la1, to, la1.ActiveDocuments.Intersect( to.ActiveDocuments ).Count() );
						foreach( Author au in aus ) m_xtLabelAuthorCoOccurrences.Add( la1, au, la1.ActiveDocuments.Intersect( au.ActiveDocuments ).Count() );

						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					}
				} ,
				//
				() => {
					foreach( Topic to1 in tos )
					{
						// Topic-topic also includes the diagonal, which later feeds the
						// theme-theme diagonal during aggregation.
						foreach( Topic to2 in tos ) m_xtTopicTopicCoOccurrences.Add( to1, to2, to1.ActiveDocuments.Intersect( to2.ActiveDocuments ).Count() );
						foreach( Author au in aus ) m_xtTopicAuthorCoOccurrences.Add( to1, au, to1.ActiveDocuments.Intersect( au.ActiveDocuments ).Count() );

						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					}
				},
				//
				() => {
					foreach( Author au1 in aus )
					{
						// Author-author runs on its own task, because it is the only table for
						// authors as rows.
						foreach( Author au2 in aus ) m_xtAuthorAuthorCoOccurrences.Add( au1, au2, au1.ActiveDocuments.Intersect( au2.ActiveDocuments ).Count() );

						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					}
				}
			);

			//
			// Calculate heterogeneities
			//
			Dictionary<Folder, (IEnumerable<double> seFolders, IEnumerable<double> seLabels, IEnumerable<double> seTopics)> dicFolderCounts = new Dictionary<Folder, (IEnumerable<double>, IEnumerable<double>, IEnumerable<double>)>( fos.Count );
			// For each element this builds one list of counts per other kind, in the order of the
			// fos, las, tos and aus collections, computing the intersections again rather than
			// reading the cross tables. For folders, the tuple items named seFolders, seLabels and
			// seTopics hold the label, topic and author counts, in that order.
			foreach( Folder fo in fos )
			{
				var docs = fo.ActiveDocuments;
				// ToList makes each list concrete, so the per-element pass and the pooled pass
				// enumerate stored numbers instead of running the intersections again.
				List<double> liFolderLabelCounts = las.Select( la => (double)docs.Intersect( la.ActiveDocuments ).Count() ).ToList();
				List<double> liFolderTopicCounts = tos.Select( to => (double)docs.Intersect( to.ActiveDocuments ).Count() ).ToList();
				List<double> liFolderAuthorCounts = aus.Select( au => (double)docs.Intersect( au.ActiveDocuments ).Count() ).ToList();
				dicFolderCounts.Add( fo, (liFolderLabelCounts, liFolderTopicCounts, liFolderAuthorCounts) );
				// This is a sequential loop, so the counter needs no lock here.
				ReportProgress( ++iDoneCount );
			}
			Dictionary<Label, (IEnumerable<double> seFolders, IEnumerable<double> seLabels, IEnumerable<double> seTopics, IEnumerable<double> seAuthors)> dicLabelCounts = new Dictionary<Label, (IEnumerable<double>, IEnumerable<double>, IEnumerable<double>, IEnumerable<double>)>( las.Count );
			// For labels, topics and authors the tuple item names match their contents: folders,
			// labels, topics and authors, in that order.
			foreach( Label la in las )
			{
				var docs = la.ActiveDocuments;
				List<double> liLabelFolderCounts = fos.Select( fo => (double)docs.Intersect( fo.ActiveDocuments ).Count() ).ToList();
				// The lambda's la is its own parameter, not the loop variable. The list contains
				// the label's self count, which is its maximum, because no intersection can exceed
				// the label's own document set.
				List<double> liLabelLabelCounts = las.Select( la => (double)docs.Intersect( la.ActiveDocuments ).Count() ).ToList();
				List<double> liLabelTopicCounts = tos.Select( to => (double)docs.Intersect( to.ActiveDocuments ).Count() ).ToList();
				List<double> liLabelAuthorCounts = aus.Select( au => (double)docs.Intersect( au.ActiveDocuments ).Count() ).ToList();
				dicLabelCounts.Add( la, (liLabelFolderCounts, liLabelLabelCounts, liLabelTopicCounts, liLabelAuthorCounts) );
				ReportProgress( ++iDoneCount );
			}
			Dictionary<Topic, (IEnumerable<double> seFolders, IEnumerable<double> seLabels, IEnumerable<double> seTopics, IEnumerable<double> seAuthors)> dicTopicCounts = new Dictionary<Topic, (IEnumerable<double>, IEnumerable<double>, IEnumerable<double>, IEnumerable<double>)>( tos.Count );
			foreach( Topic to in tos )
			{
				var docs = to.ActiveDocuments;
				List<double> liTopicFolderCounts = fos.Select( fo => (double)docs.Intersect( fo.ActiveDocuments ).Count() ).ToList();
				List<double> liTopicLabelCounts = las.Select( la => (double)docs.Intersect( la.ActiveDocuments ).Count() ).ToList();
				// The topic's own entry in this list is its self count, as with labels.
				List<double> liTopicTopicCounts = tos.Select( to => (double)docs.Intersect( to.ActiveDocuments ).Count() ).ToList();
				List<double> liTopicAuthorCounts = aus.Select( au => (double)docs.Intersect( au.ActiveDocuments ).Count() ).ToList();
				dicTopicCounts.Add( to, (liTopicFolderCounts, liTopicLabelCounts, liTopicTopicCounts, liTopicAuthorCounts) );
				ReportProgress( ++iDoneCount );
			}
			Dictionary<Author, (IEnumerable<double> seFolders, IEnumerable<double> seLabels, IEnumerable<double> seTopics, IEnumerable<double> seAuthors)> dicAuthorCounts = new Dictionary<Author, (IEnumerable<double>, IEnumerable<double>, IEnumerable<double>, IEnumerable<double>)>( aus.Count );
			foreach( Author au in aus )
			{
				var docs = au.ActiveDocuments;
				List<double> liAuthorFolderCounts = fos.Select( fo => (double)docs.Intersect( fo.ActiveDocuments ).Count() ).ToList();
				List<double> liAuthorLabelCounts = las.Select( la => (double)docs.Intersect( la.ActiveDocuments ).Count() ).ToList();
				List<double> liAuthorTopicCounts = tos.Select( to => (double)docs.Intersect( to.ActiveDocuments ).Count() ).ToList();
				// As with labels and topics, this list contains the author's own self count.
				List<double> liAuthorAuthorCounts = aus.Select( au => (double)docs.Intersect( au.ActiveDocuments ).Count() ).ToList();
				dicAuthorCounts.Add( au, (liAuthorFolderCounts, liAuthorLabelCounts, liAuthorTopicCounts, liAuthorAuthorCounts) );
				ReportProgress( ++iDoneCount );
			}

			// Each task reads only its own count dictionary, which is complete by now, and adds
			// only to its own heterogeneity dictionary, so no writable collection is shared
			// between tasks.
			Parallel.Invoke(
				() => {
					foreach( Folder fo in fos )
					{
						var tuCounts = dicFolderCounts[fo];
						// The first slot of the folder record is NaN, and the three values fill
						// WithLabels, WithTopics and WithAuthors, because this tuple holds label,
						// topic and author counts in that order whatever its item names say.
						double dblLabelCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seFolders );
						double dblTopicCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seLabels );
						double dblAuthorCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seTopics );
						m_dicFolderHeterogeneities.Add( fo, new HeterogeneityRecord( double.NaN, dblLabelCoOccurrencesHeterogeneityVariation, dblTopicCoOccurrencesHeterogeneityVariation, dblAuthorCoOccurrencesHeterogeneityVariation ) );
						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					}
				} ,
				() => {
					foreach( Label la in las )
					{
						var tuCounts = dicLabelCounts[la];
						// Label records fill all four slots, and WithLabels comes from the list
						// that contains the label's own self count.
						double dblFolderCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seFolders );
						double dblLabelCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seLabels );
						double dblTopicCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seTopics );
						double dblAuthorCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seAuthors );
						m_dicLabelHeterogeneities.Add( la, new HeterogeneityRecord( dblFolderCoOccurrencesHeterogeneityVariation, dblLabelCoOccurrencesHeterogeneityVariation, dblTopicCoOccurrencesHeterogeneityVariation, dblAuthorCoOccurrencesHeterogeneityVariation ) );
						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					}
				},
				() => {
					foreach( Topic to in tos )
					{
						// Topic records fill all four slots; Analyse later averages them per
						// linked theme.
						var tuCounts = dicTopicCounts[to];
						double dblFolderCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seFolders );
						double dblLabelCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seLabels );
						double dblTopicCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seTopics );
						double dblAuthorCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seAuthors );
						m_dicTopicHeterogeneities.Add( to, new HeterogeneityRecord( dblFolderCoOccurrencesHeterogeneityVariation, dblLabelCoOccurrencesHeterogeneityVariation, dblTopicCoOccurrencesHeterogeneityVariation, dblAuthorCoOccurrencesHeterogeneityVariation ) );
						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					}
				},
				() => {
					foreach( Author au in aus )
					{
						// Author records fill all four slots; Analyse later averages them per
						// linked agent.
						var tuCounts = dicAuthorCounts[au];
						double dblFolderCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seFolders );
						double dblLabelCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seLabels );
						double dblTopicCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seTopics );
						double dblAuthorCoOccurrencesHeterogeneityVariation = CalculateHeterogeneity( tuCounts.seAuthors );
						m_dicAuthorHeterogeneities.Add( au, new HeterogeneityRecord( dblFolderCoOccurrencesHeterogeneityVariation, dblLabelCoOccurrencesHeterogeneityVariation, dblTopicCoOccurrencesHeterogeneityVariation, dblAuthorCoOccurrencesHeterogeneityVariation ) );
						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					}
				}
			);
			// finally
			FolderLabelHeterogeneity = CalculateHeterogeneity( dicFolderCounts.Values.SelectMany( tu => tu.seFolders ) );
			// Each overall value pools one dimension of every element's list into a single
			// sequence; for example, 2 folders and 3 labels give 6 folder-label counts. The
			// reverse pools, such as label-folder, would hold the same counts, so they are not
			// computed.
			FolderTopicHeterogeneity = CalculateHeterogeneity( dicFolderCounts.Values.SelectMany( tu => tu.seLabels ) );
			FolderAuthorHeterogeneity = CalculateHeterogeneity( dicFolderCounts.Values.SelectMany( tu => tu.seTopics ) );
			// Same-kind pools include every diagonal self count, and each of those is the maximum
			// of its own list.
			LabelLabelHeterogeneity = CalculateHeterogeneity( dicLabelCounts.Values.SelectMany( tu => tu.seLabels ) );
			LabelTopicHeterogeneity = CalculateHeterogeneity( dicLabelCounts.Values.SelectMany( tu => tu.seTopics ) );
			LabelAuthorHeterogeneity = CalculateHeterogeneity( dicLabelCounts.Values.SelectMany( tu => tu.seAuthors ) );
			TopicTopicHeterogeneity = CalculateHeterogeneity( dicTopicCounts.Values.SelectMany( tu => tu.seTopics ) );
			TopicAuthorHeterogeneity = CalculateHeterogeneity( dicTopicCounts.Values.SelectMany( tu => tu.seAuthors ) );
			AuthorAuthorHeterogeneity = CalculateHeterogeneity( dicAuthorCounts.Values.SelectMany( tu => tu.seAuthors ) );

			// This is the final step of the corpus phase, the second of the fixed 2.
			ReportProgress( ++iDoneCount );

			//
			// Aggregate corpus elements into context elements
			//
			if( ReferenceContext != null )
			{
				// Without a reference context, everything below is skipped and the context results
				// stay as CleanUpResults made them.
				ContextElementCollection<Theme> themes = ReferenceContext.Themes;

				//
				// Initialise
				//

				m_xtFolderLinkedThemeCoOccurrences = new CrossTable<Folder, Theme, int>( fos.Count, themes.Count );
				// These are capacity hints only: aggregation adds cells as it reaches them, so a
				// theme that no active topic links to gets no cells at all.
				m_xtLabelLinkedThemeCoOccurrences = new CrossTable<Label, Theme, int>( las.Count, themes.Count );
				m_xtAuthorLinkedThemeCoOccurrences = new CrossTable<Author, Theme, int>( aus.Count, themes.Count );
				// Like the corpus dictionaries, this one must already exist; it only receives
				// capacity here.
				m_dicLinkedThemeHeterogeneities.EnsureCapacity( themes.Count );

				ReportProgress( ++iDoneCount );

				//
				// Aggregate corpus-element data into theme data
				//
				Parallel.Invoke(
					//
					() => {
						// Each topic column is mapped to its single linked theme, and its counts
						// are added per folder. For example, a folder that shares 3 documents with
						// T1 and 2 with T2, both linked to theme X, gets 5 in (folder, X), so a
						// document in both topics counts twice.
						AggregateCorpusElementsIntoContextElementsSingleDirect( FolderTopicCoOccurrences, to => to.LinkedTheme.ToSingletonList(), FolderLinkedThemeCoOccurrences );

						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					},
					//
					() => {
						AggregateCorpusElementsIntoContextElementsSingleDirect( LabelTopicCoOccurrences, to => to.LinkedTheme.ToSingletonList(), LabelLinkedThemeCoOccurrences );

						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					},
					//
					() => {
						// TopicAuthorCoOccurrences has topics as rows, so the Inverse helper walks
						// rows and writes author-by-theme cells.
						AggregateCorpusElementsIntoContextElementsSingleInverse( TopicAuthorCoOccurrences, to => to.LinkedTheme.ToSingletonList(), AuthorLinkedThemeCoOccurrences );

						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					}
				);
				// Groups the topic records by linked theme, leaving out topics with none, and
				// averages the folder, label and author dimensions through AverageValues. The
				// topic slot is NaN. This runs after the parallel block and reads only
				// m_dicTopicHeterogeneities, which is complete by then.
				Eldevia.Basics.DataProcessing.Extensions.ForEach(
					from kvpTo in m_dicTopicHeterogeneities
					where kvpTo.Key.LinkedTheme != null
					group kvpTo by kvpTo.Key.LinkedTheme into grp
					select (grp.Key, new HeterogeneityRecord( grp.AverageValues( kvp => kvp.Value.WithFolders ), grp.AverageValues( kvp => kvp.Value.WithLabels ), double.NaN, grp.AverageValues( kvp => kvp.Value.WithAuthors ) ))
					, tu => m_dicLinkedThemeHeterogeneities.Add( tu.Key, tu.Item2 )
				);

				// we need to calculate heterogeneity early
				IEnumerable<double> ieLinkedThemeFolderCounts = FolderLinkedThemeCoOccurrences.Rows.SelectMany( q => q.Value.Values.Select( i => (double)i ) );
				// The pool contains every cell present in the target rows, including zero cells
				// copied from the source table, but no cells for themes that no active topic
				// reaches.
				FolderLinkedThemeHeterogeneity = CalculateHeterogeneity( ieLinkedThemeFolderCounts );
				IEnumerable<double> ieLinkedThemeLabelCounts = LabelLinkedThemeCoOccurrences.Rows.SelectMany( q => q.Value.Values.Select( i => (double)i ) );
				LabelLinkedThemeHeterogeneity = CalculateHeterogeneity( ieLinkedThemeLabelCounts );
				IEnumerable<double> ieLinkedThemeAuthorCounts = AuthorLinkedThemeCoOccurrences.Rows.SelectMany( q => q.Value.Values.Select( i => (double)i ) );
				AuthorLinkedThemeHeterogeneity = CalculateHeterogeneity( ieLinkedThemeAuthorCounts );

				ReportProgress( ++iDoneCount );


				// The agents collection is used later to size the theme-agent and agent-agent
				// tables.
				ContextElementCollection<Agent> agents = ReferenceContext.Agents;

				//
				// Initialise
				//

				m_xtFolderLinkedAgentCoOccurrences = new CrossTable<Folder, Agent, int>( fos.Count, themes.Count );
				m_xtLabelLinkedAgentCoOccurrences = new CrossTable<Label, Agent, int>( las.Count, themes.Count );
				m_xtTopicLinkedAgentCoOccurrences = new CrossTable<Topic, Agent, int>( tos.Count, themes.Count );
				m_dicLinkedAgentHeterogeneities.EnsureCapacity( themes.Count );

				ReportProgress( ++iDoneCount );

				Parallel.Invoke(
					() => {
						// An author can link to several agents, so one author's counts are added
						// to each of them. For example, an author with 2 documents in folder F and
						// agents G1 and G2 adds 2 to both (F,G1) and (F,G2).
						AggregateCorpusElementsIntoContextElementsSingleDirect( FolderAuthorCoOccurrences, au => au.LinkedAgents, FolderLinkedAgentCoOccurrences );

						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					},
					() => {
						AggregateCorpusElementsIntoContextElementsSingleDirect( LabelAuthorCoOccurrences, au => au.LinkedAgents, LabelLinkedAgentCoOccurrences );

						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					},
					() => {
						// The three tasks read shared source tables but each writes its own
						// target, just as in the theme stage.
						AggregateCorpusElementsIntoContextElementsSingleDirect( TopicAuthorCoOccurrences, au => au.LinkedAgents, TopicLinkedAgentCoOccurrences );

						lock( oProgressLock ) ReportProgress( ++iDoneCount );
					}
				);
				// Each author record becomes one (agent, record) pair per linked agent; these are
				// grouped by agent and the folder, label and topic dimensions are averaged. An
				// author with two agents therefore counts toward both averages, and an author with
				// no agents counts toward none.
				Eldevia.Basics.DataProcessing.Extensions.ForEach(
					from tuAg in m_dicAuthorHeterogeneities.SelectMany( kvpAu => kvpAu.Key.LinkedAgents.Select( ag => (ag, kvpAu.Value) ) )
					group tuAg by tuAg.ag into grp
					select (grp.Key, new HeterogeneityRecord( grp.AverageValues( tu => tu.Value.WithFolders ), grp.AverageValues( tu => tu.Value.WithLabels ), grp.AverageValues( tu => tu.Value.WithTopics ), double.NaN ))
					, tu => m_dicLinkedAgentHeterogeneities.Add( tu.Key, tu.Item2 )
				);

				// we need to calculate heterogeneity early
				IEnumerable<double> ieLinkedAgentFolderCounts = FolderLinkedAgentCoOccurrences.Rows.SelectMany( q => q.Value.Values.Select( i => (double)i ) );
				// The agent-side pools are built the same way as the theme ones: only cells that
				// aggregation created take part.
				FolderLinkedAgentHeterogeneity = CalculateHeterogeneity( ieLinkedAgentFolderCounts );
				IEnumerable<double> ieLinkedAgentLabelCounts = LabelLinkedAgentCoOccurrences.Rows.SelectMany( q => q.Value.Values.Select( i => (double)i ) );
				LabelLinkedAgentHeterogeneity = CalculateHeterogeneity( ieLinkedAgentLabelCounts );
				IEnumerable<double> ieLinkedAgentTopicCounts = TopicLinkedAgentCoOccurrences.Rows.SelectMany( q => q.Value.Values.Select( i => (double)i ) );
				TopicLinkedAgentHeterogeneity = CalculateHeterogeneity( ieLinkedAgentTopicCounts );

				ReportProgress( ++iDoneCount );

				//
				// Aggregate corpus-element data into context-element data
				//
				{
					//
					// Initialise
					//

					m_xtLinkedThemeLinkedThemeCoOccurrences = new CrossTable<Theme, Theme, int>( themes.Count, themes.Count );
					// These tables are sized by the counts of the context collections.
					m_xtLinkedThemeLinkedAgentCoOccurrences = new CrossTable<Theme, Agent, int>( themes.Count, agents.Count );
					m_xtLinkedAgentLinkedAgentCoOccurrences = new CrossTable<Agent, Agent, int>( agents.Count, agents.Count );

					ReportProgress( ++iDoneCount );

					//
					// Aggregate corpus-element data into theme and agent data
					//
					Parallel.Invoke(
						() => {
							// Maps both sides of topic-topic to themes. The topic diagonal flows
							// into the theme diagonal, and two different topics of the same theme
							// also add to that theme's diagonal cell.
							AggregateCorpusElementsIntoContextElementsDoubleDirect( TopicTopicCoOccurrences, to => to.LinkedTheme.ToSingletonList(), to => to.LinkedTheme.ToSingletonList(), LinkedThemeLinkedThemeCoOccurrences );

							lock( oProgressLock ) ReportProgress( ++iDoneCount );
						},
						() => {
							// A topic-author cell with count 3 adds 3 to (theme of the topic,
							// agent) for every agent of the author, and nothing if the topic has
							// no theme.
							AggregateCorpusElementsIntoContextElementsDoubleDirect( TopicAuthorCoOccurrences, to => to.LinkedTheme.ToSingletonList(), au => au.LinkedAgents, LinkedThemeLinkedAgentCoOccurrences );

							lock( oProgressLock ) ReportProgress( ++iDoneCount );
						},
						() => {
							// Both sides are mapped, so a pair of authors with agents {G1,G2} and
							// {G2} and count 4 adds 4 to (G1,G2) and 4 to (G2,G2).
							AggregateCorpusElementsIntoContextElementsDoubleDirect( AuthorAuthorCoOccurrences, au => au.LinkedAgents, au => au.LinkedAgents, LinkedAgentLinkedAgentCoOccurrences );

							lock( oProgressLock ) ReportProgress( ++iDoneCount );
						}
					);

					// we need to calculate heterogeneity early
					IEnumerable<double> ieLinkedThemeLinkedThemeThemeCounts = LinkedThemeLinkedThemeCoOccurrences.Rows.SelectMany( q => q.Value.Values.Select( i => (double)i ) );
					// Computed right after the three targets are filled, from their present cells
					// only.
					LinkedThemeLinkedThemeHeterogeneity = CalculateHeterogeneity( ieLinkedThemeLinkedThemeThemeCounts );
					IEnumerable<double> ieLinkedThemeLinkedAgentCounts = LinkedThemeLinkedAgentCoOccurrences.Rows.SelectMany( q => q.Value.Values.Select( i => (double)i ) );
					LinkedThemeLinkedAgentHeterogeneity = CalculateHeterogeneity( ieLinkedThemeLinkedAgentCounts );
					IEnumerable<double> ieLinkedAgentLinkedAgentCounts = LinkedAgentLinkedAgentCoOccurrences.Rows.SelectMany( q => q.Value.Values.Select( i => (double)i ) );
					LinkedAgentLinkedAgentHeterogeneity = CalculateHeterogeneity( ieLinkedAgentLinkedAgentCounts );

					ReportProgress( ++iDoneCount );
				}
			}

			// Closes progress reporting on both paths, with or without a reference context.
			EndProgressReporting();

			return true;
		}

		/// <summary>
		/// Returns the coefficient of variation, the standard deviation divided by the average,
		/// scaled by 1/sqrt(n-1) and capped at 1.0; an empty input gives 0.0. For example, 5 values
		/// with a reported average of 2 and a deviation of 1 give 1/2/sqrt(4) = 0.25.
		/// </summary>
		private static double CalculateHeterogeneity( IEnumerable<double> dsValues )
		{
			double dblResult = 0.0;

			// Any() starts one enumeration and AverageAndStandardDeviation starts another, so a
			// lazy input such as a SelectMany pool is built twice.
			if( dsValues.Any() )
			{
				var tuStatistics = dsValues.AverageAndStandardDeviation();
				// The count comes from the same statistics pass, so it matches the values that the
				// average and the deviation were taken over.
				int iN = tuStatistics.Count;
				double dblAvg = tuStatistics.Average;
				double dblSD = tuStatistics.StandardDeviation;
				// This is plain double arithmetic, so it never throws. All-zero counts make the
				// average 0 and give 0/0 = NaN. A single value makes the last divisor Math.Sqrt(0)
				// = 0, so a zero deviation gives NaN as well. NaN is given as 0.0, the same as for
				// an empty set, while infinity becomes 1.0.
				dblResult = dblSD / dblAvg / Math.Sqrt( iN - 1 );
				// The comparison with 1.0 is false for NaN, so the NaN case needs its own branch.
				if( dblResult > 1.0 ) dblResult = 1.0;
				else if( double.IsNaN( dblResult ) ) dblResult = 0.0;
			}

			return dblResult;
		}

		/// <summary>
		/// Keeps the row element and replaces each column element with its linked context elements,
		/// adding the counts into xtTarget. A cell is created on its first hit and increased on
		/// later ones, so repeated targets add up. This read-then-write step relies on no other
		/// thread writing xtTarget, and Analyse gives each task its own target.
		/// </summary>
		private static void AggregateCorpusElementsIntoContextElementsSingleDirect<TInvariant, TAggregationSource, TAggregationTarget>( CrossTable<TInvariant, TAggregationSource, int> xtSource, Func<TAggregationSource, IEnumerable<TAggregationTarget>> funcGetLinkedElements, CrossTable<TInvariant, TAggregationTarget, int> xtTarget )
			where TInvariant : CorpusElement
			where TAggregationSource : CorpusElement
			where TAggregationTarget : ContextElement
		{
			// Walking Columns calls the selector once per aggregation element instead of once per
			// cell.
			foreach( KeyValuePair<TAggregationSource, IReadOnlyDictionary<TInvariant, int>> kvpAggregationSource in xtSource.Columns )
			{
				foreach( TAggregationTarget aggregationTarget in funcGetLinkedElements( kvpAggregationSource.Key ) )
				{
					// Null targets are skipped, so a selector may return a list holding null for
					// an element that has no link.
					if( aggregationTarget == null ) continue;

					foreach( KeyValuePair<TInvariant, int> kvpInvariant in kvpAggregationSource.Value )
					{
						// For example, a first hit on (F,X) adds 3; a second topic of X with 2
						// then reads 3 and stores 5.
						if( xtTarget.TryGetValue( kvpInvariant.Key, aggregationTarget, out int i ) )
							xtTarget[kvpInvariant.Key, aggregationTarget] = i + kvpInvariant.Value;
						else
							xtTarget.Add( kvpInvariant.Key, aggregationTarget, kvpInvariant.Value );
					}
				}
			}
		}

		/// <summary>
		/// Adds counts the same way as the direct form, but the aggregation element sits on the
		/// rows of xtSource. It walks Rows, and the column element becomes the row of xtTarget: a
		/// (topic T, author A) cell of 4, with T linked to X, adds 4 to (A, X).
		/// </summary>
		private static void AggregateCorpusElementsIntoContextElementsSingleInverse<TInvariant, TAggregationSource, TAggregationTarget>( CrossTable<TAggregationSource, TInvariant, int> xtSource, Func<TAggregationSource, IEnumerable<TAggregationTarget>> funcGetLinkedElements, CrossTable<TInvariant, TAggregationTarget, int> xtTarget )
			where TInvariant : CorpusElement
			where TAggregationSource : CorpusElement
			where TAggregationTarget : ContextElement
		{
			foreach( KeyValuePair<TAggregationSource, IReadOnlyDictionary<TInvariant, int>> kvpAggregationSource in xtSource.Rows )
			{
				foreach( TAggregationTarget aggregationTarget in funcGetLinkedElements( kvpAggregationSource.Key ) )
				{
					// Null targets are skipped here too, so topics whose singleton list holds null
					// contribute nothing.
					if( aggregationTarget == null ) continue;

					foreach( KeyValuePair<TInvariant, int> kvpInvariant in kvpAggregationSource.Value )
					{
						if( xtTarget.TryGetValue( kvpInvariant.Key, aggregationTarget, out int i ) )
							xtTarget[kvpInvariant.Key, aggregationTarget] = i + kvpInvariant.Value;
						else
							xtTarget.Add( kvpInvariant.Key, aggregationTarget, kvpInvariant.Value );
					}
				}
			}
		}

		/// <summary>
		/// Maps both the row and the column element to their linked context elements and adds each
		/// source count to every combination. A cell whose row has 2 targets and whose column has 3
		/// feeds 6 target cells.
		/// </summary>
		private static void AggregateCorpusElementsIntoContextElementsDoubleDirect<TAggregationSource1, TAggregationSource2, TAggregationTarget1, TAggregationTarget2>( CrossTable<TAggregationSource1, TAggregationSource2, int> xtSource, Func<TAggregationSource1, IEnumerable<TAggregationTarget1>> funcGetLinkedElements1, Func<TAggregationSource2, IEnumerable<TAggregationTarget2>> funcGetLinkedElements2, CrossTable<TAggregationTarget1, TAggregationTarget2, int> xtTarget )
			where TAggregationSource1 : CorpusElement
			where TAggregationSource2 : CorpusElement
			where TAggregationTarget1 : ContextElement
			where TAggregationTarget2 : ContextElement
		{
			// Row targets are looked up once per row; column targets are looked up again for every
			// cell in that row.
			foreach( KeyValuePair<TAggregationSource1, IReadOnlyDictionary<TAggregationSource2, int>> kvpDirect1 in xtSource.Rows )
			{
				foreach( TAggregationTarget1 aggregationTarget1 in funcGetLinkedElements1( kvpDirect1.Key ) )
				{
					if( aggregationTarget1 == null ) continue;

					foreach( KeyValuePair<TAggregationSource2, int> kvpDirect2 in kvpDirect1.Value )
					{
						foreach( TAggregationTarget2 aggregationTarget2 in funcGetLinkedElements2( kvpDirect2.Key ) )
						{
							// A null on either side skips only that combination; the other targets
							// of the same cell still receive the count.
							if( aggregationTarget2 == null ) continue;

							// Same accumulation as the single helpers: add on first hit, then
							// read, add and store on later hits.
							if( xtTarget.TryGetValue( aggregationTarget1, aggregationTarget2, out int i ) )
								xtTarget[aggregationTarget1, aggregationTarget2] = i + kvpDirect2.Value;
							else
								xtTarget.Add( aggregationTarget1, aggregationTarget2, kvpDirect2.Value );
						}
					}
				}
			}
		}
	}
}
