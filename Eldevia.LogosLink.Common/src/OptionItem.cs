using System.Reflection;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.Common;

/// <summary>Represents a single option.</summary>
public class OptionItem: Item
{
	#region Constructors

	/// <summary>Constructs a new option item.</summary>
	internal OptionItem(OptionList oplOwner, int iId, string strName): base(oplOwner.Owner, iId)
	{
		// Must be set before Name, because the Name setter validates against
		// OwnerOptionList.Items.
		OwnerOptionList = oplOwner;
		Name = strName;
		Description = string.Empty;
	}

	#endregion

	#region Underlying Fields and Properties

	private string? m_strName;

	private string? m_strDescription;

	private OptionList? m_oplOwner;

	#endregion

	#region Properties

	/// <summary>Gets or sets the name of this option.</summary>
	public string? Name
	{
		get => m_strName;
		set
		{
			// The name must be 1 to 128 characters and unique among the other items of the same
			// list, not across the whole dataset.
			PropertyValidator.ValidatePropertyStringUnique(nameof(Name), value, 1, Globals.NameMaxLength, OwnerOptionList!.Items.Where(opi => opi != this).Select(opi => opi.Name));
			m_strName = value;
		}
	}

	/// <summary>Gets or sets the description of this option.</summary>
	public string? Description
	{
		get => m_strDescription;
		set
		{
			PropertyValidator.ValidatePropertyString(nameof(Description), value, 0, Globals.DescriptionMaxLength);
			m_strDescription = value;
		}
	}

	/// <summary>Gets or sets the option list that this option belongs to.</summary>
	public virtual OptionList? OwnerOptionList
	{
		get => m_oplOwner;
		private set
		{
			Validation.ValidatePropertyItem(nameof(OwnerOptionList), value, false, Owner.OptionLists);
			m_oplOwner = value;
		}
	}

	#endregion

	#region Item Methods

	/// <summary>Gets the text that represents this item in the user interface.</summary>
	public override string SimpleText
	{
		get => Name!;
	}

	/// <inheritdoc/>
	public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
	{
		return
			base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
			Name!.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
			(bIncludeAllProperties && Description!.Contains(strText, StringComparison.OrdinalIgnoreCase));
	}

	#endregion

	#region Methods

	/// <summary>Enumerates all elements that reference this option item.</summary>
	/// <returns>A sequence of triples of (referring element, referring property, whether the property is multivalued).</returns>
	public IEnumerable<(Element e, PropertyInfo ptyi, bool bIsMultivalued)> GetElementsWithThisValue()
	{
		// for each referring property
		foreach((var funcGetElements, var ptyi, bool bIsMultivalued) in OwnerOptionList!.ReferringProperties)
		{
			// find all elements that refer to this option item
			if(bIsMultivalued)
				foreach(Element e in funcGetElements().Where(ce => ((ItemCollection<OptionItem>)ptyi.GetValue(ce)!).Contains(this)))
					yield return (e, ptyi, true);
			else
				foreach(Element e in funcGetElements().Where(ce => (OptionItem?)ptyi.GetValue(ce) == this))
					yield return (e, ptyi, false);
		}
	}

	/// <summary>Merges other option items in to this item, i.e. replaces all references to the former with references to this item and deletes the former.</summary>
	/// <param name="opis">The option items to merge in to this item.</param>
	public void Merge(IEnumerable<OptionItem> opis)
	{
		this.MergeItems(opis, OwnerOptionList!.Items);
	}

	/// <summary>Deletes this option item from the owner dataset.</summary>
	public void Delete()
	{
		// notify about to delete -> abort if cancelled
		if(!Owner.RaiseItemDeleting(this))
			return;
		// step through all referring elements
		foreach((Element e, PropertyInfo ptyi, bool bIsMultivalued) in GetElementsWithThisValue())
		{
			// remove (multivalued) or reset (singlevalued) the reference to this item
			if(bIsMultivalued)
				((ItemCollection<OptionItem>)ptyi.GetValue(e)!).Remove(Id);
			else
				ptyi.SetValue(e, null);
		}
		// delete item
		OwnerOptionList!.Items.Remove(Id);
		// Raised only after the references are cleared and the item is removed. A cancelled delete
		// changes nothing.
		Owner.RaiseItemDeleted(this);
	}

	/// <summary>
	/// The sources are snapshotted because deleting each one changes Items. References are moved
	/// before Delete so it finds none left to reset. If that delete is cancelled, the source item
	/// stays, but its references have already moved here.
	/// </summary>
	protected override void MergeItemsImpl<T>(IEnumerable<T> itsSources)
	{
		// step through all source items
		foreach(OptionItem opi in itsSources.Cast<OptionItem>().ToList())
		{
			// step through all references to that source item
			foreach((Element e, PropertyInfo ptyi, bool bIsMultivalued) in opi.GetElementsWithThisValue())
			{
				// replace source reference with reference to this item
				if(bIsMultivalued)
				{
					var itsList = (ItemCollection<OptionItem>)ptyi.GetValue(e)!;
					itsList.Remove(opi.Id);
					// An element that held both the source and this item ends up with a single
					// reference to this item.
					if(!itsList.Contains(this))
						itsList.Add(this);
				}
				else
					ptyi.SetValue(e, this);
			}
			// delete source item
			opi.Delete();
		}
	}

	#endregion
}
