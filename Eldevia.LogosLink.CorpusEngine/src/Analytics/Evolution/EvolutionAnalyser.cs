using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Evolution;

/// <summary>
/// Measures how the number of documents and elements of a corpus evolve over time.
/// </summary>
public class EvolutionAnalyser: CorpusAnalyser
{
	private EvolutionDateProperty m_edpDateProperty;
	private TemporalResolution m_treResolution;
	private List<FuzzyDateTime> m_fdtsPoints;
	private Dictionary<FuzzyDateTime, CountRecord> m_dicDocumentCounts;
	private Dictionary<FuzzyDateTime, CountAndUseRecord> m_dicFolderCounts;
	private Dictionary<FuzzyDateTime, CountAndUseRecord> m_dicLabelCounts;
	private Dictionary<FuzzyDateTime, CountAndUseRecord> m_dicTopicCounts;
	private Dictionary<FuzzyDateTime, CountAndUseRecord> m_dicAuthorCounts;
	private Dictionary<Folder, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> m_dicFolderUseCounts;
	private Dictionary<Label, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> m_dicLabelUseCounts;
	private Dictionary<Topic, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> m_dicTopicUseCounts;
	private Dictionary<Author, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> m_dicAuthorUseCounts;

	/// <summary>
	/// Initializes a new instance of the <see cref="EvolutionAnalyser"/> class.
	/// </summary>
	/// <param name="cor">The corpus to analyse.</param>
	public EvolutionAnalyser(Corpus cor)
		: base(cor)
	{
		// Apply the default values by calling the properties.
		DateProperty = EvolutionDateProperty.InclusionDate;
		// Both setters clear the results, so the order of these two assignments does not matter;
		// Prepare runs after them so it sees the final settings.
		Resolution = TemporalResolution.Month;

		// Prepare the analyser.
		Prepare();
	}

	/// <summary>
	/// Gets or sets the date property to use for measuring the time points.
	/// </summary>
	public EvolutionDateProperty DateProperty
	{
		get => m_edpDateProperty;
		set
		{
			m_edpDateProperty = value;
			// Any stored counts were computed for the old date property, so they are discarded
			// rather than left inconsistent with the new setting.
			CleanUpResults();
		}
	}

	/// <summary>
	/// Gets or sets the temporal resolution/granularity of the analysis.
	/// </summary>
	/// <remarks>
	/// Empty records are created for those time points for which no counts were found.
	/// </remarks>
	public TemporalResolution Resolution
	{
		get => m_treResolution;
		set
		{
			m_treResolution = value;
			// Changing the resolution changes which time points exist, so all counts per time
			// point become invalid and are cleared.
			CleanUpResults();
		}
	}

	/// <summary>
	/// Gets the time step, if any documents have been found.
	/// </summary>
	public FuzzyTimeSpan TimeStep { get; private set; }

	/// <summary>
	/// Gets an ordered list with all time points for which documents were found.
	/// </summary>
	/// <remarks>
	/// If 0 documents were found, the list is empty.
	/// </remarks>
	public IReadOnlyList<FuzzyDateTime> TimePoints => m_fdtsPoints;

	/// <summary>
	/// Gets a dictionary that indicates how often each time point appears.
	/// </summary>
	public IReadOnlyDictionary<FuzzyDateTime, CountRecord> DocumentCounts => m_dicDocumentCounts;

	/// <summary>
	/// Gets a dictionary that indicates how often each time point appears and how often the corresponding folders are used.
	/// </summary>
	public IReadOnlyDictionary<FuzzyDateTime, CountAndUseRecord> FolderCounts => m_dicFolderCounts;

	/// <summary>
	/// Gets a dictionary that indicates how often each time point appears and how often the corresponding labels are used.
	/// </summary>
	public IReadOnlyDictionary<FuzzyDateTime, CountAndUseRecord> LabelCounts => m_dicLabelCounts;

	/// <summary>
	/// Gets a dictionary that indicates how often each time point appears and how often the corresponding topics are used.
	/// </summary>
	public IReadOnlyDictionary<FuzzyDateTime, CountAndUseRecord> TopicCounts => m_dicTopicCounts;

	/// <summary>
	/// Gets a dictionary that indicates how often each time point appears and how often the corresponding authors are used.
	/// </summary>
	public IReadOnlyDictionary<FuzzyDateTime, CountAndUseRecord> AuthorCounts => m_dicAuthorCounts;

	/// <summary>
	/// Gets a nested dictionary that indicates how often each folder appears at each time point.
	/// </summary>
	public IReadOnlyDictionary<Folder, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> FolderUseCounts => m_dicFolderUseCounts;

	/// <summary>
	/// Gets a nested dictionary that indicates how often each label appears at each time point.
	/// </summary>
	public IReadOnlyDictionary<Label, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> LabelUseCounts => m_dicLabelUseCounts;

	/// <summary>
	/// Gets a nested dictionary that indicates how often each topic appears at each time point.
	/// </summary>
	public IReadOnlyDictionary<Topic, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> TopicUseCounts => m_dicTopicUseCounts;

	/// <summary>
	/// Gets a nested dictionary that indicates how often each author appears at each time point.
	/// </summary>
	public IReadOnlyDictionary<Author, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> AuthorUseCounts => m_dicAuthorUseCounts;

	/// <summary>
	/// Composes tab-separated tables that list the text of each time point and the associated counts and uses.
	/// </summary>
	/// <returns>
	/// A .tab file.
	/// </returns>
	public string ComposeCountsTable()
	{
		TextTableBuilder ttbTable = new TextTableBuilder("\t");

		ttbTable.AddColumns("Time Point");

		ttbTable.AddColumns("Document Count", "Accumulated Document Count");
		ttbTable.AddColumns("Folder Count", "Folder Uses", "New Folder Count", "New Folder Uses");
		ttbTable.AddColumns("Accumulated Folder Count", "Accumulated Folder Uses");
		ttbTable.AddColumns("Label Count", "Label Uses", "New Label Count", "New Label Uses");
		ttbTable.AddColumns("Accumulated Label Count", "Accumulated Label Uses");
		ttbTable.AddColumns("Topic Count", "Topic Uses", "New Topic Count", "New Topic Uses");
		ttbTable.AddColumns("Accumulated Topic Count", "Accumulated Topic Uses");
		ttbTable.AddColumns("Author Count", "Author Uses", "New Author Count", "New Author Uses");
		ttbTable.AddColumns("Accumulated Author Count", "Accumulated Author Uses");

		// Every time point in the list is expected to have an entry in each of the five count
		// dictionaries; a missing one makes the indexer throw KeyNotFoundException.
		foreach (FuzzyDateTime fdtTimePoint in m_fdtsPoints)
		{
			ttbTable.BeginRow();
			ttbTable.AddRowItems(fdtTimePoint.AsStorable);
			// The document count is always taken from Count, because document records have no
			// separate new count.
			ttbTable.AddRowItems(DataConversion.Int32ToTextCount(m_dicDocumentCounts[fdtTimePoint].Count), DataConversion.Int32ToTextCount(m_dicDocumentCounts[fdtTimePoint].AccumulatedCount));
			ttbTable.AddRowItems(DataConversion.Int32ToTextCount(m_dicFolderCounts[fdtTimePoint].Count), DataConversion.Int32ToTextCount(m_dicFolderCounts[fdtTimePoint].Uses), DataConversion.Int32ToTextCount(m_dicFolderCounts[fdtTimePoint].NewCount), DataConversion.Int32ToTextCount(m_dicFolderCounts[fdtTimePoint].NewUses));
			// Accumulated uses add up Uses, not NewUses, of every earlier time point, while
			// accumulated count adds up NewCount; so an element used at two time points is counted
			// once in the accumulated count but its uses twice.
			ttbTable.AddRowItems(DataConversion.Int32ToTextCount(m_dicFolderCounts[fdtTimePoint].AccumulatedCount), DataConversion.Int32ToTextCount(m_dicFolderCounts[fdtTimePoint].AccumulatedUses));
			ttbTable.AddRowItems(DataConversion.Int32ToTextCount(m_dicLabelCounts[fdtTimePoint].Count), DataConversion.Int32ToTextCount(m_dicLabelCounts[fdtTimePoint].Uses), DataConversion.Int32ToTextCount(m_dicLabelCounts[fdtTimePoint].NewCount), DataConversion.Int32ToTextCount(m_dicLabelCounts[fdtTimePoint].NewUses));
			ttbTable.AddRowItems(DataConversion.Int32ToTextCount(m_dicLabelCounts[fdtTimePoint].AccumulatedCount), DataConversion.Int32ToTextCount(m_dicLabelCounts[fdtTimePoint].AccumulatedUses));
			ttbTable.AddRowItems(DataConversion.Int32ToTextCount(m_dicTopicCounts[fdtTimePoint].Count), DataConversion.Int32ToTextCount(m_dicTopicCounts[fdtTimePoint].Uses), DataConversion.Int32ToTextCount(m_dicTopicCounts[fdtTimePoint].NewCount), DataConversion.Int32ToTextCount(m_dicTopicCounts[fdtTimePoint].NewUses));
			ttbTable.AddRowItems(DataConversion.Int32ToTextCount(m_dicTopicCounts[fdtTimePoint].AccumulatedCount), DataConversion.Int32ToTextCount(m_dicTopicCounts[fdtTimePoint].AccumulatedUses));
			ttbTable.AddRowItems(DataConversion.Int32ToTextCount(m_dicAuthorCounts[fdtTimePoint].Count), DataConversion.Int32ToTextCount(m_dicAuthorCounts[fdtTimePoint].Uses), DataConversion.Int32ToTextCount(m_dicAuthorCounts[fdtTimePoint].NewCount), DataConversion.Int32ToTextCount(m_dicAuthorCounts[fdtTimePoint].NewUses));
			ttbTable.AddRowItems(DataConversion.Int32ToTextCount(m_dicAuthorCounts[fdtTimePoint].AccumulatedCount), DataConversion.Int32ToTextCount(m_dicAuthorCounts[fdtTimePoint].AccumulatedUses));
			// The call passes no items, so it adds nothing to the row.
			ttbTable.AddRowItems();
			ttbTable.EndRow();
		}

		return ttbTable.Text;
	}

	/// <summary>
	/// Composes tab-separated tables that list the text, the time point and the counts of each folder.
	/// </summary>
	/// <returns>
	/// A .tab file.
	/// </returns>
	public string ComposeFolderUsesTable()
	{
		return ComposeUsesTableImpl("Folder", m_dicFolderUseCounts);
	}

	/// <summary>
	/// Composes tab-separated tables that list the text, the time point and the counts of each label.
	/// </summary>
	/// <returns>
	/// A .tab file.
	/// </returns>
	public string ComposeLabelUsesTable()
	{
		return ComposeUsesTableImpl("Label", m_dicLabelUseCounts);
	}

	/// <summary>
	/// Composes tab-separated tables that list the text, the time point and the counts of each topic.
	/// </summary>
	/// <returns>
	/// A .tab file.
	/// </returns>
	public string ComposeTopicUsesTable()
	{
		return ComposeUsesTableImpl("Topic", m_dicTopicUseCounts);
	}

	/// <summary>
	/// Composes tab-separated tables that list the text, the time point and the counts of each author.
	/// </summary>
	/// <returns>
	/// A .tab file.
	/// </returns>
	public string ComposeAuthorUsesTable()
	{
		return ComposeUsesTableImpl("Author", m_dicAuthorUseCounts);
	}

	/// <summary>
	/// The rows follow the enumeration order of both dictionaries; no sorting is done here, so rows
	/// come out in time order only if the inner dictionaries were filled in time order.
	/// </summary>
	private static string ComposeUsesTableImpl<T>(string strTitle, Dictionary<T, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> dicDocumentsWithElementCounts)
		where T: CorpusElement
	{
		TextTableBuilder ttbTable = new TextTableBuilder("\t");

		// The header row has five columns, matching the two element columns, the time point and
		// the two counts added to each row below.
		ttbTable.AddColumns($"{strTitle} Key", $"{strTitle} Text", "Time Point", "Count", "Accumulated Count");

		foreach (KeyValuePair<T, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> kvp in dicDocumentsWithElementCounts)
		{
			foreach (KeyValuePair<FuzzyDateTime, CountRecord> kvpTimePointToCount in kvp.Value)
			{
				ttbTable.BeginRow();
				// Key is written ahead of the text so that rows stay distinct when two elements
				// have the same simple text.
				ttbTable.AddRowItems(kvp.Key.Key, kvp.Key.SimpleText);
				ttbTable.AddRowItems(kvpTimePointToCount.Key.AsStorable);
				// AccumulatedCount adds this count to those of the earlier time points of the same
				// element, as linked in its records.
				ttbTable.AddRowItems(DataConversion.Int32ToTextCount(kvpTimePointToCount.Value.Count), DataConversion.Int32ToTextCount(kvpTimePointToCount.Value.AccumulatedCount));
				ttbTable.EndRow();
			}
		}

		return ttbTable.Text;
	}

	/// <inheritdoc/>
	protected override void CleanUpResults()
	{
		// The base results are cleared first, then every collection here is replaced with a fresh
		// empty one, so callers never read figures left from an earlier setting.
		base.CleanUpResults();

		// An empty time step and an empty point list mark that no documents have been found yet.
		TimeStep = FuzzyTimeSpan.Empty;
		// New instances are created instead of calling Clear, so dictionaries handed out earlier
		// through the read-only properties keep their old contents.
		m_fdtsPoints = new List<FuzzyDateTime>();
		m_dicDocumentCounts = new Dictionary<FuzzyDateTime, CountRecord>();
		m_dicFolderCounts = new Dictionary<FuzzyDateTime, CountAndUseRecord>();
		m_dicLabelCounts = new Dictionary<FuzzyDateTime, CountAndUseRecord>();
		m_dicTopicCounts = new Dictionary<FuzzyDateTime, CountAndUseRecord>();
		m_dicAuthorCounts = new Dictionary<FuzzyDateTime, CountAndUseRecord>();
		m_dicFolderUseCounts = new Dictionary<Folder, IReadOnlyDictionary<FuzzyDateTime, CountRecord>>();
		m_dicLabelUseCounts = new Dictionary<Label, IReadOnlyDictionary<FuzzyDateTime, CountRecord>>();
		m_dicTopicUseCounts = new Dictionary<Topic, IReadOnlyDictionary<FuzzyDateTime, CountRecord>>();
		m_dicAuthorUseCounts = new Dictionary<Author, IReadOnlyDictionary<FuzzyDateTime, CountRecord>>();
	}

	/// <inheritdoc/>
	protected override bool Analyse()
	{
		if (Resolution == TemporalResolution.Unknown)
		{
			FailMessage = "No temporal resolution is set, so the analytics cannot be carried out.";
			return false;
		}

		// Documents whose date is not set have no time point and are left out.
		ILookup<FuzzyDateTime, Document> lkDocuments = Dataset.ActiveDocuments
			.Select(doc => (Document: doc, Date: GetDocumentDate(doc)))
			.Where(tu => !tu.Date.IsEmpty)
			.ToLookup(tu => GetTimePoint(tu.Date), tu => tu.Document);
		if (lkDocuments.Count == 0)
		{
			FailMessage = "None of the active documents has the chosen date, so the analytics cannot be carried out.";
			return false;
		}

		StartProgressReporting(6);

		// Every time point between the first and the last one gets its records, found or not.
		TimeStep = Resolution switch
		{
			TemporalResolution.Week => FuzzyTimeSpan.FromDays(7),
			TemporalResolution.Quarter => FuzzyTimeSpan.FromMonths(3),
			TemporalResolution.Semester => FuzzyTimeSpan.FromMonths(6),
			TemporalResolution.Timestamp => FuzzyTimeSpan.FromSeconds(1),
			_ => FuzzyTimeSpan.Create(Resolution, 1),
		};
		FuzzyDateTime fdtLast = lkDocuments.Max(grp => grp.Key);
		for (FuzzyDateTime fdt = lkDocuments.Min(grp => grp.Key); fdt <= fdtLast; fdt = GetTimePoint(fdt + TimeStep))
		{
			m_fdtsPoints.Add(fdt);
		}
		ReportProgress(1);

		CountRecord? crPrevious = null;
		foreach (FuzzyDateTime fdt in m_fdtsPoints)
		{
			crPrevious = new CountRecord(lkDocuments[fdt].Count(), crPrevious);
			m_dicDocumentCounts.Add(fdt, crPrevious);
		}
		ReportProgress(2);

		CountElements(lkDocuments, doc => doc.Folder is null ? [] : [doc.Folder], m_dicFolderCounts, m_dicFolderUseCounts);
		ReportProgress(3);
		CountElements(lkDocuments, doc => doc.ActiveLabels, m_dicLabelCounts, m_dicLabelUseCounts);
		ReportProgress(4);
		CountElements(lkDocuments, doc => doc.ActiveTopics, m_dicTopicCounts, m_dicTopicUseCounts);
		ReportProgress(5);
		CountElements(lkDocuments, doc => doc.ActiveAuthors, m_dicAuthorCounts, m_dicAuthorUseCounts);
		ReportProgress(6);

		EndProgressReporting();
		return true;
	}

	/// <summary>
	/// Fills the counts per time point of the elements that the documents use, and the counts per
	/// time point of each element used at least once. An element is new at the first time point
	/// at which a document uses it.
	/// </summary>
	private void CountElements<T>(ILookup<FuzzyDateTime, Document> lkDocuments, Func<Document, IEnumerable<T>> funcElements,
		Dictionary<FuzzyDateTime, CountAndUseRecord> dicCounts, Dictionary<T, IReadOnlyDictionary<FuzzyDateTime, CountRecord>> dicUseCounts)
		where T: CorpusElement
	{
		var dicUsesByElement = new Dictionary<T, Dictionary<FuzzyDateTime, int>>();
		CountAndUseRecord? curPrevious = null;
		foreach (FuzzyDateTime fdt in m_fdtsPoints)
		{
			Dictionary<T, int> dicUses = lkDocuments[fdt].SelectMany(funcElements).GroupBy(e => e).ToDictionary(grp => grp.Key, grp => grp.Count());
			List<T> esNew = dicUses.Keys.Where(e => !dicUsesByElement.ContainsKey(e)).ToList();
			curPrevious = new CountAndUseRecord(dicUses.Count, dicUses.Values.Sum(), esNew.Count, esNew.Sum(e => dicUses[e]), curPrevious);
			dicCounts.Add(fdt, curPrevious);
			esNew.ForEach(e => dicUsesByElement.Add(e, []));
			foreach (KeyValuePair<T, int> kvp in dicUses)
			{
				dicUsesByElement[kvp.Key].Add(fdt, kvp.Value);
			}
		}

		foreach (KeyValuePair<T, Dictionary<FuzzyDateTime, int>> kvp in dicUsesByElement.OrderBy(kvp => kvp.Key.Id))
		{
			var dic = new Dictionary<FuzzyDateTime, CountRecord>();
			CountRecord? crPrevious = null;
			foreach (FuzzyDateTime fdt in m_fdtsPoints)
			{
				crPrevious = new CountRecord(kvp.Value.TryGetValue(fdt, out int iCount) ? iCount : 0, crPrevious);
				dic.Add(fdt, crPrevious);
			}
			dicUseCounts.Add(kvp.Key, dic);
		}
	}

	/// <summary>
	/// Returns the time point of the given date at the chosen resolution: a week starts on Monday,
	/// a quarter or semester with its first month, and a timestamp is taken to the second.
	/// </summary>
	private FuzzyDateTime GetTimePoint(FuzzyDateTime fdt)
	{
		switch (Resolution)
		{
			case TemporalResolution.Week:
				DateTime dtDay = fdt.AsDay;
				return FuzzyDateTime.FromDate(dtDay.AddDays(-(((int)dtDay.DayOfWeek + 6) % 7)));
			case TemporalResolution.Quarter:
			case TemporalResolution.Semester:
				int iMonths = Resolution == TemporalResolution.Quarter ? 3 : 6;
				DateTime dtMonth = fdt.AsMonth;
				return FuzzyDateTime.FromYearMonth(dtMonth.Year, (dtMonth.Month - 1) / iMonths * iMonths + 1);
			case TemporalResolution.Timestamp:
				return fdt.ChangeResolution(TemporalResolution.Second);
			default:
				return fdt.ChangeResolution(Resolution);
		}
	}

	private FuzzyDateTime GetDocumentDate(Document doc)
	{
		// PublicationDate is already fuzzy, while InclusionDate is converted from a plain date and
		// time, so both give FuzzyDateTime values to group on.
		return DateProperty switch
		{
			EvolutionDateProperty.PublicationDate => doc.PublicationDate,
			EvolutionDateProperty.InclusionDate => FuzzyDateTime.FromDateAndTime(doc.InclusionDate),
			_ => throw new InvalidOperationException($"Unknown date property '{DateProperty}'."),
		};
	}
}
