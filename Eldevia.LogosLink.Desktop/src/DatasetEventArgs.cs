using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries a dataset and, optionally, one of its elements. A null element means the dataset itself.
/// </summary>
internal class DatasetEventArgs : EventArgs
{
    internal DatasetEventArgs(Dataset ds, Element? e)
    {
        Dataset = ds;
        Element = e;
    }

    internal Dataset Dataset { get; }

    internal Element? Element { get; }
}
