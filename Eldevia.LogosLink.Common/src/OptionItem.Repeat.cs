using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eldevia.Basics.DataProcessing;


namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Provides support for a item containing settings for a project.
	/// </summary>
	/// <seealso cref="OptionList"/>
	public class OptionItem : Item
	{
		private string m_strName;
		private string m_strDescription;
		private OptionList m_oplOwner;

		internal OptionItem(OptionList oplOwner, int iId, string strName):
			base(oplOwner.Owner, iId)
		{
			// The field is set before the validating setter runs, because validation of Name reads
			// OwnerOptionList.
			m_oplOwner = oplOwner;
			OwnerOptionList = oplOwner;
			// Set directly first so the field is never null if a later step throws; the Name
			// setter then checks length 1 to 128 and uniqueness against the other items of the
			// list.
			m_strName = strName;
			Name = strName;
			m_strDescription = string.Empty;
			Description = string.Empty;
		}

		/// <summary>
		/// Gets or sets the name of the option.
		/// </summary>
		public string Name
		{
			get => m_strName;
			set
			{
				// Uniqueness here is checked with the validator's own comparison, whereas FindItem
				// matches names case-insensitively.
				PropertyValidator.ValidatePropertyStringUnique("Name", value, 1, 128, 
					OwnerOptionList.Items.Where(opi => opi != this).Select(opi => opi.Name));
				m_strName = value;
			}
		}

		/// <summary>
		/// Gets or sets the description of the option.
		/// </summary>
		public string Description
		{
			get => m_strDescription;
			set
			{
				PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);
				m_strDescription = value;
			}
		}

		/// <summary>
		/// Gets the name property.
		/// </summary>
		public override string SimpleText => Name;

		/// <summary>
		/// gets or sets a reference to the option list that owns the item.
		/// </summary>
		public virtual OptionList OwnerOptionList
		{
			get => m_oplOwner;
			private set
			{
				Validation.ValidatePropertyItem("OwnerOptionList", value, false, Owner.OptionLists);
				m_oplOwner = value;
			}
		}

		/// <summary>
		/// Searches the item for a particular text.
		/// </summary>
		/// <param name="strText">The text to be searched.</param>
		/// <param name="bIncludeAllProperties">Specifies if all properties shall be searched.</param>
		/// <param name="bIncludeRelatedItems">Specifies if related items shall be searched, too.</param>
		/// <returns><c>True</c> if the text is found, otherwise, <c>false</c>.</returns>
		public override bool MatchesText(string strText, bool bIncludeAllProperties,
			bool bIncludeRelatedItems)
		{
			return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
				|| Name.Contains(strText, StringComparison.OrdinalIgnoreCase)
				|| (bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Gets all elements with a property pointing to this object.
		/// </summary>
		/// <returns>A list of tuples of a containing element, a property info describing the property, a flag whether the property pointing to the item is multi- or single-valued.</returns>
		public IEnumerable<(Element, PropertyInfo, bool)> GetElementsWithThisValue()
		{
			// Only properties registered on the owning list through AddReferringProperty are
			// searched; an unregistered reference would be left pointing at a deleted item.
			foreach(var tu in OwnerOptionList.ReferringProperties)
			{
				if(tu.IsMultivalued)
				{
					// Multi-valued properties must hold an ItemCollection<OptionItem>,
					// single-valued ones an OptionItem, or these casts throw.
					foreach(var ce in tu.Getter().Where(ce => ((ItemCollection<OptionItem>)tu.PropertyInfo.GetValue(ce)).Contains(this)))
					{
						yield return (ce, tu.PropertyInfo, true);
					}
					continue;
				}
				foreach(var ce in tu.Getter().Where(ce => (OptionItem)tu.PropertyInfo.GetValue(ce) == this))
				{
					yield return (ce, tu.PropertyInfo, false);
				}
			}
		}

		/// <summary>
		/// Merges the option item into the list of given option items, referring to this item instead.
		/// </summary>
		/// <param name="opis">The list of option items whose denominated values are to refer to this object instead.</param>
		public void Merge(IEnumerable<OptionItem> opis)
		{
			MergeItems(opis, OwnerOptionList.Items);
		}

		/// <summary>
		/// Deletes the option item and removes it from all linked item.
		/// </summary>
		public void Delete()
		{
			// Listeners may veto deletion, in which case references and the list entry stay
			// untouched.
			if(!Owner.RaiseItemDeleting(this))
			{
				return;
			}
			// References are cleared before the item leaves the list, so no element is left
			// holding a removed item.
			foreach((var ce, var pti, var bIsMultivalued) in GetElementsWithThisValue())
			{
				if(bIsMultivalued)
				{
					((ItemCollection<OptionItem>)pti.GetValue(ce)).Remove(Id);
				}
				else
				{
					pti.SetValue(ce, null);
				}
			}
			OwnerOptionList.Items.Remove(Id);
			Owner.RaiseItemDeleted(this);
		}

		/// <summary>
		/// Merges the values from several items into this object, removing the other items from the dataset and
		/// redirecting all references from those items to this target.
		/// </summary>
		/// <typeparam name="T">The type of the item.</typeparam>
		/// <param name="itsSources">The source items whose values will be merged into this one.</param>
		protected override void MergeItemsImpl<T>(IEnumerable<T> itsSources)
		{
			// The sources are copied first because each Delete removes an item from the collection
			// that may be enumerated.
			foreach(var opiOther in itsSources.Cast<OptionItem>().ToList())
			{
				foreach((var ce, var pti, var bIsMultivalued) in opiOther.GetElementsWithThisValue())
				{
					if(bIsMultivalued)
					{
						var ts = (ItemCollection<OptionItem>)pti.GetValue(ce);
						ts.Remove(opiOther.Id);
						// Avoids a duplicate when an element already referred to both this item
						// and the merged one.
						if(!ts.Contains(this))
						{
							ts.Add(this);
						}
					}
					else
					{
						pti.SetValue(ce, this);
					}
				}
				// By now the source has no references left, so Delete only removes it and raises
				// the events.
				opiOther.Delete();
			}
		}
	}
}
