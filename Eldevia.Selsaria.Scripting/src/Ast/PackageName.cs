/*
 * Names a package through its owner chain, e.g. chain [a, b] and name "c" give "a.b.c". The second
 * constructor makes a none package with empty name and no chain, flagged by IsNone.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class PackageName : EntityName {
		internal PackageName (StreamRange ran, List<string> strsOwnerChain, string strName)
			: base(ran, strName) {
			this.OwnerChain = strsOwnerChain;
			this.IsNone = false;
		}
		internal PackageName (StreamRange ran)
			: this(ran, null, string.Empty) {
			this.IsNone = true;
		}
		internal List<string> OwnerChain { get; }
		internal override string FullName => ((this.OwnerChain == null || this.OwnerChain.Count == 0) ? string.Empty : string.Join(".", this.OwnerChain) + ".") + this.Name;
		internal bool IsNone { get; }
	}
}
