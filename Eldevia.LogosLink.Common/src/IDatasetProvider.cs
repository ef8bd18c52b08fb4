namespace Eldevia.LogosLink.Common;

/// <summary>
/// Represent a dataset record that provides a nested dataset via its containment hierarchy.
/// </summary>
public interface IDatasetProvider
{
  /// <summary>
  /// Get the kind of the element that provides the dataset.
  /// </summary>
  DatasetKind ProviderDatasetKind { get; }

  /// <summary>
  /// Get the identifier of the element that provides the dataset.
  /// </summary>
  Guid ProviderDatasetGuid { get; }

  /// <summary>
  /// Get the name of the element that provides the dataset.
  /// </summary>
  string ProviderDatasetName { get; }

  /// <summary>
  /// Get the kind of the dataset record if it provides the dataset, or <c>null</c> if it does not.
  /// </summary>
  string? ProviderElementKind { get; }

  /// <summary>
  /// Get the identifier of the dataset record if it provides the dataset, or <c>null</c> if it does not.
  /// </summary>
  int? ProviderElementId { get; }

  /// <summary>
  /// Get the name of the dataset record if it provides the dataset, or <c>null</c> if it does not.
  /// </summary>
  string? ProviderElementName { get; }

  /// <summary>
  /// Get the dataset provided by the dataset record.
  /// </summary>
  Dataset ProvidedDataset { get; }
}

/// <summary>
/// The members of <see cref="IDatasetProvider"/> that have a body; net48 runs no default interface members, so
/// they stand here as extension members.
/// </summary>
public static class DatasetProviderExtensions
{
  extension(IDatasetProvider dsp)
  {
    /// <summary>
    /// Get a value indicating whether the dataset provider provides itself, that is, whether it is the one of a
    /// dataset.
    /// </summary>
    internal bool IsSelfProviding => dsp.ProvidedDataset is IDatasetProvider dsProvider && dsProvider == dsp;

    /// <summary>
    /// Get a text description of the dataset provider that identifies the dataset and the dataset record that
    /// provides it.
    /// </summary>
    public string ProviderDescription
    {
      // A self-providing record is described by the dataset name only; otherwise the dataset is
      // described, prefixed by the providing record when there is one.
      get
      {
        if (dsp.IsSelfProviding)
          return "(" + dsp.ProvidedDataset.Name + ")";
        // The result has the form Kind 'Name' (Guid).
        string str = dsp.ProviderDatasetKind + " \'" + dsp.ProviderDatasetName + "\' (" + dsp.ProviderDatasetGuid + ")";
        // A null element kind means no record provides the dataset, so only the dataset part is
        // returned.
        if (dsp.ProviderElementKind != null)
          str = dsp.ProviderElementKind + " \'" + dsp.ProviderElementName + "\' (" + dsp.ProviderElementId + ") of " + str;
        return str;
      }
    }
  }
}
