using Eldevia.LogosLink.CorpusEngine.Filters;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Carries the filter criterion that an event is about.
/// </summary>
internal class FilterCriterionEventArgs : EventArgs
{
    internal FilterCriterionEventArgs(FilterCriterion fc)
    {
        FilterCriterion = fc;
    }

    internal FilterCriterion FilterCriterion { get; }
}
