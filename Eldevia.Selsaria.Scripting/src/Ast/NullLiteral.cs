namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents the null literal.
	/// </summary>
	internal class NullLiteral : Literal
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="NullLiteral"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		internal NullLiteral(StreamRange ran) : base(ran)
		{
		}
		/// <summary>
		/// This is the keyword text used when the literal is printed.
		/// </summary>
		internal override string Text { get { return "null"; } }
	}
}
