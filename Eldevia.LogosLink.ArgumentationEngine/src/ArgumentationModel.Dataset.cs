using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine.DiscourseParsing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using static Eldevia.Basics.DataProcessing.DataConversion;

namespace Eldevia.LogosLink.ArgumentationEngine
{
    /// <summary>
    /// Represents an argumentation model: a discourse (speakers, locutions and transitions) over a
    /// text, the argumentation put forward in it (propositions, inferences, conflicts and
    /// rephrases) and the illocutionary forces that tie the two together.
    /// </summary>
    public class ArgumentationModel : Dataset, IContainsText, ITeamProvider, IDatasetProvider, IContextProvider, IOntologyProvider
    {
        #region Private fields

        private TextContent m_tcText;
        private IgnoreTextTokens m_itt = new();
        private Context? m_ctxEmbedded;
        private Ontology? m_onEmbedded;

        #endregion

        #region Construction

        /// <summary>
        /// Initialises a new, empty argumentation model with an embedded team for the user.
        /// </summary>
        /// <param name="strName">The initial name for this dataset.</param>
        /// <param name="strUserName">The current user who has write access.</param>
        /// <param name="edsoi">If not null, defines this dataset as an embedded dataset owned by another dataset.</param>
        public ArgumentationModel(string strName, string strUserName, EmbeddedDatasetOwnerInfo? edsoi = null)
          : base(strName, edsoi)
        {
            TextContent = new(this);
            CreateDefaultSession(strUserName);
            RecordCreationDetails();
            EmbeddedTeam = new(TruncateText($"Team for {Name}", 128), Session.UserName,
              new EmbeddedDatasetOwnerInfo(this));
        }

        /// <summary>
        /// Used when loading: no creation details are recorded and no team is created. The team,
        /// context and ontology are supplied through the internal setters.
        /// </summary>
        internal ArgumentationModel(DatasetDetails dsd, string strUserName, EmbeddedDatasetOwnerInfo? edsoi = null)
          : base(dsd, edsoi)
        {
            TextContent = new(this);
            CreateDefaultSession(strUserName);
        }

        #endregion

        #region Events

        public event EventHandler? TextContentChanged;

        public event EventHandler? TextReadOnlyChanged;

        public event EventHandler? TextChanged;

        public event EventHandler? LanguageChanged;

        private void WireUpTextContentEvents()
        {
            // Forwarded events carry this model as sender, not the text content.
            TextContent.TextChanged += (_, _) => TextChanged?.Invoke(this, EventArgs.Empty);
            TextContent.LanguageChanged += (_, _) => LanguageChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Dataset overrides

        public override DatasetKind Kind => DatasetKind.ArgumentationModel;

        /// <summary>
        /// Gets all elements of this model.
        /// </summary>
        public override ElementCollection<Element> Elements => new(ArgumentationModelElements);

        /// <summary>
        /// Argumentation model elements carry no identifiers.
        /// </summary>
        protected override IEnumerable<string> AllIdentifiers => [];

        #endregion

        #region Text

        /// <summary>
        /// Gets the text of the discourse.
        /// </summary>
        public TextContent TextContent
        {
            get => m_tcText;
            private set
            {
                m_tcText = value;
                // The read-only and read-write switches replace the object, so forwarding is wired
                // again on every replacement.
                WireUpTextContentEvents();
            }
        }

        /// <summary>
        /// Gets or sets the tokens that delimit text to be ignored when parsing.
        /// </summary>
        public IgnoreTextTokens IgnoreTextTokens
        {
            get => m_itt;
            set
            {
                PropertyValidator.ValidatePropertyObject(nameof(IgnoreTextTokens), value, false);
                m_itt = value;
            }
        }

        /// <summary>
        /// Gets or sets whether locution ranges may be changed without checking them against
        /// embedded and reported locutions, as when all ranges are shifted at once.
        /// </summary>
        public bool AllowBulkRangeUpdates { get; set; }

        #endregion

        #region Embedded datasets

        /// <summary>
        /// Gets the team embedded within this model.
        /// </summary>
        public Team EmbeddedTeam { get; internal set; }

        /// <summary>
        /// Gets the total worked time of the embedded team.
        /// </summary>
        public TimeSpan TotalWorkedTime => EmbeddedTeam.TotalWorkedTime;

        /// <summary>
        /// Gets the context embedded within this model, or null.
        /// </summary>
        public Context? EmbeddedContext
        {
            get => m_ctxEmbedded;
            internal set
            {
                m_ctxEmbedded = value;
                // Removing a theme, position or agent from the context also removes the links to
                // it from propositions and speakers.
                m_ctxEmbedded?.ItemDeleting += EmbeddedContext_ItemDeleting;
            }
        }

        /// <summary>
        /// Gets the ontology embedded within this model, or null. Denotations need one.
        /// </summary>
        public Ontology? EmbeddedOntology
        {
            get => m_onEmbedded;
            internal set
            {
                m_onEmbedded = value;
                // Removing a concept also removes the denotations that target it.
                m_onEmbedded?.ItemDeleting += EmbeddedOntology_ItemDeleting;
            }
        }

        #endregion

        #region Element collections

        /// <summary>
        /// Gets the speakers.
        /// </summary>
        public ArgumentationModelElementCollection<Speaker> Speakers { get; } = new();

        /// <summary>
        /// Gets the locutions, in the order of their text ranges.
        /// </summary>
        public OrderedArgumentationModelElementCollection<Locution> Locutions { get; } = new();

        /// <summary>
        /// Gets the transitions.
        /// </summary>
        public ArgumentationModelElementCollection<Transition> Transitions { get; } = new();

        /// <summary>
        /// Gets the propositions.
        /// </summary>
        public ArgumentationModelElementCollection<Proposition> Propositions { get; } = new();

        /// <summary>
        /// Gets the inferences.
        /// </summary>
        public ArgumentationModelElementCollection<Inference> Inferences { get; } = new();

        /// <summary>
        /// Gets the conflicts.
        /// </summary>
        public ArgumentationModelElementCollection<Conflict> Conflicts { get; } = new();

        /// <summary>
        /// Gets the rephrases.
        /// </summary>
        public ArgumentationModelElementCollection<Rephrase> Rephrases { get; } = new();

        /// <summary>
        /// Gets the illocutionary forces anchored in locutions.
        /// </summary>
        public ArgumentationModelElementCollection<LocutionAnchoredIllocutionaryForce> LocutionAnchoredIllocutionaryForces { get; } = new();

        /// <summary>
        /// Gets the illocutionary forces anchored in transitions.
        /// </summary>
        public ArgumentationModelElementCollection<TransitionAnchoredIllocutionaryForce> TransitionAnchoredIllocutionaryForces { get; } = new();

        // The collections below are built anew on each access.

        public ArgumentationModelElementCollection<Asserting> Assertings => new(LocutionAnchoredIllocutionaryForces.OfType<Asserting>());

        public ArgumentationModelElementCollection<Questioning> Questionings => new(LocutionAnchoredIllocutionaryForces.OfType<Questioning>());

        public ArgumentationModelElementCollection<Challenging> Challengings => new(LocutionAnchoredIllocutionaryForces.OfType<Challenging>());

        public ArgumentationModelElementCollection<PopularConceding> PopularConcedings => new(LocutionAnchoredIllocutionaryForces.OfType<PopularConceding>());

        public ArgumentationModelElementCollection<Directing> Directings => new(LocutionAnchoredIllocutionaryForces.OfType<Directing>());

        public ArgumentationModelElementCollection<Declaring> Declarings => new(LocutionAnchoredIllocutionaryForces.OfType<Declaring>());

        public ArgumentationModelElementCollection<Arguing> Arguings => new(TransitionAnchoredIllocutionaryForces.OfType<Arguing>());

        public ArgumentationModelElementCollection<Agreeing> Agreeings => new(TransitionAnchoredIllocutionaryForces.OfType<Agreeing>());

        public ArgumentationModelElementCollection<Disagreeing> Disagreeings => new(TransitionAnchoredIllocutionaryForces.OfType<Disagreeing>());

        public ArgumentationModelElementCollection<Restating> Restatings => new(TransitionAnchoredIllocutionaryForces.OfType<Restating>());

        /// <summary>
        /// Gets the locution-anchored and then the transition-anchored illocutionary forces.
        /// </summary>
        public ArgumentationModelElementCollection<IllocutionaryForce> IllocutionaryForces =>
          new(LocutionAnchoredIllocutionaryForces.Cast<IllocutionaryForce>().Concat(TransitionAnchoredIllocutionaryForces));

        /// <summary>
        /// Gets the locutions and then the transitions.
        /// </summary>
        public ArgumentationModelElementCollection<DiscourseElement> DiscourseElements =>
          new(Locutions.Cast<DiscourseElement>().Concat(Transitions));

        /// <summary>
        /// Gets the denotations of all locutions.
        /// </summary>
        public ArgumentationModelElementCollection<Denotation> Denotations =>
          new(Locutions.SelectMany(loc => loc.Denotations));

        /// <summary>
        /// Gets the inferences, conflicts and rephrases.
        /// </summary>
        public ArgumentationModelElementCollection<ArgumentationRelation> ArgumentationRelations =>
          new(Inferences.Cast<ArgumentationRelation>().Concat(Conflicts).Concat(Rephrases));

        /// <summary>
        /// Gets the propositions and then the argumentation relations.
        /// </summary>
        public ArgumentationModelElementCollection<ArgumentationElement> ArgumentationElements =>
          new(Propositions.Cast<ArgumentationElement>().Concat(ArgumentationRelations));

        /// <summary>
        /// Gets all elements of the model.
        /// </summary>
        public ArgumentationModelElementCollection<ArgumentationModelElement> ArgumentationModelElements =>
          new(Speakers.Cast<ArgumentationModelElement>().Concat(DiscourseElements).Concat(Denotations)
            .Concat(ArgumentationElements).Concat(IllocutionaryForces));

        #endregion

        #region Discourse

        /// <summary>
        /// Gets whether every locution has a start and an end time, and there is at least one.
        /// </summary>
        public bool IsUsingTimeStamps =>
          Locutions.Count > 0 && Locutions.All(loc => loc.StartTime != null && loc.EndTime != null);

        /// <summary>
        /// Gets the time from the start of the first locution to the latest end, or null when
        /// <see cref="IsUsingTimeStamps"/> is false.
        /// </summary>
        public TimeSpan? DiscourseDuration =>
          IsUsingTimeStamps ? Locutions.Max(loc => loc.EndTime) - Locutions.GetByIndex(1).StartTime : null;

        /// <summary>
        /// Parses a range of the text into speakers, locutions, transitions and propositions.
        /// </summary>
        public void ParseDiscourse(TextRange tr, string strFormatSpec, DiscourseParseOptions dpop)
        {
            new DiscourseParser(this).ParseDiscourse(tr, strFormatSpec, dpop);
        }

        /// <summary>
        /// Finds a speaker by name, ignoring case, or returns null.
        /// </summary>
        public Speaker? FindSpeaker(string strName) =>
          Speakers.FirstOrDefault(sp => sp.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));

        public Speaker AddNewSpeaker(string strName)
        {
            Speaker sp = LoadSpeaker(GetNewId(), strName);
            RaiseItemCreated(sp);
            return sp;
        }

        internal Speaker LoadSpeaker(int iId, string strName)
        {
            Speaker sp = new(this, iId, strName);
            Speakers.Add(sp);
            return sp;
        }

        /// <summary>
        /// Adds a locution at the place its range takes among the others. The text becomes
        /// read-only, since the range now refers to it.
        /// </summary>
        public Locution AddNewLocution(Speaker sp, TextRange tr)
        {
            Locution loc = LoadLocution(GetNewId(), sp, tr);
            MakeTextContextReadOnly();
            RaiseItemCreated(loc);
            return loc;
        }

        internal Locution LoadLocution(int iId, Speaker sp, TextRange tr)
        {
            Locution loc = new(this, iId, sp, tr);
            Locutions.Add(loc, loc.CalculateIndex());
            return loc;
        }

        public Transition AddNewTransition(Locution locInitial, IEnumerable<Locution> locsFinal)
        {
            Transition tra = LoadTransition(GetNewId(), locInitial, locsFinal);
            RaiseItemCreated(tra);
            return tra;
        }

        public Transition AddNewTransition(Locution locInitial, Locution locFinal) =>
          AddNewTransition(locInitial, [locFinal]);

        internal Transition LoadTransition(int iId, Locution locInitial, IEnumerable<Locution> locsFinal)
        {
            Transition tra = new(this, iId, locInitial, locsFinal);
            Transitions.Add(tra);
            locInitial.OutgoingTransitions.Add(tra);
            tra.FinalLocutions.ForEach(loc => loc.IncomingTransition = tra);
            return tra;
        }

        /// <summary>
        /// Throws if the locution has denotations, which would not survive a change of its range.
        /// </summary>
        public static void EnsureLocutionHasNoDenotations(Locution loc)
        {
            if (loc.Denotations.Count > 0)
                throw new SemanticsException($"Locution {loc.Key} has denotations, which must be deleted first.");
        }

        #endregion

        #region Argumentation

        public Proposition AddNewProposition(Speaker sp, string strContent)
        {
            Proposition prop = LoadProposition(GetNewId(), sp, strContent);
            RaiseItemCreated(prop);
            return prop;
        }

        internal Proposition LoadProposition(int iId, Speaker sp, string strContent)
        {
            Proposition prop = new(this, iId, sp, strContent);
            Propositions.Add(prop);
            return prop;
        }

        public Inference AddNewInference(IEnumerable<Proposition> propsPremises, Proposition propConclusion)
        {
            Inference inf = LoadInference(GetNewId(), propsPremises, propConclusion);
            RaiseItemCreated(inf);
            return inf;
        }

        internal Inference LoadInference(int iId, IEnumerable<Proposition> propsPremises, Proposition propConclusion)
        {
            Inference inf = new(this, iId, propsPremises, propConclusion);
            Inferences.Add(inf);
            inf.Premises.ForEach(prop => prop.OutgoingArgumentationRelations.Add(inf));
            propConclusion.IncomingArgumentationRelations.Add(inf);
            return inf;
        }

        public Conflict AddNewConflict(Proposition propSource, ArgumentationElement areTarget)
        {
            Conflict cfl = LoadConflict(GetNewId(), propSource, areTarget);
            RaiseItemCreated(cfl);
            return cfl;
        }

        internal Conflict LoadConflict(int iId, Proposition propSource, ArgumentationElement areTarget)
        {
            Conflict cfl = new(this, iId, propSource, areTarget);
            Conflicts.Add(cfl);
            propSource.OutgoingArgumentationRelations.Add(cfl);
            areTarget.IncomingArgumentationRelations.Add(cfl);
            return cfl;
        }

        public Rephrase AddNewRephrase(Proposition propSource, Proposition propTarget)
        {
            Rephrase rph = LoadRephrase(GetNewId(), propSource, propTarget);
            RaiseItemCreated(rph);
            return rph;
        }

        internal Rephrase LoadRephrase(int iId, Proposition propSource, Proposition propTarget)
        {
            Rephrase rph = new(this, iId, propSource, propTarget);
            Rephrases.Add(rph);
            propSource.OutgoingArgumentationRelations.Add(rph);
            propTarget.IncomingArgumentationRelations.Add(rph);
            return rph;
        }

        /// <summary>
        /// Gets the propositions by linked theme. Themes without propositions are absent.
        /// </summary>
        public IReadOnlyDictionary<Theme, IReadOnlyList<Proposition>> GetPropositionsByLinkedTheme() =>
          Propositions.Where(prop => prop.LinkedTheme != null).GroupBy(prop => prop.LinkedTheme!)
            .ToDictionary(grp => grp.Key, grp => (IReadOnlyList<Proposition>)grp.ToList());

        /// <summary>
        /// Gets the propositions by linked position. Positions without propositions are absent.
        /// </summary>
        public IReadOnlyDictionary<Position, IReadOnlyList<Proposition>> GetPropositionsByLinkedPosition() =>
          Propositions.SelectMany(prop => prop.LinkedPositionAdherences, (prop, ad) => (ad.Position, prop))
            .GroupBy(tu => tu.Position, tu => tu.prop)
            .ToDictionary(grp => grp.Key, grp => (IReadOnlyList<Proposition>)grp.ToList());

        #endregion

        #region Illocutionary forces

        public Asserting AddNewAsserting(Locution locAnchor, Proposition propContent) =>
          AddNew(LoadAsserting(GetNewId(), locAnchor, propContent));

        internal Asserting LoadAsserting(int iId, Locution locAnchor, Proposition propContent) =>
          Anchor(new Asserting(this, iId, locAnchor, propContent));

        public Questioning AddNewQuestioning(Locution locAnchor, Proposition propContent) =>
          AddNew(LoadQuestioning(GetNewId(), locAnchor, propContent));

        internal Questioning LoadQuestioning(int iId, Locution locAnchor, Proposition propContent) =>
          Anchor(new Questioning(this, iId, locAnchor, propContent));

        public Challenging AddNewChallenging(Locution locAnchor, Proposition propContent) =>
          AddNew(LoadChallenging(GetNewId(), locAnchor, propContent));

        internal Challenging LoadChallenging(int iId, Locution locAnchor, Proposition propContent) =>
          Anchor(new Challenging(this, iId, locAnchor, propContent));

        public PopularConceding AddNewPopularConceding(Locution locAnchor, Proposition propContent) =>
          AddNew(LoadPopularConceding(GetNewId(), locAnchor, propContent));

        internal PopularConceding LoadPopularConceding(int iId, Locution locAnchor, Proposition propContent) =>
          Anchor(new PopularConceding(this, iId, locAnchor, propContent));

        public Directing AddNewDirecting(Locution locAnchor, Proposition propContent) =>
          AddNew(LoadDirecting(GetNewId(), locAnchor, propContent));

        internal Directing LoadDirecting(int iId, Locution locAnchor, Proposition propContent) =>
          Anchor(new Directing(this, iId, locAnchor, propContent));

        public Declaring AddNewDeclaring(Locution locAnchor, Proposition propContent) =>
          AddNew(LoadDeclaring(GetNewId(), locAnchor, propContent));

        internal Declaring LoadDeclaring(int iId, Locution locAnchor, Proposition propContent) =>
          Anchor(new Declaring(this, iId, locAnchor, propContent));

        public Arguing AddNewArguing(Transition traAnchor, Inference infContent) =>
          AddNew(LoadArguing(GetNewId(), traAnchor, infContent));

        internal Arguing LoadArguing(int iId, Transition traAnchor, Inference infContent) =>
          Anchor(new Arguing(this, iId, traAnchor, infContent));

        public Agreeing AddNewAgreeing(Transition traAnchor, Rephrase rphContent) =>
          AddNew(LoadAgreeing(GetNewId(), traAnchor, rphContent));

        internal Agreeing LoadAgreeing(int iId, Transition traAnchor, Rephrase rphContent) =>
          Anchor(new Agreeing(this, iId, traAnchor, rphContent));

        public Disagreeing AddNewDisagreeing(Transition traAnchor, Conflict cflContent) =>
          AddNew(LoadDisagreeing(GetNewId(), traAnchor, cflContent));

        internal Disagreeing LoadDisagreeing(int iId, Transition traAnchor, Conflict cflContent) =>
          Anchor(new Disagreeing(this, iId, traAnchor, cflContent));

        public Restating AddNewRestating(Transition traAnchor, Rephrase rphContent) =>
          AddNew(LoadRestating(GetNewId(), traAnchor, rphContent));

        internal Restating LoadRestating(int iId, Transition traAnchor, Rephrase rphContent) =>
          Anchor(new Restating(this, iId, traAnchor, rphContent));

        private T AddNew<T>(T e) where T : Element
        {
            RaiseItemCreated(e);
            return e;
        }

        /// <summary>
        /// Registers a force with its locution and its proposition, which may have only one.
        /// </summary>
        private T Anchor<T>(T lifo) where T : LocutionAnchoredIllocutionaryForce
        {
            if (lifo.Content.IncomingIllocutionaryForce != null)
                throw new SemanticsException($"Proposition {lifo.Content.Key} already has an incoming illocutionary force.");

            LocutionAnchoredIllocutionaryForces.Add(lifo);
            lifo.Anchor.OutgoingIllocutionaryForces.Add(lifo);
            lifo.Content.IncomingIllocutionaryForce = lifo;
            return lifo;
        }

        /// <summary>
        /// Registers a force with its transition and its relation, which may have only one.
        /// </summary>
        private T Anchor<T>(T tifo, ArgumentationRelation arel) where T : TransitionAnchoredIllocutionaryForce
        {
            if (arel.IncomingIllocutionaryForce != null)
                throw new SemanticsException($"Argumentation relation {arel.Key} already has an incoming illocutionary force.");

            TransitionAnchoredIllocutionaryForces.Add(tifo);
            tifo.Anchor.OutgoingIllocutionaryForces.Add(tifo);
            arel.IncomingIllocutionaryForce = tifo;
            return tifo;
        }

        private Arguing Anchor(Arguing ar) => Anchor(ar, ar.Content);

        private Agreeing Anchor(Agreeing ag) => Anchor(ag, ag.Content);

        private Disagreeing Anchor(Disagreeing dg) => Anchor(dg, dg.Content);

        private Restating Anchor(Restating rs) => Anchor(rs, rs.Content);

        #endregion

        #region Team, context and ontology

        /// <summary>
        /// Merges the team of this model into the teams of the embedded context and ontology.
        /// </summary>
        /// <param name="bRecurseDatasets">Whether the ontology passes the team on to its own context.</param>
        public IReadOnlyList<CopyMessage> PropagateEmbeddedTeam(bool bRecurseDatasets)
        {
            List<CopyMessage> lstCopies = [];

            if (EmbeddedContext != null)
                lstCopies.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedContext.EmbeddedTeam, false));

            if (EmbeddedOntology != null)
            {
                lstCopies.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedOntology.EmbeddedTeam, false));

                if (bRecurseDatasets)
                    lstCopies.AddRange(EmbeddedOntology.PropagateEmbeddedTeam());
            }

            return lstCopies;
        }

        /// <summary>
        /// Creates and embeds an empty context, replacing any existing one.
        /// </summary>
        public Context CreateEmbeddedContext()
        {
            Context ctx = new(TruncateText($"Context for {Name}", 128), Session.UserName, new EmbeddedDatasetOwnerInfo(this));
            EmbeddedContext = ctx;
            return ctx;
        }

        /// <summary>
        /// Creates and embeds a context with the content of a context file. The file is read first,
        /// so a failed read leaves the current context in place.
        /// </summary>
        public Context InsertEmbeddedContext(string strFilename)
        {
            Context ctxSource = new ContextPersister(Session.UserName).LoadContext(strFilename).Dataset;
            Context ctxTarget = CreateEmbeddedContext();
            ContextCopier.Merge(ctxSource, ctxTarget);
            return ctxTarget;
        }

        /// <summary>
        /// Merges the embedded context into the context of the embedded ontology, which is created
        /// if needed. The ontology embeds no further datasets to pass the context on to, so
        /// <paramref name="bRecurseDatasets"/> reaches no further.
        /// </summary>
        public IReadOnlyList<CopyMessage> PropagateEmbeddedContext(bool bRecurseDatasets = false)
        {
            List<CopyMessage> lstCopies = [];

            if (EmbeddedContext == null || EmbeddedOntology == null)
                return lstCopies;

            if (EmbeddedOntology.EmbeddedContext == null)
                EmbeddedOntology.CreateEmbeddedContext();

            lstCopies.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedOntology.EmbeddedContext!));
            return lstCopies;
        }

        /// <summary>
        /// Deletes the embedded context, clearing the links to it from speakers and propositions.
        /// </summary>
        public void DeleteEmbeddedContext()
        {
            Speakers.ForEach(sp => sp.ClearLinkedAgents());
            Propositions.ForEach(prop => prop.ClearLinkedPositionAdherences());
            if (EmbeddedContext != null)
                Propositions.ForEach(prop => prop.LinkedTheme = null);

            EmbeddedContext = null;
        }

        /// <summary>
        /// Creates and embeds an ontology holding the text of this model, replacing any existing one.
        /// </summary>
        public Ontology CreateEmbeddedOntology()
        {
            Ontology on = new(TruncateText($"Ontology for {Name}", 128), Session.UserName, new EmbeddedDatasetOwnerInfo(this));
            on.TextContent.CopyFrom(TextContent);
            EmbeddedOntology = on;
            return on;
        }

        /// <summary>
        /// Creates and embeds an ontology with the content of an ontology file.
        /// </summary>
        public Ontology InsertEmbeddedOntology(string strFilename)
        {
            Ontology onSource = new OntologyPersister(Session.UserName).LoadOntology(strFilename).Dataset;
            Ontology onTarget = CreateEmbeddedOntology();
            OntologyCopier.Merge(onSource, onTarget, true, false);
            return onTarget;
        }

        /// <summary>
        /// Deletes the embedded ontology together with all denotations, which point into it.
        /// </summary>
        public void DeleteEmbeddedOntology()
        {
            Locutions.ForEach(loc => loc.DeleteAllDenotations());
            EmbeddedOntology = null;
        }

        private void EmbeddedContext_ItemDeleting(object? sender, CancelItemEventArgs e)
        {
            switch (e.Item)
            {
                case Theme th:
                    Propositions.Where(prop => prop.LinkedTheme == th).ForEach(prop => prop.LinkedTheme = null);
                    break;
                case Position pos:
                    Propositions.ForEach(prop => prop.RemoveLinkedPositionAdherence(pos));
                    break;
                case Agent ag:
                    Speakers.ForEach(sp => sp.RemoveLinkedAgent(ag));
                    break;
            }
        }

        private void EmbeddedOntology_ItemDeleting(object? sender, CancelItemEventArgs e)
        {
            if (e.Item is Concept con)
                Denotations.Where(den => den.Target == con).ForEach(den => den.Delete());
        }

        #endregion

        #region Internal management

        internal void SetNewGuid(Guid guidNew) => ChangeGuid(guidNew);

        /// <summary>
        /// Creates the text statistics of the discourse.
        /// </summary>
        public TextStatistics CreateTextStatistics() => new(TextContent, IgnoreTextTokens);

        /// <summary>
        /// Returns true if any locution, and so any range of the text, exists.
        /// </summary>
        internal bool AreThereTextRanges() => Locutions.Count > 0;

        internal void MakeTextContextReadOnly()
        {
            if (!TextContent.IsTextReadOnly)
            {
                TextContent = new TextContent(TextContent, true, true);
                TextReadOnlyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void MakeTextContextReadWrite()
        {
            if (TextContent.IsTextReadOnly)
            {
                TextContent = new TextContent(TextContent, false, true);
                TextReadOnlyChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Interface implementations

        TextContent IContainsText.TextContent => TextContent;

        /// <summary>
        /// Locution ranges move with insertions and removals in the text. They are moved one by
        /// one, so the checks against embedded and reported locutions are off meanwhile, and a
        /// snapshot is walked, since each move may reorder the locutions.
        /// </summary>
        IReadOnlyList<StoredTextRangeInfoAbstract> IContainsText.GetOwnerStoredTextRangeInfos() => [
          new StoredTextRangeInfo<Locution>(Locutions.ToList(), loc => loc.Range, (loc, iAdd) =>
          {
              bool bAllow = AllowBulkRangeUpdates;
              AllowBulkRangeUpdates = true;
              try { loc.Range = loc.Range.Shift(iAdd); }
              finally { AllowBulkRangeUpdates = bAllow; }
          })
        ];

        DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.ArgumentationModel;

        Guid IDatasetProvider.ProviderDatasetGuid => Guid;

        string IDatasetProvider.ProviderDatasetName => Name;

        string? IDatasetProvider.ProviderElementKind => null;

        int? IDatasetProvider.ProviderElementId => null;

        string? IDatasetProvider.ProviderElementName => null;

        Dataset IDatasetProvider.ProvidedDataset => throw new InvalidOperationException(
          "This provider provides multiple types of datasets. Please use a type-specific property.");

        Team ITeamProvider.ProvidedTeam => EmbeddedTeam;

        Context? IContextProvider.ProvidedContext => EmbeddedContext;

        Ontology? IOntologyProvider.ProvidedOntology => EmbeddedOntology;

        #endregion
    }
}
