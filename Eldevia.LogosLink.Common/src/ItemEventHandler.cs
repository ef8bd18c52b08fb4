/*
 * Declares the handler signature for events that pass the sender and an ItemEventArgs.
 */
namespace Eldevia.LogosLink.Common;


public delegate void ItemEventHandler(object sender, ItemEventArgs e);
