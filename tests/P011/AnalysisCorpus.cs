/*
 * Builds a fixed corpus of two identical debates about raising taxes, with enough context,
 * ontology, argumentation and agency data for every analyser to produce predictable figures. The
 * constructor first creates the corpus-level reference elements. It then calls AddDebate twice and
 * saves the corpus. AddDebate derives each document's models from the corpus context and ontology.
 * Because of that, elements inside a model are looked up again by identifier or name rather than
 * reused by reference. Dispose releases the temporary corpus.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.OntologyEngine;
using ArmSpeaker = Eldevia.LogosLink.ArgumentationEngine.Speaker;

namespace Eldevia.Tests.P011
{
    /// <summary>
    /// A corpus of two debates on taxes. The corpus holds the reference context (theme T1, position
    /// P1, agents A1 "Left" and A2 "Right") and the reference ontology (categories Tax, School and
    /// Money). Each document has a text, an ontology that denotes the categories in it, an
    /// argumentation model (Ann for Left, Bob for Right) and an agency model whose speakers answer
    /// one question on P1.
    /// </summary>
    public sealed class AnalysisCorpus : IDisposable
    {
        /// <summary>
        /// Four sentences and 13 words. "money" appears twice and "Taxes" twice, which is what the
        /// analyser tests count on.
        /// </summary>
        public const string Text = "Taxes should rise. Schools need money. Taxes hurt families. Schools really need money.";

        public AnalysisCorpus()
        {
            // Temp is set by its property initializer before this body runs.
            Corpus cor = Temp.Corpus;
            Context cx = cor.CreateEmbeddedContext(CreateDatasetOfCorpusMode.Blank);
            Theme th = cx.AddNewTheme("T1", "Tax");
            Position = th.AddNewPosition("P1", "Raise taxes");
            Left = th.AddNewAgent("A1", "Left");
            Right = th.AddNewAgent("A2", "Right");
            // The categories added here are copied into each document ontology by AddDebate, where
            // Denote looks them up by name.
            Ontology onCorpus = cor.CreateEmbeddedOntology(CreateDatasetOfCorpusMode.Blank, PropagateDatasetOnCreationForCorpusMode.DoNotPropagate);
            foreach (string strName in new[] { "Tax", "School", "Money" })
                onCorpus.AddNewCategory(strName);
            Topic to = cor.AddNewTopic("Taxation");
            to.LinkedTheme = th;
            // The author is linked to Left and attached only to Debate 1, so author figures differ
            // between the two documents.
            Author au = cor.AddNewAuthor("Ada", "Lovelace");
            au.AddLinkedAgent(Left);

            // The dates fall in January and March 2020, leaving February empty for the monthly
            // evolution test. Debate 2 gets no author.
            Documents = new[] { AddDebate("Debate 1", new DateTime(2020, 1, 6), to, au), AddDebate("Debate 2", new DateTime(2020, 3, 2), to, null) };
            // Saves the corpus so that the analysers work from a stored corpus.
            cor.Persister.SaveCorpus();
        }

        internal TempCorpus Temp { get; } = new();

        public Corpus Corpus => Temp.Corpus;

        public Document[] Documents { get; }

        public Position Position { get; }

        public Agent Left { get; }

        public Agent Right { get; }

        /// <summary>
        /// au may be null, in which case the document gets no author.
        /// </summary>
        private Document AddDebate(string strTitle, DateTime dtInclusion, Topic to, Author au)
        {
            Document doc = Temp.AddTextDocument(strTitle, Text);
            doc.InclusionDate = dtInclusion;
            doc.PublicationDate = FuzzyDateTime.FromDate(dtInclusion);
            doc.AddTopic(to);
            if (au != null)
                doc.AddAuthor(au);
            // Debate 1 creates the label and Debate 2 finds and reuses it, so both documents share
            // one "Debates" label.
            doc.AddLabel(Corpus.FindLabel("Debates") ?? Corpus.AddNewLabel("Debates"));

            (Ontology on, _) = doc.CreateOntology(CreateDatasetOfDocumentMode.CopyFromCorpus, PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus);
            Denote(on, (str, con) => on.AddNewDenotation(str, con));
            doc.SetOntology(on);

            (ArgumentationModel arm, _) = doc.CreateArgumentationModel(PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus, PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument);
            Context cx = arm.EmbeddedContext;
            Position po = cx.Positions.Single();
            // The model's context is a copy, so its agents are found by identifier and are not the
            // corpus's Left and Right objects.
            ArmSpeaker ann = arm.AddNewSpeaker("Ann"), bob = arm.AddNewSpeaker("Bob");
            ann.AddLinkedAgent(cx.Agents.Single(ag => ag.Identifier == "A1"));
            bob.AddLinkedAgent(cx.Agents.Single(ag => ag.Identifier == "A2"));
            Proposition p1 = Assert(arm, ann, "Taxes should rise."), p2 = Assert(arm, ann, "Schools need money.");
            Proposition p3 = Assert(arm, bob, "Taxes hurt families."), p4 = Assert(arm, ann, "Schools really need money.");
            // p2 is the premise inferred into p1, p3 conflicts with p1, and p4 rephrases p2. These
            // links form the children that PositionReasoning gathers under p1.
            arm.AddNewInference([p2], p1);
            arm.AddNewConflict(p3, p1);
            arm.AddNewRephrase(p4, p2);
            foreach (Proposition prop in arm.Propositions)
                prop.LinkedTheme = cx.Themes.Single();
            // p4 gets no adherence of its own, so three propositions per debate carry one.
            p1.AddLinkedPositionAdherence(po, AdherenceDegree.StrongSupport);
            p2.AddLinkedPositionAdherence(po, AdherenceDegree.ModerateSupport);
            p3.AddLinkedPositionAdherence(po, AdherenceDegree.StrongOpposition);
            foreach (Locution loc in arm.Locutions)
                Denote(arm.EmbeddedOntology, (str, con) => { if (loc.Content.Contains(str)) loc.AddNewDenotation(str, con); });
            doc.SetArgumentationModel(arm);

            (AgencyModel aym, _) = doc.CreateAgencyModel(PropagateDatasetOnCreationForDocumentMode.PropagateFromCorpus, PropagateDatasetOnCreationForDocumentMode.PropagateFromDocument,
                PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate);
            Context cxAgency = aym.EmbeddedContext;
            // HasSubjectSpeakerScope makes the response below hold a part per speaker, which the
            // Single lookups then find.
            TextQuestion tq = aym.EmbeddedQuestionSet.AddNewQuestionGroup("G", "General").AddNewTextQuestion("Should taxes rise?");
            tq.HasSubjectSpeakerScope = true;
            var spLeft = aym.AddNewSpeaker("Lena");
            var spRight = aym.AddNewSpeaker("Rolf");
            spLeft.AddLinkedAgent(cxAgency.Agents.Single(ag => ag.Identifier == "A1"));
            spRight.AddLinkedAgent(cxAgency.Agents.Single(ag => ag.Identifier == "A2"));
            Response re = aym.AddNewResponse(tq);
            ResponsePart repLeft = re.ResponseParts.Single(rep => rep.SubjectSpeakerScope == spLeft);
            ResponsePart repRight = re.ResponseParts.Single(rep => rep.SubjectSpeakerScope == spRight);
            ((TextResponsePart)repLeft).ResponseText = "Yes.";
            ((TextResponsePart)repRight).ResponseText = "No.";
            repLeft.AddLinkedPositionAdherence(cxAgency.Positions.Single(), AdherenceDegree.StrongSupport);
            repRight.AddLinkedPositionAdherence(cxAgency.Positions.Single(), AdherenceDegree.StrongOpposition);
            // Start 0 and length 18 cover exactly "Taxes should rise.", the first sentence of
            // Text.
            repLeft.AddSupportingTextRange(TextRange.FromStartAndLength(0, 18));
            doc.SetAgencyModel(aym);
            return doc;
        }

        /// <summary>Calls the action for each word of the text that names one of the ontology's categories.</summary>
        private static void Denote(Ontology on, Action<string, Concept> act)
        {
            // Single throws unless the ontology has exactly one category with each name. The words
            // use the same casing as Text.
            act("Taxes", on.Categories.Single(ca => ca.Name == "Tax"));
            act("Schools", on.Categories.Single(ca => ca.Name == "School"));
            act("money", on.Categories.Single(ca => ca.Name == "Money"));
        }

        private static Proposition Assert(ArgumentationModel arm, ArmSpeaker sp, string strSentence)
        {
            // The locution spans the first place where the full sentence occurs in the model's
            // text.
            Locution loc = arm.AddNewLocution(sp, arm.TextContent.Text.FindFirstOccurrence(strSentence, true));
            // The trailing period is dropped, so propositions read "Taxes should rise" and not the
            // sentence as written.
            Proposition prop = arm.AddNewProposition(sp, strSentence.TrimEnd('.'));
            arm.AddNewAsserting(loc, prop).Type = AssertingType.Literal;
            return prop;
        }

        public void Dispose() => Temp.Dispose();
    }
}
