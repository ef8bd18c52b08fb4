/*
 * Delegate for events that pass a loaded dataset in LoadedDatasetEventArgs.
 */
namespace Eldevia.LogosLink.Desktop;

internal delegate void LoadedDatasetEventHandler(object sender, LoadedDatasetEventArgs e);
