/*
 * Models a corpus topic: a named node in a tree of topics that files documents and can hold its
 * own embedded context, ontology and question set. The parent link is kept in step with the
 * parent's sub-topic collection and is checked against cycles. Active sub-topics and active
 * documents are found by filtering against the owning corpus's active sets. The Create methods
 * fill a new dataset from the corpus, the parent topic, sub-topics or documents, and the Propagate
 * methods push a dataset or a team down to active sub-topics and active documents, running in
 * parallel and gathering copy messages under a lock. Merging moves other topics' documents here
 * and deletes those topics, and deletion takes a topic out of the tree and the corpus.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace Eldevia.LogosLink.CorpusEngine
  { // public class Topic
    public partial class Topic: CorpusElement, IContextProvider, IDatasetProvider, IOntologyProvider, IQuestionSetProvider
      { // public class Topic
        /// <summary>
        /// Every direct child, active or not. Each child's ParentTopic setter keeps this collection
        /// current: it removes the child from its old parent's collection and adds it to the new
        /// parent's.
        /// </summary>
        public CorpusElementCollection<Topic> AllSubTopics { get; } = [ ];

        /// <summary>
        /// Direct children that the owning corpus lists as active, in AllSubTopics order. A new
        /// collection is built on every read, so changing it has no effect on the topic. The create
        /// and propagate methods iterate this collection, so inactive children are skipped there.
        /// </summary>
        public CorpusElementCollection<Topic> ActiveSubTopics
        {
            get
            {
                // The corpus's active set is read once before filtering instead of once for each
                // sub-topic.
                CorpusElementCollection<Topic> tosActive = Owner.ActiveTopics;
                return new CorpusElementCollection<Topic>(AllSubTopics.Where(to => tosActive.Contains(to)));
            }
        }
        /// <summary>
        /// Documents filed under this topic. In this class it changes through AddDocument,
        /// RemoveDocument, RemoveAllDocuments and MergeItemsImpl. A document can also be filed
        /// under other topics at the same time.
        /// </summary>
        public CorpusElementCollection<Document> AllDocuments { get; } = [ ];
        /// <summary>
        /// The documents of the element that are active in the corpus, in a new collection on every call.
        /// </summary>
        public CorpusElementCollection<Document> ActiveDocuments => new(AllDocuments.Where(Owner.ActiveDocuments.Contains));
        #region Construction and destruction

        // ------------------------------------------------------------------------
        // CONSTRUCTION AND DESTRUCTION
        // ------------------------------------------------------------------------

        internal Topic(Corpus corOwner, int iId, string strName): base(corOwner, iId)
          { // Topic
            // This assignment goes through the Name setter, so construction runs the same checks
            // as a later rename: the length bounds, uniqueness among the corpus's other topics,
            // and the ';' and '/' rules. A failing check throws and the topic is not created.
            Name = strName;
            // This also goes through its setter. An empty string is allowed because the
            // Description bounds start at 0.
            Description = string.Empty;
          } // Topic
        #endregion
        #region Property access methods

        // ------------------------------------------------------------------------
        // PROPERTY ACCESS METHODS
        // ------------------------------------------------------------------------

        string pl;
        /// <summary>
        /// The new value is stored only after every check passes, so a rejected name leaves the old
        /// name in place. '/' is refused because FullName and DependencySortKey join path parts
        /// with it.
        /// </summary>
        public string Name
          { // get
            get => pl;
            // Uniqueness is checked against every other topic in the corpus, not only siblings, so
            // two topics cannot share a name even under different parents. This topic is left out
            // of the comparison, so setting it to its current name again passes.
            set
              { // set
                // - Validate the property's new value
                PropertyValidator.ValidatePropertyStringUnique("Name", value, 1, 128, Owner.AllTopics.Where(to => to != this).Select(to => to.Name));
                
                // These checks run after the shared validator. Each one throws
                // DataValidationException before anything is stored.
                if(value.Contains(';')==true)
                  {
                    throw new DataValidationException($"The topic's name cannot contain the '{';'}' character.");
                  }

                if(value.Contains("/") == true)
                  {
                    throw new DataValidationException("Topic names cannot contain the '/' character, which is reserved as a separator.");
                  }

                // - Store the property's new value
                pl = value;
              } // set
          } // get
        /// <summary>
        /// A topic with no parent is a root. DeleteImpl makes the children of a deleted topic into
        /// roots.
        /// </summary>
        public bool IsRoot => ParentTopic == null;
        /// <summary>
        /// Counts parent links up to the root. A root is 0, its child is 1 and a grandchild is 2.
        /// It is recomputed recursively on every read, so the cost grows with depth. The cycle
        /// check in the ParentTopic setter keeps the recursion finite.
        /// </summary>
        public int Depth => IsRoot == false ? 1 + ParentTopic.Depth: 0;
        /// <summary>
        /// Joins names from the root down with '/'. For C under B under root A the result is
        /// "A/B/C", and for a root it is just the name.
        /// </summary>
        public string FullName => IsRoot == false ? ParentTopic.FullName + "/" + Name: Name;
        string pm;
        /// <summary>
        /// Free text of 0 to 4000 characters. Unlike Name, it can be empty and need not be unique.
        /// </summary>
        public string Description
          { // get
            get => pm;
            set
              { // set
                // - Validate the property's new value
                PropertyValidator.ValidatePropertyString("Description", value, 0, 4000);

                // - Store the property's new value
                pm = value;
              } // set
          } // get
        public override CorpusElementKind ElementKind => CorpusElementKind.Topic;
        /// <summary>
        /// Activity is decided by membership in the corpus's active-topic set, not by a flag on the
        /// topic.
        /// </summary>
        public override bool IsActive => Owner.ActiveTopics.Contains(this);
        public override string TypePrefix => "TO";
        /// <summary>
        /// Displayed text is the full path, so the topic's place in the tree shows wherever
        /// SimpleText is used.
        /// </summary>
        public override string SimpleText => FullName;
        /// <summary>
        /// Built like FullName but from Keys instead of Names. Each ancestor's key is a prefix of
        /// its descendants' sort keys, so an ordinal text sort puts every parent before all of its
        /// descendants.
        /// </summary>
        public string DependencySortKey => ParentTopic == null ? Key: ParentTopic.DependencySortKey + "/" + Key;
        /// <summary>
        /// In this class it is set by CreateEmbeddedContext and cleared by DeleteEmbeddedContext.
        /// Null means the topic has no context, and the methods here that read it test for null
        /// first.
        /// </summary>
        public Context? EmbeddedContext { get; internal set; }
        /// <summary>
        /// Both validations run before the value is stored, so a rejected theme leaves the previous
        /// one in place. The theme is checked against the themes of the corpus's embedded context,
        /// not this topic's own context.
        /// </summary>
        public Theme? LinkedTheme
          { // get
            get => pn;
            set
              { // set
                // - Validate the property's new value
                PropertyValidator.ValidatePropertyObject("EmbeddedContext", Owner.EmbeddedContext, false);
                // The true flag here, like the one in ParentTopic, goes with clearing the link to
                // null.
                LogosLink.Common.Validation.ValidatePropertyItem("LinkedTheme", value, true, Owner.EmbeddedContext.Themes);

                // - Store the property's new value
                pn = value;
              } // set
          } // get
        Theme? pn;
        /// <summary>
        /// Set by CreateEmbeddedOntology and cleared by DeleteEmbeddedOntology. A null value makes
        /// the ontology propagation return with no messages.
        /// </summary>
        public Ontology? EmbeddedOntology { get; internal set; }
        /// <summary>
        /// Set by CreateEmbeddedQuestionSet and cleared by DeleteEmbeddedQuestionSet. A null value
        /// makes the question set propagation return with no messages.
        /// </summary>
        public QuestionSet? EmbeddedQuestionSet { get; internal set; }
        /// <summary>
        /// Changing the parent updates both sides of the link: the topic leaves the old parent's
        /// AllSubTopics and joins the new one's. Null makes the topic a root.
        /// </summary>
        public Topic? ParentTopic
          { // get
            get => pp;
            set
              { // set
                // - Validate the property's new value
                LogosLink.Common.Validation.ValidatePropertyItem("ParentTopic", value, true, Owner.AllTopics);

                // A cycle would make Depth, FullName, RootAncestor and GetDescendants recurse
                // forever and GetAncestors loop forever, so the new parent must be neither this
                // topic nor any topic below it. For example, with A over B over C, setting A's
                // parent to C throws because C's ancestors include A.
                if(value != null)
                  { // if
                    // - The new value represents a legal input only if the new parent topic is neither this topic
                    //   nor a descendant of this topic
                    if(value == this || value.IsDescendantOf(this) == true)
                      { // if
                        throw new SemanticsException($"The topic {value.Key} cannot be parent of {Key} because it is already its descendant.");
                      } // if
                  } // if

                // - Update associations

                pp?.AllSubTopics.Remove(this);
                // The topic is removed from the old parent through the old field value before the
                // field is overwritten. After that it is added to the new parent's collection.
                pp = value;
                pp?.AllSubTopics.Add(this);
              } // set
          } // get
        Topic? pp;
        // ------------------------------------------------------------------------
        #endregion
        #region General-purpose requests

        // ------------------------------------------------------------------------
        // GENERAL-PURPOSE REQUESTS
        // ------------------------------------------------------------------------

        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
          { // MatchesText
            // Returns true once any source matches: the base element text, the name, the
            // description when bIncludeAllProperties is set, or any sub-topic when
            // bIncludeRelatedItems is set. Sub-topics are checked with the same flags, so the
            // search runs through the whole subtree, inactive topics included. Comparisons ignore
            // case, so "law" matches a topic named "Tax Law" even with both flags off.
            if(base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) == false
               && Name.Contains(strText, StringComparison.OrdinalIgnoreCase) == false
               && (bIncludeAllProperties == false || Description.Contains(strText, StringComparison.OrdinalIgnoreCase) == false)
               && (bIncludeRelatedItems == false || AllSubTopics.Any(toSub => toSub.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)) == false))
              { // if
                return false;
              } // if

            return true;
          } // MatchesText

        /// <summary>
        /// Hands the given topics to the base MergeItems together with the corpus's topic
        /// collection. The per-topic work shown in this class is in MergeItemsImpl.
        /// </summary>
        public void Merge(IEnumerable<Topic> tos) => MergeItems(tos, Owner.AllTopics);

        // ------------------------------------------------------------------------
        #endregion
        #region Methods

        // ------------------------------------------------------------------------
        // METHODS
        // ------------------------------------------------------------------------

        public Topic RootAncestor => ParentTopic == null ? this: ParentTopic.RootAncestor;

        /// <summary>
        /// Walks parent links upwards and returns the ancestors nearest first. For C under B under
        /// root A it returns [B, A], and a root returns an empty list. It throws for a deleted
        /// topic.
        /// </summary>
        public IEnumerable<Topic> GetAncestors()
          { // GetAncestors
            // - Cannot be performed for deleted objects
            EnsureIsNotDeleted();

            List<Topic> tos = [ ];

            // The loop ends at the root because the ParentTopic setter never lets a topic become
            // its own ancestor.
            for(Topic? toCurrent = ParentTopic; toCurrent != null; toCurrent = toCurrent.ParentTopic)
              { // for
                tos.Add(toCurrent);
              } // for

            return tos;
          } // GetAncestors

        /// <summary>
        /// Returns the whole subtree below this topic, not the topic itself, in depth-first
        /// pre-order: each child comes just before its own descendants. For A with children B and
        /// C, where B has child D, the result is [B, D, C]. AllSubTopics is used, so inactive
        /// topics are included. The deletion check runs again at each level of recursion.
        /// </summary>
        public IEnumerable<Topic> GetDescendants()
          { // GetDescendants
            // - Cannot be performed for deleted objects
            EnsureIsNotDeleted();

            List<Topic> tos = [ ];

            foreach(Topic toSub in AllSubTopics)
              { // foreach
                tos.Add(toSub);
                // Each recursive call builds its own list, and that list is appended here in one
                // piece.
                tos.AddRange(toSub.GetDescendants());

              } // foreach

            return tos;
          } // GetDescendants

        /// <summary>
        /// True when this topic lies on the target's parent chain. A topic is never its own
        /// ancestor, because GetAncestors starts at the parent. It throws when the target is
        /// deleted.
        /// </summary>
        public bool IsAncestorOf(Topic toTarget) => toTarget.GetAncestors().Contains(this);

        /// <summary>
        /// Mirrors IsAncestorOf but walks this topic's chain instead. The ParentTopic setter calls
        /// it on the candidate parent to reject cycles.
        /// </summary>
        public bool IsDescendantOf(Topic toTarget) => this.GetAncestors().Contains(toTarget);

        /// <summary>
        /// Merges the source team into the team of each embedded dataset the options reach and
        /// returns the messages from all merges. The embedded context's team is updated whenever a
        /// context exists. The ontology, the question set and the sub-topics depend on
        /// IncludeTopicDatasets, and documents depend on IncludeDocumentDatasets. Sub-topics and
        /// documents run in parallel, so the order of the returned messages is not fixed.
        /// </summary>
        public IReadOnlyList<CopyMessage> PropagateTeam(Team tmSource, PropagateDependentDatasetOptions pedop)
          { // PropagateTeam
            // The returned log level goes to every later log call of this invocation, so those
            // entries belong to this request entry. Message texts are passed as delegates rather
            // than built here.
            int? iLogLevel = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateTeam), tmSource.ToString(), Owner.Session.Identifier, () => $"tmSource = {tmSource}, {pedop.GetLoggingString()}");
            // Raised here and lowered once before the return, so nested calls log one level
            // deeper.
            Globals.Logger?.IncreaseNestingLevel();
            // This list is shared by the parallel workers below. Each AddRange inside a
            // Parallel.ForEach locks the list, because List<T> does not support concurrent writes.
            List<CopyMessage> msgs = [];

            // - Propagate the source team to the topic's embedded context
            if(EmbeddedContext != null)
              { // if
                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateTeam), string.Empty, Owner.Session.Identifier, () => "Propagating team to context", iLogLevel);
                // The context's team is merged whether or not IncludeTopicDatasets is set.
                msgs.AddRange(TeamCopier.Merge(tmSource, EmbeddedContext.EmbeddedTeam, false));
              } // if

            // Sub-topic recursion sits inside this branch. With IncludeTopicDatasets off, no
            // sub-topic is visited even when RecurseTopics is on.
            if(pedop.IncludeTopicDatasets)
              { // if
                // - Propagate the source team to the topic's embedded ontology
                if(EmbeddedOntology != null)
                  { // if
                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateTeam), string.Empty, Owner.Session.Identifier, () => "Propagating team to ontology", iLogLevel);
                    msgs.AddRange(TeamCopier.Merge(tmSource, EmbeddedOntology.EmbeddedTeam, false));

                    // - Recursive actions
                    if(pedop.RecurseDatasets)
                      { // if
                        // With RecurseDatasets set, the ontology then passes its newly merged team
                        // on to its own embedded datasets.
                        msgs.AddRange(EmbeddedOntology.PropagateEmbeddedTeam());
                      } // if
                  } // if

                // - Propagate the source team to the topic's embedded question set
                if(EmbeddedQuestionSet != null)
                  { // if
                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateTeam), string.Empty, Owner.Session.Identifier, () => "Propagating team to question set", iLogLevel);
                    msgs.AddRange(TeamCopier.Merge(tmSource, EmbeddedQuestionSet.EmbeddedTeam, false));

                    // - Recursive actions
                    if(pedop.RecurseDatasets)
                      { // if
                        // The same follow-up step is applied to the question set's embedded
                        // datasets.
                        msgs.AddRange(EmbeddedQuestionSet.PropagateEmbeddedTeam());
                      } // if
                  } // if

                // - Propagate the source team to the topic's sub-topics
                if(pedop.RecurseTopics)
                  { // if
                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateTeam), string.Empty, Owner.Session.Identifier, () => "Propagating team to active sub-topics", iLogLevel);
                    // Each active child runs on its own worker and continues down its own subtree.
                    Parallel.ForEach(ActiveSubTopics, to =>
                      { // delegate
                        // The child gets a copy of the options with IncludeTopicDatasets taken
                        // from RecurseTopics. The shared options object is not changed, which
                        // matters because sibling workers read it at the same time.
                        IReadOnlyList<CopyMessage> mgsTopic = to.PropagateTeam(tmSource, new PropagateDependentDatasetOptions(pedop)
                          { // new
                            IncludeTopicDatasets = pedop.RecurseTopics,
                          } // new
                        );

                        lock(msgs)
                          { // lock
                            msgs.AddRange(mgsTopic);
                          } // lock
                      } // delegate
                    );
                  } // if
              } // if

            // Document propagation does not depend on IncludeTopicDatasets or on sub-topic
            // recursion.
            if(pedop.IncludeDocumentDatasets == true)
              { // if
                // - Propagate the source team to the topic's documents
                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateTeam), string.Empty, Owner.Session.Identifier, () => "Propagating team to active documents", iLogLevel);
                Parallel.ForEach(ActiveDocuments,
                  doc =>
                  { // delegate
                    // Each document receives the source team and only the RecurseDatasets flag
                    // from the options.
                    IReadOnlyList<CopyMessage> mgsDocument = doc.PropagateTeam(tmSource, pedop.RecurseDatasets);

                    lock(msgs)
                      { // lock
                        msgs.AddRange(mgsDocument);
                      } // lock
                  } // delegate
                );
              } // if

            // This closes the nesting opened at the start. The success entry links back to the
            // request through iLogLevel.
            Globals.Logger?.DecreaseNestingLevel();
            Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateTeam), string.Empty, Owner.Session.Identifier, null, iLogLevel);
            return msgs;
          } // PropagateTeam

        /// <summary>
        /// Builds a new context, fills it according to cdtm, stores it as EmbeddedContext in place
        /// of any earlier one, and returns it. Every mode except the default jumps to Blank, which
        /// works as the common exit before the store. It throws for a deleted topic, and for an
        /// unknown mode it throws before anything is stored.
        /// </summary>
        public Context CreateEmbeddedContext(CreateDatasetOfTopicMode cdtm)
          { // CreateEmbeddedContext
            // - Cannot be performed for deleted objects
            EnsureIsNotDeleted();

            // The name is cut to 128 characters, and the owner info ties the new dataset to this
            // topic.
            Context ctc = new(DataConversion.TruncateText("Context for " + Name, 128, true), Owner.Session.UserName, 
              new EmbeddedDatasetOwnerInfo(this));

            switch(cdtm)
              { // switch
                case CreateDatasetOfTopicMode.Blank:
                  { // Blank
                    break;
                  } // Blank

                case CreateDatasetOfTopicMode.CopyFromCorpus:
                  { // CopyFromCorpus
                    // - The corpus might not have an embedded context
                    if(Owner.EmbeddedContext == null)
                      { // if
                        // A corpus without a context gives a blank context instead of an error.
                        goto case CreateDatasetOfTopicMode.Blank;
                      } // if

                    // The merge is done first, and the jump to Blank then leads to the store.
                    ContextCopier.Merge(Owner.EmbeddedContext, ctc, false);
                    goto case CreateDatasetOfTopicMode.Blank;
                  } // CopyFromCorpus

                case CreateDatasetOfTopicMode.CopyFromParentTopic:
                  { // CopyFromParentTopic
                    // - The (parent) topic might not have an embedded context
                    if(ParentTopic?.EmbeddedContext == null)
                      { // if
                        // A root topic, or a parent without a context, also gives a blank context.
                        goto case CreateDatasetOfTopicMode.Blank;
                      } // if

                    ContextCopier.Merge(ParentTopic.EmbeddedContext, ctc, false);
                    goto case CreateDatasetOfTopicMode.Blank;
                  } // CopyFromParentTopic

                case CreateDatasetOfTopicMode.MergeFromSubTopics:
                  { // MergeFromSubTopics
                    // Each active child's context is merged in turn, so content from several
                    // children builds up in one dataset. Inactive children and children without a
                    // context are skipped, and if none is left the result is blank.
                    foreach(Topic to in ActiveSubTopics.Where(to => to.EmbeddedContext != null))
                      { // foreach
                        ContextCopier.Merge(to.EmbeddedContext, ctc, false);
                      } // foreach

                    goto case CreateDatasetOfTopicMode.Blank;
                  } // MergeFromSubTopics

                case CreateDatasetOfTopicMode.MergeFromDocuments:
                  { // MergeFromDocuments
                    // Only documents with a context file are read. Each one is loaded through
                    // GetContext and merged, and the document is not written back.
                    foreach(Document doc in ActiveDocuments.Where(doc => doc.ContextFile != null))
                      { // foreach
                        ContextCopier.Merge(doc.GetContext().Dataset, ctc, false);
                      } // foreach

                    goto case CreateDatasetOfTopicMode.Blank;
                  } // MergeFromDocuments

                default:
                  { // default
                    throw new InvalidOperationException($"Unknown create dataset of topic mode '{cdtm}'.");
                  } // default
              } // switch

            // - Store the new context
            EmbeddedContext = ctc;

            return ctc;
          } // CreateEmbeddedContext

        /// <summary>
        /// Pushes this topic's context into dependent datasets and returns all copy messages.
        /// IncludeTopicDatasets reaches the embedded ontology, the question set and, with
        /// RecurseTopics, the active sub-topics. IncludeDocumentDatasets reaches each active
        /// document's context, ontology, argumentation model and agency model. CreateDatasets adds
        /// missing target contexts first, and DeleteElements goes to every merge. Without a context
        /// it returns an empty list and changes nothing.
        /// </summary>
        public IReadOnlyList<CopyMessage> PropagateEmbeddedContext(PropagateDependentDatasetOptions pddop)
          { // PropagateEmbeddedContext
            int? iLogLevel = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedContext), string.Empty, Owner.Session.Identifier, () => pddop.GetLoggingString());
            Globals.Logger?.IncreaseNestingLevel();
            List<CopyMessage> msgs = [];

            if(EmbeddedContext == null)
              { // if
                // On this early return the nesting is still lowered, so the raise at the start
                // stays balanced.
                Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedContext), string.Empty, Owner.Session.Identifier, () => "No embedded context", iLogLevel);
                Globals.Logger?.DecreaseNestingLevel();
                return msgs;
              } // if

            if(pddop.IncludeTopicDatasets == true)
              { // if
                // - Propagate the topic's embedded context to its embedded ontology
                if(EmbeddedOntology != null)
                  { // if
                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedContext), string.Empty, Owner.Session.Identifier, () => "Propagating context to ontology", iLogLevel);

                    // A missing context is created only when CreateDatasets is set. Otherwise the
                    // next check skips the ontology without producing a message.
                    if(pddop.CreateDatasets && EmbeddedOntology.EmbeddedContext == null)
                      { // if
                        EmbeddedOntology.CreateEmbeddedContext();
                      } // if

                    if(EmbeddedOntology.EmbeddedContext != null)
                      { // if
                        msgs.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedOntology.EmbeddedContext, pddop.DeleteElements));
                      } // if
                  } // if

                // - Propagate the topic's embedded context to its embedded question set
                if(EmbeddedQuestionSet != null)
                  { // if
                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedContext), string.Empty, Owner.Session.Identifier, () => "Propagating context to question set", iLogLevel);

                    // Same rule as for the ontology: create only on CreateDatasets, and merge only
                    // if a context then exists.
                    if(pddop.CreateDatasets && EmbeddedQuestionSet.EmbeddedContext == null)
                      { // if
                        EmbeddedQuestionSet.CreateEmbeddedContext();
                      } // if

                    if(EmbeddedQuestionSet.EmbeddedContext != null)
                      { // if
                        msgs.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedQuestionSet.EmbeddedContext, pddop.DeleteElements));
                      } // if
                  } // if

                // - Recursive actions
                if(pddop.RecurseTopics)
                  { // if
                    // - Propagate the topic's embedded context to its sub-topics
                    Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedContext), string.Empty, Owner.Session.Identifier, () => "Propagating context to active sub-topics", iLogLevel);
                    Parallel.ForEach(ActiveSubTopics, to =>
                      { // delegate
                        // - Propagate the source context to the sub-topic's embedded context
                        if(pddop.CreateDatasets && to.EmbeddedContext == null)
                          { // if
                            // A new sub-topic context starts as a copy of this topic's context. It
                            // is then merged again below, the same as an existing one.
                            to.CreateEmbeddedContext(CreateDatasetOfTopicMode.CopyFromParentTopic);
                          } // if

                        if(to.EmbeddedContext != null)
                          { // if
                            IReadOnlyList<CopyMessage> msgsCon = ContextCopier.Merge(EmbeddedContext, to.EmbeddedContext, pddop.DeleteElements);

                            lock(msgs)
                              { // lock
                                msgs.AddRange(msgsCon);
                              } // lock
                          } // if

                        // Recursion continues from the sub-topic's own updated context, not this
                        // topic's, so each level pushes to the level below.
                        IReadOnlyList<CopyMessage> msgsTopic = to.PropagateEmbeddedContext(new PropagateDependentDatasetOptions(pddop)
                          { // new
                            IncludeTopicDatasets = pddop.RecurseTopics,
                          } // new
                        );

                        lock(msgs)
                          { // lock
                            msgs.AddRange(msgsTopic);
                          } // lock
                      } // delegate
                    );
                  } // if
              } // if

            if(pddop.IncludeDocumentDatasets == true)
              { // if
                // - Propagate the topic's embedded context to the datasets of its documents
                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedContext), string.Empty, Owner.Session.Identifier, () => "Propagating context to datasets of active documents", iLogLevel);
                // The document lock covers creation, every load, merge and write-back of the
                // document's datasets, and the recursive document propagation.
                Parallel.ForEach(ActiveDocuments, doc =>
                  { // delegate
                    // A document can be filed under several sibling sub-topics that run in
                    // parallel, so its load, merge and write back are serialised per document.
                    lock(doc)
                    { // lock
                    // - Propagate the source context to the document's context
                    if(pddop.CreateDatasets && doc.ContextFile == null)
                      { // if
                        // A document without a context gets one made with MergeFromTopics when
                        // CreateDatasets is set, and the merge below then runs on it.
                        doc.CreateContext(CreateDatasetOfDocumentMode.MergeFromTopics);
                      } // if

                    if(doc.ContextFile != null)
                      { // if
                        // The merge works on the loaded dataset, and SetContext then hands it back
                        // to the document. The same load, merge and set pattern repeats below for
                        // the ontology, the argumentation model and the agency model.
                        Context ctc = doc.GetContext().Dataset;
                        IReadOnlyList<CopyMessage> msgsDoc = ContextCopier.Merge(EmbeddedContext, ctc, pddop.DeleteElements);

                        lock(msgs)
                          { // lock
                            msgs.AddRange(msgsDoc);
                          } // lock

                        doc.SetContext(ctc);
                      } // if

                    // - Recursive actions
                    if(pddop.RecurseDatasets)
                      { // if
                        // The source passed on is this topic's context, not the document's.
                        IReadOnlyList<CopyMessage> msgsDoc = doc.PropagateContext(EmbeddedContext, true, pddop.DeleteElements);

                        lock(msgs)
                          { // lock
                            msgs.AddRange(msgsDoc);
                          } // lock
                      } // if

                    // - Propagate the topic's embedded context to the document's ontology
                    if(doc.OntologyFile != null)
                      { // if
                        // The document's ontology is loaded even when CreateDatasets is off.
                        // SetOntology is called only when the ontology has an embedded context.
                        Ontology ont = doc.GetOntology().Dataset;

                        if(pddop.CreateDatasets && ont.EmbeddedContext == null)
                          { // if
                            ont.CreateEmbeddedContext();
                          } // if

                        if(ont.EmbeddedContext != null)
                          { // if
                            IReadOnlyList<CopyMessage> msgsOnt = ContextCopier.Merge(EmbeddedContext, ont.EmbeddedContext, pddop.DeleteElements);

                            lock(msgs)
                              { // lock
                                msgs.AddRange(msgsOnt);
                              } // lock

                            doc.SetOntology(ont);
                          } // if
                      } // if

                    // - Propagate the topic's embedded context to the document's argumentation model
                    if(doc.ArgumentationModelFile != null)
                      { // if
                        ArgumentationModel arm = doc.GetArgumentationModel().Dataset;

                        if(pddop.CreateDatasets && arm.EmbeddedContext == null)
                          { // if
                            // A missing model context is created only when CreateDatasets is set.
                            // Without it, the model is neither merged nor written back.
                            arm.CreateEmbeddedContext();
                          } // if

                        if(arm.EmbeddedContext != null)
                          { // if
                            IReadOnlyList<CopyMessage> msgsArm = ContextCopier.Merge(EmbeddedContext, arm.EmbeddedContext, pddop.DeleteElements);

                            lock(msgs)
                              { // lock
                                msgs.AddRange(msgsArm);
                              } // lock

                            // - Recursive actions
                            if(pddop.RecurseDatasets)
                              { // if
                                // Propagation inside the model runs before SetArgumentationModel,
                                // so the model that is written back already holds those changes.
                                arm.PropagateEmbeddedContext(pddop.DeleteElements);
                              } // if

                            doc.SetArgumentationModel(arm);
                          } // if
                      } // if

                    // - Propagate the topic's embedded context to the document's agency model
                    if(doc.AgencyModelFile != null)
                      { // if
                        AgencyModel? agm = doc.GetAgencyModel().Dataset;

                        if(pddop.CreateDatasets && agm.EmbeddedContext == null)
                          { // if
                            // A missing agency model context is created in Blank mode and then
                            // filled by the merge below.
                            agm.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);
                          } // if

                        if(agm.EmbeddedContext != null)
                          { // if
                            IReadOnlyList<CopyMessage> msgsAGm = ContextCopier.Merge(EmbeddedContext, agm.EmbeddedContext, pddop.DeleteElements);

                            lock(msgs)
                              { // lock
                                msgs.AddRange(msgsAGm);
                              } // lock

                            // - Recursive actions
                            if(pddop.RecurseDatasets)
                              { // if
                                agm.PropagateEmbeddedContext(pddop.RecurseDatasets, pddop.DeleteElements);
                              } // if

                            // As with the argumentation model, the write-back comes after the
                            // model's own propagation.
                            doc.SetAgencyModel(agm);
                          } // if
                      } // if
                    } // lock
                  } // delegate
                );
              } // if

            Globals.Logger?.DecreaseNestingLevel();
            Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedContext), string.Empty, Owner.Session.Identifier, null, iLogLevel);
            return msgs;
          } // PropagateEmbeddedContext

        /// <summary>
        /// Drops only this topic's reference. No other dataset is touched.
        /// </summary>
        public void DeleteEmbeddedContext() => EmbeddedContext = null;

        /// <summary>
        /// Builds a new ontology, stores it as EmbeddedOntology in place of any earlier one, and
        /// returns it. Every cdtm source case jumps to Blank after its merge. Blank can fill
        /// TextContent from documents and, according to pdctmContext, give the ontology a context
        /// copied from this topic, the parent or the corpus, and the inner DoNotPropagate case then
        /// stores the ontology. It throws for a deleted topic or for an unknown value of either
        /// enum, and in both cases nothing is stored.
        /// </summary>
        public Ontology CreateEmbeddedOntology(CreateDatasetOfTopicMode cdtm, bool bCopyTextContentFromDocuments, PropagateDatasetOnCreationForTopicMode pdctmContext)
          { // CreateEmbeddedOntology
            // - Cannot be performed for deleted objects
            EnsureIsNotDeleted();

            Ontology ont = new(DataConversion.TruncateText("Ontology for " + Name, 128, true), Owner.Session.UserName,
              new EmbeddedDatasetOwnerInfo(this));

            switch(cdtm)
              { // switch
                case CreateDatasetOfTopicMode.Blank:
                  { // Blank
                    if(bCopyTextContentFromDocuments == true)
                      { // if
                        // Only active documents with a text file contribute. Each one is written
                        // as its key, its title in single quotes, an empty line and its content,
                        // and entries are separated by empty lines. For D1 'Alpha' and D2 'Beta',
                        // D2's header follows D1's content after an empty line. With no such
                        // document the text is empty.
                        IEnumerable<Document> docs = ActiveDocuments.Where(doc => doc.TextFile != null);
                        string strText = string.Join(Environment.NewLine + Environment.NewLine, docs.Select(doc => doc.Key + " '" + doc.Title + "'" + Environment.NewLine + Environment.NewLine + doc.Content));
                        // This runs after any merge from the source case, so the text is set last.
                        ont.TextContent.Text = strText;
                      } // if

                    switch(pdctmContext)
                      { // switch
                        case PropagateDatasetOnCreationForTopicMode.DoNotPropagate:
                          { // DoNotPropagate
                            // Every path through the inner switch ends here, and this is the only
                            // place the ontology is stored and returned.
                            EmbeddedOntology = ont;
                            return ont;
                          } // DoNotPropagate

                        case PropagateDatasetOnCreationForTopicMode.PropagateFromTopic:
                          { // PropagateFromTopic
                            // - The context might not be present
                            if(EmbeddedContext == null)
                              { // if
                                // Without a topic context, the ontology is stored without a
                                // context of its own instead of throwing.
                                goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                              } // if

                            // The ontology's context is created first so that the merge has a
                            // target.
                            ont.CreateEmbeddedContext();
                            ContextCopier.Merge(EmbeddedContext, ont.EmbeddedContext, false);
                            goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                          } // PropagateFromTopic

                        case PropagateDatasetOnCreationForTopicMode.PropagateFromParentTopic:
                          { // PropagateFromParentTopic
                            // - Either the parent topic or the parent topic's context might not be present
                            if(ParentTopic?.EmbeddedContext == null)
                              { // if
                                // A root topic, or a parent without a context, leaves the ontology
                                // without a context.
                                goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                              } // if

                            ont.CreateEmbeddedContext();
                            ContextCopier.Merge(ParentTopic.EmbeddedContext, ont.EmbeddedContext, false);
                            goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                          } // PropagateFromParentTopic

                        case PropagateDatasetOnCreationForTopicMode.PropagateFromCorpus:
                          { // PropagateFromCorpus
                            // - The corpus's context might not be present
                            if(Owner.EmbeddedContext == null)
                              { // if
                                // A corpus without a context also leaves the ontology without a
                                // context.
                                goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                              } // if

                            ont.CreateEmbeddedContext();
                            ContextCopier.Merge(Owner.EmbeddedContext, ont.EmbeddedContext, false);
                            goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                          } // PropagateFromCorpus

                        default:
                          { // default
                            throw new InvalidOperationException($"Unknown propagate dataset on creation for topic mode for context '{pdctmContext}'.");
                          } // default
                      } // switch
                  } // Blank

                case CreateDatasetOfTopicMode.CopyFromCorpus:
                  { // CopyFromCorpus
                    // - The corpus might not have an embedded ontology
                    if(Owner.EmbeddedOntology == null)
                      { // if
                        goto case CreateDatasetOfTopicMode.Blank;
                      } // if

                    // The corpus content is merged before Blank runs, so any text or context that
                    // Blank adds lands on an ontology that already holds this content.
                    OntologyCopier.Merge(Owner.EmbeddedOntology, ont, false, false);
                    goto case CreateDatasetOfTopicMode.Blank;
                  } // CopyFromCorpus

                case CreateDatasetOfTopicMode.CopyFromParentTopic:
                  { // CopyFromParentTopic
                    // - Either the parent topic or its embedded ontology might not be present
                    if(ParentTopic?.EmbeddedOntology == null)
                      { // if
                        goto case CreateDatasetOfTopicMode.Blank;
                      } // if

                    OntologyCopier.Merge(ParentTopic.EmbeddedOntology, ont, false, false);
                    goto case CreateDatasetOfTopicMode.Blank;
                  } // CopyFromParentTopic

                case CreateDatasetOfTopicMode.MergeFromSubTopics:
                  { // MergeFromSubTopics
                    // The same accumulation as for contexts: each active child's ontology is
                    // merged in turn, and children without one are skipped.
                    foreach(Topic to in ActiveSubTopics.Where(to => to.EmbeddedOntology != null))
                      { // foreach
                        OntologyCopier.Merge(to.EmbeddedOntology, ont, false, false);
                      } // foreach

                    goto case CreateDatasetOfTopicMode.Blank;
                  } // MergeFromSubTopics

                case CreateDatasetOfTopicMode.MergeFromDocuments:
                  { // MergeFromDocuments
                    // Each active document with an ontology file is loaded and merged, and the
                    // document is not written back.
                    foreach(Document doc in ActiveDocuments.Where(doc => doc.OntologyFile != null))
                      { // foreach
                        OntologyCopier.Merge(doc.GetOntology().Dataset, ont, false, false);
                      } // foreach

                    goto case CreateDatasetOfTopicMode.Blank;
                  } // MergeFromDocuments

                default:
                  { // default
                    throw new InvalidOperationException($"Unknown create dataset of topic mode '{cdtm}'.");
                  } // default
              } // switch
          } // CreateEmbeddedOntology

        /// <summary>
        /// Pushes this topic's ontology to active sub-topics when IncludeTopicDatasets and
        /// RecurseTopics are both set, and to the datasets of active documents when
        /// IncludeDocumentDatasets is set. It returns all copy messages. There is no step for this
        /// topic's own question set. Without an ontology it returns an empty list.
        /// </summary>
        public IReadOnlyList<CopyMessage> PropagateEmbeddedOntology(PropagateDependentDatasetOptions pddop)
          { // PropagateEmbeddedOntology
            int? iLogLevel = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedOntology), string.Empty, Owner.Session.Identifier, () => pddop.GetLoggingString());
            Globals.Logger?.IncreaseNestingLevel();
            List<CopyMessage> msgs = [];

            if(EmbeddedOntology == null)
              { // if
                Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedOntology), string.Empty, Owner.Session.Identifier, () => "No embedded ontology", iLogLevel);
                Globals.Logger?.DecreaseNestingLevel();
                return msgs;
              } // if

            if(pddop.IncludeTopicDatasets == true && pddop.RecurseTopics == true)
              { // if
                // - Propagate this topic's embedded ontology to its active sub-topics
                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedOntology), string.Empty, Owner.Session.Identifier, () => "Propagating ontology to active sub-topics", iLogLevel);
                Parallel.ForEach(ActiveSubTopics, to =>
                  { // delegate
                    if(pddop.CreateDatasets && to.EmbeddedOntology == null)
                      { // if
                        // A missing child ontology is copied from this topic, with no document
                        // text and no context. The merge below then runs on it as on an existing
                        // one.
                        to.CreateEmbeddedOntology(CreateDatasetOfTopicMode.CopyFromParentTopic, false, PropagateDatasetOnCreationForTopicMode.DoNotPropagate);
                      } // if

                    if(to.EmbeddedOntology != null)
                      { // if
                        IReadOnlyList<CopyMessage> msgsOnt = OntologyCopier.Merge(EmbeddedOntology, to.EmbeddedOntology, false, pddop.DeleteElements);

                        lock(msgs)
                          { // lock
                            msgs.AddRange(msgsOnt);
                          } // lock
                      } // if

                    // The child continues from its own updated ontology. RecurseTopics is true at
                    // this point, so IncludeTopicDatasets stays on for the next level.
                    IReadOnlyList<CopyMessage> msgsTopic = to.PropagateEmbeddedOntology(new PropagateDependentDatasetOptions(pddop)
                      { // new
                        IncludeTopicDatasets = pddop.RecurseTopics,
                      } // new
                    );

                    lock(msgs)
                      { // lock
                        msgs.AddRange(msgsTopic);
                      } // lock
                  } // delegate
                );
              } // if

            if(pddop.IncludeDocumentDatasets == true)
              { // if
                // - Propagate the topic's embedded ontology to the datasets of its documents
                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedOntology), string.Empty, Owner.Session.Identifier, () => "Propagating ontology to datasets of active documents", iLogLevel);
                Parallel.ForEach(ActiveDocuments, doc =>
                  { // delegate
                    if(pddop.CreateDatasets && doc.OntologyFile == null)
                      { // if
                        // A document without an ontology gets one made from its topics, with no
                        // context propagation. It is loaded and merged below once OntologyFile is
                        // set.
                        doc.CreateOntology(CreateDatasetOfDocumentMode.MergeFromTopics, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate);
                      } // if

                    if(doc.OntologyFile != null)
                      { // if
                        Ontology ont = doc.GetOntology().Dataset;
                        IReadOnlyList<CopyMessage> msgsOnt = OntologyCopier.Merge(EmbeddedOntology, ont, false, pddop.DeleteElements);

                        lock(msgs)
                          { // lock
                            msgs.AddRange(msgsOnt);
                          } // lock

                        doc.SetOntology(ont);
                      } // if

                    // - Recursive actions
                    if(pddop.RecurseDatasets)
                      { // if
                        // After the merge and write-back, RecurseDatasets lets the document pass
                        // this topic's ontology further on.
                        IReadOnlyList<CopyMessage> msgsDoc = doc.PropagateOntology(EmbeddedOntology, true, pddop.DeleteElements);

                        lock(msgs)
                          { // lock
                            msgs.AddRange(msgsDoc);
                          } // lock
                      } // if

                    // - Propagate the topic's embedded ontology to the document's argumentation model
                    if(doc.ArgumentationModelFile != null)
                      { // if
                        ArgumentationModel arm = doc.GetArgumentationModel().Dataset;

                        if(pddop.CreateDatasets && arm.EmbeddedOntology == null)
                          { // if
                            // Created only when missing and CreateDatasets is set. Without it, a
                            // model lacking an ontology is neither merged nor written back.
                            arm.CreateEmbeddedOntology();
                          } // if

                        if(arm.EmbeddedOntology != null)
                          { // if
                            IReadOnlyList<CopyMessage> msgsArm = OntologyCopier.Merge(EmbeddedOntology, arm.EmbeddedOntology, true, pddop.DeleteElements);

                            lock(msgs)
                              { // lock
                                msgs.AddRange(msgsArm);
                              } // lock

                            doc.SetArgumentationModel(arm);
                          } // if
                      } // if

                    // - Propagate the topic's embedded ontology to the document's agency model
                    if(doc.AgencyModelFile != null)
                      { // if
                        AgencyModel agm = doc.GetAgencyModel().Dataset;

                        if(pddop.CreateDatasets && agm.EmbeddedOntology == null)
                          { // if
                            agm.CreateEmbeddedOntology();
                          } // if

                        if(agm.EmbeddedOntology != null)
                          { // if
                            IReadOnlyList<CopyMessage> msgsAgm = OntologyCopier.Merge(EmbeddedOntology, agm.EmbeddedOntology, true, pddop.DeleteElements);

                            lock(msgs)
                              { // lock
                                msgs.AddRange(msgsAgm);
                              } // lock

                            // - Recursive actions
                            if(pddop.RecurseDatasets)
                              { // if
                                // Propagation inside the model runs before SetAgencyModel writes
                                // the model back.
                                agm.PropagateEmbeddedOntology(pddop.DeleteElements);
                              } // if

                            doc.SetAgencyModel(agm);
                          } // if
                      } // if
                  } // delegate
                );
              } // if

            Globals.Logger?.DecreaseNestingLevel();
            Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedOntology), string.Empty, Owner.Session.Identifier, null, iLogLevel);
            return msgs;
          } // PropagateEmbeddedOntology

        /// <summary>
        /// Drops only this topic's reference. No other dataset is touched.
        /// </summary>
        public void DeleteEmbeddedOntology() => EmbeddedOntology = null;

        /// <summary>
        /// Builds a new question set, fills it according to cdtm, can give it a context according
        /// to pdctmContext, stores it as EmbeddedQuestionSet and returns it. The control flow
        /// matches CreateEmbeddedOntology without the document-text step. It throws for a deleted
        /// topic or for an unknown value of either enum, and in both cases nothing is stored.
        /// </summary>
        public QuestionSet CreateEmbeddedQuestionSet(CreateDatasetOfTopicMode cdtm, PropagateDatasetOnCreationForTopicMode pdctmContext)
          { // CreateEmbeddedQuestionSet
            // - Cannot be performed for deleted objects
            EnsureIsNotDeleted();

            QuestionSet qus = new(DataConversion.TruncateText("Question set for " + Name, 128, true), Owner.Session.UserName, new EmbeddedDatasetOwnerInfo(this));

            switch(cdtm)
              { // switch
                case CreateDatasetOfTopicMode.Blank:
                  { // Blank
                    switch(pdctmContext)
                      { // switch
                        case PropagateDatasetOnCreationForTopicMode.DoNotPropagate:
                          { // DoNotPropagate
                            // Every path through the inner switch ends here, and this is the only
                            // place the question set is stored.
                            EmbeddedQuestionSet = qus;
                            return qus;
                          } // DoNotPropagate

                        case PropagateDatasetOnCreationForTopicMode.PropagateFromTopic:
                          { // PropagateFromTopic
                            // - The context might not be present
                            if(EmbeddedContext == null)
                              { // if
                                goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                              } // if

                            // The question set's context is created before the merge so that the
                            // merge has a target.
                            qus.CreateEmbeddedContext();
                            ContextCopier.Merge(EmbeddedContext, qus.EmbeddedContext, false);
                            goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                          } // PropagateFromTopic

                        case PropagateDatasetOnCreationForTopicMode.PropagateFromParentTopic:
                          { // PropagateFromParentTopic
                            // - Either the parent topic or the parent topic's embedded context might not be present
                            if(ParentTopic?.EmbeddedContext == null)
                              { // if
                                goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                              } // if

                            qus.CreateEmbeddedContext();
                            ContextCopier.Merge(ParentTopic.EmbeddedContext, qus.EmbeddedContext, false);
                            goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                          } // PropagateFromParentTopic

                        case PropagateDatasetOnCreationForTopicMode.PropagateFromCorpus:
                          { // PropagateFromCorpus
                            // - The corpus's embedded context might not be present
                            if(Owner.EmbeddedContext == null)
                              { // if
                                goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                              } // if

                            qus.CreateEmbeddedContext();
                            ContextCopier.Merge(Owner.EmbeddedContext, qus.EmbeddedContext, false);
                            goto case PropagateDatasetOnCreationForTopicMode.DoNotPropagate;
                          } // PropagateFromCorpus

                        default:
                          { // default
                            throw new InvalidOperationException($"Unknown propagate dataset on creation for topic mode for context '{pdctmContext}'.");
                          } // default
                      } // switch
                  } // Blank

                case CreateDatasetOfTopicMode.CopyFromCorpus:
                  { // CopyFromCorpus
                    // - The corpus might not have an embedded question set
                    if(Owner.EmbeddedQuestionSet == null)
                      { // if
                        goto case CreateDatasetOfTopicMode.Blank;
                      } // if

                    // The corpus question set is merged before the jump to Blank, which then adds
                    // the context and stores the result.
                    QuestionSetCopier.Merge(Owner.EmbeddedQuestionSet, qus, false);
                    goto case CreateDatasetOfTopicMode.Blank;
                  } // CopyFromCorpus

                case CreateDatasetOfTopicMode.CopyFromParentTopic:
                  { // CopyFromParentTopic
                    // - Either the parent topic or the parent topic's embedded question set might not be present
                    if(ParentTopic?.EmbeddedQuestionSet == null)
                      { // if
                        goto case CreateDatasetOfTopicMode.Blank;
                      } // if

                    QuestionSetCopier.Merge(ParentTopic.EmbeddedQuestionSet, qus, false);
                    goto case CreateDatasetOfTopicMode.Blank;
                  } // CopyFromParentTopic

                case CreateDatasetOfTopicMode.MergeFromSubTopics:
                  { // MergeFromSubTopics
                    // Each active child's question set is merged in turn, and children without one
                    // are skipped.
                    foreach(Topic to in ActiveSubTopics.Where(to => to.EmbeddedQuestionSet != null))
                      { // foreach
                        QuestionSetCopier.Merge(to.EmbeddedQuestionSet, qus, false);
                      } // foreach

                    goto case CreateDatasetOfTopicMode.Blank;
                  } // MergeFromSubTopics

                case CreateDatasetOfTopicMode.MergeFromDocuments:
                  { // MergeFromDocuments
                    // Documents contribute through their agency model. Only active documents with
                    // an agency model file are used, and the question set embedded in each loaded
                    // model is merged.
                    foreach(Document doc in ActiveDocuments.Where(doc => doc.AgencyModelFile != null))
                      { // foreach
                        QuestionSetCopier.Merge(doc.GetAgencyModel().Dataset.EmbeddedQuestionSet, qus, false);
                      } // foreach

                    goto case CreateDatasetOfTopicMode.Blank;
                  } // MergeFromDocuments

                default:
                  { // default
                    throw new InvalidOperationException($"Unknown create dataset of topic mode '{cdtm}'.");
                  } // default
              } // switch
          } // CreateEmbeddedQuestionSet

        /// <summary>
        /// Pushes the question set to active sub-topics when IncludeTopicDatasets and RecurseTopics
        /// are both set. With IncludeDocumentDatasets it also pushes into the question set embedded
        /// in each active document's agency model. It returns all copy messages, or an empty list
        /// when there is no question set.
        /// </summary>
        public IReadOnlyList<CopyMessage> PropagateEmbeddedQuestionSet(PropagateDependentDatasetOptions pddop)
          { // PropagateEmbeddedQuestionSet
            int? iLogLevel = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedQuestionSet), string.Empty, Owner.Session.Identifier, () => pddop.GetLoggingString());
            Globals.Logger?.IncreaseNestingLevel();
            List<CopyMessage> msgs = [];

            if(EmbeddedQuestionSet == null)
              { // if
                Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedQuestionSet), string.Empty, Owner.Session.Identifier, () => "No embedded question set", iLogLevel);
                Globals.Logger?.DecreaseNestingLevel();
                return msgs;
              } // if

            if(pddop.IncludeTopicDatasets == true && pddop.RecurseTopics == true)
              { // if
                // - Propagate the topic's embedded question set to its sub-topics
                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedQuestionSet), string.Empty, Owner.Session.Identifier, () => "Propagating question set to active sub-topics", iLogLevel);
                Parallel.ForEach(ActiveSubTopics, to =>
                  { // delegate
                    if(pddop.CreateDatasets && to.EmbeddedQuestionSet == null)
                      { // if
                        // A missing child question set is copied from this topic without a
                        // context. The merge below then runs on it.
                        to.CreateEmbeddedQuestionSet(CreateDatasetOfTopicMode.CopyFromParentTopic, PropagateDatasetOnCreationForTopicMode.DoNotPropagate);
                      } // if

                    if(to.EmbeddedQuestionSet != null)
                      { // if
                        IReadOnlyList<CopyMessage> msgsTopic = QuestionSetCopier.Merge(EmbeddedQuestionSet, to.EmbeddedQuestionSet, pddop.DeleteElements);

                        lock(msgs)
                          { // lock
                            msgs.AddRange(msgsTopic);
                          } // lock
                      } // if

                    // The child continues from its own updated question set, so each level pushes
                    // to the level below.
                    IReadOnlyList<CopyMessage> msgsTop = to.PropagateEmbeddedQuestionSet(new PropagateDependentDatasetOptions(pddop)
                      { // new
                        IncludeTopicDatasets = pddop.RecurseTopics,
                      } // new
                    );

                    lock(msgs)
                      { // lock
                        msgs.AddRange(msgsTop);
                      } // lock
                  } // delegate
                );
              } // if

            if(pddop.IncludeDocumentDatasets == true)
              { // if
                // - Propagate the topic's embedded question set to the datasets of its documents
                Globals.Logger?.MayLogTaggedMessageInformation("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedQuestionSet), string.Empty, Owner.Session.Identifier, () => "Propagating question set to datasets of active documents", iLogLevel);
                Parallel.ForEach(ActiveDocuments, doc =>
                  { // delegate
                    if(pddop.CreateDatasets && doc.AgencyModelFile == null)
                      { // if
                        // With CreateDatasets, a document without an agency model gets one, with
                        // all four propagation modes set to DoNotPropagate.
                        doc.CreateAgencyModel(PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate, PropagateDatasetOnCreationForDocumentMode.DoNotPropagate);
                      } // if

                    if(doc.AgencyModelFile != null)
                      { // if
                        AgencyModel agm = doc.GetAgencyModel().Dataset;
                        // The merge targets the question set embedded in the agency model, and
                        // SetAgencyModel then writes the model back.
                        IReadOnlyList<CopyMessage> msgsAgm = QuestionSetCopier.Merge(EmbeddedQuestionSet, agm.EmbeddedQuestionSet, pddop.DeleteElements);

                        lock(msgs)
                          { // lock
                            msgs.AddRange(msgsAgm);
                          } // lock

                        doc.SetAgencyModel(agm);
                      } // if
                  } // delegate
                );
              } // if

            Globals.Logger?.DecreaseNestingLevel();
            Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_ReportPropagate", nameof(Topic), nameof(PropagateEmbeddedQuestionSet), string.Empty, Owner.Session.Identifier, null, iLogLevel);
            return msgs;
          } // PropagateEmbeddedQuestionSet

        public void DeleteEmbeddedQuestionSet() => EmbeddedQuestionSet = null;

        /// <summary>
        /// Collects the active documents of this topic and of every descendant. Descendants are
        /// walked whether active or not, but only their active documents are taken. It starts from
        /// this topic's own active documents, and for each descendant it adds only documents not
        /// already collected.
        /// </summary>
        public CorpusElementCollection<Document> GetOwnOrDescendantDocuments()
          { // GetOwnOrDescendantDocuments
            CorpusElementCollection<Document> docs = [.. ActiveDocuments];

            foreach(Topic to in GetDescendants())
              { // foreach
                docs.Add(to.ActiveDocuments.Except(docs));
              } // foreach

            return docs;
          } // GetOwnOrDescendantDocuments

        /// <summary>
        /// Files a document under this topic. The document must belong to the corpus. Adding a
        /// document already present does nothing, so this method never adds a duplicate.
        /// </summary>
        public void AddDocument(Document doc)
          { // AddDocument
            // - Validate the input's validity
            LogosLink.Common.Validation.ValidatePropertyItem("doc", doc, false, Owner.AllDocuments);

            // - Nothing to do
            if(AllDocuments.Contains(doc) == true)
              { // if
                return;
              } // if

            // - Update associations

            AllDocuments.Add(doc);
          } // AddDocument

        /// <summary>
        /// Removing a document that is not filed here does nothing. There is no validation, and the
        /// document itself stays in the corpus.
        /// </summary>
        public void RemoveDocument(Document doc)
          { // RemoveDocument
            // - Nothing to do
            if(AllDocuments.Contains(doc) == false)
              { // if
                return;
              } // if

            // - Update associations

            AllDocuments.Remove(doc);
          } // RemoveDocument

        /// <summary>
        /// Iterates over a ToList snapshot, because RemoveDocument changes AllDocuments and the
        /// snapshot keeps the iterated sequence fixed.
        /// </summary>
        public void RemoveAllDocuments() => AllDocuments.ToList().ForEach(RemoveDocument);
        #endregion
        #region Helpers

        // ------------------------------------------------------------------------
        // HELPERS
        // ------------------------------------------------------------------------

        protected override void MergeItemsImpl<T>(IEnumerable<T> itsSources)
          { // MergeItemsImpl
            // The sources are copied with ToList first, so deleting topics inside the loop leaves
            // the iterated sequence unchanged. Each source's documents not yet filed here are
            // added with AddDocument in the source's order, after this topic's existing documents.
            // Sub-topics of a source are not moved here.
            foreach(Topic to in itsSources.Cast<Topic>().ToList())
              { // foreach
                // - Reassign documents without changing their order in their existing
                //   collections

                foreach(Document doc in to.AllDocuments.Where(doc => AllDocuments.Contains(doc) == false))
                  { // foreach
                    AddDocument(doc);
                  } // foreach

                // - Delete the redundant topic
                to.Delete();
              } // foreach

          } // MergeItemsImpl

        /// <summary>
        /// Takes the topic out of the tree and the corpus. Each child is made a root through its
        /// ParentTopic setter, which also removes the child from this topic's AllSubTopics, so the
        /// children are iterated from a ToList snapshot. The topic then leaves its own parent's
        /// collection and finally the corpus's topic collection.
        /// </summary>
        protected override void DeleteImpl()
          { // DeleteImpl
            // - Update associations
            // - Proceed bottom-up

            AllSubTopics.ToList().ForEach(toSub => toSub.ParentTopic = null);
            // - Not applicable to documents

            ParentTopic = null;
            Owner.AllTopics.Remove(this);
          } // DeleteImpl
        // ------------------------------------------------------------------------
        #endregion        
        #region IDatasetProvider properties

        // ------------------------------------------------------------------------
        // IDatasetProvider PROPERTIES
        // ------------------------------------------------------------------------

        DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.Corpus;
        /// <summary>
        /// A topic reports its owning corpus as its dataset, using the corpus Guid and Name with
        /// DatasetKind.Corpus. The topic itself is identified by element kind, Id and Name.
        /// </summary>
        Guid IDatasetProvider.ProviderDatasetGuid => Owner.Guid;
        string IDatasetProvider.ProviderDatasetName => Owner.Name;
        string IDatasetProvider.ProviderElementKind => CorpusElementKind.Topic.ToString();
        int? IDatasetProvider.ProviderElementId => Id;
        string IDatasetProvider.ProviderElementName => Name;
        /// <summary>
        /// A topic can hold three kinds of embedded dataset, so there is no single dataset to
        /// return. Callers use the context, ontology or question set provider members, which return
        /// the embedded dataset or null when none exists.
        /// </summary>
        Dataset IDatasetProvider.ProvidedDataset => throw new InvalidOperationException("This provider provides multiple types of datasets. Please use a type-specific property.");
        
        // ------------------------------------------------------------------------
        #endregion
        #region IContextProvider properties

        // ------------------------------------------------------------------------
        // IContextProvider PROPERTIES
        // ------------------------------------------------------------------------

        Context IContextProvider.ProvidedContext => EmbeddedContext;
        
        // ------------------------------------------------------------------------
        #endregion
        #region IOntologyProvider properties

        // ---------------------------------------------------------------------------
        // IOntologyProvider PROPERTIES
        // ---------------------------------------------------------------------------

        Ontology IOntologyProvider.ProvidedOntology => EmbeddedOntology;

        // ---------------------------------------------------------------------------
        #endregion
        #region IQuestionSetProvider properties

        // ---------------------------------------------------------------------------
        // IQuestionSetProvider PROPERTIES
        // ---------------------------------------------------------------------------

        QuestionSet IQuestionSetProvider.ProvidedQuestionSet => EmbeddedQuestionSet;
        
        // ---------------------------------------------------------------------------
        #endregion

      } // public class Topic
  } // public class Topic
