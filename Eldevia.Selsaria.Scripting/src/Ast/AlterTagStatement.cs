using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
    /// <summary>
    /// Represents a statement that alters a tag.
    /// </summary>
    internal class AlterTagStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AlterTagStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="tan">The name of the tag to alter.</param>
		/// <param name="exName">The tag name expression.</param>
		internal AlterTagStatement(StreamRange ran, TagName tan, Expression exName) : base(ran)
		{
			// TagName is the existing tag; Name is the new name expression, or null.
			this.TagName = tan;
			this.Name = exName;
		}

		public override string ToString()
		{
			// The type of the comparison is in the subclass, which appends its own suffix.
			return base.ToString() + ": " + this.TagName + " as name " + this.Name;
		}


		/// <summary>
		/// The name of the tag to alter.
		/// </summary>
		internal TagName TagName { get; }

		/// <summary>
		/// The tag name expression.
		/// </summary>
		internal Expression Name { get; }


		/// <summary>
		/// Yields the root expressions of the statement.
		/// </summary>
		/// <returns>The root expressions of the statement.</returns>
		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
		{
			// Yield own expressions.
			if (this.Name != null)
				yield return (this.Name, DataTypeInfo.IdentifierDictionary, this);
		}
	}
}
