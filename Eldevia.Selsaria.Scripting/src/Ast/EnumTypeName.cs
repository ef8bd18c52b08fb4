/*
 * Names an enum type, optionally in a package; FullName is the package's full name, a dot and the
 * name, or the bare name.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class EnumTypeName : EntityName {
		internal EnumTypeName (StreamRange ran, PackageName pkgn, string strName)
			: base(ran, strName) {
			this.PackageName = pkgn;
		}
		internal PackageName PackageName { get; }

		internal override string FullName {
			get {
				if (this.PackageName == null) {
					return this.Name;
				}
				return string.Format("{0}{1}{2}", this.PackageName, ".", this.Name);
			}
		}
	}
}
