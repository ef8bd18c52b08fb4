using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Common
{
  /// <summary>
  /// An abstract base class for statistics of a single dataset.
  /// </summary>
  public abstract class SingleDatasetStatistics<TDataset> : DatasetStatistics<TDataset> where TDataset : Dataset
  {
    // Constructors
    public SingleDatasetStatistics(TDataset ds)
    {
      Dataset = ds;
    }
    /// <summary>
    /// CollectionTime is read only when IsCollected. The "O" format prints it in round-trip ISO
    /// 8601 form.
    /// </summary>
    public override string ToString() => $"{Dataset} -- {(IsCollected ? ("collected on "+CollectionTime.Value.ToString("O")) : "pending")}";
    // Public properties
    public TDataset Dataset { get; }
  }
}
