using System;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Provides data for events relating to items.
	/// </summary>
	public class ItemEventArgs : EventArgs
	{
		/// <summary>
		/// Only created inside the library, where the item is always given.
		/// </summary>
		internal ItemEventArgs(Item it)
		{
			Item = it;
		}

		/// <summary>
		/// Gets the <see cref="Item"/> the event relates to.
		/// </summary>
		public Item Item { get; }
	}
}
