using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine
	{
	/// <summary>
	/// What type of assertion is this?
	/// </summary>
	public enum AssertingType : byte
		{
		/// <summary>
		/// Unknown is zero, so default or unset values read as Unknown. Questioning here is an
		/// assertion type, separate from the element kind.
		/// </summary>
		[BetterEnumItemInfo (Text = "Unknown")]
		Unknown = 0,
		[BetterEnumItemInfo (Text = "Literal")]
		Literal = 1,
		[BetterEnumItemInfo (Text = "Questioning")]
		Questioning = 2,
		[BetterEnumItemInfo (Text = "Figurative")]
		Figurative = 3
		}
	}
