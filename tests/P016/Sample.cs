using System;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.Tests.P016;

/// <summary>
/// A small debate: Ann argues that taxes should rise because schools need money, Bob objects that
/// taxes hurt families, and Ann restates her premise. Four timed locutions linked by transitions,
/// four asserted propositions, an inference, a conflict and a rephrase with their forces, a
/// context (theme, position, two agents) and an ontology whose concepts the locutions denote.
/// </summary>
internal static class Sample
{
    internal const string Text = "Taxes should rise. Schools need money. Taxes hurt families. Schools really need money.";

    internal static ArgumentationModel Debate(bool bWithContextAndOntology = true)
    {
        var arm = new ArgumentationModel("Debate", "tester");
        arm.TextContent.Text = Text;
        arm.TextContent.Language = Language.English;
        Speaker ann = arm.AddNewSpeaker("Ann"), bob = arm.AddNewSpeaker("Bob");

        // Locutions are added out of text order; the model keeps them ordered by range.
        Locution l3 = Loc(arm, bob, "Taxes hurt families.", 6, 10);
        Locution l1 = Loc(arm, ann, "Taxes should rise.", 0, 3);
        Locution l2 = Loc(arm, ann, "Schools need money.", 3, 6);
        Locution l4 = Loc(arm, ann, "Schools really need money.", 10, 14);
        Transition t1 = arm.AddNewTransition(l1, l2), t2 = arm.AddNewTransition(l2, l3), t3 = arm.AddNewTransition(l3, l4);
        t1.Type = TransitionType.Adding;
        t2.Type = t3.Type = TransitionType.TurnTaking;

        Proposition p1 = Prop(arm, l1), p2 = Prop(arm, l2), p3 = Prop(arm, l3), p4 = Prop(arm, l4);
        Inference inf = arm.AddNewInference([p2], p1);
        arm.AddNewArguing(t1, inf).Type = ArguingType.Factual;
        Conflict cfl = arm.AddNewConflict(p3, p1);
        arm.AddNewDisagreeing(t2, cfl).Type = DisagreeingType.Full;
        Rephrase rph = arm.AddNewRephrase(p4, p2);
        rph.Type = RephraseType.Repetition;
        arm.AddNewAgreeing(t3, rph).Type = AgreeingType.Full;

        if (bWithContextAndOntology)
        {
            Context ctx = arm.CreateEmbeddedContext();
            Theme th = ctx.AddNewTheme("T1", "Tax");
            Position po = th.AddNewPosition("P1", "Raise taxes");
            ann.AddLinkedAgent(th.AddNewAgent("A1", "Left"));
            bob.AddLinkedAgent(th.AddNewAgent("A2", "Right"));
            foreach (Proposition prop in arm.Propositions)
                prop.LinkedTheme = th;
            p1.AddLinkedPositionAdherence(po, AdherenceDegree.StrongSupport);
            p2.AddLinkedPositionAdherence(po, AdherenceDegree.ModerateSupport);
            p3.AddLinkedPositionAdherence(po, AdherenceDegree.StrongOpposition);

            Ontology on = arm.CreateEmbeddedOntology();
            Category tax = on.AddNewCategory("Tax"), school = on.AddNewCategory("School"), money = on.AddNewCategory("Money");
            l1.AddNewDenotation("Taxes", tax);
            l2.AddNewDenotation("Schools", school);
            l2.AddNewDenotation("money", money);
            l3.AddNewDenotation("Taxes", tax);
            l4.AddNewDenotation("Schools", school);
            l4.AddNewDenotation("money", money);
        }
        return arm;
    }

    internal static Locution Loc(ArgumentationModel arm, Speaker sp, string strSentence, int iStart, int iEnd)
    {
        Locution loc = arm.AddNewLocution(sp, arm.TextContent.Text.FindFirstOccurrence(strSentence, true));
        loc.StartTime = TimeSpan.FromSeconds(iStart);
        loc.EndTime = TimeSpan.FromSeconds(iEnd);
        return loc;
    }

    /// <summary>A proposition of the locution's speaker, asserted in it.</summary>
    internal static Proposition Prop(ArgumentationModel arm, Locution loc)
    {
        Proposition prop = arm.AddNewProposition(loc.Speaker, loc.Content.TrimEnd('.'));
        arm.AddNewAsserting(loc, prop).Type = AssertingType.Literal;
        return prop;
    }

    internal static Proposition P(this ArgumentationModel arm, string strStart) =>
        arm.Propositions.Single(prop => prop.Content.StartsWith(strStart, StringComparison.Ordinal));

    internal static string TempFile(string strExt) =>
        Path.Combine(Path.GetTempPath(), "p016_" + Guid.NewGuid().ToString("N") + strExt);
}
