/*
 * Models an arguing act anchored on a transition, whose content is an inference held by the owning
 * model and whose Type is a checked enum value. The constructor sends the inference through the
 * Content setter, so creation and later edits use one check, and text search adds the type's
 * display text to the base match.
 */
using System;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine

{

	public class Arguing : TransitionAnchoredIllocutionaryForce

	{

		private ArguingType m_arty;

		private Inference m_infContent;



		internal Arguing(ArgumentationModel amOwner, int iId, Transition traAnchor, Inference infContent) : base(amOwner, iId,

			traAnchor)

		{

			// Assigning through the property instead of the field runs the same validation against
			// Owner.Inferences during construction.
			Content = infContent;

		}



		public ArguingType Type

		{

			get { return m_arty; }

			set

			{

				PropertyValidator.ValidatePropertyEnum("Type", value, true);



				m_arty = value;

			}

		}



		public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Arguing;



		public override string TypePrefix => "AR";



		public Inference Content

		{

			get { return m_infContent; }

			set

			{

				// The value is checked against the owner's Inferences collection before it is
				// stored.
				Validation.ValidatePropertyItem("Content", value, false, Owner.Inferences);



				m_infContent = value;

			}

		}



		public override ArgumentationRelation AbstractContent => Content;



		public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)

		{

			// Tries the base match first, then a case-insensitive substring search in the display
			// text that BetterEnums holds for the current Type.
			return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)

				   || BetterEnums.ArguingTypeEnum.AllItems[Type].Text.Contains(strText, StringComparison.OrdinalIgnoreCase);

		}

	}

}
