using System;

namespace Eldevia.Basics.DataTypes {

	/// <summary>
	/// Attribute for associating additional information to individual enum items.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public class BetterEnumItemInfoAttribute: Attribute {

		#region Constructors

		/// <summary>
		/// Constructs an instance.
		/// </summary>
		public BetterEnumItemInfoAttribute() {
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets or sets the text.
		/// </summary>
		public string Text { get; set; }

		/// <summary>
		/// Gets or sets the plural text.
		/// </summary>
		public string TextPlural { get; set; }

		#endregion
	}
}
