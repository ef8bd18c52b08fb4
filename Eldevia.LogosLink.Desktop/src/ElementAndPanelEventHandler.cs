/*
 * Delegate for events that pass an element and panel as ElementAndPanelEventArgs.
 */
namespace Eldevia.LogosLink.Desktop;

internal delegate void ElementAndPanelEventHandler(object sender, ElementAndPanelEventArgs e);
