/*
 * Delegate for events that report an element change in ElementChangeEventArgs.
 */
namespace Eldevia.LogosLink.Desktop;

internal delegate void ElementChangeEventHandler(object sender, ElementChangeEventArgs e);
