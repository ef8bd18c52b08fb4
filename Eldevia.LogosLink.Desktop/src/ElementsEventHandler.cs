/*
 * Delegate for events that pass several elements in ElementsEventArgs.
 */
namespace Eldevia.LogosLink.Desktop;

internal delegate void ElementsEventHandler(object sender, ElementsEventArgs e);
