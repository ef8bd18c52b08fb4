/*
 * Delegate for events that pass a single element in ElementEventArgs.
 */
namespace Eldevia.LogosLink.Desktop;

internal delegate void ElementEventHandler(object sender, ElementEventArgs e);
