namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a value that merges two models into one.
	/// </summary>
	internal class MergeModelStatement : SimpleStatement
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MergeModelStatement"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="monSource">The name of the source model.</param>
		/// <param name="monDestination">The name of the destination model.</param>
		/// <param name="pkgnSelected">The optional package to merge.</param>
		internal MergeModelStatement(StreamRange ran, ModelName monSource, ModelName monDestination, PackageName pkgnSelected) : base(ran)
		{
			// SelectedPackageName may be null; it then prints as empty in ToString.
			this.SourceModelName = monSource;
			this.DestinationModelName = monDestination;
			this.SelectedPackageName = pkgnSelected;
		}

		public override string ToString()
		{
			return base.ToString() + ": " + this.SourceModelName + " into " + this.DestinationModelName + " package " + this.SelectedPackageName;
		}


		/// <summary>
		/// The name of the source model.
		/// </summary>
		internal ModelName SourceModelName { get; }

		/// <summary>
		/// The name of the destination model.
		/// </summary>
		internal ModelName DestinationModelName { get; }

		/// <summary>
		/// The name of the selected package, if any.
		/// </summary>
		internal PackageName SelectedPackageName { get; }
	}
}
