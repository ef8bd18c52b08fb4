/*
 * Base of expression nodes; DataType starts Unknown and stays settable for later passes, and
 * ToString appends Text and type.
 */
namespace Eldevia.Selsaria.Scripting.Ast {
	internal abstract class Expression : Node {
		internal Expression (StreamRange ran)
			: base(ran) {
			this.DataType = DataTypeInfo.Unknown;
		}
		public override string ToString() {
			return string.Format("{0}: {1} ({2})", base.ToString(), this.Text, this.DataType);
		}
		internal abstract string Text {
			get;
		}
		internal DataTypeInfo DataType { get; set; }
	}
} // namespace
