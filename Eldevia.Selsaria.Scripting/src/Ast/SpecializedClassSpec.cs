/*
 * One specialized class in a generalization, with a flag marking it dominant; ToString appends "
 * dominant" only when that flag is set.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class SpecializedClassSpec : Node {
		internal SpecializedClassSpec (StreamRange ran, ClassName cln, bool bIsDominant)
			: base(ran) {
			this.ClassName = cln;
			this.IsDominant = bIsDominant;
		}
		public override string ToString() {
			return string.Format("{0} {1}{2}", base.ToString(), this.ClassName, this.IsDominant ? " dominant" : string.Empty);
		}
		internal ClassName ClassName { get; }
		internal bool IsDominant { get; }
	}
}
