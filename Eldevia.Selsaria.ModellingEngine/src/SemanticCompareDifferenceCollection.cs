namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Represents a collection of semantic compare differences.
	/// </summary>
	public class SemanticCompareDifferenceCollection: ListCollectionBase<SemanticCompareDifference>
	{
		#region Public constructors

		/// <summary>
		/// Initialises a new instance.
		/// </summary>
		public SemanticCompareDifferenceCollection()
		{
		}

		#endregion
	}
}
