using System;


namespace Eldevia.DecisionKeyWizard.Engine
{
	/// <summary>
	/// Represents a statement with options the user can select.
	/// </summary>
	public abstract class EnumOption<T> where T : struct, Enum
	{
		internal EnumOption(EnumNode<T> enoOwner, Option opInternal)
		{
			this.Owner = enoOwner;
			this.Internal = opInternal;
		}


		/// <summary>
		/// Maps each untyped option kind to its typed wrapper; any other kind throws.
		/// </summary>
		internal static EnumOption<T> FromOption(EnumNode<T> eno, Option op)
		{
			EnumOption<T> enop;
			switch (op)
			{
				case NavigationOption nop:
					enop = new EnumNavigationOption<T>(eno, nop);
					break;
				case ResultOption rop:
					enop = new EnumResultOption<T>(eno, rop);
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(op));
			}
			return enop;
		}


		/// <summary>
		/// The unique identifier of this option, which is just a sequential number re-set for each node and starting at 1.
		/// </summary>
		public int Id => this.Internal.Id;

		/// <summary>
		/// The statement to the user.
		/// </summary>
		public string Statement => this.Internal.Statement;

		/// <summary>
		/// The node that owns this option.
		/// </summary>
		public EnumNode<T> Owner { get; }


		internal Option Internal { get; private protected set; }
	}
}
