using System.Linq;
using System.Reflection;


namespace Eldevia.Basics.DataTypes {

	/// <summary>
	/// Class for items in BetterEnums.
	/// </summary>
	public class BetterEnumItem<T> where T: System.Enum, System.IConvertible, System.IComparable {

		#region Constructors

		/// <summary>
		/// Constructs an instance from an owner, parent and value.
		/// </summary>
		internal BetterEnumItem(BetterEnumType<T> betOwner, BetterEnumItem<T> heiParent, T eValue) {

			// The owner is required because the constructor registers the item in the owner's
			// collections before anything else can observe it.
			if (betOwner == null) { throw new System.ArgumentNullException(nameof(betOwner)); }

			// A parent from another type would link two separate hierarchies, so parent and child
			// must share one owner.
			if (heiParent != null && heiParent.Owner != betOwner) { throw new System.ArgumentException("The provided parent item must belong to the provided owner type."); }

			Owner = betOwner;
			Parent = heiParent;
			Value = eValue;

			// Registration happens in the constructor, so creating an item always adds it to
			// AllItems and to either RootItems or the parent's DirectSubItems; a second item with
			// the same value or name makes the collection throw.
			Owner.AllItems.Add(this);
			if (Parent == null) { Owner.RootItems.Add(this); } else { Parent.DirectSubItems.Add(this); }

			// This runs after registration, so a failure while reading attributes leaves the item
			// already registered.
			InitialiseDataFromAttributes();
		}

		#endregion

		#region Public functions

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns> A string that represents the current object.</returns>
		public override string ToString() {
			return FullName + " = " + NumericValue;
		}

		/// <summary>
		/// Serves as the default hash function.
		/// </summary>
		/// <returns>
		/// A hash code for the current object.
		/// </returns>
		public override int GetHashCode() {
			// Only the value is hashed, so items of different owners with the same value share a
			// hash code while never comparing equal.
			return Value.GetHashCode();
		}

		/// <summary>
		/// Tests whether or not this instance is equal to a given object.
		/// </summary>
		/// <param name="obj"> The object to compare to.</param>
		/// <returns> Whether or not the instance is equal to the
		/// object.</returns>
		public override bool Equals(object obj) {
			if (obj == null) { return false; }
			return Equals(obj as BetterEnumItem<T>);
		}

		/// <summary>
		/// Tests whether or not this instance is equal to a given instance.
		/// </summary>
		/// <param name="bei"> The item to compare to.</param>
		/// <returns> Whether or not the instance is equal to the
		/// item.</returns>
		public bool Equals(BetterEnumItem<T> bei) {
			if (bei == null) { return false; }
			if (Owner != bei.Owner) { return false; }
			// Equality is by numeric value within one owner, so two enum names with the same
			// number are equal items.
			return CompareTo(bei) == 0;
		}

		/// <summary>
		/// Tests whether or not this instance is equal to or a descendant of
		/// a given item.
		/// </summary>
		/// <param name="bei"> The item to compare to.</param>
		/// <param name="bConsiderDescendants"> A bool indicating whether to consider the descendants of the given item or not.</param>
		public bool Equals(BetterEnumItem<T> bei, bool bConsiderDescendants) {
			if (bei == null) { return false; }
			if (Owner != bei.Owner) { return false; }
			if (bConsiderDescendants) {
				// With descendants considered, an item under bei counts as equal, so this relation
				// is not symmetric.
				return Equals(bei) || bei.Descendants.Contains(this);
			} else {
				return Equals(bei);
			}
		}

		/// <summary>
		/// Tests whether a given instance is equal to another. 
		/// </summary>
		/// <param name="bei1"> One instance to compare.</param>
		/// <param name="bei2"> The other instance to compare.</param>
		/// <returns> Whether or not they are equal.</returns>
		public static bool operator ==(BetterEnumItem<T> bei1, BetterEnumItem<T> bei2) {
			// The casts to object avoid calling this operator again, which would recurse without
			// end.
			if ((object)bei1 == (object)bei2) { return true; }
			if ((object)bei1 == null || (object)bei2 == null) { return false; }
			return bei1.Equals(bei2);
		}

		/// <summary>
		/// Tests whether a given instance differs from another. 
		/// </summary>
		/// <param name="bei1"> One instance to compare.</param>
		/// <param name="bei2"> The other instance to compare.</param>
		/// <returns> Whether or not they differ.</returns>
		public static bool operator !=(BetterEnumItem<T> bei1, BetterEnumItem<T> bei2) {
			return !(bei1 == bei2);
		}

		/// <summary>
		/// Compares this instance to an object.
		/// </summary>
		/// <param name="obj"> The object to compare to.</param>
		/// <returns>
		/// A value indicating the relative order of the two objects.
		/// </returns>
		public int CompareTo(object obj) {
			// Null and non-item objects both throw here, unlike CompareTo(BetterEnumItem), which
			// ranks null lower.
			if (obj as BetterEnumItem<T> == null) { throw new System.ArgumentException("Cannot compare objects of different types."); }
			var bei = obj as BetterEnumItem<T>;
			return CompareTo(bei);
		}

		/// <summary>
		/// Compares this instance to another instance.
		/// </summary>
		/// <param name="bei"> The instance to compare to.</param>
		/// <returns>
		/// A value indicating the relative order of the instances.
		/// </returns>
		public int CompareTo(BetterEnumItem<T> bei) {
			// Null sorts before any item.
			if (bei == null) { return 1; }
			if (Owner != bei.Owner) { throw new System.ArgumentException("Cannot compare items of different types."); }
			// Ordering uses the value widened to long, so it matches the enum's numeric order for
			// every underlying type that fits in a long.
			return NumericValue.CompareTo(bei.NumericValue);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the underlying value of the item.
		/// </summary>
		public T Value { get; }

		/// <summary>
		/// Gets the numeric value of the item.
		/// </summary>
		public long NumericValue => Value.ToInt64(null);

		/// <summary>
		/// Gets the name of the item.
		/// </summary>
		public string Name => Value.ToString();

		/// <summary>
		/// Gets a bool indicating whether the item is a root item
		/// (i.e. a top-level item with no parent).
		/// </summary>
		public bool IsRoot => Parent == null;

		/// <summary>
		/// Gets a string containing indentation that
		/// appropriately reflects the depth of the item.
		/// </summary>
		public string IndentationPrefix => new string(' ', 2 * Depth);

		/// <summary>
		/// Gets the name of the item along with the names of its ancestors
		/// separated by the path separator.
		/// </summary>
		public string FullName {
			get {
				if (Parent != null) {
					// The path is built from the root down, for example "A/B/C" with the default
					// separator; FindItem splits on the same separator.
					return Parent.FullName + Owner.PathSeparator + Name;
				} else {
					return Name;
				}
			}
		}

		/// <summary>
		/// Gets or sets the text of the item.
		/// </summary>
		public string Text { get { return m_strText ?? Name; } set { m_strText = value; } }

		/// <summary>
		/// Gets or sets the plural text (if needed) of the item.
		/// </summary>
		public string TextPlural { get { return m_strTextPlural ?? Name; } set { m_strTextPlural = value; } }

		/// <summary>
		/// Gets the name of the item, indented so as to reflect its
		/// depth in an enum type hierarchy.
		/// </summary>
		public string IndentedName => IndentationPrefix + Name;

		/// <summary>
		/// Gets the "FullName" of the item, indented so as to reflect its
		/// depth in an enum type hierarchy.
		/// </summary>
		public string IndentedFullName => IndentationPrefix + FullName;

		/// <summary>
		/// Gets the "Text" of the item, indented so as to reflect its
		/// depth in an enum type hierarchy.
		/// </summary>
		public string IndentedText => IndentationPrefix + Text;

		/// <summary>
		/// Gets the depth of the item within its enum type.
		/// A root item has a depth of 0.
		/// </summary>
		public int Depth {
			get {
				if (Parent != null) {
					// Depth is recomputed by walking to the root on every call, so
					// IndentationPrefix costs one step per level, two spaces each; depth 2 gives
					// four spaces.
					return Parent.Depth + 1;
				} else {
					return 0;
				}
			}
		}

		/// <summary>
		/// Gets the enum type to which this item belongs.
		/// </summary>
		public BetterEnumType<T> Owner { get; }

		/// <summary>
		/// Gets a collection containing the items
		/// directly subordinate to this item.
		/// </summary>
		public BetterEnumItemCollection<T> DirectSubItems { get; } = new BetterEnumItemCollection<T>();

		/// <summary>
		/// Gets the parent of the item, if any.
		/// </summary>
		public BetterEnumItem<T> Parent { get; }

		/// <summary>
		/// Gets a collection containing the items
		/// that are parent to this item at whatever level.
		/// </summary>
		public BetterEnumItemCollection<T> Ancestors {
			get {
				var beis = new BetterEnumItemCollection<T>();
				if (Parent != null) {
					beis.Add(Parent);
					// Ancestors are listed nearest first, parent before grandparent.
					beis.Add(Parent.Ancestors);
				}
				return beis;
			}
		}

		/// <summary>
		/// Gets a collection containing the items
		/// that are descendants to this item at whatever level.
		/// </summary>
		public BetterEnumItemCollection<T> Descendants {
			get {
				// Direct children come first, then each child's subtree; the whole tree below is
				// rebuilt on every call.
				return new BetterEnumItemCollection<T>(
					DirectSubItems.Concat(DirectSubItems.SelectMany(hei => hei.Descendants))
				);
			}
		}

		/// <summary>
		/// Gets a bool indicating whether a given item is an
		/// ancestor of this item.
		/// </summary>
		public bool IsDescendantOf(BetterEnumItem<T> beiPotentialAncestor) => beiPotentialAncestor.IsAncestorOf(this);

		/// <summary>
		/// Gets a bool indicating whether a given item is a
		/// descendant of this item.
		/// </summary>
		public bool IsAncestorOf(BetterEnumItem<T> beiPotentialDescendant) {
			// The walk starts at the parent, so an item is never its own ancestor.
			var hei = beiPotentialDescendant.Parent;
			while (hei != null) {
				if (hei == this) { return true; }
				hei = hei.Parent;
			}
			return false;
		}

		#endregion

		#region Helper functions

		private void InitialiseDataFromAttributes() {
			// The field lookup uses Name; a value with no matching field name returns null from
			// GetField and this call throws.
			var eia = typeof(T).GetField(Value.ToString()).GetCustomAttribute<BetterEnumItemInfoAttribute>();
			if (eia == null) { return; }
			// When the attribute is present, a missing text becomes empty instead of falling back
			// to Name.
			Text = eia.Text ?? string.Empty;
			TextPlural = eia.TextPlural ?? string.Empty;
		}

		#endregion

		#region Data members

		private string m_strText;
		private string m_strTextPlural;

		#endregion
	}
}
