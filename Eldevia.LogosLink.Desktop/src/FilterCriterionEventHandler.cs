/*
 * Delegate for events that pass a filter criterion in FilterCriterionEventArgs.
 */
namespace Eldevia.LogosLink.Desktop;

internal delegate void FilterCriterionEventHandler(object sender, FilterCriterionEventArgs e);
