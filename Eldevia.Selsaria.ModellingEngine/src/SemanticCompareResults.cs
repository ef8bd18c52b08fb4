using System.Collections.Generic;

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Represents the results of the comparison of two semantic models.
	/// </summary>
	public class SemanticCompareResults: CompareResults
	{
		#region Internal constructors

		/// <summary>
		/// Initialises a new instance.
		/// </summary>
		internal SemanticCompareResults(Model mo1, Model mo2): base(mo1, mo2)
		{
			// The collection starts empty; differences are only added through
			// AddCompareDifference, so ResultsEntries reflects exactly what was recorded.
			CompareDifferences = new SemanticCompareDifferenceCollection();
		}

		#endregion

		#region Public properties

		#region CompareResults members

		/// <summary>
		/// Gets the collection of results entries.
		/// </summary>
		public override IEnumerable<CompareResultsEntry> ResultsEntries => CompareDifferences;

		#endregion

		/// <summary>
		/// Gets the collection of differences between the two semantic models being compared.
		/// </summary>
		public SemanticCompareDifferenceCollection CompareDifferences { get; private set; }

		#endregion

		#region Internal instance methods

		/// <summary>
		/// Adds a difference to the collection.
		/// </summary>
		/// <param name="mp1">
		/// The first model part in comparison.
		/// </param>
		/// <param name="mp2">
		/// The second model part in comparison.
		/// </param>
		/// <param name="sdk">
		/// The difference between the two model parts discovered.
		/// </param>
		/// <param name="mpAux">
		/// An optional auxiliary model part to which the difference refers.
		/// </param>
		/// <returns>
		/// The compare difference added.
		/// </returns>
		internal SemanticCompareDifference AddCompareDifference(ModelPart mp1, ModelPart mp2, SemanticDifferenceKind sdk, ModelPart mpAux = null)
		{
			// The auxiliary part defaults to null, in which case Text shows only the kind, with
			// each underscore rendered as ": ".
			SemanticCompareDifference cmpres = new SemanticCompareDifference(mp1, mp2, sdk, mpAux);

			CompareDifferences.Add(cmpres);

			// The entry is returned so callers can inspect or reference the difference they just
			// recorded.
			return cmpres;
		}

		#endregion
	}
}
