/*
 * Immutable record pairing an item-type label with an element; ToString renders it as "type:
 * element".
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams
{
	//	Class to hold information about diagram item.
	//
	internal record DiagramItemInfo
	{
		internal DiagramItemInfo (string strItemType, Element e)  {
			ItemType = strItemType;
			Element = e;
		}

		public override string ToString()  =>  $"{ItemType}: {Element}";

		internal string  ItemType  {  get;  }

		internal Element Element  {  get;  }
	}
}
