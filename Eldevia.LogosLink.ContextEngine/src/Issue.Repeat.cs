using Eldevia.LogosLink.Common;




using Eldevia.Basics.DataProcessing;


namespace Eldevia.LogosLink.ContextEngine
{
	/// <summary>
	/// An issue in a context.
	/// </summary>
	public class Issue : ContextElement
	{
	#region -- Construction --

		/// <summary>
		/// Loads an existing issue.
		/// </summary>
		/// <param name="cxOwner">Owning context.</param>
		/// <param name="iId">Issue ID.</param>
		/// <param name="strIdentifier">Issue identifier.</param>
		/// <param name="strName">Issue question.</param>
		internal Issue(Context cxOwner, int iId, string strIdentifier, string strName) : 
			base(cxOwner, iId, strIdentifier)
		{
			// Question is assigned through its setter, so the length and uniqueness checks already
			// apply while loading.
			Question = strName;
			// Description starts empty, which the 0-4000 rule allows, so the field is never null
			// after construction.
			Description = string.Empty;
		}

	#endregion


	#region -- Properties --

		private string m_strQuestion;
		/// <summary>
		/// Issue question.
		/// </summary>
		/// <remarks>
		/// Constraints: 1-128 characters, must be unique in the context.
		/// </remarks>
		public string Question
		{
			get {return m_strQuestion;}
			set
			{
				// This issue is excluded from the comparison so re-setting its current question
				// does not count as a duplicate.
				PropertyValidator.ValidatePropertyStringUnique(nameof(Question), value, 1, 128,
					Owner.Issues.Where(isu => isu != this).Select(isu => isu.Question));

				m_strQuestion = value;
			}
		}

		private string m_strDescription;
		/// <summary>
		/// Issue description.
		/// </summary>
		/// <remarks>
		/// Constraints: 0-4000 characters.
		/// </remarks>
		public string Description
		{
			get {return m_strDescription;}
			set
			{
				PropertyValidator.ValidatePropertyString(nameof(Description), value, 0, 4000);

				m_strDescription = value;
			}
		}

	#endregion


	#region -- Access --

		/// <summary>
		/// Element kind (Issue).
		/// </summary>
		public override ContextElementKind ElementKind
		{
			get {return ContextElementKind.Issue;}
		}

		/// <summary>
		/// Item type prefix (IS).
		/// </summary>
		public override string TypePrefix
		{
			get {return "IS";}
		}


		// ------------------------

		/// <summary>
		/// Question.
		/// </summary>
		public override string SimpleText
		{
			get {return Question;}
		}


		// ------------------------

		/// <summary>
		/// Checks whether this item contains some text.
		/// </summary>
		/// <param name="strText">Text to find.</param>
		/// <param name="bIncludeAllProperties">Whether to compare text to all properties,
		/// including the description.</param>
		/// <param name="bIncludeRelatedItems">Whether to compare text to related items.</param>
		/// <returns>Whether main properties contain text.</returns>
		public override bool MatchesText(string strText, bool bIncludeAllProperties, 
			bool bIncludeRelatedItems)
		{
			// The description is searched only when all properties are requested; && binds tighter
			// than ||, so it only affects the last term.
			return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
				Question.Contains(strText, StringComparison.OrdinalIgnoreCase) ||
				bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase);
		}

	#endregion


	#region -- Operations --

		/// <summary>
		/// Deletes this issue from its owner.
		/// </summary>
		protected override void DeleteImpl()
		{
			// Deletion only removes the issue from the owner's list.
			Owner.Issues.Remove(this);
		}

	#endregion
	}
}
