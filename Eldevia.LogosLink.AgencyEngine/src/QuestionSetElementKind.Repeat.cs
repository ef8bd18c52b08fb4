/*
 * Uint-backed kinds of question set element with singular and plural display text, numbered from
 * 256 so none meets the agency model kinds at 16 to 19.
 */
using System.Collections.Generic;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.AgencyEngine
{
    public enum QuestionSetElementKind : uint
    {
        [BetterEnumItemInfo(Text = "Question Set Element", TextPlural = "Question Set Elements")]
        QuestionSetElement = 256u,
        /// <summary>
        /// Kinds step by 16 from 256: EntityList 272, QuestionGroup 288, Question 304.
        /// </summary>
        [BetterEnumItemInfo(Text = "Entity List", TextPlural = "Entity Lists")]
        EntityList = 272u,
        [BetterEnumItemInfo(Text = "Question Group", TextPlural = "Question Groups")]
        QuestionGroup = 288u,
        [BetterEnumItemInfo(Text = "Question", TextPlural = "Questions")]
        Question = 304u,
        /// <summary>
        /// The question sub-kinds follow Question as 304 + 1 to 304 + 4, giving 305 to 308.
        /// </summary>
        [BetterEnumItemInfo(Text = "Text Question", TextPlural = "Text Questions")]
        TextQuestion = 305u,
        [BetterEnumItemInfo(Text = "Itemised Question", TextPlural = "Itemised Questions")]
        ItemisedQuestion = 306u,
        [BetterEnumItemInfo(Text = "Option List Question", TextPlural = "Option List Questions")]
        OptionListQuestion = 307u,
        [BetterEnumItemInfo(Text = "Agent Question", TextPlural = "Agent Questions")]
        AgentQuestion = 308u,
    }
}
