using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement to drop an element from a model.
    /// </summary>
    internal abstract class DropStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DropStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		internal DropStatement(StreamRange ran) : base(ran)
		{
		}
		
		/// <summary>
		/// The entity name.
		/// </summary>
		internal abstract EntityName EntityName { get; }

		public override string ToString()
		{
			// Each subclass supplies EntityName, so one ToString serves all drop statements.
			return base.ToString() + ": " + this.EntityName;
		}
	}
}
