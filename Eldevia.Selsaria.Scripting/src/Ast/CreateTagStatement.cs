using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement that creates a tag.
    /// </summary>
    internal class CreateTagStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CreateTagStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="exName">The name of the tag.</param>
		internal CreateTagStatement(StreamRange ran, Expression exName) : base(ran)
		{
			// The name expression is always yielded, so it must not be null.
			this.Name = exName;
		}

		public override string ToString()
		{
			return base.ToString() + ": " + this.Name;
		}


		/// <summary>
		/// The name of the tag.
		/// </summary>
		internal Expression Name { get; }


		/// <summary>
		/// Yields the root expressions of the statement.
		/// </summary>
		/// <returns>The root expressions of the statement.</returns>
		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
		{
			// Yield own expressions.
			yield return (this.Name, DataTypeInfo.IdentifierDictionary, this);
		}
	}
}
