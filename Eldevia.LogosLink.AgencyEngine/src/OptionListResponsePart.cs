/*
 * Records one scoped part of a response to an option-list question as a collection of chosen
 * option items. Items must come from the question's option list, and a single-choice question
 * admits at most one. Adding an item already present, or removing one that is absent, does
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine
{
    public class OptionListResponsePart : ResponsePart
    {
        public QuestionSetOptionItemCollection ResponseItems { get; } = new QuestionSetOptionItemCollection();


        internal OptionListResponsePart(
            Response reOwner,
            Speaker spSubjectSpeakerScope,
            Speaker spObjectSpeakerScope,
            Agent agObjectAgentScope,
            IEnumerable<Entity> eysObjectEntityScopes)
            : base(reOwner, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopes)
        {
        }


        public override string FullResponseText => DataConversion.MakeList(ResponseItems.Select(opi => opi.Name), " / ");
        public override bool IsBlank => ResponseItems.Count == 0;
        public new OptionListQuestion OwnerQuestion => (OptionListQuestion)OwnerResponse.TargetQuestion;


        public void AddResponseItem(OptionItem opiResponse)
        {
            Validation.ValidatePropertyOptionItem(nameof(opiResponse), opiResponse, false, OwnerQuestion.OptionList);

            // The limit is checked before the duplicate test, so adding again the one item already
            // chosen on a single-choice question throws instead of being ignored.
            if (ResponseItems.Count == 1 && !OwnerQuestion.AllowsMultiple)
            {
                throw new SemanticsException(
                    @"This response part already has an item, and the associated question does not allow multiple.");
            }

            if (ResponseItems.Contains(opiResponse))
            {
                return;
            }

            ResponseItems.Add(opiResponse);
        }

        public void RemoveResponseItem(OptionItem opiResponse)
        {
            if (!ResponseItems.Contains(opiResponse))
            {
                return;
            }

            ResponseItems.Remove(opiResponse);
        }

        public void RemoveAllResponseItems()
        {
            // Works on a copy, so removing items does not alter the collection being enumerated.
            ResponseItems.ToList().ForEach(RemoveResponseItem);
        }
    }
}
