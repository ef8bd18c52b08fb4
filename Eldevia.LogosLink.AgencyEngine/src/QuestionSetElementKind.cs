using System.Collections.Generic;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
    /// <summary>
    /// All members carry bit 256. The multiples of 16 pick entity list (272), group (288) or
    /// question (304), and question subtypes add 1 to 4 to 304. Masking with 0xFFF0 therefore maps
    /// every subtype to Question, e.g. 308 becomes 304.
    /// </summary>
    public enum QuestionSetElementKind : uint
    //   Represents the various kinds of elements of a question set as flags that can be combined with each other.
    {
        [BetterEnumItemInfo(Text = "Question Set Element", TextPlural = "Question Set Elements")]
        QuestionSetElement = (1u << 8),     // = 256; Special value for denoting all elements of question sets
        [BetterEnumItemInfo(Text = "Entity List", TextPlural = "Entity Lists")]
        EntityList = QuestionSetElement + (1u << 4),       // = 272; Corresponds to items of type EntityList
        [BetterEnumItemInfo(Text = "Question Group", TextPlural = "Question Groups")]
        QuestionGroup = QuestionSetElement + (2u << 4),       // = 288; Corresponds to items of type QuestionGroup
        [BetterEnumItemInfo(Text = "Question", TextPlural = "Questions")]
        Question = QuestionSetElement + (3u << 4),      // = 304; Special value for denoting all elements of type Question
        [BetterEnumItemInfo(Text = "Text Question", TextPlural = "Text Questions")]
        TextQuestion = Question + 1,       // = 305; Corresponds to items of type TextQuestion
        [BetterEnumItemInfo(Text = "Itemised Question", TextPlural = "Itemised Questions")]
        ItemisedQuestion = Question + (1u << 1),       // = 306; Corresponds to items of type ItemisedQuestion
        [BetterEnumItemInfo(Text = "Option List Question", TextPlural = "Option List Questions")]
        OptionListQuestion = Question + 3,       // = 307; Corresponds to items of type OptionListQuestion
        [BetterEnumItemInfo(Text = "Agent Question", TextPlural = "Agent Questions")]
        AgentQuestion = Question + (1u << 2),       // = 308; Corresponds to items of type AgentQuestion
    } //QuestionSetElementKind
} //namespace Eldevia.LogosLink.AgencyEngine
