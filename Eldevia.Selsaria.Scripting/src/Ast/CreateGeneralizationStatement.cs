/*
 * Statement linking a generalized class to specialized classes, each marked dominant or not,
 * through a discriminant expression. Only the discriminant is yielded as a root expression,
 * expected to be an identifier dictionary, because the class names are not expressions. ToString
 * omits the specialized list.
 */
using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast {
	internal class CreateGeneralizationStatement : SimpleStatement {
		internal CreateGeneralizationStatement (StreamRange ran, ClassName clnGeneralized, Expression exDiscriminant,
			IEnumerable<SpecializedClassSpec> sclspsSpecialized)
			: base(ran) {
			this.Generalized = clnGeneralized;
			this.Discriminant = exDiscriminant;
			this.Specialized = sclspsSpecialized;
		}
		public override string ToString() {
			return string.Format("{0}: {1} on {2}", base.ToString(), this.Generalized, this.Discriminant);
		}
		internal ClassName Generalized { get; }
		internal Expression Discriminant { get; }
		internal IEnumerable<SpecializedClassSpec> Specialized { get; }

		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions() {
			yield return (this.Discriminant, DataTypeInfo.IdentifierDictionary, this);
		}
	}
}
