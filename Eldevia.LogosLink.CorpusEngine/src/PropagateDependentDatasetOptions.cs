namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Holds options for functions propagating operations to dataset of dependent elements.
/// </summary>
public record PropagateDependentDatasetOptions
{
	#region Constructors

	/// <summary>
	/// Constructs an object holding default option values.
	/// </summary>
	public PropagateDependentDatasetOptions()
	{
		// Initialise with default values.
		IncludeCorpusDatasets = true;
		// Defaults reach corpus and topic datasets and recurse through both, but skip document
		// datasets and neither create datasets nor delete elements.
		IncludeTopicDatasets = true;
		IncludeDocumentDatasets = false;
		RecurseDatasets = true;
		RecurseTopics = true;
		CreateDatasets = false;
		// With both of these false, propagation only touches elements that already have a dataset
		// and appear in the source dataset.
		DeleteElements = false;
	}
	/// <summary>
	/// Constructs an object holding the values specified by a given template.
	/// </summary>
	/// <param name="pddopTemplate">
	/// The <see cref="PropagateDependentDatasetOptions"/> object from which property values are
	/// to be copied.
	/// </param>
	public PropagateDependentDatasetOptions(PropagateDependentDatasetOptions pddopTemplate)
	{
		// Initialise from the template.
		IncludeCorpusDatasets = pddopTemplate.IncludeCorpusDatasets;
		// Record 'with' expressions use this constructor instead of a generated one, so every
		// property added to the record must be copied here. A null template throws.
		IncludeTopicDatasets = pddopTemplate.IncludeTopicDatasets;
		IncludeDocumentDatasets = pddopTemplate.IncludeDocumentDatasets;
		RecurseDatasets = pddopTemplate.RecurseDatasets;
		RecurseTopics = pddopTemplate.RecurseTopics;
		CreateDatasets = pddopTemplate.CreateDatasets;
		DeleteElements = pddopTemplate.DeleteElements;
	}

	#endregion // Constructors

	#region Public properties

	/// <summary>
	/// Gets or sets a flag indicating whether to propagate to corpus datasets.
	/// </summary>
	public bool IncludeCorpusDatasets { get; set; }

	/// <summary>
	/// Gets or sets a flag indicating whether to propagate to topic datasets.
	/// </summary>
	public bool IncludeTopicDatasets { get; set; }

	/// <summary>
	/// Gets or sets a flag indicating whether to propagate to datasets of documents.
	/// </summary>
	public bool IncludeDocumentDatasets { get; set; }

	/// <summary>
	/// Gets or sets a flag indicating whether to recurse to subordinate datasets.
	/// </summary>
	public bool RecurseDatasets { get; set; }

	/// <summary>
	/// Gets or sets a flag indicating whether to recurse to subordinate topics.
	/// </summary>
	public bool RecurseTopics { get; set; }

	/// <summary>
	/// Gets or sets a flag indicating whether to create datasets if absent, or ignore corpus
	/// elements lacking a dataset.
	/// </summary>
	public bool CreateDatasets { get; set; }

	/// <summary>
	/// Gets or sets a flag indicating whether to delete elements if absent from the source dataset,
	/// or ignore corpus elements not present in the source dataset.
	/// </summary>
	/// <remarks>
	/// This does not actually delete elements that are orphaned by the operation. They may still be
	/// present in the corpus, and must be deleted separately by the customer.
	/// </remarks>
	public bool DeleteElements { get; set; }

	#endregion // Public properties

	#region Internal functions

	/// <summary>
	/// Lists all seven flags; keep it in step with the properties so logs show the whole option
	/// set.
	/// </summary>
	internal string GetLoggingString()
	{
		return
			$"IncludeCorpusDatasets = {this.IncludeCorpusDatasets}, " +
			$"IncludeTopicDatasets = {this.IncludeTopicDatasets}, " +
			$"IncludeDocumentDatasets = {this.IncludeDocumentDatasets}, " +
			$"RecurseDatasets = {this.RecurseDatasets}, " +
			$"RecurseTopics = {this.RecurseTopics}, " +
			$"CreateDatasets = {this.CreateDatasets}, " +
			$"DeleteElements = {this.DeleteElements}";
	}

	#endregion // Internal functions
}
