/*
 * Root of syntax nodes, storing the source range; ToString prints the range and runtime type name.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class Node {
		internal Node (StreamRange ran) {
			this.Range = ran;
		}
		public override string ToString() {
			return string.Format("{0} {1}", this.Range, this.GetType().Name);
		}
		internal StreamRange Range { get; }
	}
}
