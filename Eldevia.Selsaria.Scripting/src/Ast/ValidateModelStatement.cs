namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a value that validates a model.
	/// </summary>
	internal class ValidateModelStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ValidateModelStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="mon">The name of the model to validate.</param>
		internal ValidateModelStatement(StreamRange ran, ModelName mon) : base(ran)
		{
			// Only the model name is held, and there are no expressions to evaluate.
			this.ModelName = mon;
		}

		public override string ToString()
		{
			return base.ToString() + ": " + this.ModelName;
		}


		/// <summary>
		/// The name of the model to validate.
		/// </summary>
		internal ModelName ModelName { get; }
	}

}
