using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents a sequence of simple values. It can represent a value coming from a sequence expression or table expression.
	/// </summary>
	internal class Sequence : List<Object>, IEquatable<Sequence>
	{
		/// <summary>
		/// Initializes a new instance of <see cref="Sequence"/>.
		/// </summary>
		/// <param name="datyi">The <see cref="DataTypeInfo"/> of the item that will be added to this sequence.</param>
		internal Sequence(DataTypeInfo datyi) : base()
		{
			this.DataType = datyi;
		}

		/// <summary>
		/// Creates a sequence containing an object.
		/// </summary>
		/// <param name="datyi">The <see cref="DataTypeInfo"/> of the sequence.</param>
		/// <param name="oSimpleValue">A simple value to add to the created sequence (the first item).</param>
		internal static object CreateSequence(DataTypeInfo datyi, object oSimpleValue)
		{
			// A nested sequence type wraps the value at every level, so sequence-of-sequence gives
			// [[v]].
			Sequence seq = new Sequence(datyi);
			seq.AddSimpleValue(oSimpleValue);
			return seq;
		}

		public override string ToString()
		{
			return "[" + string.Join(", ", this.Select(e => e.ToString())) + "] (of " + this.DataType + ")";
		}

		#region IEquatable.
		/// <summary>
		/// Determines if this <see cref="Sequence"/> is equal to another one.
		/// </summary>
		/// <param name="seqOther">The other <see cref="Sequence"/> to compare to this one.</param>
		/// <returns><c>true</c> if <paramref name="seqOther"/> is equal to this one, <c>false</c> otherwise.</returns>
		public bool Equals(Sequence seqOther)
		{
			// Equality is by position with object.Equals on each item; DataType is not compared,
			// and GetHashCode is not overridden.
			if (seqOther == null)
				return false;

			if (object.ReferenceEquals(this, seqOther))
				return true;

			if (this.Count != seqOther.Count)
				return false;

			// Compare all elements, they are stored in the same order.
			for (int i = 0; i < this.Count; i++)
			{
				// Nested Sequence items are compared with the Sequence overload, since
				// Equals(object) is not overridden; other items use object.Equals.
				Sequence seqItem = this[i] as Sequence;
				if (seqItem != null ? !seqItem.Equals(seqOther[i] as Sequence) : !object.Equals(this[i], seqOther[i]))
					return false;
			}
			return true;
		}
		#endregion

		/// <summary>
		/// The data type of the sequence and of all its elements (in the case of nested sequences).
		/// </summary>
		internal DataTypeInfo DataType { get; }

		/// <summary>
		/// Adds a value to the sequence.
		/// </summary>
		/// <param name="oValue">A simple value to add to the sequence.</param>
		internal void AddSimpleValue(object oValue)
		{
			// Simple types store the value directly. Sequence types add one new nested sequence
			// per call, so each value gets its own inner sequence.
			if (this.DataType.IsSimple)
				this.Add(oValue);
			else
			{
				// Check for nested sequence.
				if (this.DataType.IsSequence)
				{
					// This assumes that every sequence DataTypeInfo is a CollectionDataTypeInfo;
					// otherwise cdaty is null.
					CollectionDataTypeInfo cdaty = this.DataType as CollectionDataTypeInfo;
					Sequence seq = new Sequence(cdaty.TypeOfItems);
					this.Add(seq);
					// Continue in nested sequence.
					seq.AddSimpleValue(oValue);
				}
				else
					// Dictionary not permitted at this stage.
					throw new InvalidOperationException("Can't assign to a dictionary.");
			}
		}
	}

}
