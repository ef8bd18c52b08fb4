/*
 * Root of a parsed script: an ordered, initially empty statement list.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal class Program {
		internal Program() {
			this.Statements = new NodeCollection<Statement>();
		}
		internal NodeCollection<Statement> Statements { get; }
	}
}
