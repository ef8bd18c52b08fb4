/*
 * Stores one scoped part of a response to an itemised question as a list of texts, shown through
 * MakeList with " / " as separator and blank only while the list is empty.
 */
using System.Collections.Generic;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine
{
    public class ItemisedResponsePart : ResponsePart
    {
        public List<string> ResponseTexts { get; } = new List<string>();


        internal ItemisedResponsePart(
            Response reOwner,
            Speaker spSubjectSpeakerScope,
            Speaker spObjectSpeakerScope,
            Agent agObjectAgentScope,
            IEnumerable<Entity> eysObjectEntityScopes)
            : base(reOwner, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopes)
        {
        }


        public override string FullResponseText => DataConversion.MakeList(ResponseTexts, " / ");
        public override bool IsBlank => ResponseTexts.Count == 0;
        /// <summary>
        /// Hides the base property; the cast throws InvalidCastException if the response targets
        /// any other question type.
        /// </summary>
        public new ItemisedQuestion OwnerQuestion => (ItemisedQuestion)OwnerResponse.TargetQuestion;
    }
}
