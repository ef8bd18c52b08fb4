namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Represents a difference between two semantic models.
	/// </summary>
	public class SemanticCompareDifference: CompareResultsEntry
	{
		#region Internal constructors

		/// <summary>
		/// Initialises a new instance.
		/// </summary>
		/// <param name="mp1">
		/// The model part in the first model to which the difference primarily refers.
		/// </param>
		/// <param name="mp2">
		/// The model part in the second model to which the difference primarily refers.
		/// </param>
		/// <param name="sdk">
		/// The difference between the two model parts provided.
		/// </param>
		/// <param name="mpAux">
		/// An optional auxiliary model part to which the difference refers.
		/// </param>
		internal SemanticCompareDifference(ModelPart mp1, ModelPart mp2, SemanticDifferenceKind sdk, ModelPart mpAux): base(mp1, mp2)
		{
			// Only the kind and auxiliary part are kept here; the two compared parts are held by
			// the base entry.
			DifferenceKind = sdk;
			AuxiliaryModelPart = mpAux;
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the kind of difference.
		/// </summary>
		public SemanticDifferenceKind DifferenceKind { get; private set; }

		/// <summary>
		/// Gets a textual explanation to the difference in question.
		/// </summary>
		public override string Text => DifferenceKind.ToString().Replace("_", ": ") + (AuxiliaryModelPart == null ? string.Empty : " (" + AuxiliaryModelPart.AsText + ")");

		/// <summary>
		/// Gets the auxiliary model part that the difference discovered refers to, if any.
		/// </summary>
		public ModelPart AuxiliaryModelPart { get; private set; }

		#endregion
	}
}
