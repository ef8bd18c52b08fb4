/*
 * Models an agreeing act anchored on a transition, whose content is a rephrase held by the owning
 * model and whose Type is a checked enum value. The constructor sends the rephrase through the
 * Content setter, so creation and later edits use one check, and text search adds the type's
 * display text to the base match.
 */
using System;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine

{

	public class Agreeing : TransitionAnchoredIllocutionaryForce

	{

		private AgreeingType m_agty;

		private Rephrase m_rphContent;



		internal Agreeing(ArgumentationModel amOwner, int iId, Transition traAnchor, Rephrase rphContent) : base(amOwner, iId,

			traAnchor)

		{

			// Assigning through the property instead of the field runs the same validation against
			// Owner.Rephrases during construction.
			Content = rphContent;

		}



		public AgreeingType Type

		{

			get { return m_agty; }

			set

			{

				PropertyValidator.ValidatePropertyEnum("Type", value, true);



				m_agty = value;

			}

		}



		public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Agreeing;



		public override string TypePrefix => "AG";



		public Rephrase Content

		{

			get { return m_rphContent; }

			set

			{

				// The value is checked against the owner's Rephrases collection before it is
				// stored.
				Validation.ValidatePropertyItem("Content", value, false, Owner.Rephrases);



				m_rphContent = value;

			}

		}



		public override ArgumentationRelation AbstractContent => Content;



		public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)

		{

			// Tries the base match first, then a case-insensitive substring search in the display
			// text that BetterEnums holds for the current Type.
			return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)

				   || BetterEnums.AgreeingTypeEnum.AllItems[Type].Text.Contains(strText,

					   StringComparison.OrdinalIgnoreCase);

		}

	}

}
