/*
 * Handler signatures for item and item-merge events, each in a plain form and a cancellable form.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.Common;

public delegate void CancelItemEventHandler(object sender, CancelItemEventArgs e);
public delegate void ItemEventHandler(object sender, ItemEventArgs e);
public delegate void CancelItemMergeEventHandler(object sender, CancelItemMergeEventArgs e);
public delegate void ItemMergeEventHandler(object sender, ItemMergeEventArgs e);
