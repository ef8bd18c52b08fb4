/*
 * Describes a dataset provider by naming a dataset and, optionally, an element inside it. It holds
 * no dataset itself.
 */
namespace Eldevia.LogosLink.Common;

public record DatasetProviderInfo : IDatasetProvider
{
    internal DatasetProviderInfo(DatasetKind edkDatasetKind, Guid guidDatasetGuid, string strDatasetName,
        string? strElementKind, int iElementId, string? strElementName)
    {
        ProviderDatasetKind = edkDatasetKind;
        ProviderDatasetGuid = guidDatasetGuid;
        ProviderDatasetName = strDatasetName;
        ProviderElementKind = strElementKind;
        // The constructor takes a plain int, so a record built through it always has a
        // ProviderElementId, even though the property is nullable.
        ProviderElementId = iElementId;
        ProviderElementName = strElementName;
    }

    public DatasetKind ProviderDatasetKind { get; }

    public Guid ProviderDatasetGuid { get; }

    public string ProviderDatasetName { get; }

    public string? ProviderElementKind { get; }

    public int? ProviderElementId { get; }

    public string? ProviderElementName { get; }

    /// <summary>
    /// This is always null, so callers must resolve the dataset from the GUID or the name.
    /// </summary>
    public Dataset? ProvidedDataset => null;
}
