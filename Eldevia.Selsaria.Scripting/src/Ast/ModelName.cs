/*
 * Names a model plus an optional version literal, which ToString appends but equality ignores, as
 * FullName is the bare name.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class ModelName : EntityName {
		internal ModelName (StreamRange ran, string strName, StructLiteral slexVersion)
			: base(ran, strName) {
			this.Version = slexVersion;
		}
		public override string ToString() {
			return string.Format("{0} {1}", base.ToString(), this.Version);
		}
		internal StructLiteral Version { get; }
	}
}
