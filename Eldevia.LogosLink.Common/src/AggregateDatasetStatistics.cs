using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// A container class for computing and organizing data statistics across multiple dataset objects of a specific type.
/// </summary>
/// <typeparam name="TDataset">
/// The type of dataset contained within the collection.
/// </typeparam>
public abstract class AggregateDatasetStatistics<TDataset> : DatasetStatistics<TDataset> where TDataset : Dataset
{

/// <summary>
/// Initializes a new instance of the <see cref="AggregateDatasetStatistics{TDataset}"/> class.
/// </summary>
/// <param name="dss">
/// The datasets.
/// </param>
public AggregateDatasetStatistics (IEnumerable<TDataset> dss)
{
// The sequence is kept as given, not copied, so a lazy sequence is re-enumerated by every Count in
// ToString.
Datasets = dss;
}

/// <inheritdoc/>
public override string ToString ()
{
// CollectionTime is only dereferenced when IsCollected is true, so a pending instance never
// reaches the null-forgiving Value access.
return DataConversion.Int32ToTextCount(Datasets.Count(), "dataset", "datasets") + " -- " + (IsCollected ?
"collected on " + CollectionTime!.Value.ToString("O") : "pending");
}

/// <summary>
/// The collected datasets.
/// </summary>
public IEnumerable<TDataset> Datasets
{
get;
}
}
