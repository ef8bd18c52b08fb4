using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries a loaded dataset and the element of it that an event is about.
/// </summary>
internal class LoadedDatasetEventArgs : EventArgs
{
    internal LoadedDatasetEventArgs(LoadedDataset lds, Element e)
    {
        LoadedDataset = lds;
        Element = e;
    }

    internal LoadedDataset LoadedDataset { get; }

    internal Element Element { get; }
}
