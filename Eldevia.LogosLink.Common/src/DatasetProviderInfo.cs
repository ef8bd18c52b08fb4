

namespace Eldevia.LogosLink.Common;

/// <summary>
///  A description of a dataset provider. This consists basically of the dataset provider ID. However, together with
///  the dataset class, it can identify a unique dataset, as opposed to just the dataset provider itself.
/// </summary>
public record DatasetProviderInfo : IDatasetProvider
{
// Constructors

	/// <summary>
	///  Creates an dataset provider info object for a dataset.
	/// </summary>
	/// <param name="ds">The dataset to create the provider for.</param>
	public DatasetProviderInfo(Dataset ds)
		: this(ds.Kind, ds.Guid, ds.Name, "", 0, "") { }

	/// <summary>
	///  Creates an dataset provider info object for an element.
	/// </summary>
	/// <param name="e">The element to create the provider for.</param>
	public DatasetProviderInfo(Element e)
		: this(e.Owner.Kind, e.Owner.Guid, e.Owner.Name, e.GetType().Name, e.Id, e.SimpleText) { }

	/// <summary>
	///  Creates an dataset provider info object from its individual parts.
	/// </summary>
	/// <param name="edkDatasetKind">The kind of the providing dataset.</param>
	/// <param name="guidDatasetGuid">The unique id of the providing dataset.</param>
	/// <param name="strDatasetName">The name of the providing dataset.</param>
	/// <param name="strElementKind">The kind of the providing element.</param>
	/// <param name="iElementId">The id of the providing element.</param>
	/// <param name="strElementName">The name of the providing element.</param>
	internal DatasetProviderInfo(DatasetKind edkDatasetKind, Guid guidDatasetGuid, string strDatasetName,
								 string strElementKind, int iElementId, string? strElementName)
	{
		// Records compare by value, so infos built from the same parts are equal.
		// ProviderElementId is int? but every constructor passes an int, so it is never null here.
		// A dataset-level info uses 0 for the id and empty element kind and name, and an
		// element-level info records the element's short type name.
		ProviderDatasetKind = edkDatasetKind;
		ProviderDatasetGuid = guidDatasetGuid;
		ProviderDatasetName = strDatasetName;
		ProviderElementKind = strElementKind;
		ProviderElementId = iElementId;
		ProviderElementName = strElementName;
	}

// Properties
	/// <summary>
	///  Gets the kind of the providing dataset.
	/// </summary>
	public DatasetKind ProviderDatasetKind { get; }

	/// <summary>
	///  Gets the unique id of the providing dataset.
	/// </summary>
	public Guid ProviderDatasetGuid { get; }

	/// <summary>
	///  Gets the name of the providing dataset.
	/// </summary>
	public string ProviderDatasetName { get; }

	/// <summary>
	///  Gets the kind of the providing element.
	/// </summary>
	public string ProviderElementKind { get; }

	/// <summary>
	///  Gets the id of the providing element.
	/// </summary>
	public int? ProviderElementId { get; }

	/// <summary>
	///  Gets the name of the providing element.
	/// </summary>
	public string? ProviderElementName { get; }

// IDatasetProvider
	/// <summary>
	///  Gets the owning/containing dataset or <c>null</c> if there is no such dataset object.
	/// </summary>
	public Dataset? ProvidedDataset => null;
}
