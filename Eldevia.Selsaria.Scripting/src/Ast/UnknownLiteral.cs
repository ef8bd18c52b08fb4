using System;
namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents the unknown literal.
	/// </summary>
	internal class UnknownLiteral : Literal
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="UnknownLiteral"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		internal UnknownLiteral(StreamRange ran) : base(ran)
		{
			// This local is never read; the literal holds no value itself.
			DBNull null_value = DBNull.Value;
		}
		/// <summary>
		/// This is the keyword text used when the literal is printed.
		/// </summary>
		internal override string Text { get { return "unknown"; } }
	}
}
