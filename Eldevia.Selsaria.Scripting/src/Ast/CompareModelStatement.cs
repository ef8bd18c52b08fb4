using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a value that compares two models.
	/// </summary>
	internal abstract class CompareModelStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CompareModelStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="mon1">The name of the first model (to diff from).</param>
		/// <param name="mon2">The name of the second model (to diff to).</param>
		internal CompareModelStatement(StreamRange ran, ModelName mon1, ModelName mon2) : base(ran)
		{
			// The order matters: the diff goes from the first model to the second.
			this.ModelName1 = mon1;
			this.ModelName2 = mon2;
		}

		public override string ToString()
		{
			return base.ToString() + ": " + this.ModelName1 + " to " + this.ModelName2;
		}


		/// <summary>
		/// The name of the first model.
		/// </summary>
		internal ModelName ModelName1 { get; }

		/// <summary>
		/// The name of the second model.
		/// </summary>
		internal ModelName ModelName2 { get; }
	}

}
