/*
 * A record pairing a document with one questionnaire response part, the document's degree of
 * adherence to it, and the text ranges supporting that judgment, exposing both as display strings.
 */
using System.Collections.Generic;

using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

using static Eldevia.LogosLink.ContextEngine.BetterEnums;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.PositionReasoning;

public record AgencyPositionReasoningRecord : PositionReasoningRecord
{
    internal AgencyPositionReasoningRecord(Document doc, ResponsePart rep, AdherenceDegree @add, IReadOnlyList<TextRange> trsSupporting)
        : base(doc)
    {
        ResponsePart = rep;
        AdherenceDegree = @add;
        SupportingTextRanges = trsSupporting;
    }

    public ResponsePart ResponsePart { get; }

    public AdherenceDegree AdherenceDegree { get; }
    
    /// <summary>
    /// Joins the owning question's key, the scope set text and the full response text with single
    /// spaces, e.g. key Q1 gives "Q1 &lt;scope&gt; &lt;response&gt;".
    /// </summary>
    public override string Element => ResponsePart.OwnerQuestion.Key + " " + ResponsePart.ScopeSetText + " " + ResponsePart.FullResponseText;

    /// <summary>
    /// Reports the display text that AdherenceDegreeEnum.AllItems holds for the stored degree, not
    /// the enum name.
    /// </summary>
    public override string Relationship => AdherenceDegreeEnum.AllItems[AdherenceDegree].Text;

    public IReadOnlyList<TextRange> SupportingTextRanges { get; }
}
