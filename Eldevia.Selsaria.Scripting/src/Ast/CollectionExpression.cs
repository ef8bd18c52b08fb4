namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a collection request of simple expressions.
	/// </summary>
	internal abstract class CollectionExpression : SimpleExpression
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CollectionExpression"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		internal CollectionExpression(StreamRange ran) : base(ran)
		{
		}
	}
}
