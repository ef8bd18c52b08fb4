using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine
	{
	/// <summary>
	/// What type of agreement is this?
	/// </summary>
	public enum AgreeingType : byte
		{
		/// <summary>
		/// Unknown is zero, so default or unset values read as Unknown.
		/// </summary>
		[BetterEnumItemInfo (Text = "Unknown")]
		Unknown = 0,
		[BetterEnumItemInfo (Text = "Full")]
		Full = 1,
		[BetterEnumItemInfo (Text = "Partial")]
		Partial = 2
		}
	}
