namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// Tags under which the engine's tagged log messages are grouped.
    /// </summary>
    internal static class TaggedMessageGroups
    {
        internal static class Dataset
        {
            internal const string Propagate = "Dataset_Propagate";
        }
    }
}
