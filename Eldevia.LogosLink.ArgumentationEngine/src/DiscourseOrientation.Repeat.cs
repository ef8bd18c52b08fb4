using Eldevia.Basics.DataTypes;


namespace Eldevia.LogosLink.ArgumentationEngine
	{
	/// <summary>
	/// Enumerates the valid discourse time directions.
	/// </summary>
	public enum DiscourseOrientation : byte
		{
		[BetterEnumItemInfo (Text = "Downstream")]
		Downstream = 1,
		[BetterEnumItemInfo (Text = "Upstream")]
		Upstream = 2,
		/// <summary>
		/// Combined is 3, both direction bits together. Zero names no member.
		/// </summary>
		[BetterEnumItemInfo (Text = "Combined")]
		Combined = Downstream + Upstream
		}
	}
