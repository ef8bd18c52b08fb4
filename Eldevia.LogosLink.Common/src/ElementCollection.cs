using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Wrapper for list of elements of a <see cref="Dataset"/> instance.
	/// </summary>
	public class ElementCollection<T> : ItemCollection<T> where T : Element
	{
		/// <summary>
		/// Initializes a new, empty instance.
		/// </summary>
		public ElementCollection() : base()
		{
		}

		/// <summary>
		/// Initializes a new, empty instance.
		/// </summary>
		public ElementCollection(int iCapacity) : base(iCapacity)
		{
		}

		/// <summary>
		/// Initializes a new instance as a copy of the provided collection.
		/// </summary>
		/// <param name="es"></param>
		public ElementCollection(IEnumerable<T> es) : base(es)
		{
		}

		/// <inheritdoc />
		public override string ToString()
		{
			// Lists the keys, e.g. "c21, c22". An empty collection gives an empty string.
			return string.Join(", ", this.Select(e => e.Key));
		}
	}
}
