using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;


namespace Eldevia.Basics.DataTypes {

	/// <summary>
	/// Class for enums.
	/// </summary>
	/// <typeparam name="T">The base enum type.
	/// </typeparam>
	public class BetterEnumType<T> where T: Enum, IConvertible, IComparable {

		#region Constructors

		/// <summary>
		/// Constructs an instance using the default path separator
		/// for hierarchical information.
		/// </summary>
		public BetterEnumType(
			IEnumerable<int> isBitBlockLengths = null
		) : this("/", isBitBlockLengths) { }

		/// <summary>
		/// Constructs an instance from a path separator for
		/// hierarchical information, if such a separator exists.
		/// </summary>
		public BetterEnumType(
			string strPathSeparator, 
			IEnumerable<int> isBitBlockLengths = null
		) {
			// BaseEnum must be set first because equality, hashing and Name depend on it.
			BaseEnum = typeof(T);
			PathSeparator = strPathSeparator;

			// Items are built before the type attribute is read, so a failure there leaves the
			// items already registered.
			InitialiseItemsFromBits(isBitBlockLengths);
			InitialiseDataFromAttributes();
		}

		#endregion

		#region Public functions

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns> A string that represents the current object.</returns>
		public override string ToString() {
			return Name + " (" + AllItems.Count + " items)";
		}

		/// <summary>
		/// Serves as the default hash function.
		/// </summary>
		/// <returns>
		/// A hash code for the current object.
		/// </returns>
		public override int GetHashCode() {
			return BaseEnum.GetHashCode();
		}

		/// <summary>
		/// Tests whether or not this instance is equal to a given object.
		/// </summary>
		/// <param name="obj"> The object to compare to.</param>
		/// <returns> Whether or not the instance is equal to the
		/// object.</returns>
		public override bool Equals(object obj) {
			if (obj == null) { return false; }
			return Equals(obj as BetterEnumType<T>);
		}

		/// <summary>
		/// Tests whether or not this instance is equal to a given instance.
		/// </summary>
		/// <param name="bet"> The instance to compare to.</param>
		/// <returns> Whether or not the instance is equal to the
		/// instance.</returns>
		public bool Equals(BetterEnumType<T> bet) {
			if (bet == null) { return false; }
			return BaseEnum == bet.BaseEnum;
		}

		/// <summary>
		/// Tests whether a given instance is equal to another. 
		/// </summary>
		/// <param name="bet1"> One instance to compare.</param>
		/// <param name="bet2"> The other instance to compare.</param>
		/// <returns> Whether or not they are equal.</returns>
		public static bool operator ==(BetterEnumType<T> bet1, BetterEnumType<T> bet2) {
			if ((object)bet1 == (object)bet2) { return true; }
			if ((object)bet1 == null || (object)bet2 == null) { return false; }
			return bet1.Equals(bet2);
		}

		/// <summary>
		/// Tests whether a given instance differs from another. 
		/// </summary>
		/// <param name="bet1"> One instance to compare.</param>
		/// <param name="bet2"> The other instance to compare.</param>
		/// <returns> Whether or not they differ.</returns>
		public static bool operator !=(BetterEnumType<T> bet1, BetterEnumType<T> bet2) {
			return !(bet1 == bet2);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the name of the enum type.
		/// </summary>
		public string Name => BaseEnum.Name;

		/// <summary>
		/// Gets or sets the text of the enum type.
		/// </summary>
		public string Text { get { return m_strText ?? Name; } set { m_strText = value; } }

		/// <summary>
		/// Gets the collection of "root" items in the hierarchy of BetterEnumItem
		/// instances for this type, i.e. the items that have no parent.
		/// </summary>
		public BetterEnumItemCollection<T> RootItems { get; } = new BetterEnumItemCollection<T>();

		/// <summary>
		/// Gets a collection of all BetterEnumItem instances for 
		/// this type.
		/// </summary>
		public BetterEnumItemCollection<T> AllItems { get; } = new BetterEnumItemCollection<T>();

		/// <summary>
		/// Gets the path separator used when consolidating
		/// hierarchical information into strings.
		/// </summary>
		public string PathSeparator { get; }

		/// <summary>
		/// Gets the base enum type of the instance.
		/// </summary>
		public Type BaseEnum { get; }

		/// <summary>
		/// Tries to find an item with a given name or full name.
		/// </summary>
		public BetterEnumItem<T> FindItem(string strNameOrFullName) {
			// A string without the separator is looked up as a plain name anywhere in the
			// hierarchy.
			if (PathSeparator == null || !strNameOrFullName.Contains(PathSeparator)) {
				// name was passed
				return AllItems.Contains(strNameOrFullName) ? AllItems[strNameOrFullName] : null;
			}
			// full name was passed
			var sNames = strNameOrFullName.Split(new string[] { PathSeparator }, StringSplitOptions.None);
			// The first path segment is looked up in AllItems, not RootItems, so a path may begin
			// at any item.
			var beis = AllItems;
			BetterEnumItem<T> hei = null;
			foreach (var s in sNames) {
				if (!beis.Contains(s)) { return null; }
				hei = beis[s];
				beis = hei.DirectSubItems;
			}
			return hei;
		}

		#endregion

		#region Helpers

		private void InitialiseItemsFromBits(IEnumerable<int> isBitBlockLengths) {
			// Values are sorted ascending, so each parent, whose lower bits are cleared and which
			// is therefore numerically smaller, exists before its children.
			var aVals = System.Enum.GetValues(typeof(T)).Cast<T>().OrderBy(e => e);
			var eRootValue = default(T);
			for (int i = 0; i < aVals.Count(); i++) {
				var eValue = aVals.ElementAt(i);
				BetterEnumItem<T> heiParent = null;
				if (isBitBlockLengths != null) {
					var eParentValue = GetItemParentValueFromBits(eValue, isBitBlockLengths);
					// A computed parent of zero, the default value, means the item stays at root
					// level.
					if (eParentValue != null && !eParentValue.Equals(eRootValue)) {
						// This throws if the computed parent value is not among the enum's values.
						heiParent = AllItems[eParentValue];
					}
				}
				new BetterEnumItem<T>(this, heiParent, eValue);
			}
		}

		/// <summary>
		/// Computes an item's parent value from the bits of its own value.
		/// </summary>
		/// <param name="eItemValue"> The value of an enum type item.</param>
		/// <param name="isBitBlockLengths">
		/// The lengths of the blocks of bits for the different levels of the 
		/// hierarchy of that enum type.
		/// </param>
		private static T GetItemParentValueFromBits(T eItemValue, IEnumerable<int> isBitBlockLengths) {
			ulong ulItemValue = eItemValue.ToUInt64(null);
			// Zero has no blocks set, so it is always a root item.
			if (ulItemValue == 0) { return default; }
			int iPos = 0;
			for (int i = 0; i < isBitBlockLengths.Count(); i++) {
				int iBlockLength = isBitBlockLengths.ElementAt(i);
				// Blocks are read from the low bits upward; the first non-zero block marks the
				// item's own level.
				ulong ulValue1 = GetBitBlock(ulItemValue, iPos, iBlockLength); 
				if (ulValue1 != 0) {
					if (i < isBitBlockLengths.Count() - 1) {
						// The parent keeps only the bits above the item's own block; with blocks
						// 4,4 the value 0x23 has parent 0x20.
						ulong ulValue2 = GetBitBlock(ulItemValue, iPos + iBlockLength, 64 - iPos - iBlockLength);
						ulValue2 <<= (iPos + iBlockLength);
						return (T)System.Enum.Parse(typeof(T), ulValue2.ToString());
					} else { 
						// A non-zero value only in the last block gives no parent, so such items
						// are roots.
						return default; 
					}
				} else { 
					iPos += iBlockLength; 
				}
			}
			return default;
		}

		private static ulong GetBitBlock(ulong ulValue, int iPos, int iBlockLength) {
			// A block length of 64 shifts by 64, which C# masks to 0, so the mask becomes 0 and
			// the block reads as zero.
			ulong ulMask = (1UL << iBlockLength) - 1UL;
			ulMask <<= iPos;
			return (ulValue & ulMask) >> iPos;
		}

		private void InitialiseDataFromAttributes() {
			var eia = typeof(T).GetCustomAttribute<BetterEnumTypeInfoAttribute>();
			if (eia == null) { return; }
			// A present attribute with no text gives empty text instead of falling back to the
			// type name.
			Text = eia.Text ?? string.Empty;
		}

		#endregion

		#region Data members

		private string m_strText;

		#endregion
	}
}
