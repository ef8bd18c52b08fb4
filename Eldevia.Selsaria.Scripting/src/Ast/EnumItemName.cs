/*
 * Names an enum item by its enum type, a chain of ancestor items and its own name; e.g. type
 * "Color", chain [Warm, Red], name "Dark" gives "Color.Warm/Red/Dark".
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class EnumItemName : EntityName {
		internal EnumItemName (StreamRange ran, EnumTypeName etyn, List<string> strsAncestorChain, string strName)
			: base(ran, strName) {
			this.EnumTypeName = etyn;
			this.AncestorChain = strsAncestorChain;
		}
		internal EnumTypeName EnumTypeName { get; }
		internal List<string> AncestorChain { get; }
		internal override string FullName => string.Format("{0}{1}{2}{3}", this.EnumTypeName, ".", (this.AncestorChain.Count == 0) ? string.Empty : string.Join("/", this.AncestorChain) + "/", this.Name);
	}
}
