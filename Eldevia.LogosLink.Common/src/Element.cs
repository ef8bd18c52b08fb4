using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using System;
using System.Linq;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Represents an element of a <see cref="Dataset"/> instance.
	/// </summary>
	public abstract class Element : Item
	{
		/// <summary>
		/// Gets the prefix used for keys of elements of the concrete element implementation.
		/// </summary>
		public abstract string TypePrefix { get; }

		/// <summary>
		/// Initializes a new instance owned by the provided dataset.
		/// </summary>
		protected Element(Dataset dsOwner, int iId) : base(dsOwner, iId)
		{
			IsDeleted = false;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return $"{GetType().Name} [{Key}] {SimpleText}" + (IsDeleted ? " (deleted)" : string.Empty);
		}

		/// <summary>
		/// Gets a text identifier of the format {<see cref="TypePrefix"/>}{<see cref="Item.Id"/>}, e.g. 'c21'.
		/// </summary>
		public string Key => TypePrefix + Id.ToString();

		/// <summary>
		/// Returns <c>true</c> if the element is bookmarked for the currently logged-in user of the dataset, <c>false</c> otherwise.
		/// </summary>
		public bool IsBookmarkedByCurrent => Owner.GetBookmarkOfCurrentFor(this) != null;

		/// <summary>
		/// Returns <c>true</c> if the element is bookmarked by anyone else, <c>false</c> otherwise.
		/// </summary>
		public bool IsBookmarked => Owner.GetBookmarksFor(this).Any();

		/// <summary>
		/// Returns <c>true</c> if the element has comments by the currently logged-in user of the dataset, <c>false</c> otherwise.
		/// </summary>
		public bool IsCommentedByCurrent => Owner.GetCommentsOfCurrentFor(this).Any();

		/// <summary>
		/// Returns <c>true</c> if the element has comments by anyone, <c>false</c> otherwise.
		/// </summary>
		public bool IsCommented => Owner.GetCommentsFor(this).Any();

		/// <summary>
		/// Returns <c>true</c> if this element has been deleted from the dataset, <c>false</c> otherwise.
		/// </summary>
		public bool IsDeleted { get; protected set; }

		/// <inheritdoc />
		public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
		{
			// Also matches the key case-insensitively, so searching "C2" finds the element with
			// key "c21".
			return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || Key.Contains(strText, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Deletes references to itself (bookmark, comments) from <see cref="Dataset"/> instance with which the element is associated.
		/// </summary>
		public void DeleteElementReferences()
		{
			Owner.DeleteBookmarkOfCurrentFor(this);
			Owner.DeleteCommentsFor(this);
		}

		/// <summary>
		/// Deletes the element and its references.
		/// </summary>
		public void Delete()
		{
			// Repeated calls do nothing, so references are removed and events raised only once.
			if (IsDeleted)
				return;

			// With suppressed delete events, CanDelete and both events are skipped. References and
			// DeleteImpl still run.
			var bAreDeleteEventsSuppressed = Owner.ItemsWithSuppressedDeleteEvents.Contains(this);

			// The check and the deleting event come before any change, so a refused or cancelled
			// deletion leaves the element untouched. DeleteImpl then runs before IsDeleted is set,
			// so members guarded by EnsureIsNotDeleted can still be used there.
			if (!bAreDeleteEventsSuppressed)
			{
				// Check if deletion is possible
				var exP = CanDelete();

				if (exP != null)
				{
					throw exP;
				}

				// Raise delete event
				if (!Owner.RaiseItemDeleting(this))
					return;
			}

			// From parent dataset, delete all element references that are not part of the dataset proper
			DeleteElementReferences();

			// Perform deletion of element's own stuff
			DeleteImpl();

			// Element is marked for deletion when properly saved
			IsDeleted = true;

			// Raise delete event
			if (!bAreDeleteEventsSuppressed)
				Owner.RaiseItemDeleted(this);
		}

		/// <summary>
		/// Returns <c>null</c> if a deletion is possible <i>at this moment</i>, or an <see cref="Exception"/> instance
		/// if a deletion is currently not permissible (e.g. element is referenced by other elements).
		/// Derived classes may override this to implement deletion protection.
		/// </summary>
		protected virtual Exception? CanDelete()
		{
			return null;
		}
		
		/// <summary>
		/// Derived classes may implement the actual deletion algorithm in this method.
		/// The algorithm should only handle deletion of the element's own data; <see cref="Delete"/> takes care of
		/// references to the element.
		/// </summary>
		protected virtual void DeleteImpl()
		{
		}

		/// <summary>
		/// Throws an <see cref="InvalidOperationException"/> if this element has been deleted.
		/// </summary>
		protected void EnsureIsNotDeleted()
		{
			// Key is still available after deletion, so it can name the element in the message.
			if (IsDeleted)
				throw new InvalidOperationException("The element " + Key + " has been deleted.");
		}
	}
}
