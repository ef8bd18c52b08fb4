using System.Collections;
using System.Collections.Generic;

namespace Eldevia.Basics.DataTypes {

	/// <summary>
	/// Class for collections of items of a BetterEnum type.
	/// </summary>
	public class BetterEnumItemCollection<T>: IEnumerable<BetterEnumItem<T>>
		where T: System.Enum, System.IConvertible, System.IComparable {

		#region Constructors

		internal BetterEnumItemCollection() { }

		/// <summary>
		/// Duplicates in the input throw, because Add never overwrites an entry.
		/// </summary>
		internal BetterEnumItemCollection(IEnumerable<BetterEnumItem<T>> beis) => Add(beis);

		#endregion

		#region Public functions

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns> A string that represents the current object.</returns>
		public override string ToString() => Count + " items";

		/// <summary>
		/// Returns a generic enumerator that iterates through the items in the 
		/// collection.
		/// </summary>
		/// <returns>
		/// A generic enumerator that can be used to iterate through the items
		/// in the collection.
		/// </returns>
		public IEnumerator<BetterEnumItem<T>> GetEnumerator() => m_dicValues.Values.GetEnumerator();

		/// <summary>
		/// Returns an enumerator that iterates through the items in the 
		/// collection.
		/// </summary>
		/// <returns>
		/// An enumerator that can be used to iterate through the items
		/// in the collection.
		/// </returns>
		IEnumerator IEnumerable.GetEnumerator() => m_dicValues.Values.GetEnumerator();

		#endregion

		#region Public properties

		/// <summary>
		/// Gets the number of items in the collection.
		/// </summary>
		public int Count => m_dicValues.Count;

		/// <summary>
		/// Gets the item with a certain value from the collection.
		/// Throws a KeyNotFoundException if an item with that value does not
		/// exist in the collection.
		/// </summary>
		public BetterEnumItem<T> this[T eValue] => m_dicValues[eValue];

		/// <summary>
		/// Gets the item with a certain name from the collection.
		/// Throws a KeyNotFoundException if an item with that name does not
		/// exist in the collection.
		/// </summary>
		public BetterEnumItem<T> this[string strName] => m_dicNames[strName];

		#endregion

		#region Helpers

		/// <summary>
		/// Checks whether the collection contains an item with a specified
		/// underlying value or not.
		/// </summary>
		/// <param name="eValue"> The value of an enum to check for.</param>
		public bool Contains(T eValue) => m_dicValues.ContainsKey(eValue);

		/// <summary>
		/// Checks whether the collection contains an item with a specified name
		/// or not.
		/// </summary>
		/// <param name="strName"> The name of an enum to check for.</param>
		public bool Contains(string strName) => m_dicNames.ContainsKey(strName);

		/// <summary>
		/// Both dictionaries are filled together so lookup by value and by name always see the same
		/// items; a duplicate value or name throws.
		/// </summary>
		internal void Add(BetterEnumItem<T> bei) {
			m_dicValues.Add(bei.Value, bei);
			m_dicNames.Add(bei.Name, bei);
		}

		internal void Add(IEnumerable<BetterEnumItem<T>> beis) {
			foreach (var hei in beis) {
				Add(hei);
			}
		}

		#endregion

		#region Data members

		/// <summary>
		/// Enumeration goes through this dictionary, so order follows insertion order, which holds
		/// only while nothing is removed.
		/// </summary>
		private readonly Dictionary<T, BetterEnumItem<T>> m_dicValues = new Dictionary<T, BetterEnumItem<T>>();
		private readonly Dictionary<string, BetterEnumItem<T>> m_dicNames = new Dictionary<string, BetterEnumItem<T>>();

		#endregion
	}
}
