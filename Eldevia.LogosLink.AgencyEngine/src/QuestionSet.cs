/*
 * Holds a question set: entity lists plus a tree of question groups whose questions are reached
 * through the groups, along with an embedded team and an optional embedded context owned by the
 * set. The flat views, such as every group, every question or every question of one kind, are not
 * stored but rebuilt from RootQuestionGroups each time they are read, so each read walks the whole
 * tree. Lookups, deletions and pruning all go through these rebuilt views. The team can be merged
 * into the embedded context's team, and the set exposes its team and context to callers through
 * the provider interfaces.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine
{
    public class QuestionSet : Dataset, ITeamProvider, IDatasetProvider, IContextProvider
    {
        /// <summary>
        /// Only root groups are stored here; nested groups hang off their parents and are reached
        /// through GetDescendants.
        /// </summary>
        public QuestionSetElementCollection<EntityList> EntityLists { get; } = new QuestionSetElementCollection<EntityList>();
        public OrderedQuestionSetElementCollection<QuestionGroup> RootQuestionGroups { get; } = new OrderedQuestionSetElementCollection<QuestionGroup>();

        #region Constructors
        /// <summary>
        /// Creates a new set with a fresh embedded team. CreateDefaultSession must run first
        /// because InitialiseEmbeddedTeam reads Session.UserName.
        /// </summary>
        public QuestionSet(string strName, string strUserName, EmbeddedDatasetOwnerInfo? edsoi = null) : base(strName, edsoi)
        {
            CreateDefaultSession(strUserName);
            RecordCreationDetails();

            InitialiseEmbeddedTeam();
        }

        /// <summary>
        /// Used when loading: it only creates the session, records no creation details and builds
        /// no team, so EmbeddedTeam stays unassigned until it is set through its internal setter.
        /// </summary>
        internal QuestionSet(DatasetDetails dsd, string strUserName, EmbeddedDatasetOwnerInfo? edsoi) : base(dsd, edsoi)
        {
            CreateDefaultSession(strUserName);
        }

        private void InitialiseEmbeddedTeam()
        {
            // The team's name is derived from the set's name and passed through TruncateText with
            // a 128-character limit; the team is owned by this set through
            // EmbeddedDatasetOwnerInfo.
            EmbeddedTeam = new Team(
                DataConversion.TruncateText($"Team for {Name}", 128, true),
                Session!.UserName,
                new EmbeddedDatasetOwnerInfo(this));
        }
        #endregion

        #region Implementation of Abstract Properties in Ancestor.
        public override DatasetKind Kind => DatasetKind.QuestionSet;
        #endregion

        #region Specific Properties
        /// <summary>
        /// Reads straight from the embedded team, so it needs EmbeddedTeam to be assigned.
        /// </summary>
        public TimeSpan TotalWorkedTime => EmbeddedTeam.TotalWorkedTime;
        /// <summary>
        /// Null when the set has no owner info or when its owner dataset is not an AgencyModel.
        /// </summary>
        public AgencyModel? OwnerAgencyModel => EmbeddedOwnerInfo?.OwnerDataset as AgencyModel;
        public Team EmbeddedTeam { get; internal set; }
        public Context? EmbeddedContext { get; internal set; }
        #endregion

        #region Element Properties
        /* The order of the definitions will establish the default order in which elements will be added as
         * children. */
        public QuestionSetElementCollection<QuestionSetElement> QuestionSetElements
        {
            get
            {
                // Built in the order entity lists, then groups with their descendants, then
                // questions, and this is the order the comment above refers to.
                QuestionSetElementCollection<QuestionSetElement> slcRet = new();
                foreach (var el in EntityLists) slcRet.Add(el);
                foreach (var ag in QuestionGroups) slcRet.Add(ag);
                foreach (var by in Questions) slcRet.Add(by);

                return slcRet;
            }
        }
        public override ElementCollection<Element> Elements => new ElementCollection<Element>(QuestionSetElements);
        #endregion

        /// <summary>
        /// Covers the identifiers of every entity list, group and question, nested groups and their
        /// questions included.
        /// </summary>
        protected override IEnumerable<string> AllIdentifiers => QuestionSetElements.Select(qse => qse.Identifier);

        #region Additional Fixed-Level Properties
        public QuestionSetElementCollection<QuestionGroup> QuestionGroups
        {
            get
            {
                // Each root is followed by its descendants, so a parent always comes before its
                // nested groups in the result.
                var slcRet = new QuestionSetElementCollection<QuestionGroup>();
                foreach (var ag in RootQuestionGroups)
                {
                    slcRet.Add(ag);
                    slcRet.Add(ag.GetDescendants());
                }

                return slcRet;
            }
        }

        public QuestionSetElementCollection<TextQuestion> TextQuestions
        {
            get
            {
                var slcRet = new QuestionSetElementCollection<TextQuestion>();
                // Each question-kind view flattens the per-group lists across every group, nested
                // ones included, into a new collection on each read.
                foreach (var by in QuestionGroups.SelectMany(qg => qg.TextQuestions))
                {
                    slcRet.Add(by);
                }

                return slcRet;
            }
        }

        public QuestionSetElementCollection<ItemisedQuestion> ItemisedQuestions
        {
            get
            {
                var slcRet = new QuestionSetElementCollection<ItemisedQuestion>();
                foreach (var by in QuestionGroups.SelectMany(qg => qg.ItemisedQuestions))
                {
                    slcRet.Add(by);
                }

                return slcRet;
            }
        }

        public QuestionSetElementCollection<OptionListQuestion> OptionListQuestions
        {
            get
            {
                var slcRet = new QuestionSetElementCollection<OptionListQuestion>();
                foreach (var by in QuestionGroups.SelectMany(qg => qg.OptionListQuestions))
                {
                    slcRet.Add(by);
                }

                return slcRet;
            }
        }

        public QuestionSetElementCollection<AgentQuestion> AgentQuestions
        {
            get
            {
                var slcRet = new QuestionSetElementCollection<AgentQuestion>();
                foreach (var by in QuestionGroups.SelectMany(qg => qg.AgentQuestions))
                {
                    slcRet.Add(by);
                }

                return slcRet;
            }
        }

        public QuestionSetElementCollection<Question> Questions
        {
            get
            {
                var slcRet = new QuestionSetElementCollection<Question>();
                foreach (var by in QuestionGroups.SelectMany(qg => qg.Questions))
                {
                    slcRet.Add(by);
                }

                return slcRet;
            }
        }
        #endregion

        #region Embedded Team Methods
        public IReadOnlyList<CopyMessage> PropagateEmbeddedTeam()
        {
            // The returned index is handed to the later log calls as idxId, so that they refer
            // back to this request.
            int? idxId = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_Propagate",
                nameof(QuestionSet), nameof(PropagateEmbeddedTeam), string.Empty,
                Session.Identifier);
            Globals.Logger?.IncreaseNestingLevel();

            var slcMessages = new List<CopyMessage>();
            // With no embedded context nothing is merged and an empty list is returned.
            if (EmbeddedContext != null)
            {
                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate",
                    nameof(QuestionSet),
                    nameof(PropagateEmbeddedTeam), string.Empty,
                    Session!.Identifier, () => "Propagating team to context", idxId);
                // The merge runs from this set's team into the context's own embedded team; its
                // messages are collected and returned to the caller.
                slcMessages.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedContext.EmbeddedTeam, false));
            }

            // Nesting is lowered before the success entry so that the entry is logged at the same
            // level as the request.
            Globals.Logger?.DecreaseNestingLevel();
            Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate",
                nameof(QuestionSet),
                nameof(PropagateEmbeddedTeam), string.Empty,
                Session!.Identifier, iRefersTo: idxId);

            return slcMessages;
        }
        #endregion

        #region Embedded Context Methods
        public Context CreateEmbeddedContext()
        {
            // Replaces any existing embedded context without merging it; the new context is named
            // and owned the same way as the team.
            var ctxEmbedded = new Context(
                DataConversion.TruncateText($"Context for {Name}", 128, true),
                Session!.UserName,
                new EmbeddedDatasetOwnerInfo(this));
            EmbeddedContext = ctxEmbedded;

            return ctxEmbedded;
        }

        public Context InsertEmbeddedContext(string strFilename)
        {
            // The loaded context is used only as a source: a new embedded context owned by this
            // set is created, replacing the current one, and the loaded content is merged into it.
            var ctxExisting = new ContextPersister(Session!.UserName).LoadContext(strFilename, null).Dataset;
            var ctxEmbed = CreateEmbeddedContext();

            ContextCopier.Merge(ctxExisting, ctxEmbed, false);

            return ctxEmbed;
        }

        public void DeleteEmbeddedContext()
        {
            // Only the reference is dropped; nothing is merged back or deleted from the context
            // itself.
            EmbeddedContext = null;
        }

        #endregion

        #region Maintenance
        public void Prune(QuestionSetPruneOptions qstpop)
        {
            // Option lists that no option-list question refers to are deleted; OptionListQuestions
            // is rebuilt for every list tested.
            if (qstpop.PruneOptionLists)
                OptionLists
                    .Where(opl => !OptionListQuestions.Any(opqu => opqu.OptionList == opl))
                    .ToList().ForEach(opl => opl.Delete());

            // An entity list is kept only if it appears in some question's ObjectEntityListScopes.
            if (qstpop.PruneEntityLists)
                EntityLists
                    .Where(
                        enl => !Questions.Any(qu => qu.ObjectEntityListScopes.Contains(enl)))
                    .ToList().ForEach(enl => enl.Delete());

            if (qstpop.PruneQuestionGroups)
            {
                // The loop runs again whenever a pass deleted something, and each pass rebuilds
                // QuestionGroups, so groups whose subgroups were removed on an earlier pass are
                // tested again.
                var bHasMoreToDelete = true;
                while (bHasMoreToDelete)
                {
                    bHasMoreToDelete = false;
                    // A group counts as empty only when it has neither subgroups nor questions.
                    var eqg = QuestionGroups.Where(qug => qug.SubGroups.Count == 0 && qug.Questions.Count == 0);
                    if (eqg.Any())
                    {
                        eqg.ToList().ForEach(qug => { qug.Delete(); });
                        bHasMoreToDelete = true;
                    }
                }
            }
        }
        #endregion
        #region EntityList Options List

        #region OptionList methods
        //Overrides in order to implement OptionList constraints:
        //- must exist in QuestionSet.
        //- must not be used to delete where there are Questions in the QuestionSet using it.
        public new OptionList? FindOptionList(string strName)
        {
            return base.FindOptionList(strName);
        }

        public new OptionList AddNewOptionList(string strName)
        {
            return base.AddNewOptionList(strName);
        }

        internal new OptionList LoadOptionList(int iId, string strName)
        {
            return base.LoadOptionList(iId, strName);
        }

        public new void DeleteOptionList(int iId)
        {
            // The check that follows covers questions in every group, nested ones included, and
            // throws instead of deleting, naming the key of the first question found.
            OptionList oplDelete = OptionLists[iId];
            var qu = Questions.OfType<OptionListQuestion>().FirstOrDefault(oplqu => oplqu.OptionList == oplDelete);
            if (qu != null)
                throw new SemanticsException(
                    $"The option list cannot be deleted because question {qu.Key} is using it.");
            else
                base.DeleteOptionList(iId);
        }

        public new void DeleteAllOptionLists()
        {
            // The snapshot lets each list be deleted while iterating. Each deletion goes through
            // the checked DeleteOptionList, so the first list still in use stops the loop with an
            // exception, and the lists deleted before it stay deleted.
            OptionLists.ToList().ForEach(opl => { DeleteOptionList(opl.Id); });
        }
        #endregion
        #endregion

        #region Shortcut Access Methods
        public QuestionSetElement? FindQuestionSetElement(string strIdentifierOrName)
        {
            // Entity lists are searched first, then groups, then questions, so an entity list
            // whose name matches a group's identifier wins over that group.
            if (strIdentifierOrName == null) return null;
            QuestionSetElement? qseeRet = FindEntityList(strIdentifierOrName);
            if (qseeRet != null) return qseeRet;
            qseeRet = FindQuestionGroup(strIdentifierOrName);
            if (qseeRet != null) return qseeRet;

            foreach (var qg in QuestionGroups)
            {
                // The false argument is passed on to each group's own FindQuestion, and the first
                // group in tree order that returns a question ends the search.
                qseeRet = qg.FindQuestion(strIdentifierOrName, false);
                if (qseeRet != null) return qseeRet;
            }

            return null;
        }

        public EntityList? FindEntityList(string strIdentifierOrName)
        {
            // Identifiers are tested before names and both ignore case, so an identifier match on
            // a later list beats a name match on an earlier one.
            var enlRet = EntityLists.FirstOrDefault(el =>
                el.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
            if (enlRet == null)
                enlRet = EntityLists.FirstOrDefault(el =>
                    el.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));

            return enlRet;
        }
        #endregion

        #region Maintenance Methods
        #region EntityList methods
        public EntityList AddNewEntityList(string strName)
        {
            // The identifier comes from GetNewIdentifier and the id from GetNewId.
            return AddNewEntityList(GetNewIdentifier(), strName);
        }

        public EntityList AddNewEntityList(string strIdentifier, string strName)
        {
            var enlRet = new EntityList(this, GetNewId(), strIdentifier, strName);
            EntityLists.Add(enlRet);

            // Only the Add methods raise ItemCreated; the Load methods rebuild elements with their
            // stored ids and raise no event.
            RaiseItemCreated(enlRet);
            return enlRet;
        }

        internal EntityList LoadEntityList(int iId, string strIdentifier, string strName)
        {
            var enlRet = new EntityList(this, iId, strIdentifier, strName);
            EntityLists.Add(enlRet);

            return enlRet;
        }

        public void DeleteEntityList(int iId)
        {
            // EnsureIdExists is checked before the indexer is used.
            EnsureIdExists(iId, EntityLists);
            EntityLists[iId].Delete();
        }

        public void DeleteAllEntityLists()
        {
            // The list is copied first, because each Delete may change EntityLists during the
            // loop.
            EntityLists.ToList().ForEach(el => el.Delete());
        }
        #endregion
        #region QuestionGroup methods
        public QuestionGroup? FindQuestionGroup(string strIdentifierOrFullCodeOrName)
        {
            // The flat view is built once and reused for all three passes. Identifier is tried
            // first, then FullCode, then Name, all ignoring case; for input "A1", a group whose
            // identifier is "a1" is returned even if an earlier group's FullCode is "A1".
            var qgErc = QuestionGroups;
            var qgRet = qgErc.FirstOrDefault(qg =>
                qg.Identifier.Equals(strIdentifierOrFullCodeOrName, StringComparison.OrdinalIgnoreCase));
            if (qgRet == null)
                qgRet = qgErc.FirstOrDefault(qg =>
                    qg.FullCode.Equals(strIdentifierOrFullCodeOrName, StringComparison.OrdinalIgnoreCase));
            if (qgRet == null)
                qgRet = qgErc.FirstOrDefault(qg =>
                    qg.Name.Equals(strIdentifierOrFullCodeOrName, StringComparison.OrdinalIgnoreCase));

            return qgRet;
        }

        public QuestionGroup AddNewQuestionGroup(string strCode, string strName)
        {
            return AddNewQuestionGroup(GetNewIdentifier(), strCode, strName);
        }

        public QuestionGroup AddNewQuestionGroup(string strIdentifier, string strCode, string strName)
        {
            var qgRet = new QuestionGroup(this, GetNewId(), strIdentifier, strCode, strName);
            // New groups created here are always roots.
            RootQuestionGroups.Add(qgRet);

            RaiseItemCreated(qgRet);
            return qgRet;
        }

        internal QuestionGroup LoadQuestionGroup(int iId, string strIdentifier, string strCode, string strName,
            QuestionGroup? qgParent)
        {
            var qgRet = new QuestionGroup(this, iId, strIdentifier, strCode, strName, qgParent);
            // A group loaded with a parent is not added to the roots; it becomes reachable only
            // through that parent.
            if (qgParent == null)
                RootQuestionGroups.Add(qgRet);
            else
                qgRet.ParentQuestionGroup = qgParent;

            return qgRet;
        }

        public void DeleteQuestionGroup(int iId)
        {
            // The id is looked up among all groups, nested ones included, not only the roots.
            var qgcAll = QuestionGroups;
            EnsureIdExists(iId, qgcAll);
            qgcAll[iId].Delete();
        }

        public void DeleteAllQuestionGroups()
        {
            // Only root groups are deleted directly, working on a copy of the root list because
            // each Delete may change it.
            RootQuestionGroups.ToList().ForEach(qg => qg.Delete());
        }
        #endregion
        #region Question methods
        public Question? FindQuestion(string strIdentifierOrFullCodeOrWording)
        {
            var qEnc = Questions;
            // Uses the same three-pass order as FindQuestionGroup, with Wording in place of Name.
            var qRet = qEnc.FirstOrDefault(qu =>
                qu.Identifier.Equals(strIdentifierOrFullCodeOrWording, StringComparison.OrdinalIgnoreCase));
            if (qRet == null)
                qRet = qEnc.FirstOrDefault(qu =>
                    qu.FullCode.Equals(strIdentifierOrFullCodeOrWording, StringComparison.OrdinalIgnoreCase));
            if (qRet == null)
                qRet = qEnc.FirstOrDefault(qu =>
                    qu.Wording.Equals(strIdentifierOrFullCodeOrWording, StringComparison.OrdinalIgnoreCase));

            return qRet;
        }
        #endregion
        #endregion

        #region Restricted Methods
        internal void SetNewGuid(Guid guidNew)
        {
            // Internal access point to the base class's ChangeGuid.
            ChangeGuid(guidNew);
        }
        #endregion
        #region Members of IDatasetProvider
        DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.QuestionSet;
        Guid IDatasetProvider.ProviderDatasetGuid => Guid;
        string IDatasetProvider.ProviderDatasetName => Name;
        /// <summary>
        /// All three element-level members are null, so the provider stands for the whole set
        /// rather than for one element in it.
        /// </summary>
        string? IDatasetProvider.ProviderElementKind => null;
        int? IDatasetProvider.ProviderElementId => null;
        string? IDatasetProvider.ProviderElementName => null;

        /// <summary>
        /// Always throws; callers must use a typed member such as ProvidedTeam or ProvidedContext.
        /// </summary>
        Dataset IDatasetProvider.ProvidedDataset =>
            throw new InvalidOperationException(
                "This provider provides multiple types of datasets. Please use a type-specific property.");
        #endregion

        Team ITeamProvider.ProvidedTeam => EmbeddedTeam;

        /// <summary>
        /// Null whenever no context is embedded.
        /// </summary>
        Context? IContextProvider.ProvidedContext => EmbeddedContext;
    }
}
