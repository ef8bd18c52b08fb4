/*
 * Measures a corpus's active documents and adds those measurements up per folder, label, topic,
 * author and collection, and, when a reference context exists, per linked theme and agent, then
 * renders each breakdown as a tab-separated table. Analyse first builds one text-statistics object
 * per document that has a text file, a known language and content, and collects them in parallel.
 * It then derives every grouping from that shared map plus the raw document list. Theme and agent
 * figures are computed from the finished topic and author dictionaries, so those two must be
 * filled first. The Compose methods only read the dictionaries that CleanUpResults resets and
 * Analyse replaces.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Size;

/// <summary>
/// Keeps the results of one analysis run in private fields and exposes them read-only. Each
/// SizeRecord holds storage bytes and document, sentence, word, non-stop word, character and
/// word-forming character counts.
/// </summary>
public class SizeAnalyser : CorpusAnalyser
{
	public SizeAnalyser(Corpus cor):
		base(cor)
	{
		// Calling Prepare here loads the reference context as soon as the analyser exists, before
		// any analysis runs.
		Prepare();
	}

	/// <summary>
	/// Null until Analyse sets it, and set back to null by CleanUpResults; TotalSize then returns
	/// null despite its non-nullable type.
	/// </summary>
	private SizeRecord? m_srTotal;
	/// <summary>
	/// For hierarchical elements the pair holds the element's own documents, and the element
	/// together with all its descendants. Like the other result dictionaries, this stays null until
	/// CleanUpResults or Analyse assigns it.
	/// </summary>
	private Dictionary<Folder, (SizeRecord srOwn, SizeRecord srInclusive)> m_dicSizesByFolder = default!;
	private Dictionary<Label, SizeRecord> m_dicSizesByLabel = default!;
	private Dictionary<Topic, (SizeRecord srOwn, SizeRecord srInclusive)> m_dicSizesByTopic = default!;
	private Dictionary<Author, SizeRecord> m_dicSizesByAuthor = default!;
	private Dictionary<Collection, SizeRecord> m_dicSizesByCollection = default!;
	private Dictionary<Theme, SizeRecord> m_dicSizesByLinkedTheme = default!;
	private Dictionary<Agent, SizeRecord> m_dicSizesByLinkedAgent = default!;

	/// <summary>
	/// The dictionary properties hand out the live dictionaries behind a read-only interface.
	/// CleanUpResults swaps in new instances rather than clearing these, so a reference taken
	/// earlier keeps the old results.
	/// </summary>
	public SizeRecord TotalSize => m_srTotal!;
	public IReadOnlyDictionary<Folder, (SizeRecord srOwn, SizeRecord srInclusive)> SizesByFolder => m_dicSizesByFolder;
	public IReadOnlyDictionary<Label, SizeRecord> SizesByLabel => m_dicSizesByLabel;
	public IReadOnlyDictionary<Topic, (SizeRecord srOwn, SizeRecord srInclusive)> SizesByTopic => m_dicSizesByTopic;
	public IReadOnlyDictionary<Author, SizeRecord> SizesByAuthor => m_dicSizesByAuthor;
	public IReadOnlyDictionary<Collection, SizeRecord> SizesByCollection => m_dicSizesByCollection;
	public IReadOnlyDictionary<Theme, SizeRecord> SizesByLinkedTheme => m_dicSizesByLinkedTheme;
	public IReadOnlyDictionary<Agent, SizeRecord> SizesByLinkedAgent => m_dicSizesByLinkedAgent;

	public override void Prepare()
	{
		base.Prepare();
		// ReferenceContext may be null, and Analyse then skips the theme and agent breakdowns.
		ReferenceContext = Dataset.GetReferenceContext();
	}

	/// <summary>
	/// Folders and topics use the two-part direct/aggregated table, while labels and authors use
	/// the single-record table.
	/// </summary>
	public string ComposeSizesByFolderTable() => ComposeSizesTableImpl("Folder", m_dicSizesByFolder);
	public string ComposeSizesByLabelTable() => ComposeCorpusSizesTableImpl("Label", m_dicSizesByLabel);
	public string ComposeSizesByTopicTable() => ComposeSizesTableImpl("Topic", m_dicSizesByTopic);
	public string ComposeSizesByAuthorTable() => ComposeCorpusSizesTableImpl("Author", m_dicSizesByAuthor);

	/// <summary>
	/// Collections are listed by name only and sorted by name. The other tables carry a key and
	/// text and are sorted by Id.
	/// </summary>
	public string ComposeSizesByCollectionTable()
	{
		var dt = new TextTableBuilder("\t");
		dt.AddColumns("Collection Name");
		dt.AddColumns("Document Count", "Sentence Count", "Word Count", "Non-Stop Word Count", "Character Count", "Word-Forming Character Count", "Storage Byte Count");
		foreach (var kvpSize in m_dicSizesByCollection.OrderBy(kvp => kvp.Key.Name))
		{
				dt.BeginRow();
			dt.AddRowItems(kvpSize.Key.Name);
			dt.AddRowItems(
				DataConversion.Int32ToText(kvpSize.Value.DocumentCount),
				DataConversion.Int32ToText(kvpSize.Value.SentenceCount),
				DataConversion.Int32ToText(kvpSize.Value.WordCount),
				DataConversion.Int32ToText(kvpSize.Value.NSWordCount),
				DataConversion.Int32ToText(kvpSize.Value.CharacterCount),
				DataConversion.Int32ToText(kvpSize.Value.WordFormingCharacterCount),
				DataConversion.Int64ToText(kvpSize.Value.StorageByteCount)
			);
			dt.EndRow();
		}
		return dt.Text;
	}

	public string ComposeSizesByThemeTable() => ComposeContextSizesTableImpl("Theme", m_dicSizesByLinkedTheme);
	public string ComposeSizesByAgentTable() => ComposeContextSizesTableImpl("Agent", m_dicSizesByLinkedAgent);

	/// <summary>
	/// Builds 16 tab-separated columns: key and text, then seven direct counts from srOwn and seven
	/// aggregated counts from srInclusive, in the same order each time. Rows are ordered by element
	/// Id.
	/// </summary>
	private static string ComposeSizesTableImpl<T>(string strTitle, Dictionary<T, (SizeRecord srOwn, SizeRecord srInclusive)> dicSizes)
		where T: CorpusElement
	{
		var dt = new TextTableBuilder("\t");
		dt.AddColumns($"{strTitle} Key", $"{strTitle} Text");
		dt.AddColumns("Direct Document Count", "Direct Sentence Count", "Direct Word Count", "Direct Non-Stop Word Count", "Direct Character Count", "Direct Word-Forming Character Count", "Direct Storage Byte Count");
		dt.AddColumns("Aggregated Document Count", "Aggregated Sentence Count", "Aggregated Word Count", "Aggregated Non-Stop Word Count", "Aggregated Character Count", "Aggregated Word-Forming Character Count", "Aggregated Storage Byte Count");
		foreach (var kvpSize in dicSizes.OrderBy(kvp => kvp.Key.Id))
		{
				dt.BeginRow();
			dt.AddRowItems(kvpSize.Key.Key, kvpSize.Key.SimpleText);
			dt.AddRowItems(
				DataConversion.Int32ToText(kvpSize.Value.srOwn.DocumentCount),
				DataConversion.Int32ToText(kvpSize.Value.srOwn.SentenceCount),
				DataConversion.Int32ToText(kvpSize.Value.srOwn.WordCount),
				DataConversion.Int32ToText(kvpSize.Value.srOwn.NSWordCount),
				DataConversion.Int32ToText(kvpSize.Value.srOwn.CharacterCount),
				DataConversion.Int32ToText(kvpSize.Value.srOwn.WordFormingCharacterCount),
				DataConversion.Int64ToText(kvpSize.Value.srOwn.StorageByteCount)
			);
			dt.AddRowItems(
				DataConversion.Int32ToText(kvpSize.Value.srInclusive.DocumentCount),
				DataConversion.Int32ToText(kvpSize.Value.srInclusive.SentenceCount),
				DataConversion.Int32ToText(kvpSize.Value.srInclusive.WordCount),
				DataConversion.Int32ToText(kvpSize.Value.srInclusive.NSWordCount),
				DataConversion.Int32ToText(kvpSize.Value.srInclusive.CharacterCount),
				DataConversion.Int32ToText(kvpSize.Value.srInclusive.WordFormingCharacterCount),
				DataConversion.Int64ToText(kvpSize.Value.srInclusive.StorageByteCount)
			);
			dt.EndRow();
		}
		return dt.Text;
	}

	/// <summary>
	/// Same layout as the folder/topic table without the aggregated block: key, text and seven
	/// counts, ordered by Id.
	/// </summary>
	private static string ComposeCorpusSizesTableImpl<T>(string strTitle, Dictionary<T, SizeRecord> dicSizes)
		where T: CorpusElement
	{
		var dt = new TextTableBuilder("\t");
		dt.AddColumns($"{strTitle} Key", $"{strTitle} Text");
		dt.AddColumns("Document Count", "Sentence Count", "Word Count", "Non-Stop Word Count", "Character Count", "Word-Forming Character Count", "Storage Byte Count");
		foreach (var kvpSize in dicSizes.OrderBy(kvp => kvp.Key.Id))
		{
				dt.BeginRow();
			dt.AddRowItems(kvpSize.Key.Key, kvpSize.Key.SimpleText);
			dt.AddRowItems(
				DataConversion.Int32ToText(kvpSize.Value.DocumentCount),
				DataConversion.Int32ToText(kvpSize.Value.SentenceCount),
				DataConversion.Int32ToText(kvpSize.Value.WordCount),
				DataConversion.Int32ToText(kvpSize.Value.NSWordCount),
				DataConversion.Int32ToText(kvpSize.Value.CharacterCount),
				DataConversion.Int32ToText(kvpSize.Value.WordFormingCharacterCount),
				DataConversion.Int64ToText(kvpSize.Value.StorageByteCount)
			);
			dt.EndRow();
		}
		return dt.Text;
	}

	/// <summary>
	/// Context elements carry an Identifier besides Key and text, so this table has three leading
	/// columns before the seven counts.
	/// </summary>
	private static string ComposeContextSizesTableImpl<T>(string strTitle, Dictionary<T, SizeRecord> dicSizes)
		where T: ContextElement
	{
		var dt = new TextTableBuilder("\t");
		dt.AddColumns($"{strTitle} Key", $"{strTitle} Identifier", $"{strTitle} Text");
		dt.AddColumns("Document Count", "Sentence Count", "Word Count", "Non-Stop Word Count", "Character Count", "Word-Forming Character Count", "Storage Byte Count");
		foreach (var kvpSize in dicSizes.OrderBy(kvp => kvp.Key.Id))
		{
				dt.BeginRow();
			dt.AddRowItems(kvpSize.Key.Key, kvpSize.Key.Identifier, kvpSize.Key.SimpleText);
			dt.AddRowItems(
				DataConversion.Int32ToText(kvpSize.Value.DocumentCount),
				DataConversion.Int32ToText(kvpSize.Value.SentenceCount),
				DataConversion.Int32ToText(kvpSize.Value.WordCount),
				DataConversion.Int32ToText(kvpSize.Value.NSWordCount),
				DataConversion.Int32ToText(kvpSize.Value.CharacterCount),
				DataConversion.Int32ToText(kvpSize.Value.WordFormingCharacterCount),
				DataConversion.Int64ToText(kvpSize.Value.StorageByteCount)
			);
			dt.EndRow();
		}
		return dt.Text;
	}

	/// <summary>
	/// Replaces every result dictionary with a new empty one. If Analyse later skips themes and
	/// agents for lack of a reference context, those two remain these empty dictionaries.
	/// </summary>
	protected override void CleanUpResults()
	{
		base.CleanUpResults();
		m_srTotal = null!;
		m_dicSizesByFolder = new Dictionary<Folder, (SizeRecord srOwn, SizeRecord srInclusive)>();
		m_dicSizesByLabel = new Dictionary<Label, SizeRecord>();
		m_dicSizesByTopic = new Dictionary<Topic, (SizeRecord srOwn, SizeRecord srInclusive)>();
		m_dicSizesByAuthor = new Dictionary<Author, SizeRecord>();
		m_dicSizesByCollection = new Dictionary<Collection, SizeRecord>();
		m_dicSizesByLinkedTheme = new Dictionary<Theme, SizeRecord>();
		m_dicSizesByLinkedAgent = new Dictionary<Agent, SizeRecord>();
	}

	protected override bool Analyse()
	{
		// Thirteen matches the last ReportProgress value. Without a reference context, reporting
		// stops at 11 before EndProgressReporting.
		const int cnAnalysisStepsCount = 13;

		StartProgressReporting(cnAnalysisStepsCount);

		var allFos = Dataset.ActiveFolders;
		var allLas = Dataset.ActiveLabels;
		var allTos = Dataset.ActiveTopics;
		var allAus = Dataset.ActiveAuthors;
		var docs = Dataset.ActiveDocuments;

		ReportProgress(1);

		// Only documents with a text file, a known language and non-empty content get text
		// statistics. The rest still count toward the document numbers and storage bytes below,
		// which are taken from docs. For example, with 10 active documents of which 2 have no
		// content, DocumentCount is 10 while word counts come from 8. ToDictionary throws if the
		// same document appears twice.
		var dicDocStats = docs
			.Where(doc => doc.TextFile is not null && doc.Language!=Language.Unknown && !string.IsNullOrEmpty(doc.Content))
			.Select(doc => (doc, doc.CreateTextStatistics()))
			.ToDictionary(
				tu => tu.doc,
				tu => tu.Item2
			);

		// Collect runs on the statistics objects concurrently. Parallel.ForEach returns only after
		// every call has finished, so the sums below see complete counts.
		Parallel.ForEach(dicDocStats.Values, txsta => txsta.Collect());

		ReportProgress(3);

		// Argument order for every SizeRecord: storage bytes, document count, sentences, words,
		// non-stop words, characters, word-forming characters. Enumerable.Sum over int values
		// throws OverflowException rather than wrapping if a total exceeds Int32.MaxValue.
		m_srTotal = new SizeRecord(
			GetStorageSize(docs),
			docs.Count,
			dicDocStats.Values.Sum(txsta => txsta.SentenceCount),
			dicDocStats.Values.Sum(txsta => txsta.WordCount),
			dicDocStats.Values.Sum(txsta => txsta.NonStopWordCount),
			dicDocStats.Values.Sum(txsta => txsta.CharacterCount),
			dicDocStats.Values.Sum(txsta => txsta.WordFormingCharacterCount)
		);

		ReportProgress(4);

		// Own figures cover documents in the folder's AllDocuments. Inclusive figures cover
		// documents in that set or in the AllDocuments of any folder returned by GetDescendants.
		// Documents are filtered rather than child records added, so a document in several of
		// these folders counts once: own {d1,d2} plus a descendant holding {d2,d3} gives an
		// inclusive DocumentCount of 3, not 4.
		m_dicSizesByFolder = allFos
			.Select(fo =>
				(
					fo,
					Folders: fo.GetDescendants().ToList()
				)
			)
			.Select(tu =>
				(
					tu.fo,
					tu.Folders,
					ItemsOwn: dicDocStats.Where(kvp => tu.fo.AllDocuments.Contains(kvp.Key)).Select(kvp => kvp.Value).ToList(),
					ItemsInclusive: dicDocStats.Where(kvp => tu.fo.AllDocuments.Contains(kvp.Key) || tu.Folders.Any(foAncestor => foAncestor.AllDocuments.Contains(kvp.Key))).Select(kvp => kvp.Value).ToList()
				)
			)
			.Select(tu =>
				(
					tu,
					srOwn: new SizeRecord(
						GetStorageSize(docs.Where(doc => tu.fo.AllDocuments.Contains(doc))),
						docs.Count(doc => tu.fo.AllDocuments.Contains(doc)),
						tu.ItemsOwn.Sum(txsta => txsta.SentenceCount),
						tu.ItemsOwn.Sum(txsta => txsta.WordCount),
						tu.ItemsOwn.Sum(txsta => txsta.NonStopWordCount),
						tu.ItemsOwn.Sum(txsta => txsta.CharacterCount),
						tu.ItemsOwn.Sum(txsta => txsta.WordFormingCharacterCount)
					),
					srInclusive: new SizeRecord(
						GetStorageSize(docs.Where(doc => tu.fo.AllDocuments.Contains(doc) || tu.Folders.Any(foAncestor => foAncestor.AllDocuments.Contains(doc)))),
						docs.Count(doc => tu.fo.AllDocuments.Contains(doc) || tu.Folders.Any(foAncestor => foAncestor.AllDocuments.Contains(doc))),
						tu.ItemsInclusive.Sum(txsta => txsta.SentenceCount),
						tu.ItemsInclusive.Sum(txsta => txsta.WordCount),
						tu.ItemsInclusive.Sum(txsta => txsta.NonStopWordCount),
						tu.ItemsInclusive.Sum(txsta => txsta.CharacterCount),
						tu.ItemsInclusive.Sum(txsta => txsta.WordFormingCharacterCount)
					)
				)
			)
			.ToDictionary(tu => tu.tu.fo, tu => (tu.srOwn, tu.srInclusive));

		ReportProgress(6);

		// Labels get only an own record, taken from each label's AllDocuments. A document with two
		// labels counts under both, so label totals can exceed the corpus total.
		m_dicSizesByLabel = allLas
			.Select(la =>
				(
					la,
					Items: dicDocStats.Where(kvp => la.AllDocuments.Contains(kvp.Key)).Select(kvp => kvp.Value).ToList()
				)
			)
			.Select(tu =>
				(
					tu,
					srOwn: new SizeRecord(
						GetStorageSize(docs.Where(doc => tu.la.AllDocuments.Contains(doc))),
						docs.Count(doc => tu.la.AllDocuments.Contains(doc)),
						tu.Items.Sum(txsta => txsta.SentenceCount),
						tu.Items.Sum(txsta => txsta.WordCount),
						tu.Items.Sum(txsta => txsta.NonStopWordCount),
						tu.Items.Sum(txsta => txsta.CharacterCount),
						tu.Items.Sum(txsta => txsta.WordFormingCharacterCount)
					)
				)
			)
			.ToDictionary(tu => tu.tu.la, tu=>tu.srOwn);

		ReportProgress(7);

		// Same own/inclusive scheme as folders, applied to topics and their descendants, with the
		// inclusive set deduplicated the same way.
		m_dicSizesByTopic = allTos
			.Select(to =>
				(
					to,
					Topics: to.GetDescendants().ToList()
				)
			)
			.Select(tu =>
				(
					tu.to,
					tu.Topics,
					ItemsOwn: dicDocStats.Where(kvp => tu.to.AllDocuments.Contains(kvp.Key)).Select(kvp => kvp.Value).ToList(),
					ItemsInclusive: dicDocStats.Where(kvp => tu.to.AllDocuments.Contains(kvp.Key) || tu.Topics.Any(toAncestor => toAncestor.AllDocuments.Contains(kvp.Key))).Select(kvp => kvp.Value).ToList()
				)
			)
			.Select(tu =>
				(
					tu,
					srOwn: new SizeRecord(
						GetStorageSize(docs.Where(doc => tu.to.AllDocuments.Contains(doc))),
						docs.Count(doc => tu.to.AllDocuments.Contains(doc)),
						tu.ItemsOwn.Sum(txsta => txsta.SentenceCount),
						tu.ItemsOwn.Sum(txsta => txsta.WordCount),
						tu.ItemsOwn.Sum(txsta => txsta.NonStopWordCount),
						tu.ItemsOwn.Sum(txsta => txsta.CharacterCount),
						tu.ItemsOwn.Sum(txsta => txsta.WordFormingCharacterCount)
					),
					srInclusive: new SizeRecord(
						GetStorageSize(docs.Where(doc => tu.to.AllDocuments.Contains(doc) || tu.Topics.Any(toAncestor => toAncestor.AllDocuments.Contains(doc)))),
						docs.Count(doc => tu.to.AllDocuments.Contains(doc) || tu.Topics.Any(toAncestor => toAncestor.AllDocuments.Contains(doc))),
						tu.ItemsInclusive.Sum(txsta => txsta.SentenceCount),
						tu.ItemsInclusive.Sum(txsta => txsta.WordCount),
						tu.ItemsInclusive.Sum(txsta => txsta.NonStopWordCount),
						tu.ItemsInclusive.Sum(txsta => txsta.CharacterCount),
						tu.ItemsInclusive.Sum(txsta => txsta.WordFormingCharacterCount)
					)
				)
			)
			.ToDictionary(tu => tu.tu.to, tu => (tu.srOwn, tu.srInclusive));

		ReportProgress(9);

		// Authors get only an own record from each author's AllDocuments, and a document with
		// several authors counts under each.
		m_dicSizesByAuthor = allAus
			.Select(au =>
				(
					au,
					Items: dicDocStats.Where(kvp => au.AllDocuments.Contains(kvp.Key)).Select(kvp => kvp.Value).ToList()
				)
			)
			.Select(tu =>
				(
					tu,
					srOwn: new SizeRecord(
						GetStorageSize(docs.Where(doc => tu.au.AllDocuments.Contains(doc))),
						docs.Count(doc => tu.au.AllDocuments.Contains(doc)),
						tu.Items.Sum(txsta => txsta.SentenceCount),
						tu.Items.Sum(txsta => txsta.WordCount),
						tu.Items.Sum(txsta => txsta.NonStopWordCount),
						tu.Items.Sum(txsta => txsta.CharacterCount),
						tu.Items.Sum(txsta => txsta.WordFormingCharacterCount)
					)
				)
			)
			.ToDictionary(tu => tu.tu.au, tu => tu.srOwn);

		ReportProgress(10);

		// Iterates Dataset.Collections rather than an active subset, using each collection's
		// Documents. Storage and document counts still consider only the active documents in docs.
		m_dicSizesByCollection = Dataset.Collections
			.Select(col =>
				(
					col,
					Items: dicDocStats.Where(kvp => col.Documents.Contains(kvp.Key)).Select(kvp => kvp.Value).ToList()
				)
			)
			.Select(tu =>
				(
					tu.col,
					sr: new SizeRecord(
						GetStorageSize(docs.Where(doc => tu.col.Documents.Contains(doc))),
						docs.Count(doc => tu.col.Documents.Contains(doc)),
						tu.Items.Sum(txsta => txsta.SentenceCount),
						tu.Items.Sum(txsta => txsta.WordCount),
						tu.Items.Sum(txsta => txsta.NonStopWordCount),
						tu.Items.Sum(txsta => txsta.CharacterCount),
						tu.Items.Sum(txsta => txsta.WordFormingCharacterCount)
					)
				)
			)
			.ToDictionary(tu => tu.col, tu=>tu.sr);

		ReportProgress(11);

		// Theme and agent breakdowns depend on the reference context. When it is null, both
		// dictionaries are left unassigned here.
		if (ReferenceContext is not null)
		{
			var dicThemes = Dataset.GetTopicsByLinkedTheme();
			// Each theme's record is the sum of the own records of its linked topics that are
			// present in m_dicSizesByTopic, so the topic step must already have run. Documents are
			// not deduplicated: a theme linked to topics with 3 and 2 own documents gets
			// DocumentCount 5 even if one document is in both. A theme with no linked topics gets
			// an all-zero record through the empty fallback.
			m_dicSizesByLinkedTheme = ReferenceContext.Themes
				.Select(th => (th, Topics: dicThemes.GetValueOrDefault(th)?.Where(to => m_dicSizesByTopic.ContainsKey(to)) ?? []))
				.ToDictionary(tu => tu.th, tu => new SizeRecord(
					tu.Topics.Sum(to => m_dicSizesByTopic[to].srOwn.StorageByteCount),
					tu.Topics.Sum(to => m_dicSizesByTopic[to].srOwn.DocumentCount),
					tu.Topics.Sum(to => m_dicSizesByTopic[to].srOwn.SentenceCount),
					tu.Topics.Sum(to => m_dicSizesByTopic[to].srOwn.WordCount),
					tu.Topics.Sum(to => m_dicSizesByTopic[to].srOwn.NSWordCount),
					tu.Topics.Sum(to => m_dicSizesByTopic[to].srOwn.CharacterCount),
					tu.Topics.Sum(to => m_dicSizesByTopic[to].srOwn.WordFormingCharacterCount)
				));

			ReportProgress(12);

			var dicAgents = Dataset.GetAuthorsByLinkedAgent();
			// Agents are summed from the author records the same way, restricted to authors in
			// m_dicSizesByAuthor. A document by two authors linked to one agent counts twice.
			m_dicSizesByLinkedAgent = ReferenceContext.Agents
				.Select(ag => (ag, Authors: dicAgents.GetValueOrDefault(ag)?.Where(au => m_dicSizesByAuthor.ContainsKey(au)) ?? []))
				.ToDictionary(tu => tu.ag, tu => new SizeRecord(
					tu.Authors.Sum(au => m_dicSizesByAuthor[au].StorageByteCount),
					tu.Authors.Sum(au => m_dicSizesByAuthor[au].DocumentCount),
					tu.Authors.Sum(au => m_dicSizesByAuthor[au].SentenceCount),
					tu.Authors.Sum(au => m_dicSizesByAuthor[au].WordCount),
					tu.Authors.Sum(au => m_dicSizesByAuthor[au].NSWordCount),
					tu.Authors.Sum(au => m_dicSizesByAuthor[au].CharacterCount),
					tu.Authors.Sum(au => m_dicSizesByAuthor[au].WordFormingCharacterCount)
				));

			ReportProgress(13);
		}

		EndProgressReporting();
		return true;
	}

	/// <summary>
	/// Storage size is the sum of Length over every file of every given document. It is summed as
	/// long, unlike the int counts.
	/// </summary>
	private static long GetStorageSize(IEnumerable<Document> docs) =>
		docs.Sum(doc => doc.Files.Sum(docfi => docfi.FileInfo.Length));
}
