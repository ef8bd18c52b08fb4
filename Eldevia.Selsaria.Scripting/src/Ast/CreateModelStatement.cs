/*
 * Abstract statement creating a model from a name, an optional version, an optional base model and
 * a language pair. Root expressions are yielded for whichever parts are present, each paired with
 * the type it should have.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class CreateModelStatement : SimpleStatement {
		internal CreateModelStatement (StreamRange ran, Expression exName, Expression exVersion, ModelName monBase, (Expression, Expression) tuLanguageSpec)
			: base(ran) {
			this.Name = exName;
			this.Version = exVersion;
			this.BaseModelName = monBase;
			this.LanguageSpec = tuLanguageSpec;
		}
		public override string ToString() {
			return string.Format("{0}: {1} version {2}", base.ToString(), this.Name, this.Version);
		}
		internal Expression Name { get; }
		internal Expression Version { get; }
		internal ModelName BaseModelName { get; }
		internal (Expression, Expression) LanguageSpec { get; }

		/// <summary>
		/// Yields in fixed order: the name as identifier, the version, the language pair's second
		/// item as text dictionary, then the base model's version; e.g. a name plus a versioned
		/// base gives two entries, name first. The pair's first item is never yielded.
		/// </summary>
		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			yield return (this.Name, DataTypeInfo.Identifier, this);
			if (this.Version != null) {
				yield return (this.Version, DataTypeInfo.Version, this);
			}
			if (this.LanguageSpec.Item2 != null) {
				yield return (this.LanguageSpec.Item2, DataTypeInfo.TextDictionary, this);
			}
			if (this.BaseModelName?.Version != null) {
				yield return (this.BaseModelName.Version, DataTypeInfo.Version, this);
			}
		}
	}
}
