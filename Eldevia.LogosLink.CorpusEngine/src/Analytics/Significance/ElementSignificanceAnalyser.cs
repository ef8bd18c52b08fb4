/*
 * Scores how significant each folder, label, topic and author is across the active documents of
 * the bound dataset, and how salient each document is relative to them, using an IDF and TF·IDF
 * scheme. Analyse runs CalculateForElementKind once per element kind, in a fixed order, and stores
 * the returned tuple in the matching group of fields. If a reference context exists, it then
 * derives theme and agent figures by combining the already computed topic and author figures, so
 * those two kinds must be calculated after topics and authors. The Compose methods render whatever
 * the fields currently hold as tab-separated text tables sorted by element Id.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.CorpusEngine.Analytics.Significance;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Significance
{

	/// <summary>
	/// Represents a corpus analyser that determines the significance of corpus elements in corpus documents.
	/// </summary>
	public class ElementSignificanceAnalyser : CorpusAnalyser
	{

		/// <summary>
		/// Each element kind has a trio of fields: per-element significance (IDF and average
		/// TF·IDF), the average of those over all elements, and a document-by-element cross table
		/// of TF and TF·IDF. All are replaced wholesale by CleanUpResults and Analyse.
		/// </summary>
		private Dictionary<Folder, SignificanceRecord> m_dicFolderSignificances;
		/// <summary>
		/// Holds the means of IDF and AverageTFIDF over all folders; null between CleanUpResults
		/// and the next Analyse.
		/// </summary>
		private SignificanceRecord m_srAverageFolderSignificance;
		/// <summary>
		/// Holds an entry for every pair of active document and active folder, with zeros where the
		/// document is not in the folder.
		/// </summary>
		private CrossTable<Document, Folder, FrequencyRecord> m_xtFolderFrequencies;

		private Dictionary<Label, SignificanceRecord> m_dicLabelSignificances;
		private SignificanceRecord m_srAverageLabelSignificance;
		private CrossTable<Document, Label, FrequencyRecord> m_xtLabelFrequencies;

		private Dictionary<Topic, SignificanceRecord> m_dicTopicSignificances;
		private SignificanceRecord m_srAverageTopicSignificance;
		private CrossTable<Document, Topic, FrequencyRecord> m_xtTopicFrequencies;

		private Dictionary<Author, SignificanceRecord> m_dicAuthorSignificances;
		private SignificanceRecord m_srAverageAuthorSignificance;
		private CrossTable<Document, Author, FrequencyRecord> m_xtAuthorFrequencies;

		/// <summary>
		/// The theme and agent groups are only computed when ReferenceContext is not null;
		/// otherwise the dictionaries and cross tables keep the empty instances set by
		/// CleanUpResults.
		/// </summary>
		private Dictionary<Theme, SignificanceRecord> m_dicLinkedThemeSignificances;
		private SignificanceRecord m_srAverageLinkedThemeSignificance;
		private CrossTable<Document, Theme, FrequencyRecord> m_xtLinkedThemeFrequencies;

		private Dictionary<Agent, SignificanceRecord> m_dicLinkedAgentSignificances;
		private SignificanceRecord m_srAverageLinkedAgentSignificance;
		private CrossTable<Document, Agent, FrequencyRecord> m_xtLinkedAgentFrequencies;

		/// <summary>
		/// Document saliences are min-max normalised into the range 0 to 1 per element kind; the
		/// average is NaN until an analysis has filled it.
		/// </summary>
		private Dictionary<Document, double> m_dicDocumentSaliencesForFolders;
		private double m_dAverageDocumentSalienceForFolders;

		private Dictionary<Document, double> m_dicDocumentSaliencesForLabels;
		private double m_dAverageDocumentSalienceForLabels;

		private Dictionary<Document, double> m_dicDocumentSaliencesForTopics;
		private double m_dAverageDocumentSalienceForTopics;

		private Dictionary<Document, double> m_dicDocumentSaliencesForAuthors;
		private double m_dAverageDocumentSalienceForAuthors;

		private Dictionary<Document, double> m_dicDocumentSaliencesForLinkedThemes;
		private double m_dAverageDocumentSalienceForLinkedThemes;

		private Dictionary<Document, double> m_dicDocumentSaliencesForLinkedAgents;
		private double m_dAverageDocumentSalienceForLinkedAgents;


		/// <summary>
		/// Called for initialising an instance and binding it to the specified corpus.
		/// </summary>
		/// <param name="cor">The corpus to be bound to the analyser.</param>
		public ElementSignificanceAnalyser(Corpus cor) : base(cor)
		{
			// Prepare sets ReferenceContext here, and Analyse later tests it to decide whether
			// theme and agent figures are computed.
			Prepare();
		}


		/// <summary>
		/// The properties return the field instances themselves, and each analysis assigns new
		/// instances, so a reference taken earlier keeps showing the earlier results.
		/// </summary>
		public IReadOnlyDictionary<Folder, SignificanceRecord> FolderSignificances => m_dicFolderSignificances;

		public SignificanceRecord AverageFolderSignificance => m_srAverageFolderSignificance;

		public CrossTable<Document, Folder, FrequencyRecord> FolderFrequencies => m_xtFolderFrequencies;

		public IReadOnlyDictionary<Label, SignificanceRecord> LabelSignificances => m_dicLabelSignificances;

		public SignificanceRecord AverageLabelSignificance => m_srAverageLabelSignificance;

		public CrossTable<Document, Label, FrequencyRecord> LabelFrequencies => m_xtLabelFrequencies;

		public IReadOnlyDictionary<Topic, SignificanceRecord> TopicSignificances => m_dicTopicSignificances;

		public SignificanceRecord AverageTopicSignificance => m_srAverageTopicSignificance;

		public CrossTable<Document, Topic, FrequencyRecord> TopicFrequencies => m_xtTopicFrequencies;

		public IReadOnlyDictionary<Author, SignificanceRecord> AuthorSignificances => m_dicAuthorSignificances;

		public SignificanceRecord AverageAuthorSignificance => m_srAverageAuthorSignificance;

		public CrossTable<Document, Author, FrequencyRecord> AuthorFrequencies => m_xtAuthorFrequencies;

		public IReadOnlyDictionary<Theme, SignificanceRecord> LinkedThemeSignificances => m_dicLinkedThemeSignificances;

		public SignificanceRecord AverageLinkedThemeSignificance => m_srAverageLinkedThemeSignificance;

		public CrossTable<Document, Theme, FrequencyRecord> LinkedThemeFrequencies => m_xtLinkedThemeFrequencies;

		public IReadOnlyDictionary<Agent, SignificanceRecord> LinkedAgentSignificances => m_dicLinkedAgentSignificances;

		public SignificanceRecord AverageLinkedAgentSignificance => m_srAverageLinkedAgentSignificance;

		public CrossTable<Document, Agent, FrequencyRecord> LinkedAgentFrequencies => m_xtLinkedAgentFrequencies;

		public IReadOnlyDictionary<Document, double> DocumentSaliencesForFolders => m_dicDocumentSaliencesForFolders;

		public double AverageDocumentSalienceForFolders => m_dAverageDocumentSalienceForFolders;

		public IReadOnlyDictionary<Document, double> DocumentSaliencesForLabels => m_dicDocumentSaliencesForLabels;

		public double AverageDocumentSalienceForLabels => m_dAverageDocumentSalienceForLabels;

		public IReadOnlyDictionary<Document, double> DocumentSaliencesForTopics => m_dicDocumentSaliencesForTopics;

		public double AverageDocumentSalienceForTopics => m_dAverageDocumentSalienceForTopics;

		public IReadOnlyDictionary<Document, double> DocumentSaliencesForAuthors => m_dicDocumentSaliencesForAuthors;

		public double AverageDocumentSalienceForAuthors => m_dAverageDocumentSalienceForAuthors;

		public IReadOnlyDictionary<Document, double> DocumentSaliencesForLinkedThemes => m_dicDocumentSaliencesForLinkedThemes;

		public double AverageDocumentSalienceForLinkedThemes => m_dAverageDocumentSalienceForLinkedThemes;

		public IReadOnlyDictionary<Document, double> DocumentSaliencesForLinkedAgents => m_dicDocumentSaliencesForLinkedAgents;

		public double AverageDocumentSalienceForLinkedAgents => m_dAverageDocumentSalienceForLinkedAgents;


		/// <summary>
		/// Called for preparing an analyzer.
		/// </summary>
		public override void Prepare()
		{
			base.Prepare();
			// GetReferenceContext may yield null, which Analyse treats as having no theme or agent
			// data.
			ReferenceContext = GetReferenceContext();
		}


		/// <summary>
		/// Each Compose method passes the matching field to a shared implementation; iDecimalDigits
		/// sets the digits used by DataConversion.DoubleToText for every number.
		/// </summary>
		public string ComposeFolderSignificancesTable(int iDecimalDigits=2)
			=> ComposeCorpusSignificancesTableImpl<Folder>("Folder", m_dicFolderSignificances, iDecimalDigits);


		public string ComposeLabelSignificancesTable(int iDecimalDigits=2)
			=> ComposeCorpusSignificancesTableImpl<Label>("Label", m_dicLabelSignificances, iDecimalDigits);


		public string ComposeTopicSignificancesTable(int iDecimalDigits=2)
			=> ComposeCorpusSignificancesTableImpl<Topic>("Topic", m_dicTopicSignificances, iDecimalDigits);


		public string ComposeAuthorSignificancesTable(int iDecimalDigits=2)
			=> ComposeCorpusSignificancesTableImpl<Author>("Author", m_dicAuthorSignificances, iDecimalDigits);


		public string ComposeLinkedThemeSignificancesTable(int iDecimalDigits=2)
			=> ComposeContextSignificancesTableImpl<Theme>("Linked Theme", m_dicLinkedThemeSignificances, iDecimalDigits);


		public string ComposeLinkedAgentSignificancesTable(int iDecimalDigits=2)
			=> ComposeContextSignificancesTableImpl<Agent>("Linked Agent", m_dicLinkedAgentSignificances, iDecimalDigits);


		/// <summary>
		/// Builds one tab-separated row per element in ascending Id order, with key, simple text,
		/// IDF and average TF·IDF; an empty dictionary yields only the header columns.
		/// </summary>
		private static string ComposeCorpusSignificancesTableImpl<T>(string strTitle, Dictionary<T, SignificanceRecord> dicSignificances,
			int iDecimalDigits) where T : CorpusElement
		{
			TextTableBuilder tbuilder = new TextTableBuilder("\t");
			tbuilder.AddColumns($"{strTitle} Key", $"{strTitle} Text");
			tbuilder.AddColumns("IDF", "Average TF·IDF");

			foreach (var kvp in dicSignificances.OrderBy((kvp) => kvp.Key.Id))
			{
				tbuilder.BeginRow();
				tbuilder.AddRowItems(kvp.Key.Key, kvp.Key.SimpleText);
				tbuilder.AddRowItems(DataConversion.DoubleToText(kvp.Value.IDF, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.AverageTFIDF, iDecimalDigits));
				tbuilder.EndRow();
			}

			return tbuilder.Text;
		}


		/// <summary>
		/// Differs from the corpus variant only by an extra Identifier column, which context
		/// elements carry and corpus elements do not.
		/// </summary>
		private static string ComposeContextSignificancesTableImpl<T>(string strTitle, Dictionary<T, SignificanceRecord> dicSignificances,
			int iDecimalDigits) where T : ContextElement
		{
			TextTableBuilder tbuilder = new TextTableBuilder("\t");
			tbuilder.AddColumns($"{strTitle} Key", $"{strTitle} Identifier", $"{strTitle} Text");
			tbuilder.AddColumns("IDF", "Average TF·IDF");

			foreach (var kvp in dicSignificances.OrderBy((kvp) => kvp.Key.Id))
			{
				tbuilder.BeginRow();
				tbuilder.AddRowItems(kvp.Key.Key, kvp.Key.Identifier, kvp.Key.SimpleText);
				tbuilder.AddRowItems(DataConversion.DoubleToText(kvp.Value.IDF, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.AverageTFIDF, iDecimalDigits));
				tbuilder.EndRow();
			}

			return tbuilder.Text;
		}


		public string ComposeFolderFrequenciesTable(int iDecimalDigits=2)
			=> ComposeCorpusFrequenciesTableImpl<Folder>("Folder", m_xtFolderFrequencies, iDecimalDigits);


		public string ComposeLabelFrequenciesTable(int iDecimalDigits=2)
			=> ComposeCorpusFrequenciesTableImpl<Label>("Label", m_xtLabelFrequencies, iDecimalDigits);


		public string ComposeTopicFrequenciesTable(int iDecimalDigits=2)
			=> ComposeCorpusFrequenciesTableImpl<Topic>("Topic", m_xtTopicFrequencies, iDecimalDigits);


		public string ComposeAuthorFrequenciesTable(int iDecimalDigits=2)
			=> ComposeCorpusFrequenciesTableImpl<Author>("Author", m_xtAuthorFrequencies, iDecimalDigits);


		public string ComposeLinkedThemeFrequenciesTable(int iDecimalDigits=2)
			=> ComposeContextFrequenciesTableImpl<Theme>("Theme", m_xtLinkedThemeFrequencies, iDecimalDigits);


		public string ComposeLinkedAgentFrequenciesTable(int iDecimalDigits=2)
			=> ComposeContextFrequenciesTableImpl<Agent>("Agent", m_xtLinkedAgentFrequencies, iDecimalDigits);


		/// <summary>
		/// Emits one row per (document, element) entry, ordered by document Id then element Id. For
		/// the four corpus kinds this includes the zero rows for elements a document lacks, because
		/// CalculateForElementKind stores every pair.
		/// </summary>
		private static string ComposeCorpusFrequenciesTableImpl<T>(string strTitle, CrossTable<Document, T, FrequencyRecord> xtFrequencies,
			int iDecimalDigits) where T : CorpusElement
		{
			TextTableBuilder tbuilder = new TextTableBuilder("\t");
			tbuilder.AddColumns("Document Key", "Document Source Id", "Document Title");
			tbuilder.AddColumns($"{strTitle} Key", $"{strTitle} Text");
			tbuilder.AddColumns("TF", "TF·IDF");

			// Entries of the cross table are keyed by a pair whose Item1 is the document and whose
			// Item2 is the element.
			foreach (var kvp in xtFrequencies.OrderBy((kvp) => kvp.Key.Item1.Id).ThenBy((kvp) => kvp.Key.Item2.Id))
			{
				tbuilder.BeginRow();
				tbuilder.AddRowItems(kvp.Key.Item1.Key, kvp.Key.Item1.SourceId, kvp.Key.Item1.Title);
				tbuilder.AddRowItems(kvp.Key.Item2.Key, kvp.Key.Item2.SimpleText);
				tbuilder.AddRowItems(DataConversion.DoubleToText(kvp.Value.TF, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.TFIDF, iDecimalDigits));
				tbuilder.EndRow();
			}

			return tbuilder.Text;
		}


		/// <summary>
		/// For themes and agents the table holds only the pairs derived in Analyse, so there are no
		/// zero rows for elements unrelated to a document.
		/// </summary>
		private static string ComposeContextFrequenciesTableImpl<T>(string strTitle, CrossTable<Document, T, FrequencyRecord> xtFrequencies,
			int iDecimalDigits) where T : ContextElement
		{
			TextTableBuilder tbuilder = new TextTableBuilder("\t");
			tbuilder.AddColumns("Document Key", "Document Source Id", "Document Title");
			tbuilder.AddColumns($"{strTitle} Key", $"{strTitle} Identifier", $"{strTitle} Text");
			tbuilder.AddColumns("TF", "TF·IDF");

			foreach (var kvp in xtFrequencies.OrderBy((kvp) => kvp.Key.Item1.Id).ThenBy((kvp) => kvp.Key.Item2.Id))
			{
				tbuilder.BeginRow();
				tbuilder.AddRowItems(kvp.Key.Item1.Key, kvp.Key.Item1.SourceId, kvp.Key.Item1.Title);
				tbuilder.AddRowItems(kvp.Key.Item2.Key, kvp.Key.Item2.Identifier, kvp.Key.Item2.SimpleText);
				tbuilder.AddRowItems(DataConversion.DoubleToText(kvp.Value.TF, iDecimalDigits), DataConversion.DoubleToText(kvp.Value.TFIDF, iDecimalDigits));
				tbuilder.EndRow();
			}

			return tbuilder.Text;
		}


		public string ComposeDocumentSaliencesForFoldersTable(int iDecimalDigits=2)
			=> ComposeDocumentSaliencesTableImpl(m_dicDocumentSaliencesForFolders, iDecimalDigits);


		public string ComposeDocumentSaliencesForLabelsTable(int iDecimalDigits=2)
			=> ComposeDocumentSaliencesTableImpl(m_dicDocumentSaliencesForLabels, iDecimalDigits);


		public string ComposeDocumentSaliencesForTopicsTable(int iDecimalDigits=2)
			=> ComposeDocumentSaliencesTableImpl(m_dicDocumentSaliencesForTopics, iDecimalDigits);


		public string ComposeDocumentSaliencesForAuthorsTable(int iDecimalDigits=2)
			=> ComposeDocumentSaliencesTableImpl(m_dicDocumentSaliencesForAuthors, iDecimalDigits);


		public string ComposeDocumentSaliencesForLinkedThemesTable(int iDecimalDigits=2)
			=> ComposeDocumentSaliencesTableImpl(m_dicDocumentSaliencesForLinkedThemes, iDecimalDigits);


		public string ComposeDocumentSaliencesForLinkedAgentsTable(int iDecimalDigits=2)
			=> ComposeDocumentSaliencesTableImpl(m_dicDocumentSaliencesForLinkedAgents, iDecimalDigits);


		/// <summary>
		/// Lists every document with its normalised salience, ordered by document Id.
		/// </summary>
		private static string ComposeDocumentSaliencesTableImpl(Dictionary<Document, double> dicSaliences, int iDecimalDigits)
		{
			TextTableBuilder tbuilder = new TextTableBuilder("\t");
			tbuilder.AddColumns("Document Key", "Document Source Id", "Document Title");
			tbuilder.AddColumns("Salience");

			foreach (var kvp in dicSaliences.OrderBy((kvp) => kvp.Key.Id))
			{
				tbuilder.BeginRow();
				tbuilder.AddRowItems(kvp.Key.Key, kvp.Key.SourceId, kvp.Key.Title);
				tbuilder.AddRowItems(DataConversion.DoubleToText(kvp.Value, iDecimalDigits));
				tbuilder.EndRow();
			}

			return tbuilder.Text;
		}


		/// <summary>
		/// Resets every result to an empty container, a null average record or NaN before new
		/// results are produced. Analyse's no-context branch sets only the two linked average
		/// records, so the theme and agent containers keep these empty values.
		/// </summary>
		protected override void CleanUpResults()
		{
			base.CleanUpResults();

			m_dicFolderSignificances = new Dictionary<Folder, SignificanceRecord>();
			m_srAverageFolderSignificance = null;
			m_xtFolderFrequencies = new CrossTable<Document, Folder, FrequencyRecord>();

			m_dicLabelSignificances = new Dictionary<Label, SignificanceRecord>();
			m_srAverageLabelSignificance = null;
			m_xtLabelFrequencies = new CrossTable<Document, Label, FrequencyRecord>();

			m_dicTopicSignificances = new Dictionary<Topic, SignificanceRecord>();
			m_srAverageTopicSignificance = null;
			m_xtTopicFrequencies = new CrossTable<Document, Topic, FrequencyRecord>();

			m_dicAuthorSignificances = new Dictionary<Author, SignificanceRecord>();
			m_srAverageAuthorSignificance = null;
			m_xtAuthorFrequencies = new CrossTable<Document, Author, FrequencyRecord>();

			m_dicLinkedThemeSignificances = new Dictionary<Theme, SignificanceRecord>();
			m_srAverageLinkedThemeSignificance = null;
			m_xtLinkedThemeFrequencies = new CrossTable<Document, Theme, FrequencyRecord>();

			m_dicLinkedAgentSignificances = new Dictionary<Agent, SignificanceRecord>();
			m_srAverageLinkedAgentSignificance = null;
			m_xtLinkedAgentFrequencies = new CrossTable<Document, Agent, FrequencyRecord>();

			m_dicDocumentSaliencesForFolders = new Dictionary<Document, double>();
			m_dAverageDocumentSalienceForFolders = double.NaN;

			m_dicDocumentSaliencesForLabels = new Dictionary<Document, double>();
			m_dAverageDocumentSalienceForLabels = double.NaN;

			m_dicDocumentSaliencesForTopics = new Dictionary<Document, double>();
			m_dAverageDocumentSalienceForTopics = double.NaN;

			m_dicDocumentSaliencesForAuthors = new Dictionary<Document, double>();
			m_dAverageDocumentSalienceForAuthors = double.NaN;

			m_dicDocumentSaliencesForLinkedThemes = new Dictionary<Document, double>();
			m_dAverageDocumentSalienceForLinkedThemes = double.NaN;

			m_dicDocumentSaliencesForLinkedAgents = new Dictionary<Document, double>();
			m_dAverageDocumentSalienceForLinkedAgents = double.NaN;
		}


		/// <summary>
		/// Called for executing the analysis.
		/// </summary>
		/// <returns>
		/// A flag specifying whether the analysis was successful. The default implementation returns <see langword="true"/>.
		/// </returns>
		protected override bool Analyse()
		{
			// Only active documents and active elements take part, so inactive ones get no
			// significance, frequency or salience entries.
			CorpusElementCollection<Document> cocDocuments = Dataset.ActiveDocuments;
			CorpusElementCollection<Folder> cocFolders = Dataset.ActiveFolders;
			CorpusElementCollection<Label> cocLabels = Dataset.ActiveLabels;
			CorpusElementCollection<Topic> cocTopics = Dataset.ActiveTopics;
			CorpusElementCollection<Author> cocAuthors = Dataset.ActiveAuthors;

			// Progress total mirrors the loops below: each CalculateForElementKind call reports
			// docs*3 + elements*2 + 1 steps, and each linked block reports 1 + docs. Example: 10
			// documents, 2 folders, 3 labels, 4 topics and 1 author give 120 + 20 + 4 + 22 = 166
			// steps.
			StartProgressReporting(cocDocuments.Count*3 + cocFolders.Count*2 + 1 + cocDocuments.Count*3 + cocLabels.Count*2 + 1
				+ cocDocuments.Count*3 + cocTopics.Count*2 + 1 + cocDocuments.Count*3 + cocAuthors.Count*2 + 1 + 2*(1 + cocDocuments.Count));
			int iDoneCount = 0;

			(m_dicFolderSignificances, m_srAverageFolderSignificance, m_xtFolderFrequencies, m_dicDocumentSaliencesForFolders, m_dAverageDocumentSalienceForFolders) =
				CalculateForElementKind(cocDocuments, cocFolders, (fo) => fo.ActiveDocuments, ref iDoneCount);

			(m_dicLabelSignificances, m_srAverageLabelSignificance, m_xtLabelFrequencies, m_dicDocumentSaliencesForLabels, m_dAverageDocumentSalienceForLabels) =
				CalculateForElementKind(cocDocuments, cocLabels, (la) => la.ActiveDocuments, ref iDoneCount);

			(m_dicTopicSignificances, m_srAverageTopicSignificance, m_xtTopicFrequencies, m_dicDocumentSaliencesForTopics, m_dAverageDocumentSalienceForTopics) =
				CalculateForElementKind(cocDocuments, cocTopics, (to) => to.ActiveDocuments, ref iDoneCount);

			(m_dicAuthorSignificances, m_srAverageAuthorSignificance, m_xtAuthorFrequencies, m_dicDocumentSaliencesForAuthors, m_dAverageDocumentSalienceForAuthors) =
				CalculateForElementKind(cocDocuments, cocAuthors, (au) => au.ActiveDocuments, ref iDoneCount);

			// Theme and agent figures are derived from topic and author results, so this block
			// must follow the topic and author calculations above.
			if (ReferenceContext != null)
			{
				// Themes in the reference context that no active topic links to get an empty topic
				// array rather than being skipped, so each theme gets a record.
				var dicThemes = Dataset.GetTopicsByLinkedTheme();
				// A theme's IDF and average TF·IDF are aggregated with
				// MathOperations.AverageValues over its linked topics; a topic missing from the
				// topic significances contributes NaN.
				m_dicLinkedThemeSignificances = ReferenceContext.Themes.Select((th) => (th, dicThemes.GetValueOrDefault(th) ?? Array.Empty<Topic>())).ToDictionary((tu) => tu.th, (tu) => new SignificanceRecord(
					MathOperations.AverageValues(tu.Item2, (to) => m_dicTopicSignificances.GetValueOrDefault(to)?.IDF ?? double.NaN),
					MathOperations.AverageValues(tu.Item2, (to) => m_dicTopicSignificances.GetValueOrDefault(to)?.AverageTFIDF ?? double.NaN)));
				// The overall linked-theme record aggregates the per-theme values just built,
				// including themes with no linked topics.
				m_srAverageLinkedThemeSignificance = new SignificanceRecord(
					MathOperations.AverageValues(m_dicLinkedThemeSignificances, (kvp) => kvp.Value.IDF),
					MathOperations.AverageValues(m_dicLinkedThemeSignificances, (kvp) => kvp.Value.AverageTFIDF));
				// Topic columns are grouped by the topic's linked theme, dropping topics without
				// one, then flattened to (document, theme, record) triples and regrouped by
				// (document, theme). Each pair's TF and TF·IDF come from AverageValues over all
				// topics of that theme for that document.
				Dictionary<(Document, Theme), FrequencyRecord> dicLinkedThemeFrequencies = TopicFrequencies.Columns
					.Where((kvp) => kvp.Key.LinkedTheme != null).GroupBy((kvp) => kvp.Key.LinkedTheme)
					.SelectMany((grp) => grp.SelectMany((kvp) => kvp.Value.Select((a) => (a.Key, grp.Key, a.Value))))
					.GroupBy((tu) => (tu.Item1, tu.Item2)).ToDictionary((grp) => grp.Key, (grp) => new FrequencyRecord(
						MathOperations.AverageValues(grp, (tu) => tu.Item3.TF),
						MathOperations.AverageValues(grp, (tu) => tu.Item3.TFIDF)));
				m_xtLinkedThemeFrequencies = new CrossTable<Document, Theme, FrequencyRecord>(dicLinkedThemeFrequencies);
				// One progress step covers the whole theme derivation; CalculateLinkedAggregate
				// then adds one step per document, giving the 1 + docs budgeted above.
				ReportProgress(++iDoneCount);
				(m_dicDocumentSaliencesForLinkedThemes, m_dAverageDocumentSalienceForLinkedThemes) = CalculateLinkedAggregate(cocDocuments, LinkedThemeFrequencies, LinkedThemeSignificances, ref iDoneCount);

				// Agents without linked active authors get an empty author array, so each agent in
				// the context still gets a record.
				var dicAgents = Dataset.GetAuthorsByLinkedAgent();
				// An agent's IDF and average TF·IDF are aggregated over its linked authors; an
				// author missing from the author significances contributes NaN.
				m_dicLinkedAgentSignificances = ReferenceContext.Agents.Select((ag) => (ag, dicAgents.GetValueOrDefault(ag) ?? Array.Empty<Author>())).ToDictionary((tu) => tu.ag, (tu) => new SignificanceRecord(
					MathOperations.AverageValues(tu.Item2, (au) => m_dicAuthorSignificances.GetValueOrDefault(au)?.IDF ?? double.NaN),
					MathOperations.AverageValues(tu.Item2, (au) => m_dicAuthorSignificances.GetValueOrDefault(au)?.AverageTFIDF ?? double.NaN)));
				m_srAverageLinkedAgentSignificance = new SignificanceRecord(
					MathOperations.AverageValues(m_dicLinkedAgentSignificances, (kvp) => kvp.Value.IDF),
					MathOperations.AverageValues(m_dicLinkedAgentSignificances, (kvp) => kvp.Value.AverageTFIDF));
				// An author can link to several agents, so each author column is copied once per
				// linked agent before grouping by agent and then by (document, agent). Frequencies
				// of all authors linked to the same agent are combined per document.
				Dictionary<(Document, Agent), FrequencyRecord> dicLinkedAgentFrequencies = AuthorFrequencies.Columns
					.SelectMany((kvp) => kvp.Key.LinkedAgents.Select((ag) => (kvp.Key, ag, kvp.Value))).GroupBy((tu) => tu.ag)
					.SelectMany((grp) => grp.SelectMany((dic) => dic.Item3.Select((kvp) => (kvp.Key, grp.Key, kvp.Value))))
					.GroupBy((tu) => (tu.Item1, tu.Item2)).ToDictionary((grp) => grp.Key, (grp) => new FrequencyRecord(
						MathOperations.AverageValues(grp, (tu) => tu.Item3.TF),
						MathOperations.AverageValues(grp, (tu) => tu.Item3.TFIDF)));
				// The cross table is built from the dictionary, so only the derived pairs exist as
				// entries.
				m_xtLinkedAgentFrequencies = new CrossTable<Document, Agent, FrequencyRecord>(dicLinkedAgentFrequencies);
				ReportProgress(++iDoneCount);
				(m_dicDocumentSaliencesForLinkedAgents, m_dAverageDocumentSalienceForLinkedAgents) = CalculateLinkedAggregate(cocDocuments, LinkedAgentFrequencies, LinkedAgentSignificances, ref iDoneCount);
			}
			else
			{
				// Without a reference context the linked average records become NaN records
				// instead of staying null, while the linked dictionaries and saliences stay as
				// CleanUpResults left them.
				m_srAverageLinkedThemeSignificance = new SignificanceRecord(double.NaN, double.NaN);
				m_srAverageLinkedAgentSignificance = new SignificanceRecord(double.NaN, double.NaN);
			}

			EndProgressReporting();
			return true;
		}


		/// <summary>
		/// Returns, for one element kind, per-element significances, their average, the full
		/// frequency table, normalised document saliences and their average. funcGetDocuments gives
		/// the documents an element belongs to, and every membership test uses it.
		/// </summary>
		private (Dictionary<T, SignificanceRecord> dicSignificances, SignificanceRecord srAverageSignificance,
			CrossTable<Document, T, FrequencyRecord> xtFrequencies, Dictionary<Document, double> dicDocumentSaliences, double dAverageDocumentSalience) CalculateForElementKind<T>(
			IReadOnlyList<Document> docs, IReadOnlyList<T> cores, Func<T, IEnumerable<Document>> funcGetDocuments, ref int iDoneCount)
			where T : CorpusElement
		{
			// Determine numbers of corpus elements in corpus documents.
			Dictionary<Document, int> dicNumCoresInDocs = new Dictionary<Document, int>(docs.Count);
			foreach (Document doc in docs)
			{
				// Counts how many elements contain each document; a document belonging to none
				// gets 0. Each Contains call re-enumerates the element's documents, so cost grows
				// with documents times elements.
				int iCoresInDocCount = cores.Count(core => funcGetDocuments(core).Contains(doc));
				dicNumCoresInDocs.Add(doc, iCoresInDocCount);
				ReportProgress(++iDoneCount);
			}

			// Determine numbers of corpus document for corpus elements.
			// Also calculate the IDFs of corpus elements.
			Dictionary<T, (int iCount, double dIDF)> dicCores = new Dictionary<T, (int, double)>(cores.Count);
			foreach (T core in cores)
			{
				// IDF is log10((1+N)/(1+n)) with N active documents and n documents holding the
				// element; the +1 terms keep n = 0 from dividing by zero. Example with N = 9: n =
				// 4 gives log10(10/5) ≈ 0.301, n = 9 gives 0, n = 0 gives 1.
				int iDocsWithCoreCount = docs.Count( doc => funcGetDocuments(core).Contains(doc));
				double dIDF = Math.Log10((double)(1+docs.Count) / (1+iDocsWithCoreCount));
				dicCores.Add(core, (iDocsWithCoreCount, dIDF));
				ReportProgress(++iDoneCount);
			}

			// Calculate the TF·IDFs of corpus elements in corpus documents.
			CrossTable<Document, T, FrequencyRecord> xtFrequencies = new CrossTable<Document, T, FrequencyRecord>(docs.Count, cores.Count);
			foreach (Document doc in docs)
			{
				foreach (T core in cores)
				{
					double dTF, dTFIDF;
					// This membership test matches the one used for dicNumCoresInDocs, so whenever
					// it holds the document's count is at least 1 and the division below cannot be
					// by zero.
					if (funcGetDocuments(core).Contains(doc))
					{
						// TF splits a document's weight equally among its elements: a document in
						// 4 folders gets TF 0.25 for each of them.
						dTF = 1.0 / dicNumCoresInDocs[doc];
						dTFIDF = dTF * dicCores[core].dIDF;
					}
					else
					{
						dTF = 0.0;
						dTFIDF = 0.0;
					}
					// Every document and element pair is stored, including zeros, so the row and
					// column slices below cover all documents and all elements.
					xtFrequencies.Add(doc, core, new FrequencyRecord(dTF, dTFIDF));
				}
				ReportProgress(++iDoneCount);
			}

			// Calculate average TF·IDFs of corpus elements.
			Dictionary<T, double> dicAvgTFIDFs = new Dictionary<T, double>(cores.Count);
			foreach (T core in cores)
			{
				// The average runs over all documents, zeros included. Example: IDF 0.301 and TF
				// 0.25 in 2 of 4 documents give TF·IDF ≈ 0.0753 twice, so the average is ≈ 0.1505
				// / 4 ≈ 0.0376.
				double dAverTFIDF = xtFrequencies.SliceColumn(core).Average((kvp) => kvp.Value.TFIDF);
				dicAvgTFIDFs.Add(core, dAverTFIDF);
				ReportProgress(++iDoneCount);
			}

			// Calculate saliences of corpus documents.
			Dictionary<Document, double> dicSaliences = new Dictionary<Document, double>(docs.Count);
			double dMin = double.MaxValue;
			double dMax = double.MinValue;
			foreach (Document doc in docs)
			{
				double dSalience = 0.0;
				// A document without a row in the table keeps a raw salience of 0.
				if (xtFrequencies.ContainsRowKey(doc))
					dSalience = xtFrequencies.SliceRow(doc).Average((kvp) => kvp.Value.TFIDF - dicAvgTFIDFs[kvp.Key]);
				if (dSalience < dMin)
					dMin = dSalience;
				if (dSalience > dMax)
					dMax = dSalience;

				dicSaliences.Add(doc, dSalience);
				ReportProgress(++iDoneCount);
			}

			// Normalise salience values.
			double k = (dMax > dMin) ? 1.0 / (dMax - dMin) : 0.0;
			double d = - k * dMin;

			foreach (Document doc in docs)
			{
				dicSaliences[doc] = k*dicSaliences[doc] + d;
			}

			// Plug results into containers and return them.
			Dictionary<T, SignificanceRecord> dicSignificances = dicCores.ToDictionary((kvp) => kvp.Key, (kvp) => new SignificanceRecord(kvp.Value.dIDF, dicAvgTFIDFs[kvp.Key]));
			// Rebuilt from the document counts, whose keys are the same documents as the
			// saliences.
			Dictionary<Document, double> dicDocumentSaliences = dicNumCoresInDocs.ToDictionary((kvp) => kvp.Key, (kvp) => dicSaliences[kvp.Key]);
			double dAverSalience = MathOperations.AverageValues(dicSaliences, (kvp) => kvp.Value);
			double dAverageIDF = MathOperations.AverageValues(dicSignificances, (kvp) => kvp.Value.IDF);
			double dAverageAverageTFIDF = MathOperations.AverageValues(dicSignificances, (kvp) => kvp.Value.AverageTFIDF);
			SignificanceRecord srAverageSignificance = new SignificanceRecord(dAverageIDF, dAverageAverageTFIDF);
			// The single closing step that accounts for the "+ 1" in the per-kind progress budget.
			ReportProgress(++iDoneCount);

			return (dicSignificances, srAverageSignificance, xtFrequencies, dicDocumentSaliences, dAverSalience);
		}


		/// <summary>
		/// Computes normalised document saliences for themes or agents in the same way as
		/// CalculateForElementKind, but with frequencies and significances derived in Analyse
		/// rather than computed here.
		/// </summary>
		private (Dictionary<Document, double> dicSaliences, double dAverageSalience) CalculateLinkedAggregate<TContextElement>(
			IReadOnlyList<Document> docs, CrossTable<Document, TContextElement, FrequencyRecord> xtFrequencies,
			IReadOnlyDictionary<TContextElement, SignificanceRecord> dicSignificances, ref int iDoneCount)
			where TContextElement : ContextElement
		{
			Dictionary<Document, double> dicSaliences = new Dictionary<Document, double>(docs.Count);
			double dMin = double.MaxValue;
			double dMax = double.MinValue;

			foreach (Document doc in docs)
			{
				double dSalience = 0.0;
				if (xtFrequencies.ContainsRowKey(doc))
					dSalience = xtFrequencies.SliceRow(doc).Average((kvp) => kvp.Value.TFIDF - dicSignificances.GetByIdentifier(kvp.Key).AverageTFIDF);
				if (dSalience < dMin)
					dMin = dSalience;
				if (dSalience > dMax)
					dMax = dSalience;

				dicSaliences.Add(doc, dSalience);
				ReportProgress(++iDoneCount);
			}

			// Normalise salience values.
			double k = (dMax > dMin) ? 1.0 / (dMax - dMin) : 0.0;
			double d = - k * dMin;

			foreach (Document doc in docs)
			{
				dicSaliences[doc] = k*dicSaliences[doc] + d;
			}

			// The average is taken after normalisation, so it also lies in the 0 to 1 range.
			double dAverSalience = MathOperations.AverageValues(dicSaliences.Values);

			return (dicSaliences, dAverSalience);
		}

	}
}
