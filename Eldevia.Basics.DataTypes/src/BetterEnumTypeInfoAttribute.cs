using System;

namespace Eldevia.Basics.DataTypes {

	/// <summary>
	/// Attribute for associating additional information to BetterEnum types.
	/// </summary>
	[AttributeUsage(AttributeTargets.Enum, AllowMultiple = false)]
	public class BetterEnumTypeInfoAttribute: Attribute {

		#region Constructors

		/// <summary>
		/// Constructs an instance.
		/// </summary>
		public BetterEnumTypeInfoAttribute() { }

		#endregion

		#region Public properties

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		public string Text { get; set; }

		#endregion
	}
}
