using System.Collections.Generic;

namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a statement that alters a model element.
	/// </summary>
	internal abstract class AlterModelElementStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AlterModelElementStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="exDescriptionOrDefinition">An optional model element description/definition expression.</param>
		/// <param name="exComments">An optional model element comments expression.</param>
		/// <param name="tansWithout">An optional list of tags to remove.</param>
		/// <param name="tansWith">An optional list of tags to add.</param>
		internal AlterModelElementStatement(StreamRange ran, Expression exDescriptionOrDefinition,
			Expression exComments, IEnumerable<TagName> tansWithout, IEnumerable<TagName> tansWith)  : base(ran)
		{
			// The tag lists may be null when no without or with clause is given.
			this.DescriptionOrDefinition = exDescriptionOrDefinition;
			this.Comments = exComments;
			this.WithoutTags = tansWithout;
			this.WithTags = tansWith;
		}

		/// <summary>
		/// The model element description/definition expression.
		/// </summary>
		internal Expression DescriptionOrDefinition { get; }

		/// <summary>
		/// The model element comments expression.
		/// </summary>
		internal Expression Comments { get; }

		/// <summary>
		/// The list of tags to be removed, if any.
		/// </summary>
		internal IEnumerable<TagName> WithoutTags { get; }

		/// <summary>
		/// The list of tags to be added, if any.
		/// </summary>
		internal IEnumerable<TagName> WithTags { get; }

		/// <summary>
		/// Yields the root expressions of the statement.
		/// </summary>
		/// <returns>The root expressions of the statement.</returns>
		internal override IEnumerable<(Expression, DataTypeInfo, Statement)> GetRootExpressions()
		{
			// Yield own expressions.
			if (this.DescriptionOrDefinition != null)
				yield return (this.DescriptionOrDefinition, DataTypeInfo.TextDictionary, this);
			// Comments are yielded after the description or definition, and both are typed as text
			// dictionaries.
			if (this.Comments != null)
				yield return (this.Comments, DataTypeInfo.TextDictionary, this);
		}
	}
}
