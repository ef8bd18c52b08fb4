using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a value that compares two models with the semantic approach.
	/// </summary>
	internal class CompareModelSemanticStatement : CompareModelStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CompareModelSemanticStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="mon1">The name of the first model (to diff from).</param>
		/// <param name="mon2">The name of the second model (to diff to).</param>
		internal CompareModelSemanticStatement(StreamRange ran, ModelName mon1, ModelName mon2) : base(ran, mon1, mon2)
		{
		}

		public override string ToString()
		{
			// This adds the comparison mode after the base "model1 to model2" text.
			return base.ToString() + " semantic";
		}
	}
}
