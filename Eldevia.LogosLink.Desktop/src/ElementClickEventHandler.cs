/*
 * Delegate for events that report an element click in ElementClickEventArgs.
 */
namespace Eldevia.LogosLink.Desktop;

internal delegate void ElementClickEventHandler(object sender, ElementClickEventArgs e);
