using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine
	{
	/// <summary>
	/// What type of arguing is this?
	/// </summary>
	public enum ArguingType : byte
		{
		/// <summary>
		/// Unknown is zero, so default or unset values read as Unknown.
		/// </summary>
		[BetterEnumItemInfo (Text = "Unknown")]
		Unknown = 0,
		[BetterEnumItemInfo (Text = "Factual")]
		Factual = 1,
		[BetterEnumItemInfo (Text = "Counterfactual")]
		Counterfactual = 2
		}
	}
