/*
 * Concrete model-creation statement; it adds nothing, taking all data and root expressions from
 * CreateModelStatement.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class CreateTypeModelStatement : CreateModelStatement {
		internal CreateTypeModelStatement (StreamRange ran, Expression exName, Expression exVersion, ModelName monBase, (Expression, Expression) tuLanguageSpec)
			: base(ran, exName, exVersion, monBase, tuLanguageSpec) {
		}
	}
}
