using System.Reflection;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common;

/// <summary>Represents a list of options.</summary>
public class OptionList: Item
{
	#region Constructors

	/// <summary>Constructs an empty option list.</summary>
	internal OptionList(Dataset dsOwner, int iId, string strName): base(dsOwner, iId)
	{
		Name = strName;
	}

	#endregion

	#region Underlying Fields and Properties

	private string? m_strName;

	#endregion

	#region Properties

	/// <summary>Gets or sets the name of this option list.</summary>
	public string? Name
	{
		get => m_strName;
		set
		{
			// The name must be 1 to 128 characters and differ from the other option lists of the
			// owner. This list is excluded, so reassigning its own name passes.
			PropertyValidator.ValidatePropertyStringUnique(nameof(Name), value, 1, Globals.NameMaxLength, Owner.OptionLists.Where(opl => opl != this).Select(opl => opl.Name));
			m_strName = value;
		}
	}

	/// <summary>Gets the items in this option list.</summary>
	public ItemCollection<OptionItem> Items { get; } = [];

	/// <summary>Gets the properties that refer to this option list.</summary>
	internal List<(Func<IEnumerable<Element>> funcGetElements, PropertyInfo ptyi, bool bIsMultivalued)> ReferringProperties { get; } = [];

	#endregion

	#region Item Methods

	/// <summary>Gets the text that represents this item in the user interface.</summary>
	public override string SimpleText
	{
		get => Name!;
	}

	#endregion

	#region Methods

	/// <summary>Deletes this option list definition from the owner dataset's metadata.</summary>
	/// <exception cref="SemanticsException">The option list cannot be deleted because there are properties that refer to it.</exception>
	public void Delete()
	{
		// Refused while any property is registered, even if no element currently holds one of its
		// items.
		if(ReferringProperties.Count > 0)
			throw new SemanticsException("The option list cannot be deleted because there are properties that refer to it.");
		// notify about to delete -> abort if cancelled
		if(!Owner.RaiseItemDeleting(this))
			return;
		// remove option list
		Owner.OptionLists.Remove(Id);
		Owner.RaiseItemDeleted(this);
	}

	/// <summary>Finds an option item by name.</summary>
	/// <param name="strName">The name of the item to find.</param>
	/// <returns>The option item, or null where none exists that has the given <paramref name="strName"/>.</returns>
	public virtual OptionItem? FindItem(string strName)
	{
		// Case-insensitive match, and every item is assumed to have a non-null name.
		return Items.FirstOrDefault(opi => opi.Name!.Equals(strName, StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>Adds a new item to this list and makes it available in this dataset.</summary>
	/// <param name="strName">The name of the new item.</param>
	/// <returns>The newly created option item.</returns>
	public OptionItem AddNewItem(string strName)
	{
		// Gets a fresh id from the dataset and raises the created event. LoadItem instead keeps a
		// stored id and raises no event.
		OptionItem opi = new(this, Owner.GetNewId(), strName);
		Items.Add(opi);
		Owner.RaiseItemCreated(opi);
		return opi;
	}

	/// <summary>Loads an item to this list and makes it available in this dataset.</summary>
	/// <param name="iId">The id of the new item.</param>
	/// <param name="strName">The name of the new item.</param>
	/// <returns>The newly loaded option item.</returns>
	public OptionItem LoadItem(int iId, string strName)
	{
		OptionItem opi = new(this, iId, strName);
		Items.Add(opi);
		return opi;
	}

	/// <summary>Deletes an item from this list.</summary>
	/// <param name="iId">The id of the item.</param>
	public void DeleteItem(int iId)
	{
		Dataset.EnsureIdExists(iId, Items);
		Items[iId].Delete();
	}

	/// <summary>Deletes all the items in this option list.</summary>
	public void DeleteAllItems()
	{
		// Snapshot first, because each Delete removes from Items. A delete cancelled through
		// RaiseItemDeleting leaves that item in place.
		Items.ToList().ForEach(opi => opi.Delete());
	}

	/// <summary>Registers an element collection property as referring to this option list.</summary>
	/// <param name="funcGetElements">The function that gets the referring element collection.</param>
	/// <param name="ptyi">The referring element collection property.</param>
	/// <param name="bIsMultivalued">Should be true iff the property is an option item collection, false iff it is a single option item.</param>
	internal virtual void AddReferringProperty(Func<IEnumerable<Element>> funcGetElements, PropertyInfo ptyi, bool bIsMultivalued)
	{
		ReferringProperties.Add((funcGetElements, ptyi, bIsMultivalued));
	}

	#endregion
}
