/*
 * Delegate for events that report a dataset through DatasetEventArgs.
 */
namespace Eldevia.LogosLink.Desktop;

internal delegate void DatasetEventHandler(object sender, DatasetEventArgs e);
