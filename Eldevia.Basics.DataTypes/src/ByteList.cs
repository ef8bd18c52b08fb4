using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace Eldevia.Basics.DataTypes {

	/// <summary>
	/// Class for lists of bytes.
	/// Similar in spirit to BLOB types in databases.
	/// </summary>
	public class ByteList: IComparable, IComparable<ByteList>, IEnumerable<Byte> {

		#region Public static properties

		/// <summary>
		/// Gets an empty byte list.
		/// </summary>
		public static ByteList Empty => new ByteList(Array.Empty<byte>());

		#endregion

		#region Public static functions

		/// <summary>
		/// Creates a ByteList using an IEnumerable of bytes containing the 
		/// desired bytes in the right order.
		/// </summary>
		public static ByteList FromBytes(IEnumerable<byte> bys) => new ByteList(bys);

		/// <summary>
		/// Creates a ByteList from a list of bytes at the right position
		/// in said list.
		/// </summary>
		public static ByteList FromBytes(params byte[] bys) => new ByteList(bys);

		/// <summary>
		/// Creates a ByteList from its base 64 representation.
		/// Returns null if no bytes could be returned from the base 64
		/// representation.
		/// </summary>
		public static ByteList FromBase64(string strBase64) {
			// Any failure to decode, including null input, returns null instead of throwing.
			byte[] aBytes;
			try {
				aBytes = Convert.FromBase64String(strBase64);
			} catch {
				return null;
			}
			return new ByteList(aBytes);
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs an instance from an IEnumerable of bytes.
		/// </summary>
		/// <param name="bys">
		/// The bytes.
		/// </param>
		private ByteList(IEnumerable<byte> bys) {
			// The input is copied into a new array, so later changes to the source do not affect
			// this list.
			m_aby = bys.ToArray();
		}

		#endregion

		#region Public functions

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns> A string that represents the current object.</returns>
		public override string ToString() => AsBase64;

		/// <summary>
		/// Serves as the default hash function.
		/// </summary>
		/// <returns>
		/// A hash code for the current object.
		/// </returns>
		public override int GetHashCode() {
			var hc = new HashCode();
			// The hash covers every byte, so equal contents give equal hashes, in line with
			// Equals.
			foreach (byte by in m_aby) hc.Add(by); // net48 HashCode has no AddBytes
			return hc.ToHashCode();
		}

		/// <summary>
		/// Tests whether or not this instance is equal to a given object.
		/// </summary>
		/// <param name="obj"> The object to compare to.</param>
		/// <returns> Whether or not the instance is equal to the
		/// object.</returns>
		public override bool Equals(object obj) {
			if (obj == null) { return false; }
			return Equals(obj as ByteList);
		}

		/// <summary>
		/// Tests whether or not this instance is equal to a given instance.
		/// </summary>
		/// <param name="byl"> The instance to compare to.</param>
		/// <returns> Whether or not the instance is equal to the
		/// instance.</returns>
		public bool Equals(ByteList byl) {
			if (byl == null) { return false; }
			return CompareTo(byl) == 0;
		}

		/// <summary>
		/// Tests whether a given instance is equal to another. 
		/// </summary>
		/// <param name="byl1"> One instance to compare.</param>
		/// <param name="byl2"> The other instance to compare.</param>
		/// <returns> Whether or not they are equal.</returns>
		public static bool operator ==(ByteList byl1, ByteList byl2) {
			if ((object)byl1 == (object)byl2) { return true; }
			if ((object)byl1 == null || (object)byl2 == null) { return false; }
			return byl1.Equals(byl2);
		}

		/// <summary>
		/// Tests whether a given instance differs from another. 
		/// </summary>
		/// <param name="byl1"> One instance to compare.</param>
		/// <param name="byl2"> The other instance to compare.</param>
		/// <returns> Whether or not they differ.</returns>
		public static bool operator !=(ByteList byl1, ByteList byl2) {
			return !(byl1 == byl2);
		}

		/// <summary>
		/// Compares this instance to an object.
		/// </summary>
		/// <param name="obj"> The object to compare to.</param>
		/// <returns>
		/// A value indicating the relative order of the two objects.
		/// </returns>
		public int CompareTo(object obj) {
			// Null and non-ByteList objects both throw here, unlike the typed CompareTo, which
			// ranks null lower.
			if (obj as ByteList == null) { throw new ArgumentException("Cannot compare objects of different types."); }
			var byl = obj as ByteList;
			return ((IComparable<ByteList>)this).CompareTo(byl);
		}

		/// <summary>
		/// Compares this instance to another instance.
		/// </summary>
		/// <param name="byl"> The instance to compare to.</param>
		/// <returns>
		/// A value indicating the relative order of the instances.
		/// </returns>
		public int CompareTo(ByteList byl) {
			// Null sorts before any list.
			if (byl == null) { return 1; }
			var i = Math.Min(Length, byl.Length);
			for (int j = 0; j < i; j++) {
				// Byte.CompareTo returns the difference of the bytes, so only its sign is used.
				int k = Math.Sign(m_aby[j].CompareTo(byl[j]));
				switch (k) {
					case -1:
						return -1;
					case 1:
						return 1;
				}
			}
			// When one list is a prefix of the other, the shorter sorts first; the empty list
			// sorts before every non-empty one.
			return Length.CompareTo(byl.Length);
		}

		/// <summary>
		/// Returns an enumerator that iterates through the byte list.
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerator{Byte}" /> that can be used to
		/// iterate through the byte list.
		/// </returns>
		public IEnumerator<Byte> GetEnumerator() => ((IEnumerable)m_aby).Cast<byte>().GetEnumerator();

		/// <summary>
		/// Returns an enumerator that iterates through the byte list.
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerator" /> that can be used to
		/// iterate through the byte list.
		/// </returns>
	   IEnumerator IEnumerable.GetEnumerator() => m_aby.GetEnumerator();

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the length of the byte list.
		/// </summary>
		public int Length => m_aby.Length;

		/// <summary>
		/// Gets the long length of the byte list.
		/// </summary>
		/// <value>
		/// The long length.
		/// </value>
		public long LongLength => m_aby.Length;

		/// <summary>
		/// Gets the base 64 representation of this byte list.
		/// </summary>
		public string AsBase64 => Convert.ToBase64String(m_aby);

		/// <summary>
		/// Gets or sets the byte at a given index.
		/// </summary>
		public Byte this[int iIndex]
			{ get { return m_aby[iIndex]; }
			  // The setter changes contents in place, so a list whose bytes change after being
			  // used as a dictionary key no longer matches its stored hash.
			  set { m_aby[iIndex] = value; }
		}

		#endregion

		#region Data members

		private readonly byte[] m_aby;

		#endregion
	}
}
