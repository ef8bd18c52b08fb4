using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Provides support for a dataset value holding a list of items with settings for a project.
	/// </summary>
	public class OptionList : Item
	{
		#region Attributes

		private string m_strName;

		/// <summary>
		/// Gets the collection of items in the option list.
		/// </summary>
		public ItemCollection<OptionItem> Items { get; } = new ItemCollection<OptionItem>();

		/// <summary>
		/// Each entry names a way to enumerate candidate elements, the property on them, and
		/// whether it holds a collection of option items or a single one.
		/// </summary>
		internal List<(Func<IEnumerable<Element>> Getter, PropertyInfo PropertyInfo, bool IsMultivalued)> ReferringProperties { get; } = new();

		#endregion
		#region Lifecycle

		/// <summary>
		/// Initialises an instance.
		/// </summary>
		/// <param name="dsOwner">The owning dataset.</param>
		/// <param name="iId">The id of the option list.</param>
		/// <param name="strName">The name of the option list.</param>
		internal OptionList(Dataset dsOwner, int iId, string strName): base(dsOwner, iId)
		{
			Name = strName;
		}
		#endregion
		#region Properties

		/// <summary>
		/// Gets or sets the name of the option list.
		/// </summary>
		public string Name
		{
			get => m_strName;
			set
			{
				PropertyValidator.ValidatePropertyStringUnique("Name", value, 1, 128,
					Owner.OptionLists.Where(opl => opl != this).Select(opl => opl.Name));
				m_strName = value;
			}
		}

		/// <summary>
		/// Gets the name of the option list.
		/// </summary>
		public override string SimpleText => Name;
		#endregion
		#region Other

		/// <summary>
		/// Deletes the option list.
		/// </summary>
		public void Delete()
		{
			// A list still registered by some property cannot be deleted, whether or not any
			// element currently uses one of its items.
			if(ReferringProperties.Count > 0)
			{
				throw new SemanticsException("The option list cannot be deleted because there are properties that refer to it.");
			}
			if(!Owner.RaiseItemDeleting(this))
			{
				return;
			}
			Owner.OptionLists.Remove(Id);
			Owner.RaiseItemDeleted(this);
		}

		/// <summary>
		/// Finds an item by name.
		/// </summary>
		/// <param name="strName">The option name.</param>
		/// <returns>An option item, or <c>null</c>.</returns>
		public virtual OptionItem FindItem(string strName)
		{
			return Items.FirstOrDefault(opi => opi.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
		}
		#endregion
		#region Add, Clear, Load

		/// <summary>
		/// Registration is expected once per property; a duplicate registration would make item
		/// deletion and merging visit the same references twice.
		/// </summary>
		internal virtual void AddReferringProperty(Func<IEnumerable<Element>> funcGetElements,
			PropertyInfo ptyi, bool bIsMultivalued)
		{
			ReferringProperties.Add((funcGetElements, ptyi, bIsMultivalued));
		}

		/// <summary>
		/// Adds an option item to the collection.
		/// </summary>
		/// <param name="strName">The name of the option item to be added.</param>
		/// <returns>The newly added option item.</returns>
		public OptionItem AddNewItem(string strName)
		{
			// New items get a fresh dataset-wide id and raise a creation event; loaded items in
			// LoadItem keep their stored id and raise none.
			var opi = new OptionItem(this, Owner.GetNewId(), strName);
			Items.Add(opi);
			Owner.RaiseItemCreated(opi);
			return opi;
		}

		/// <summary>
		/// Adds an option item, retrieved from file.
		/// </summary>
		/// <param name="iId">The option item id.</param>
		/// <param name="strName">The option item name.</param>
		/// <returns>The newly added option item.</returns>
		public OptionItem LoadItem(int iId, string strName)
		{
			var opi = new OptionItem(this, iId, strName);
			Items.Add(opi);
			return opi;
		}

		/// <summary>
		/// Deletes an option item.
		/// </summary>
		/// <param name="iId">The id of the option item to be deleted.</param>
		public void DeleteItem(int iId)
		{
			Dataset.EnsureIdExists(iId, Items);
			Items[iId].Delete();
		}

		/// <summary>
		/// Empties the option item collection, deleting them all.
		/// </summary>
		public void DeleteAllItems()
		{
			// Copied to a list first because each Delete removes from Items while it is being
			// enumerated.
			Items.ToList().ForEach(opi => opi.Delete());
		}
		#endregion
	}
}
