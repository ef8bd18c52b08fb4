namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a value that clones a model.
	/// </summary>
	internal class CloneModelStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="CloneModelStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="mon">The name of the type model to clone.</param>
		/// <param name="bKeepGuid">Indicates wether to keep the current model guid or generate a new one.</param>
		internal CloneModelStatement(StreamRange ran, ModelName mon, bool bKeepGuid) : base(ran)
		{
			// With KeepGuid false, a new model guid is generated.
			this.ModelName = mon;
			this.KeepGuid = bKeepGuid;
		}

		public override string ToString()
		{
			// When KeepGuid is false, the text ends with a trailing space.
			return base.ToString() + ": " + this.ModelName + " " + (this.KeepGuid ? "keep guid" : "");
		}


		/// <summary>
		/// The name of the model/
		/// </summary>
		internal ModelName ModelName { get; }

		/// <summary>
		/// Indicates wether to keep the current model guid or generate a new one.
		/// </summary>
		internal bool KeepGuid { get; }
	}
}
