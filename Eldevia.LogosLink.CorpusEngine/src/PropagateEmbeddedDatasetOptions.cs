/*
 * Six mutable flags choosing which embedded datasets take part (corpus, topic, document), whether
 * datasets and topics are recursed into, and whether datasets may be created. Callers start from
 * the defaults or copy a template, then adjust flags; GetLoggingString renders every flag as "name
 * = value" for logs.
 */
namespace Eldevia.LogosLink.CorpusEngine;

public record PropagateEmbeddedDatasetOptions
{
    public PropagateEmbeddedDatasetOptions()
    {
        IncludeCorpusDatasets = true;
        IncludeTopicDatasets = true;
        // By default only document datasets and dataset creation are off; the other four flags
        // start on.
        IncludeDocumentDatasets = false;
        RecurseDatasets = true;
        RecurseTopics = true;
        CreateDatasets = false;
    }

    /// <summary>
    /// Declaring this copy constructor in a record replaces the synthesized one, so `with`
    /// expressions also copy through it flag by flag.
    /// </summary>
    public PropagateEmbeddedDatasetOptions(PropagateEmbeddedDatasetOptions pedopTemplate)
    {
        IncludeCorpusDatasets = pedopTemplate.IncludeCorpusDatasets;
        IncludeTopicDatasets = pedopTemplate.IncludeTopicDatasets;
        IncludeDocumentDatasets = pedopTemplate.IncludeDocumentDatasets;
        RecurseDatasets = pedopTemplate.RecurseDatasets;
        RecurseTopics = pedopTemplate.RecurseTopics;
        CreateDatasets = pedopTemplate.CreateDatasets;
    }

    public bool IncludeCorpusDatasets { get; set; }

    public bool IncludeTopicDatasets { get; set; }

    public bool IncludeDocumentDatasets { get; set; }

    public bool RecurseDatasets { get; set; }

    public bool RecurseTopics { get; set; }

    public bool CreateDatasets { get; set; }

    internal string GetLoggingString()
    {
        return $"{nameof(IncludeCorpusDatasets)} = {IncludeCorpusDatasets}, {nameof(IncludeTopicDatasets)} = {IncludeTopicDatasets}, {nameof(IncludeDocumentDatasets)} = {IncludeDocumentDatasets}, {nameof(RecurseDatasets)} = {RecurseDatasets}, {nameof(RecurseTopics)} = {RecurseTopics}, {nameof(CreateDatasets)} = {CreateDatasets}";
    }
}
