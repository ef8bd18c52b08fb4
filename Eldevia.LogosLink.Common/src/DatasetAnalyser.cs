/*
 * Analyser tied to one dataset of a chosen Dataset subtype, set once at construction.
 */
namespace Eldevia.LogosLink.Common;

using Eldevia.Basics.DataTypes;


public abstract class DatasetAnalyser<TDataset> : Analyser
    where TDataset : Dataset
{
    public DatasetAnalyser(TDataset ds) : base()
    {
        this.Dataset = ds;
    }

    public TDataset Dataset { get; }
}
