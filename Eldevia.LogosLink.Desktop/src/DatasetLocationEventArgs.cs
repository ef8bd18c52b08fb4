using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries where a dataset was found: its kind, its file and, optionally, the element to go to.
/// </summary>
internal class DatasetLocationEventArgs : EventArgs
{
    internal DatasetLocationEventArgs(DatasetKind kind, string strDatasetFilename, int? iElementId)
    {
        DatasetKind = kind;
        DatasetFilename = strDatasetFilename;
        ElementId = iElementId;
    }

    internal DatasetKind DatasetKind { get; }

    internal string DatasetFilename { get; }

    internal int? ElementId { get; }
}
