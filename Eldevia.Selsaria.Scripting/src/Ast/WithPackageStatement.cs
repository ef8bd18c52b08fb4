/*
 * With statement for a package name, exposed as EntityName for the base ToString.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithPackageStatement : WithStatement {
		internal WithPackageStatement (StreamRange ran, PackageName pkgn)
			: base(ran) {
			this.PackageName = pkgn;
		}
		internal PackageName PackageName { get; }
		internal override EntityName EntityName => this.PackageName;
	}
}
