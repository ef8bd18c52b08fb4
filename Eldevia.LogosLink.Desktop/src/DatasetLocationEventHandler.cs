/*
 * Delegate for events that carry a dataset location in DatasetLocationEventArgs.
 */
namespace Eldevia.LogosLink.Desktop;

internal delegate void DatasetLocationEventHandler(object sender, DatasetLocationEventArgs e);
