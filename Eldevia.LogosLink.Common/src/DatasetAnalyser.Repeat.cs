namespace Eldevia.LogosLink.Common;

/// <summary>
/// An analyser capable of analysing a specific dataset.
/// </summary>
/// <typeparam name="TDataset">
/// The dataset type.
/// </typeparam>
public abstract class DatasetAnalyser<TDataset> : Analyser where TDataset : Dataset
{
/// <summary>
/// Initializes a new instance of the <see cref="DatasetAnalyser"/> class.
/// </summary>
/// <param name="ds">
/// The dataset to be analysed.
/// </param>
public DatasetAnalyser (TDataset ds)
{
// Keeps the dataset with its concrete type; Analyse implementations read it from here.
Dataset = ds;
}

/// <summary>
/// The dataset to be analysed.
/// </summary>
public TDataset Dataset
{
get;
}
}
