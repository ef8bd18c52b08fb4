namespace Eldevia.LogosLink.Common;

/// <summary>
/// The base class for all concrete implementations of <see cref="IDatasetStatistics{TDataset}"/>
/// for datasets of only one type of element.
/// </summary>
/// <typeparam name="TDataset">The type of the datasets being represented.</typeparam>
public abstract class SingleDatasetStatistics<TDataset>
: DatasetStatistics<TDataset> where TDataset : Dataset
{
  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="ds">The dataset being represented.</param>
  public SingleDatasetStatistics(TDataset ds)
  {
    Dataset = ds;
  }

  /// <summary>
  /// Returns a string representation of the instance.
  /// </summary>
  /// <returns>A string representation of the instance.</returns>
  public override string ToString()
  {
    // The null-forgiving operator relies on CollectionTime having a value whenever IsCollected is
    // true. "O" writes the round-trip ISO 8601 form.
    return $"{Dataset} -- {(IsCollected ? "collected on " + CollectionTime!.Value.ToString("O") : "pending")}";
  }

  /// <summary>
  /// The dataset being represented.
  /// </summary>
  public TDataset Dataset { get; }
}
