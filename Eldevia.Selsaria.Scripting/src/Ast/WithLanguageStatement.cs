/*
 * With statement selecting a language by name; it yields no root expressions.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class WithLanguageStatement : WithStatement {
		internal WithLanguageStatement (StreamRange ran, LanguageName langn)
			: base(ran) {
			this.LanguageName = langn;
		}
		internal LanguageName LanguageName { get; }
		internal override EntityName EntityName => this.LanguageName;
	}
}
