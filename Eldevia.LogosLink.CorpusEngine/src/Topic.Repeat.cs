/*
 * Models a topic in a corpus: a named node in a tree of topics, linked to documents and able to
 * hold its own embedded context, ontology and question set. The ParentTopic setter keeps each
 * child's parent field and the parent's AllSubTopics collection in step, and it refuses any link
 * that would form a cycle. Each Create method builds a fresh dataset, seeded by the chosen mode
 * from the corpus, the parent, the sub-topics, the documents or nothing. Each Propagate method
 * pushes this topic's dataset down into the datasets of its active documents and active
 * sub-topics. It runs these in parallel and gathers the returned messages into one list under a
 * lock.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.CorpusEngine;

public partial class Topic : CorpusElement, IContextProvider, IDatasetProvider, IOntologyProvider, IQuestionSetProvider {

	/// <summary>
	/// Written only through the Name setter, so it always holds a validated, unique, slash-free
	/// name.
	/// </summary>
	private string m_strName;
	private string m_strDescription;
	/// <summary>
	/// Holds null or one of the themes of the corpus's embedded context, as checked by the
	/// LinkedTheme setter.
	/// </summary>
	private Theme m_thLinked;
	/// <summary>
	/// Changed only through ParentTopic and DeleteImpl, which also update the old and new parents'
	/// AllSubTopics.
	/// </summary>
	private Topic m_toParent;

	/// <summary>
	/// Every child's ParentTopic setter adds it here and removes it again, so this collection
	/// mirrors the children's parent links.
	/// </summary>
	public CorpusElementCollection<Topic> AllSubTopics { get; } = new();
	public CorpusElementCollection<Document> AllDocuments { get; } = new();

	/// <summary>
	/// Assigns through the properties, so the new name is checked against every other topic in the
	/// corpus. The empty description passes because its minimum length is 0.
	/// </summary>
	internal Topic(Corpus corOwner, int iId, string strName) : base(corOwner, iId) {
		Name = strName;
		Description = string.Empty;
	}

	public string Name {
		get => m_strName;
		set {
			// The topic itself is left out of the uniqueness check, so assigning a topic its
			// current name again does not fail. Names must be 1 to 128 characters long.
			PropertyValidator.ValidatePropertyStringUnique(nameof(Name), value, minLength: 1, maxLength: 128, Owner.AllTopics.Where(to => to != this).Select(to => to.Name));
			// FullName joins names with '/', so a slash inside a name would make paths ambiguous.
			// For example, a child "b" under a root "a" already has the full name "a/b".
			if (value.Contains('/')) {
				throw new DataValidationException("Topic names cannot contain the '/' character, which is reserved as a separator.");
			}
			m_strName = value;
		}
	}

	public bool IsRoot => ParentTopic == null;
	/// <summary>
	/// Counts the links up to the root, so a root is 0 and a grandchild of a root is 2.
	/// </summary>
	public int Depth => IsRoot ? 0 : 1 + ParentTopic.Depth;
	/// <summary>
	/// Built from the root down. A topic "Tax" under "Law" under root "Europe" gives
	/// "Europe/Law/Tax".
	/// </summary>
	public string FullName => IsRoot ? Name : ParentTopic.FullName + "/" + Name;

	public string Description {
		get => m_strDescription;
		set {
			PropertyValidator.ValidatePropertyString(nameof(Description), value, minLength: 0, maxLength: 4000);
			m_strDescription = value;
		}
	}

	public override CorpusElementKind ElementKind => CorpusElementKind.Topic;
	public override string TypePrefix => "TO";
	public override string SimpleText => FullName;

	/// <summary>
	/// Uses the same path shape as FullName but with keys. A parent's key path is a prefix of every
	/// descendant's key path, so an ordinal sort places each parent before its descendants.
	/// </summary>
	public string DependencySortKey => ParentTopic == null ? Key : ParentTopic.DependencySortKey + "/" + Key;

	public Context EmbeddedContext { get; internal set; }
	public Ontology EmbeddedOntology { get; internal set; }
	public QuestionSet EmbeddedQuestionSet { get; internal set; }
	public Theme LinkedTheme {
		get => m_thLinked;
		set {
			// The corpus must have an embedded context before any theme can be checked. If it does
			// not, the error is reported under EmbeddedContext. A null theme is then accepted, and
			// any other theme must belong to that context.
			PropertyValidator.ValidatePropertyObject(nameof(EmbeddedContext), Owner.EmbeddedContext);
			Validation.ValidatePropertyItem(nameof(LinkedTheme), value, emptyAllowed: true, Owner.EmbeddedContext.Themes);
			m_thLinked = value;
		}
	}

	public Topic ParentTopic {
		get => m_toParent;
		set {
			// The new parent must be null or a topic of the same corpus.
			Validation.ValidatePropertyItem(nameof(ParentTopic), value, emptyAllowed: true, Owner.AllTopics);
			if (value != null) {
				// Blocks cycles, which would make Depth, FullName and GetAncestors loop without
				// end. With A→B→C, setting A.ParentTopic = C fails because C is a descendant of A.
				if (value == this || value.IsDescendantOf(this)) {
					throw new SemanticsException($"The topic {value.Key} cannot be parent of {Key} because it is already its descendant.");
				}
			}
			// The topic is detached from its old parent before it is attached to the new one.
			// Re-assigning the same parent therefore removes the topic and adds it back.
			m_toParent?.AllSubTopics.Remove(this);
			m_toParent = value;
			m_toParent?.AllSubTopics.Add(this);
		}
	}

	public CorpusElementCollection<Topic> ActiveSubTopics {
		get {
			// The corpus's active topics are read once, outside the filter. The returned
			// collection is new, so changing it leaves AllSubTopics untouched.
			CorpusElementCollection<Topic> tosActive = Owner.ActiveTopics;
			return new CorpusElementCollection<Topic>(AllSubTopics.Where(to => tosActive.Contains(to)));
		}
	}

	public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems) {
		// The name is always searched, without regard to case. The description is searched only
		// when all properties are included. Related items reach sub-topics recursively, so a match
		// anywhere in the subtree counts.
		return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || Name.Contains(strText, StringComparison.OrdinalIgnoreCase) || (bIncludeAllProperties && Description.Contains(strText, StringComparison.OrdinalIgnoreCase)) || (bIncludeRelatedItems && AllSubTopics.Any(toSub => toSub.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)));
	}

	public void Merge(IEnumerable<Topic> tos) => MergeItems(tos, Owner.AllTopics);

	protected override void MergeItemsImpl<T>(IEnumerable<T> itsSources) {
		// Takes a snapshot of the sources, because each one is deleted inside the loop.
		List<Topic> tosSources = itsSources.Cast<Topic>().ToList();
		foreach (Topic to in tosSources) {
			// Only documents that this topic does not already link are added. The source's
			// sub-topics are not moved here: deleting the source turns them into roots.
			foreach (Document doc in to.AllDocuments.Where(doc => !AllDocuments.Contains(doc))) {
				AddDocument(doc);
			}
			to.Delete();
		}
	}

	protected override void DeleteImpl() {
		// The copy is needed because clearing a child's parent removes it from AllSubTopics during
		// the loop. Children are kept as roots and are not deleted.
		AllSubTopics.ToList().ForEach(toSub => toSub.ParentTopic = null);
		m_toParent?.AllSubTopics.Remove(this);
		Owner.AllTopics.Remove(this);
	}

	/// <summary>
	/// Follows the parent links to the top. A root returns itself.
	/// </summary>
	public Topic RootAncestor => ParentTopic == null ? this : ParentTopic.RootAncestor;

	/// <summary>
	/// Lists the ancestors from the nearest parent up to the root. With A→B→C, C gives [B, A], and
	/// a root gives an empty list.
	/// </summary>
	public IEnumerable<Topic> GetAncestors() {
		EnsureIsNotDeleted();
		List<Topic> result = new();
		for (Topic topic = ParentTopic; topic != null; topic = topic.ParentTopic) {
			result.Add(topic);
		}
		return result;
	}

	/// <summary>
	/// Collects descendants depth-first, each child followed by its whole subtree. For A with
	/// children B (child D) and C, the result is [B, D, C].
	/// </summary>
	public IEnumerable<Topic> GetDescendants() {
		EnsureIsNotDeleted();
		List<Topic> result = new();
		foreach (Topic toSub in AllSubTopics) {
			result.Add(toSub);
			result.AddRange(toSub.GetDescendants());
		}
		return result;
	}

	/// <summary>
	/// A topic is never its own ancestor, because the list starts at the target's parent.
	/// </summary>
	public bool IsAncestorOf(Topic toTarget) => toTarget.GetAncestors().Contains(this);

	public bool IsDescendantOf(Topic toTarget) => GetAncestors().Contains(toTarget);

	/// <summary>
	/// Merges the source team into the team of each embedded dataset. The context is always
	/// included when it exists; the ontology and question set are included only when datasets are
	/// requested. Recursing datasets lets those datasets pass their team further. Sub-topics and
	/// documents are optional, and the messages of every merge are returned in one list.
	/// </summary>
	public IReadOnlyList<Message> PropagateTeam(Team tmSource, bool bIncludeDatasets, bool bRecurseDatasets, bool bIncludeSubTopics, bool bRecurseSubTopics, bool bIncludeDocuments) {
		int? idmLogged = Globals.Logger?.MayLogTaggedMessageRequest(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateTeam), Owner.Session.Identifier, $"tmSource = {tmSource}, bIncludeDatasets = {bIncludeDatasets}, bRecurseDatasets = {bRecurseDatasets}, bIncludeSubTopics = {bIncludeSubTopics}, bRecurseSubTopics = {bRecurseSubTopics}, bIncludeDocuments = {bIncludeDocuments}");
		Globals.Logger?.IncreaseNestingLevel();
		List<Message> msgs = new();
		if (EmbeddedContext != null) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateTeam), Owner.Session.Identifier, "Propagating team to context", idmLogged);
			msgs.AddRange(TeamCopier.Merge(tmSource, EmbeddedContext.EmbeddedTeam));
		}
		if (bIncludeDatasets) {
			if (EmbeddedOntology != null) {
				Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateTeam), Owner.Session.Identifier, "Propagating team to ontology", idmLogged);
				msgs.AddRange(TeamCopier.Merge(tmSource, EmbeddedOntology.EmbeddedTeam));
				if (bRecurseDatasets) {
					msgs.AddRange(EmbeddedOntology.PropagateEmbeddedTeam());
				}
			}
			if (EmbeddedQuestionSet != null) {
				Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateTeam), Owner.Session.Identifier, "Propagating team to question set", idmLogged);
				msgs.AddRange(TeamCopier.Merge(tmSource, EmbeddedQuestionSet.EmbeddedTeam));
				if (bRecurseDatasets) {
					msgs.AddRange(EmbeddedQuestionSet.PropagateEmbeddedTeam());
				}
			}
		}
		if (bIncludeSubTopics) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateTeam), Owner.Session.Identifier, "Propagating team to active sub-topics", idmLogged);
			// Sub-topics run in parallel. The message list is a plain List, so each append is made
			// under a lock on it.
			Parallel.ForEach(ActiveSubTopics, to => {
				// The recursive call passes bRecurseSubTopics as the sub-topic's own sub-topic flag,
				// so only direct children are reached unless recursion is asked for.
				IReadOnlyList<Message> msgsSub = to.PropagateTeam(tmSource, bIncludeDatasets, bRecurseDatasets, bRecurseSubTopics, bRecurseSubTopics, bIncludeDocuments);
				lock (msgs) {
					msgs.AddRange(msgsSub);
				}
			});
		}
		if (bIncludeDocuments) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateTeam), Owner.Session.Identifier, "Propagating team to active documents", idmLogged);
			// Each document receives the recurse flag for its datasets. Its messages are appended
			// under the same lock.
			Parallel.ForEach(ActiveDocuments, doc => {
				IReadOnlyList<Message> msgsOutput = doc.PropagateTeam(tmSource, bRecurseDatasets);
				lock (msgs) {
					msgs.AddRange(msgsOutput);
				}
			});
		}
		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateTeam), Owner.Session.Identifier, idmLogged: idmLogged);
		return msgs;
	}

	/// <summary>
	/// The name is cut to 128 characters. The mode picks what seeds the context, and a missing seed
	/// leaves it blank. The result replaces any existing embedded context without merging with it.
	/// </summary>
	public Context CreateEmbeddedContext(CreateDatasetOfTopicMode cdtm) {
		EnsureIsNotDeleted();
		Context conOutput = new(
			strName: DataConversion.TruncateText("Context for " + Name, 128, true),
			strOwner: Owner.Session.UserName,
			disInfo: new EmbeddedDatasetOwnerInfo(this));
		switch (cdtm) {
			case CreateDatasetOfTopicMode.CopyFromCorpus:
				if (Owner.EmbeddedContext != null) {
					ContextCopier.Merge(Owner.EmbeddedContext, conOutput);
				}
				break;
			case CreateDatasetOfTopicMode.CopyFromParentTopic:
				if (ParentTopic?.EmbeddedContext != null) {
					ContextCopier.Merge(ParentTopic.EmbeddedContext, conOutput);
				}
				break;
			case CreateDatasetOfTopicMode.MergeFromSubTopics:
				// Active sub-topics without a context are skipped. The others are merged in turn
				// into the same output.
				foreach (Topic to in ActiveSubTopics.Where(to => to.EmbeddedContext != null)) {
					ContextCopier.Merge(to.EmbeddedContext, conOutput);
				}
				break;
			case CreateDatasetOfTopicMode.MergeFromDocuments:
				foreach (Document doc in ActiveDocuments.Where(doc => doc.ContextFile != null)) {
					ContextCopier.Merge(doc.GetContext(), conOutput);
				}
				break;
			case CreateDatasetOfTopicMode.Blank:
				break;
			default:
				throw new InvalidOperationException($"Unknown create dataset of topic mode '{cdtm}'.");
		}
		EmbeddedContext = conOutput;
		return conOutput;
	}

	/// <summary>
	/// Returns an empty list when this topic has no context. Targets that lack a context get one
	/// created before the merge, so the merge always has a destination.
	/// </summary>
	public IReadOnlyList<Message> PropagateEmbeddedContext(bool bIncludeDatasets, bool bIncludeDocumentDatasets, bool bRecurseDatasets, bool bIncludeSubTopics, bool bRecurseSubTopics, bool bIncludeDocuments) {
		int? idmLogged = Globals.Logger?.MayLogTaggedMessageRequest(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedContext), Owner.Session.Identifier, $"bIncludeDatasets = {bIncludeDatasets}, bRecurseDatasets = {bRecurseDatasets}, bIncludeSubTopics = {bIncludeSubTopics}, bRecurseSubTopics = {bRecurseSubTopics}, bIncludeDocuments = {bIncludeDocuments}");
		Globals.Logger?.IncreaseNestingLevel();
		List<Message> msgs = new();
		if (EmbeddedContext == null) {
			Globals.Logger?.MayLogTaggedMessageSuccess(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(PropagateEmbeddedContext), Owner.Session.Identifier, "No embedded context", idmLogged: idmLogged);
			Globals.Logger?.DecreaseNestingLevel();
			return msgs;
		}
		if (bIncludeDatasets) {
			if (EmbeddedOntology != null) {
				Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedContext), Owner.Session.Identifier, "Propagating context to ontology", idmLogged);
				if (EmbeddedOntology.EmbeddedContext == null) {
					// The context is created first because the merge on the next step needs an
					// existing target.
					EmbeddedOntology.CreateEmbeddedContext();
				}
				msgs.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedOntology.EmbeddedContext));
			}
			if (EmbeddedQuestionSet != null) {
				Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedContext), Owner.Session.Identifier, "Propagating context to question set", idmLogged);
				if (EmbeddedQuestionSet.EmbeddedContext == null) {
					EmbeddedQuestionSet.CreateEmbeddedContext();
				}
				msgs.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedQuestionSet.EmbeddedContext));
			}
			// Document datasets are reached only when bIncludeDatasets is also true, because this
			// check sits inside that branch.
			if (bIncludeDocumentDatasets) {
				Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedContext), Owner.Session.Identifier, "Propagating context to datasets of active documents", idmLogged);
				// For each document dataset that exists, the dataset is loaded, the context is
				// merged into it and the dataset is written back with its Set method. Only the
				// appends to the shared list are locked.
				Parallel.ForEach(ActiveDocuments, doc => {
					if (doc.OntologyFile != null) {
						Ontology ontDoc = doc.GetOntology();
						if (ontDoc.EmbeddedContext == null) {
							ontDoc.CreateEmbeddedContext();
						}
						IReadOnlyList<Message> msgsDatasetDoc = ContextCopier.Merge(EmbeddedContext, ontDoc.EmbeddedContext);
						lock (msgs) {
							msgs.AddRange(msgsDatasetDoc);
						}
						doc.SetOntology(ontDoc);
					}
					if (doc.ArgumentationModelFile != null) {
						ArgumentationModel amlDoc = doc.GetArgumentationModel();
						if (amlDoc.EmbeddedContext == null) {
							amlDoc.CreateEmbeddedContext();
						}
						IReadOnlyList<Message> msgsDatasetDoc = ContextCopier.Merge(EmbeddedContext, amlDoc.EmbeddedContext);
						lock (msgs) {
							msgs.AddRange(msgsDatasetDoc);
						}
						if (bRecurseDatasets) {
							amlDoc.PropagateEmbeddedContext();
						}
						doc.SetArgumentationModel(amlDoc);
					}
					if (doc.AgencyModelFile != null) {
						AgencyModel amoDoc = doc.GetAgencyModel();
						if (amoDoc.EmbeddedContext == null) {
							// A missing agency-model context is seeded from the parent topic,
							// which is the mode passed here.
							amoDoc.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.CopyFromParentTopic);
						}
						IReadOnlyList<Message> msgsDatasetDoc = ContextCopier.Merge(EmbeddedContext, amoDoc.EmbeddedContext);
						lock (msgs) {
							msgs.AddRange(msgsDatasetDoc);
						}
						if (bRecurseDatasets) {
							amoDoc.PropagateEmbeddedContext(bRecurseDatasets);
						}
						doc.SetAgencyModel(amoDoc);
					}
				});
			}
		}
		if (bIncludeSubTopics) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedContext), Owner.Session.Identifier, "Propagating context to active sub-topics", idmLogged);
			Parallel.ForEach(ActiveSubTopics, to => {
				// A sub-topic without a context gets one copied from this topic. A sub-topic that
				// already has a context keeps it as it is, and its own propagation then pushes
				// that context further down.
				if (to.EmbeddedContext == null) {
					to.CreateEmbeddedContext(CreateDatasetOfTopicMode.CopyFromParentTopic);
				}
				// The flags are passed as in PropagateTeam: bRecurseSubTopics fills both sub-topic
				// parameters of the child call.
				IReadOnlyList<Message> msgsSub = to.PropagateEmbeddedContext(bIncludeDatasets, bIncludeDocumentDatasets, bRecurseDatasets, bRecurseSubTopics, bRecurseSubTopics, bIncludeDocuments);
				lock (msgs) {
					msgs.AddRange(msgsSub);
				}
			});
		}
		if (bIncludeDocuments) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedContext), Owner.Session.Identifier, "Propagating context to active documents", idmLogged);
			Parallel.ForEach(ActiveDocuments, doc => {
				// The lock on the document covers its whole context update, whether it is created
				// or loaded, merged and saved. Later propagation from the document runs outside
				// this lock.
				lock (doc) {
					if (doc.ContextFile == null) {
						// A missing document context is built from the document's topics instead
						// of being merged here, so no messages are added for it.
						doc.CreateContext(CreateDatasetOfDocumentMode.MergeFromTopics);
					} else {
						Context conDoc = doc.GetContext();
						IReadOnlyList<Message> msgsDatasetDoc = ContextCopier.Merge(EmbeddedContext, conDoc);
						lock (msgs) {
							msgs.AddRange(msgsDatasetDoc);
						}
						doc.SetContext(conDoc);
					}
				}
				if (bRecurseDatasets) {
					// With recursion, the document passes its context on to its own datasets.
					IReadOnlyList<Message> msgsDoc = doc.PropagateContext(true);
					lock (msgs) {
						msgs.AddRange(msgsDoc);
					}
				}
			});
		}
		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedContext), Owner.Session.Identifier, idmLogged: idmLogged);
		return msgs;
	}

	public void DeleteEmbeddedContext() {
		EmbeddedContext = null;
	}

	/// <summary>
	/// The text-content flag has an effect only in Blank mode. The other modes copy or merge
	/// ontologies, keeping extra relations.
	/// </summary>
	public Ontology CreateEmbeddedOntology(CreateDatasetOfTopicMode cdtm, bool bCopyTextContentFromDocuments) {
		EnsureIsNotDeleted();
		Ontology ontOutput = new(
			strName: DataConversion.TruncateText("Ontology for " + Name, 128, true),
			strOwner: Owner.Session.UserName,
			disInfo: new EmbeddedDatasetOwnerInfo(this));
		switch (cdtm) {
			case CreateDatasetOfTopicMode.CopyFromCorpus:
				if (Owner.EmbeddedOntology != null) {
					OntologyCopier.Merge(Owner.EmbeddedOntology, ontOutput, dropExtraRelations: false);
				}
				break;
			case CreateDatasetOfTopicMode.CopyFromParentTopic:
				if (ParentTopic?.EmbeddedOntology != null) {
					OntologyCopier.Merge(ParentTopic.EmbeddedOntology, ontOutput, dropExtraRelations: false);
				}
				break;
			case CreateDatasetOfTopicMode.MergeFromSubTopics:
				foreach (Topic to in ActiveSubTopics.Where(to => to.EmbeddedOntology != null)) {
					OntologyCopier.Merge(to.EmbeddedOntology, ontOutput, dropExtraRelations: false);
				}
				break;
			case CreateDatasetOfTopicMode.MergeFromDocuments:
				foreach (Document doc in ActiveDocuments.Where(doc => doc.OntologyFile != null)) {
					OntologyCopier.Merge(doc.GetOntology(), ontOutput, dropExtraRelations: false);
				}
				break;
			case CreateDatasetOfTopicMode.Blank:
				// Builds text from active documents that have a text file. Each entry is the key,
				// the quoted title, a blank line and the content, and entries are separated by a
				// blank line. For example: "D1 'Intro'", blank line, "abc".
				if (bCopyTextContentFromDocuments) {
					IEnumerable<Document> docs = ActiveDocuments.Where(doc => doc.TextFile != null);
					string strTextContent = string.Join(Environment.NewLine + Environment.NewLine, docs.Select(doc => doc.Key + " '" + doc.Title + "'" + Environment.NewLine + Environment.NewLine + doc.Content));
					ontOutput.TextContent.Text = strTextContent;
				}
				break;
			default:
				throw new InvalidOperationException($"Unknown create dataset of topic mode '{cdtm}'.");
		}
		EmbeddedOntology = ontOutput;
		return ontOutput;
	}

	/// <summary>
	/// There is no flag for the topic's own datasets. The ontology goes to the argumentation and
	/// agency models of documents, to sub-topics and to document ontologies.
	/// </summary>
	public IReadOnlyList<Message> PropagateEmbeddedOntology(bool bIncludeDocumentDatasets, bool bRecurseDatasets, bool bIncludeSubTopics, bool bRecurseSubTopics, bool bIncludeDocuments) {
		int? idmLogged = Globals.Logger?.MayLogTaggedMessageRequest(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedOntology), Owner.Session.Identifier, $"bRecurseDatasets = {bRecurseDatasets}, bIncludeSubTopics = {bIncludeSubTopics}, bRecurseSubTopics = {bRecurseSubTopics}, bIncludeDocuments = {bIncludeDocuments}");
		Globals.Logger?.IncreaseNestingLevel();
		List<Message> msgs = new();
		if (EmbeddedOntology == null) {
			Globals.Logger?.MayLogTaggedMessageSuccess(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(PropagateEmbeddedOntology), Owner.Session.Identifier, "No embedded ontology", idmLogged: idmLogged);
			Globals.Logger?.DecreaseNestingLevel();
			return msgs;
		}
		if (bIncludeDocumentDatasets) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedOntology), Owner.Session.Identifier, "Propagating ontology to datasets of active documents", idmLogged);
			Parallel.ForEach(ActiveDocuments, doc => {
				if (doc.ArgumentationModelFile != null) {
					ArgumentationModel aml = doc.GetArgumentationModel();
					if (aml.EmbeddedOntology == null) {
						aml.CreateEmbeddedOntology();
					}
					// Document argumentation and agency models are merged with dropExtraRelations
					// set to true. Document ontologies are merged with false.
					IReadOnlyList<Message> msgsDatasetDoc = OntologyCopier.Merge(EmbeddedOntology, aml.EmbeddedOntology, dropExtraRelations: true);
					lock (msgs) {
						msgs.AddRange(msgsDatasetDoc);
					}
					doc.SetArgumentationModel(aml);
				}
				if (doc.AgencyModelFile != null) {
					AgencyModel amo = doc.GetAgencyModel();
					if (amo.EmbeddedOntology == null) {
						amo.CreateEmbeddedOntology();
					}
					IReadOnlyList<Message> msgsDatasetDoc = OntologyCopier.Merge(EmbeddedOntology, amo.EmbeddedOntology, dropExtraRelations: true);
					lock (msgs) {
						msgs.AddRange(msgsDatasetDoc);
					}
					if (bRecurseDatasets) {
						// With recursion, the agency model passes the ontology on to its own
						// datasets.
						amo.PropagateEmbeddedOntology();
					}
					doc.SetAgencyModel(amo);
				}
			});
		}
		if (bIncludeSubTopics) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedOntology), Owner.Session.Identifier, "Propagating ontology to active sub-topics", idmLogged);
			Parallel.ForEach(ActiveSubTopics, to => {
				if (to.EmbeddedOntology == null) {
					// The new ontology is copied from this topic. The text flag is false and would
					// be ignored in this mode anyway.
					to.CreateEmbeddedOntology(CreateDatasetOfTopicMode.CopyFromParentTopic, false);
				}
				IReadOnlyList<Message> msgsSub = to.PropagateEmbeddedOntology(bIncludeDocumentDatasets, bRecurseDatasets, bRecurseSubTopics, bRecurseSubTopics, bIncludeDocuments);
				lock (msgs) {
					msgs.AddRange(msgsSub);
				}
			});
		}
		if (bIncludeDocuments) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedOntology), Owner.Session.Identifier, "Propagating ontology to active documents", idmLogged);
			Parallel.ForEach(ActiveDocuments, doc => {
				// A document without an ontology has one created from its topics, so no merge
				// messages are added for it.
				if (doc.OntologyFile == null) {
					doc.CreateOntology(CreateDatasetOfDocumentMode.MergeFromTopics);
				} else {
					Ontology ontDoc = doc.GetOntology();
					IReadOnlyList<Message> msgsDatasetDoc = OntologyCopier.Merge(EmbeddedOntology, ontDoc, dropExtraRelations: false);
					lock (msgs) {
						msgs.AddRange(msgsDatasetDoc);
					}
					doc.SetOntology(ontDoc);
				}
				if (bRecurseDatasets) {
					// With recursion, the document passes its ontology on to its own datasets.
					IReadOnlyList<Message> msgsDoc = doc.PropagateOntology(true);
					lock (msgs) {
						msgs.AddRange(msgsDoc);
					}
				}
			});
		}
		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedOntology), Owner.Session.Identifier, idmLogged: idmLogged);
		return msgs;
	}

	public void DeleteEmbeddedOntology() {
		EmbeddedOntology = null;
	}

	/// <summary>
	/// In MergeFromDocuments mode, the question sets come from the agency models of active
	/// documents that have an agency model file.
	/// </summary>
	public QuestionSet CreateEmbeddedQuestionSet(CreateDatasetOfTopicMode cdtm) {
		EnsureIsNotDeleted();
		QuestionSet cecOutput = new(
			strName: DataConversion.TruncateText("Question set for " + Name, 128, true),
			strOwner: Owner.Session.UserName,
			disInfo: new EmbeddedDatasetOwnerInfo(this));
		switch (cdtm) {
			case CreateDatasetOfTopicMode.CopyFromCorpus:
				if (Owner.EmbeddedQuestionSet != null) {
					QuestionSetCopier.Merge(Owner.EmbeddedQuestionSet, cecOutput);
				}
				break;
			case CreateDatasetOfTopicMode.CopyFromParentTopic:
				if (ParentTopic?.EmbeddedQuestionSet != null) {
					QuestionSetCopier.Merge(ParentTopic.EmbeddedQuestionSet, cecOutput);
				}
				break;
			case CreateDatasetOfTopicMode.MergeFromSubTopics:
				foreach (Topic to in ActiveSubTopics.Where(to => to.EmbeddedQuestionSet != null)) {
					QuestionSetCopier.Merge(to.EmbeddedQuestionSet, cecOutput);
				}
				break;
			case CreateDatasetOfTopicMode.MergeFromDocuments:
				// Documents without an agency model file are skipped. For the rest, the question
				// set embedded in their agency model is merged.
				foreach (Document doc in ActiveDocuments.Where(doc => doc.AgencyModelFile != null)) {
					QuestionSetCopier.Merge(doc.GetAgencyModel().EmbeddedQuestionSet, cecOutput);
				}
				break;
			case CreateDatasetOfTopicMode.Blank:
				break;
			default:
				throw new InvalidOperationException($"Unknown create dataset of topic mode '{cdtm}'.");
		}
		EmbeddedQuestionSet = cecOutput;
		return cecOutput;
	}

	public IReadOnlyList<Message> PropagateEmbeddedQuestionSet(bool bIncludeDocumentDatasets, bool bRecurseDatasets, bool bIncludeSubTopics, bool bRecurseSubTopics, bool bIncludeDocuments) {
		int? idmLogged = Globals.Logger?.MayLogTaggedMessageRequest(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedQuestionSet), Owner.Session.Identifier, $"bRecurseDatasets = {bRecurseDatasets}, bIncludeSubTopics = {bIncludeSubTopics}, bRecurseSubTopics = {bRecurseSubTopics}, bIncludeDocuments = {bIncludeDocuments}");
		Globals.Logger?.IncreaseNestingLevel();
		List<Message> msgs = new();
		if (EmbeddedQuestionSet == null) {
			Globals.Logger?.MayLogTaggedMessageSuccess(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(PropagateEmbeddedQuestionSet), Owner.Session.Identifier, "No embedded question set", idmLogged: idmLogged);
			Globals.Logger?.DecreaseNestingLevel();
			return msgs;
		}
		if (bIncludeDocumentDatasets) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedQuestionSet), Owner.Session.Identifier, "Propagating question set to datasets of active documents", idmLogged);
			Parallel.ForEach(ActiveDocuments, doc => {
				// Only documents that already have an agency model are updated here. The question
				// set is merged straight into the model's embedded question set.
				if (doc.AgencyModelFile != null) {
					AgencyModel amo = doc.GetAgencyModel();
					IReadOnlyList<Message> msgsDataset = QuestionSetCopier.Merge(EmbeddedQuestionSet, amo.EmbeddedQuestionSet);
					lock (msgs) {
						msgs.AddRange(msgsDataset);
					}
					doc.SetAgencyModel(amo);
				}
			});
		}
		if (bIncludeSubTopics) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedQuestionSet), Owner.Session.Identifier, "Propagating question set to active sub-topics", idmLogged);
			Parallel.ForEach(ActiveSubTopics, to => {
				// A sub-topic without a question set gets a copy of this topic's before its own
				// propagation.
				if (to.EmbeddedQuestionSet == null) {
					to.CreateEmbeddedQuestionSet(CreateDatasetOfTopicMode.CopyFromParentTopic);
				}
				IReadOnlyList<Message> msgsSub = to.PropagateEmbeddedQuestionSet(bIncludeDocumentDatasets, bRecurseDatasets, bRecurseSubTopics, bRecurseSubTopics, bIncludeDocuments);
				lock (msgs) {
					msgs.AddRange(msgsSub);
				}
			});
		}
		if (bIncludeDocuments) {
			Globals.Logger?.MayLogTaggedMessageInformation(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedQuestionSet), Owner.Session.Identifier, "Propagating question set to active documents", idmLogged);
			// Unlike the other document steps, this loop runs one document at a time. It creates
			// an agency model for any document that lacks one and then merges the question set
			// into it.
			foreach (Document doc in ActiveDocuments) {
				if (doc.AgencyModelFile == null) {
					doc.CreateAgencyModel();
				}
				AgencyModel amo = doc.GetAgencyModel();
				IReadOnlyList<Message> msgsDataset = QuestionSetCopier.Merge(EmbeddedQuestionSet, amo.EmbeddedQuestionSet);
				lock (msgs) {
					msgs.AddRange(msgsDataset);
				}
				doc.SetAgencyModel(amo);
			}
		}
		Globals.Logger?.DecreaseNestingLevel();
		Globals.Logger?.MayLogTaggedMessageSuccess(LogTags.Dataset_ReportPropagate, nameof(Topic), nameof(Topic.PropagateEmbeddedQuestionSet), Owner.Session.Identifier, idmLogged: idmLogged);
		return msgs;
	}

	public void DeleteEmbeddedQuestionSet() {
		EmbeddedQuestionSet = null;
	}

	/// <summary>
	/// Starts from this topic's active documents and then adds each descendant's active documents
	/// in depth-first order. Documents already collected are skipped.
	/// </summary>
	public CorpusElementCollection<Document> GetOwnOrDescendantDocuments() {
		CorpusElementCollection<Document> docs = new(ActiveDocuments);
		foreach (Topic to in GetDescendants()) {
			docs.Add(to.ActiveDocuments.Except(docs));
		}
		return docs;
	}

	public void AddDocument(Document doc) {
		// The document must be non-null and belong to the corpus. Adding a document that is
		// already linked does nothing.
		Validation.ValidatePropertyItem(nameof(doc), doc, emptyAllowed: false, Owner.AllDocuments);
		if (AllDocuments.Contains(doc)) {
			return;
		}
		AllDocuments.Add(doc);
	}

	/// <summary>
	/// Removing a document that is not linked does nothing. There is no check that the document
	/// belongs to the corpus.
	/// </summary>
	public void RemoveDocument(Document doc) {
		if (!AllDocuments.Contains(doc)) {
			return;
		}
		AllDocuments.Remove(doc);
	}

	/// <summary>
	/// The copy is needed because each removal changes AllDocuments during the loop.
	/// </summary>
	public void RemoveAllDocuments() => AllDocuments.ToList().ForEach(RemoveDocument);

	/// <summary>
	/// The provider identity reports the owning corpus's GUID and name, with this topic as the
	/// element.
	/// </summary>
	DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.Corpus;
	Guid IDatasetProvider.ProviderDatasetGuid => Owner.Guid;
	string IDatasetProvider.ProviderDatasetName => Owner.Name;
	string IDatasetProvider.ProviderElementKind => nameof(Topic);
	int? IDatasetProvider.ProviderElementId => Id;
	string IDatasetProvider.ProviderElementName => Name;
	/// <summary>
	/// A topic holds three kinds of dataset, so the untyped property throws and callers must use
	/// the typed properties below.
	/// </summary>
	Dataset IDatasetProvider.ProvidedDataset => throw new InvalidOperationException("This provider provides multiple types of datasets. Please use a type-specific property.");

	/// <summary>
	/// Each typed property returns null when no dataset of that kind is embedded.
	/// </summary>
	Context IContextProvider.ProvidedContext => EmbeddedContext;
	Ontology IOntologyProvider.ProvidedOntology => EmbeddedOntology;
	QuestionSet IQuestionSetProvider.ProvidedQuestionSet => EmbeddedQuestionSet;

}
