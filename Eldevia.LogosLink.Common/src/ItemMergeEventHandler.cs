/*
 * Declares the handler signature for events that pass the sender and an ItemMergeEventArgs.
 */
namespace Eldevia.LogosLink.Common;


public delegate void ItemMergeEventHandler(object sender, ItemMergeEventArgs e);
