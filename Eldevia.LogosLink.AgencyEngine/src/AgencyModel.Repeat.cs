/*
 * Maintains an agency model dataset: speakers, entities grouped by the entity list that owns them,
 * and at most one response per question, all tied to an embedded team, an embedded question set
 * and optional embedded context, ontology and argumentation model. The public constructor builds
 * the team and question set, while the other embedded datasets are created, loaded from file or
 * removed on demand. The propagate methods merge this model's team, context or ontology into the
 * other embedded datasets and return the collected copy messages. Handlers attached to the
 * embedded context and question set keep speakers and responses consistent when agents, positions
 * or questions are created or deleted. Text events are re-raised from the current text content,
 * and response text ranges are exposed so they can be shifted when the text is edited.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common; 
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.AgencyEngine
{
	public class AgencyModel
		: Dataset, IContainsText, ITeamProvider, IDatasetProvider, IContextProvider, IOntologyProvider, IArgumentationModelProvider, IQuestionSetProvider
	{
		/// <summary>
		/// Backing field for TextContent; every assignment goes through the private setter so that
		/// event forwarding is wired to the new instance.
		/// </summary>
		private TextContent m_textContent; 
		/// <summary>
		/// Backing field for EmbeddedContext; may be null when the model has no context.
		/// </summary>
		private Context m_embeddedContext; 
		private QuestionSet m_embeddedQuestionSet;

		public AgencyModelElementCollection<Speaker> Speakers { get; } = new AgencyModelElementCollection<Speaker>();
		/// <summary>
		/// Entities keyed by their owning entity list; Entities flattens this map, and DeleteEntity
		/// removes a key once its collection becomes empty.
		/// </summary>
		private readonly Dictionary<EntityList, AgencyModelElementCollection<Entity>> m_dicEntities = new Dictionary<EntityList, AgencyModelElementCollection<Entity>>();
		public AgencyModelElementCollection<Response> Responses { get; } = new AgencyModelElementCollection<Response>();

		/// <summary>
		/// Order matters: CreateDefaultSession must run before the team and question set are built,
		/// because both take Session.UserName. Their names are cut to 128 characters with a
		/// truncation prefix.
		/// </summary>
		public AgencyModel(string strName, string strUserName, EmbeddedDatasetOwnerInfo edsoi = null)
			: base(strName, edsoi)
		{
			TextContent = new TextContent(this);

			CreateDefaultSession(strUserName);
			RecordCreationDetails();

			InitialiseEmbeddedTeam();

			EmbeddedQuestionSet = new QuestionSet(DataConversion.TruncateText("Question set for " + Name, 128, bAddPrefixIfTruncated: true), Session.UserName,
				new EmbeddedDatasetOwnerInfo(this)); 
		}

		/// <summary>
		/// Loading constructor: it creates no embedded team or question set, so TotalWorkedTime and
		/// every method that reads EmbeddedQuestionSet depend on those being assigned through the
		/// internal setters afterwards.
		/// </summary>
		internal AgencyModel(DatasetDetails dsd, string strUserName, EmbeddedDatasetOwnerInfo edsoi)
			: base(dsd, edsoi)
		{
			TextContent = new TextContent(this);

			CreateDefaultSession(strUserName);
		}

		private void InitialiseEmbeddedTeam()
		{
			EmbeddedTeam = new Team(DataConversion.TruncateText("Team for " + Name, 128, bAddPrefixIfTruncated: true), Session.UserName,
				new EmbeddedDatasetOwnerInfo(this));
		}

		/// <summary>
		/// Re-raises the text content's TextChanged and LanguageChanged as this model's events,
		/// with the model rather than the text content as sender.
		/// </summary>
		private void WireUpTextContentEvents()
		{
			TextContent.TextChanged +=
				delegate (object _, EventArgs _) { TextChanged?.Invoke(this, EventArgs.Empty); };
			TextContent.LanguageChanged +=
				delegate (object _, EventArgs _) { LanguageChanged?.Invoke(this, EventArgs.Empty); };
		}

		public event EventHandler TextContentChanged;
		public event EventHandler TextReadOnlyChanged;
		public event EventHandler TextChanged;
		public event EventHandler LanguageChanged;

		public override DatasetKind Kind
		{
			get { return DatasetKind.AgencyModel; }
		}

		public TextContent TextContent
		{
			get { return m_textContent; }
			// Wiring on every assignment keeps events flowing after MakeTextContextReadOnly or
			// MakeTextContextReadWrite swaps in a new TextContent.
			private set
			{
				m_textContent = value;
				WireUpTextContentEvents();
			}
		}

		public TimeSpan TotalWorkedTime
		{
			// Worked time is read entirely from the embedded team, so it throws if no team has
			// been assigned yet.
			get { return EmbeddedTeam.TotalWorkedTime; }
		}

		public Team EmbeddedTeam
		{
			get; internal set;
		}

		public Context EmbeddedContext
		{
			get { return m_embeddedContext; }
			// The subscriptions let this model react to agent creation and to position or agent
			// deletion in the context; assigning null attaches nothing.
			internal set
			{
				m_embeddedContext = value;

				if (m_embeddedContext != null)
				{
					m_embeddedContext.ItemCreated += EmbeddedContext_ItemCreated; 
					m_embeddedContext.ItemDeleting += EmbeddedContext_ItemDeleting; 
					m_embeddedContext.ItemsMerging += EmbeddedContext_ItemsMerging; 
				}
			}
		}

		public Ontology EmbeddedOntology
		{
			get; internal set;
		}

		public ArgumentationModel EmbeddedArgumentationModel
		{
			get; internal set;
		}

		public QuestionSet EmbeddedQuestionSet
		{
			get { return m_embeddedQuestionSet; }
			// Handlers are attached unconditionally, so the value must not be null.
			internal set
			{
				m_embeddedQuestionSet = value;
				m_embeddedQuestionSet.ItemDeleting += EmbeddedQuestionSet_ItemDeleting; 
				m_embeddedQuestionSet.ItemsMerging += EmbeddedQuestionSet_ItemsMerging; 
			}
		}

		/// <summary>
		/// Builds a new collection on every call, speakers first, then entities, then responses;
		/// changes to the returned collection do not reach the model.
		/// </summary>
		public AgencyModelElementCollection<AgencyModelElement> AgencyModelElements
		{
			get
			{
				AgencyModelElementCollection<AgencyModelElement> lst = new AgencyModelElementCollection<AgencyModelElement>();

				foreach (Speaker rep in Speakers)
				{
					lst.Add(rep);
				}

				foreach (Entity ag in Entities)
				{
					lst.Add(ag);
				}

				foreach (Response by in Responses)
				{
					lst.Add(by);
				}

				return lst;
			}
		}

		public override ElementCollection<Element> Elements
		{
			get { return new ElementCollection<Element>(AgencyModelElements); }
		}

		/// <summary>
		/// The model contributes no identifiers of its own.
		/// </summary>
		protected override IEnumerable<string> AllIdentifiers
		{
			get { return Array.Empty<string>(); }
		}

		/// <summary>
		/// The list must belong to the embedded question set's entity lists. A known list returns
		/// the stored collection itself; an unknown list returns a fresh empty collection that is
		/// not stored, so adding to it registers nothing.
		/// </summary>
		public AgencyModelElementCollection<Entity> GetEntitiesOf(EntityList el)
		{
			Validation.ValidatePropertyItem("el", el, false, EmbeddedQuestionSet.EntityLists); 

			if (m_dicEntities.TryGetValue(el, out AgencyModelElementCollection<Entity> lstEntities))
			{
				return lstEntities;
			}
			else
			{
				return new AgencyModelElementCollection<Entity>();
			}
		}

		/// <summary>
		/// Flattened copy of all entity collections; order follows the dictionary's enumeration.
		/// </summary>
		public AgencyModelElementCollection<Entity> Entities
		{
			get
			{
				AgencyModelElementCollection<Entity> lst = new AgencyModelElementCollection<Entity>();

				foreach (Entity ey in m_dicEntities.SelectMany(kvp => kvp.Value))
				{
					lst.Add(ey);
				}

				return lst;
			}
		}

		/// <summary>
		/// Merges this model's team into the context, ontology and argumentation model teams when
		/// those exist, and always into the question set's team. With bRecurseDatasets, the
		/// ontology, argumentation model and question set then propagate their own teams, but the
		/// context does not. All copy messages are returned in that order.
		/// </summary>
		public IReadOnlyList<CopyMessage> PropagateEmbeddedTeam(bool bRecurseDatasets)
		{
			// The request id ties the later information and success entries to this call; the
			// nesting level raised here is lowered before the success entry.
			int? iID = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
				() => $"{nameof(bRecurseDatasets)} = {bRecurseDatasets}"); 

			Globals.Logger?.IncreaseNestingLevel();

			List<CopyMessage> lstCopyMessages = new List<CopyMessage>(); 

			if (EmbeddedContext != null)
			{
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
					() => "Propagating team to context", iID); 
				lstCopyMessages.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedContext.EmbeddedTeam, false)); 
			}

			if (EmbeddedOntology != null)
			{
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
					() => "Propagating team to ontology", iID); 
				lstCopyMessages.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedOntology.EmbeddedTeam, false)); 

				if (bRecurseDatasets)
					lstCopyMessages.AddRange(EmbeddedOntology.PropagateEmbeddedTeam());
			}

			if (EmbeddedArgumentationModel != null)
			{
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
					() => "Propagating team to argumentation model", iID); 
				lstCopyMessages.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedArgumentationModel.EmbeddedTeam, false)); 

				if (bRecurseDatasets)
					lstCopyMessages.AddRange(EmbeddedArgumentationModel.PropagateEmbeddedTeam(true));
			}

			Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
				() => "Propagating team to question set", iID); 
			lstCopyMessages.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedQuestionSet.EmbeddedTeam, false)); 

			if (bRecurseDatasets)
				lstCopyMessages.AddRange(EmbeddedQuestionSet.PropagateEmbeddedTeam());

			Globals.Logger?.DecreaseNestingLevel();
			Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
				null, iID); 

			return lstCopyMessages;
		}

		/// <summary>
		/// Builds a new context and assigns it only after the mode has been handled, so an unknown
		/// mode throws and leaves any existing embedded context in place. A successful call
		/// replaces any current context.
		/// </summary>
		public Context CreateEmbeddedContext(CreateDatasetOfAgencyModelMode cdam)
		{
			Context ctx = new Context(DataConversion.TruncateText("Context for " + Name, 128, bAddPrefixIfTruncated: true), Session.UserName,
				new EmbeddedDatasetOwnerInfo(this)); 

			switch (cdam)
			{
				case CreateDatasetOfAgencyModelMode.Blank:
					break;

				case CreateDatasetOfAgencyModelMode.CopyFromQuestionSet:
					// If the question set has no context, CopyFromQuestionSet yields a blank
					// context.
					if (EmbeddedQuestionSet.EmbeddedContext != null)
						ContextCopier.Merge(EmbeddedQuestionSet.EmbeddedContext, ctx, false);
					break;

				default:
					throw new InvalidOperationException($"Unknown create dataset of agency model mode '{cdam}'."); 
			}

			EmbeddedContext = ctx;
			return ctx;
		}

		/// <summary>
		/// The loaded context is not embedded; its content is merged into a freshly created blank
		/// embedded context, which is returned.
		/// </summary>
		public Context InsertEmbeddedContext(string strFilename)
		{
			ContextPersister copio = new ContextPersister(Session.UserName);
			Context ctx = copio.LoadContext(strFilename).Dataset; 

			Context ctxResult = CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);
			ContextCopier.Merge(ctx, ctxResult, false);
			return ctxResult;
		}

		/// <summary>
		/// Returns an empty list when there is no embedded context. Target contexts of the
		/// ontology, argumentation model and question set are created on demand before merging, and
		/// bDeleteElements is passed through to each merge. Recursion reaches only the
		/// argumentation model.
		/// </summary>
		public IReadOnlyList<CopyMessage> PropagateEmbeddedContext(bool bRecurseDatasets, bool bDeleteElements)
		{
			int? iID = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
				() => $"{nameof(bRecurseDatasets)} = {bRecurseDatasets}"); 

			Globals.Logger?.IncreaseNestingLevel();

			List<CopyMessage> lstCopyMessages = new List<CopyMessage>(); 

			if (EmbeddedContext == null)
			{
				Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
					() => "No embedded context", iID); 
				Globals.Logger?.DecreaseNestingLevel();
				return lstCopyMessages;
			}

			if (EmbeddedOntology != null)
			{
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
					() => "Propagating context to ontology", iID); 
				if (EmbeddedOntology.EmbeddedContext == null)
				{
					EmbeddedOntology.CreateEmbeddedContext(); 
				}
				lstCopyMessages.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedOntology.EmbeddedContext, bDeleteElements)); 
			}

			if (EmbeddedArgumentationModel != null)
			{
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
					() => "Propagating context to argumentation model", iID); 
				if (EmbeddedArgumentationModel.EmbeddedContext == null)
				{
					EmbeddedArgumentationModel.CreateEmbeddedContext(); 
				}
				lstCopyMessages.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedArgumentationModel.EmbeddedContext, bDeleteElements)); 

				if (bRecurseDatasets)
					lstCopyMessages.AddRange(EmbeddedArgumentationModel.PropagateEmbeddedContext(false)); 
			}

			if (EmbeddedQuestionSet.EmbeddedContext == null)
			{
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
					() => "Propagating context to question set", iID); 
				EmbeddedQuestionSet.CreateEmbeddedContext(); 
			}
			lstCopyMessages.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedQuestionSet.EmbeddedContext, bDeleteElements)); 

			Globals.Logger?.DecreaseNestingLevel();
			Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
				null, iID); 

			return lstCopyMessages;
		}

		/// <summary>
		/// Refuses deletion while any response targets an agent question or an agent-scoped
		/// question, since those depend on the context's agents. It then drops speaker-to-agent
		/// links and response-part position adherences, which point into the context, before
		/// detaching it.
		/// </summary>
		public void DeleteEmbeddedContext()
		{
			if (Responses.Any(re => re.TargetQuestion is AgentQuestion))
				throw new SemanticsException("The embedded context cannot be deleted because there are responses to agent questions.");

			if (Responses.Any(re => re.TargetQuestion.HasObjectAgentScope))
				throw new SemanticsException("The embedded context cannot be deleted because there are responses for agent-scoped questions.");

			Speakers.ForEach(en => en.ClearLinkedAgents());

			Responses.SelectMany(re => re.ResponseParts).ForEach(rep => rep.ClearLinkedPositionAdherences());

			EmbeddedContext = null;
		}

		public Ontology CreateEmbeddedOntology()
		{
			Ontology ont = new Ontology(DataConversion.TruncateText("Ontology for " + Name, 128, bAddPrefixIfTruncated: true), Session.UserName,
				new EmbeddedDatasetOwnerInfo(this)); 

			// The new ontology starts with a copy of this model's text content.
			ont.TextContent.CopyFrom(TextContent); 

			EmbeddedOntology = ont;
			return ont;
		}

		public Ontology InsertEmbeddedOntology(string strFilename)
		{
			OntologyPersister copio = new OntologyPersister(Session.UserName);
			Ontology ont = copio.LoadOntology(strFilename).Dataset; 

			Ontology ontResult = CreateEmbeddedOntology();
			// The loaded ontology is merged into a freshly created embedded ontology, which
			// replaces any existing one.
			OntologyCopier.Merge(ont, ontResult, false, false);
			return ontResult;
		}

		/// <summary>
		/// Only the argumentation model receives the ontology, and its own ontology is created
		/// first if missing; returns an empty list when this model has no ontology.
		/// </summary>
		public IReadOnlyList<CopyMessage> PropagateEmbeddedOntology(bool bDeleteElements)
		{
			int? iID = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier); 
			Globals.Logger?.IncreaseNestingLevel();

			List<CopyMessage> lstCopyMessages = new List<CopyMessage>(); 

			if (EmbeddedOntology == null)
			{
				Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier,
					() => "No embedded ontology", iID); 
				Globals.Logger?.DecreaseNestingLevel();
				return lstCopyMessages;
			}

			if (EmbeddedArgumentationModel != null)
			{
				Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier,
					() => "Propagating ontology to argumentation model", iID); 
				if (EmbeddedArgumentationModel.EmbeddedOntology == null)
				{
					EmbeddedArgumentationModel.CreateEmbeddedOntology(); 
				}
				lstCopyMessages.AddRange(OntologyCopier.Merge(EmbeddedOntology, EmbeddedArgumentationModel.EmbeddedOntology, false, bDeleteElements)); 
			}

			Globals.Logger?.DecreaseNestingLevel();
			Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate", nameof(AgencyModel), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier,
				null, iID); 

			return lstCopyMessages;
		}

		public void DeleteEmbeddedOntology()
		{
			EmbeddedOntology = null;
		}

		public ArgumentationModel CreateEmbeddedArgumentationModel()
		{
			ArgumentationModel argmod = new ArgumentationModel(DataConversion.TruncateText("Argumentation model for " + Name, 128, bAddPrefixIfTruncated: true), Session.UserName,
				new EmbeddedDatasetOwnerInfo(this)); 

			argmod.TextContent.CopyFrom(TextContent); 

			EmbeddedArgumentationModel = argmod;
			return argmod;
		}

		public ArgumentationModel InsertEmbeddedArgumentationModel(string strFilename)
		{
			ArgumentationModelPersister copio = new ArgumentationModelPersister(Session.UserName);
			ArgumentationModel argmod = copio.LoadArgumentationModel(strFilename).Dataset; 

			ArgumentationModel argmodResult = CreateEmbeddedArgumentationModel();
			// Unlike context and ontology insertion, this uses the copier's Copy rather than Merge
			// into the new argumentation model.
			ArgumentationModelCopier.Copy(argmod, argmodResult, false);
			return argmodResult;
		}

		public void DeleteEmbeddedArgumentationModel()
		{
			EmbeddedArgumentationModel = null;
		}

		/// <summary>
		/// Searches speakers before entities, so a speaker wins over an entity with the same name;
		/// responses are never searched, and a null name returns null at once.
		/// </summary>
		public AgencyModelElement FindAgencyModelElement(string strName)
		{
			if (strName == null)
				return null;

			Speaker rep = FindSpeaker(strName);
			if (rep != null)
				return rep;

			Entity ag = FindEntity(strName);
			if (ag != null)
				return ag;

			return null;
		}

		/// <summary>
		/// Throws for read-only text; without options, cleaning uses defaults for the text
		/// content's language. The cleaned text is written back through the Text setter.
		/// </summary>
		public void CleanUpText(TextCleaningOptions txcop = null)
		{
			if (TextContent.IsTextReadOnly)
				throw new InvalidOperationException("Text clean up cannot be carried out because the text is read-only."); 

			if (txcop == null)
				txcop = new TextCleaningOptions(TextContent.Language); 

			string strText = TextContent.Text;
			TextCleaner txcl = new TextCleaner(strText, txcop);
			strText = txcl.CleanUp();
			TextContent.Text = strText; 
		}

		public Speaker FindSpeaker(string strName)
		{
			// Names are compared ordinally and case-insensitively; the first match in collection
			// order is returned.
			return Speakers.FirstOrDefault(sp => sp.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Inverts speaker-to-agent links: if speaker A links agents X and Y and speaker B links X,
		/// the result maps X to [A, B] and Y to [A]. Agents linked to no speaker are absent.
		/// </summary>
		public IReadOnlyDictionary<Agent, IReadOnlyList<Speaker>> GetSpeakersByLinkedAgent()
		{
			return Speakers
				.SelectMany(sp => sp.LinkedAgents.Select(ag => (ag, sp)))
				.GroupBy(tu => tu.Item1, tu => tu.Item2)
				.ToDictionary(grp => grp.Key, grp => (IReadOnlyList<Speaker>) new List<Speaker>(grp));
		}

		/// <summary>
		/// The speaker is added before each response is asked to add parts for new scopes, and
		/// ItemCreated is raised last.
		/// </summary>
		public Speaker AddNewSpeaker(string strName)
		{
			Speaker rep = new Speaker(this, GetNewId(), strName);

			Speakers.Add(rep);

			Responses.ForEach(re => re.AddPartsForNewScopes()); 

			RaiseItemCreated(rep);

			return rep;
		}

		/// <summary>
		/// Used when loading: keeps the stored id and skips the response update and the created
		/// event.
		/// </summary>
		internal Speaker LoadSpeaker(int iId, string strName)
		{
			Speaker rep = new Speaker(this, iId, strName);
			Speakers.Add(rep);

			return rep;
		}

		public void DeleteSpeaker(int iId)
		{
			// Speakers is then indexed by id, so the id is checked first.
			EnsureIdExists(iId, Speakers);

			Speakers[iId].Delete();
		}

		public void DeleteAllSpeakers()
		{
			// A list snapshot keeps the loop independent of any change Delete makes to Speakers.
			Speakers.ToList().ForEach(sp => { sp.Delete(); }); 
		}

		public Entity FindEntity(string strName)
		{
			return Entities.FirstOrDefault(ey => ey.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
		}

		public Entity FindEntity(EntityList enl, string strName)
		{
			// The entity list must belong to the question set; matching is ordinal and
			// case-insensitive within that list.
			Validation.ValidatePropertyItem("enl", enl, false, EmbeddedQuestionSet.EntityLists); 

			return Entities.FirstOrDefault(ey => ey.OwnerEntityList == enl && ey.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The owner's collection is created on its first entity; after adding, responses are
		/// extended for new scopes and ItemCreated is raised.
		/// </summary>
		public Entity AddNewEntity(EntityList elOwner, string strName)
		{
			Entity ey = new Entity(elOwner, GetNewId(), strName);

			if (!m_dicEntities.TryGetValue(elOwner, out AgencyModelElementCollection<Entity> lstEntities))
			{
				lstEntities = new AgencyModelElementCollection<Entity>();
				m_dicEntities.Add(elOwner, lstEntities);
			}
			lstEntities.Add(ey);

			Responses.ForEach(re => re.AddPartsForNewScopes()); 

			RaiseItemCreated(ey);

			return ey;
		}

		/// <summary>
		/// Loading counterpart of AddNewEntity: stored id, no response update, no event.
		/// </summary>
		internal Entity LoadEntity(int iId, EntityList elOwner, string strName)
		{
			Entity ey = new Entity(elOwner, iId, strName);

			if (!m_dicEntities.TryGetValue(elOwner, out AgencyModelElementCollection<Entity> lstEntities))
			{
				lstEntities = new AgencyModelElementCollection<Entity>();
				m_dicEntities.Add(elOwner, lstEntities);
			}
			lstEntities.Add(ey);

			return ey;
		}

		/// <summary>
		/// Works on one flattened snapshot, removes the entity from its list's collection, drops
		/// the list key once empty, then deletes the entity. Example: if list L holds only entity
		/// 7, deleting 7 removes L from the map, and GetEntitiesOf(L) then returns a fresh empty
		/// collection.
		/// </summary>
		public void DeleteEntity(int iId)
		{
			AgencyModelElementCollection<Entity> lstAllEntities = Entities;
			EnsureIdExists(iId, lstAllEntities);

			EntityList enl = lstAllEntities[iId].OwnerEntityList;
			m_dicEntities[enl].Remove(iId);
			if (m_dicEntities[enl].Count == 0)
			{
				m_dicEntities.Remove(enl);
			}

			lstAllEntities[iId].Delete();
		}

		public void DeleteAllEntitiesOf(EntityList elOwner)
		{
			// The snapshot is deleted element by element before the whole list key is removed.
			GetEntitiesOf(elOwner).ToList().ForEach(ey => { ey.Delete(); }); 
			m_dicEntities.Remove(elOwner);
		}

		public void DeleteAllEntities()
		{
			// Entities already returns a separate collection, so clearing the map afterwards does
			// not disturb the loop.
			Entities.ForEach(ey => { ey.Delete(); }); 
			m_dicEntities.Clear();
		}

		/// <summary>
		/// At most one response per question: a target already answered, compared with ==, throws.
		/// </summary>
		public Response AddNewResponse(Question quTarget)
		{
			if (Responses.Any(re => re.TargetQuestion == quTarget))
				throw new SemanticsException("There is already a response for question " + quTarget.Key + "."); 

			Response re = new Response(this, GetNewId(), quTarget);

			Responses.Add(re);

			RaiseItemCreated(re);

			return re;
		}

		/// <summary>
		/// Loading path: no duplicate check, no created event.
		/// </summary>
		internal Response LoadResponse(int iId, Question quTarget)
		{
			Response re = new Response(this, iId, quTarget);

			Responses.Add(re);

			return re;
		}

		public void DeleteResponse(int iId)
		{
			EnsureIdExists(iId, Responses);

			Responses[iId].Delete();
		}

		public void DeleteAllResponses()
		{
			Responses.ToList().ForEach(re => { re.Delete(); }); 
		}

		/// <summary>
		/// Groups response parts by the position of each adherence; a part with two adherences to
		/// the same position appears twice in that position's list.
		/// </summary>
		public IReadOnlyDictionary<Position, IReadOnlyList<ResponsePart>> GetResponsePartsByLinkedPosition()
		{
			return Responses
				.SelectMany(re => re.ResponseParts)
				.SelectMany(rep => rep.LinkedPositionAdherences.Select(ad => (ad.Position, rep)))
				.GroupBy(tu => tu.Position, tu => tu.rep)
				.ToDictionary(grp => grp.Key, grp => (IReadOnlyList<ResponsePart>) new List<ResponsePart>(grp));
		}

		public TextStatistics CreateTextStatistics()
		{
			return new TextStatistics(TextContent);
		}

		internal void SetNewGuid(Guid guidNew)
		{
			ChangeGuid(guidNew);
		}

		/// <summary>
		/// True as soon as any response part has at least one supporting text range.
		/// </summary>
		internal bool AreThereTextRanges()
		{
			return Responses.SelectMany(re => re.ResponseParts).Any(rp => rp.SupportingTextRanges.Count > 0);
		}

		/// <summary>
		/// Replaces the text content with a read-only copy built from the current one; the event
		/// fires only when the state actually changes.
		/// </summary>
		internal void MakeTextContextReadOnly()
		{
			if (!TextContent.IsTextReadOnly)
			{
				TextContent = new TextContent(TextContent, true);
				TextReadOnlyChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Mirror of MakeTextContextReadOnly for returning to writable text.
		/// </summary>
		internal void MakeTextContextReadWrite()
		{
			if (TextContent.IsTextReadOnly)
			{
				TextContent = new TextContent(TextContent, false);
				TextReadOnlyChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		TextContent IContainsText.TextContent
		{
			get { return TextContent; }
		}

		/// <summary>
		/// Collects one entry per pair of response part and supporting range and returns them as a
		/// single group, with a selector for the range and a callback that shifts it.
		/// </summary>
		IReadOnlyList<StoredTextRangeInfoAbstract> IContainsText.GetOwnerStoredTextRangeInfos()
		{
			List<ResponsePartStoredTextRangeInfo> lstSTRIs = new List<ResponsePartStoredTextRangeInfo>();

			foreach (ResponsePart rep in Responses.SelectMany(re => re.ResponseParts))
			{
				foreach (TextRange tr in rep.SupportingTextRanges)
				{
					lstSTRIs.Add(new ResponsePartStoredTextRangeInfo(rep, tr));
				}
			}

			return [new StoredTextRangeInfo<ResponsePartStoredTextRangeInfo>(lstSTRIs,
				spstri => spstri.Range,
				(spstri, iAdd) => spstri.Shift(iAdd))];
		}

		/// <summary>
		/// Pairs a response part with one of its supporting ranges so that the range can be moved
		/// in place when the text changes.
		/// </summary>
		private record ResponsePartStoredTextRangeInfo
		{
			private readonly ResponsePart m_responsePart;
			private TextRange m_range;

			public ResponsePartStoredTextRangeInfo(ResponsePart rep, TextRange tr)
			{
				ResponsePart = rep;
				Range = tr; 
			}

			public ResponsePart ResponsePart
			{
				get { return m_responsePart; }
				init { m_responsePart = value; }
			}

			public TextRange Range
			{
				get { return m_range; }
				internal set { m_range = value; }
			}

			/// <summary>
			/// Removes the old range from the part, adds the range produced by Range.Shift(iAdd),
			/// then stores it, so a later shift starts from the moved range.
			/// </summary>
			public void Shift(int iAdd)
			{
				ResponsePart.RemoveSupportingTextRange(Range);

				TextRange trNew = Range.Shift(iAdd);
				ResponsePart.AddSupportingTextRange(trNew);

				Range = trNew; 
			}
		}

		DatasetKind IDatasetProvider.ProviderDatasetKind
		{
			get { return DatasetKind.AgencyModel; }
		}

		Guid IDatasetProvider.ProviderDatasetGuid
		{
			get { return Guid; }
		}

		string IDatasetProvider.ProviderDatasetName
		{
			get { return Name; }
		}

		/// <summary>
		/// Kind, id and name are null because the provider is the dataset itself rather than one of
		/// its elements.
		/// </summary>
		string IDatasetProvider.ProviderElementKind
		{
			get { return null; }
		}

		int? IDatasetProvider.ProviderElementId
		{
			get { return null; }
		}

		string IDatasetProvider.ProviderElementName
		{
			get { return null; }
		}

		/// <summary>
		/// The model offers several embedded datasets, so callers must use the typed provider
		/// properties instead.
		/// </summary>
		Dataset IDatasetProvider.ProvidedDataset
		{
			get { throw new InvalidOperationException("This provider provides multiple types of datasets. Please use a type-specific property."); }
		}

		Team ITeamProvider.ProvidedTeam
		{
			get { return EmbeddedTeam; }
		}

		Context IContextProvider.ProvidedContext
		{
			get { return EmbeddedContext; }
		}

		Ontology IOntologyProvider.ProvidedOntology
		{
			get { return EmbeddedOntology; }
		}

		ArgumentationModel IArgumentationModelProvider.ProvidedArgumentationModel
		{
			get { return EmbeddedArgumentationModel; }
		}

		QuestionSet IQuestionSetProvider.ProvidedQuestionSet
		{
			get { return EmbeddedQuestionSet; }
		}
		/// <summary>
		/// A new agent can open new scopes, so every response is asked to add parts for them.
		/// </summary>
		private void EmbeddedContext_ItemCreated(object sender, ItemEventArgs e)
		{
			if (e.Item is Agent)
			{
				Responses.ForEach(re => re.AddPartsForNewScopes());
			}
		}

		/// <summary>
		/// A deleted position loses every response-part adherence that names it. For an agent, the
		/// context's last agent cannot go while the question set has agent-scoped questions;
		/// otherwise the agent is unlinked from speakers, removed from agent response parts, and
		/// every response drops its parts for that agent's scope.
		/// </summary>
		private void EmbeddedContext_ItemDeleting(object sender, CancelItemEventArgs e)
		{
			switch (e.Item)
			{
				case Position po:
					Responses.SelectMany(re => re.ResponseParts).Where(rep => rep.LinkedPositionAdherences.Any(ad => ad.Position == po)).ForEach(rep => rep.RemoveLinkedPositionAdherence(po)); 
					break;

				case Agent ag:
					if (EmbeddedContext.Agents.Count == 1)
					{
						if (EmbeddedQuestionSet.Questions.Any(qu => qu.HasObjectAgentScope))
							throw new SemanticsException("The agent cannot be deleted because there are agent-scoped questions in the question set of the owner agency model."); 
					}
					Speakers.Where(sp => sp.LinkedAgents.Contains(ag)).ForEach(sp => sp.RemoveLinkedAgent(ag)); 
					// The cast requires every part of a response to an agent question to be an
					// AgentResponsePart.
					Responses.Where(re => re.TargetQuestion is AgentQuestion).SelectMany(re => re.ResponseParts).Cast<AgentResponsePart>().ForEach(arep => arep.RemoveResponseAgent(ag)); 
					Responses.ForEach(re => re.RemovePartsForScope(ag)); 
					break;
			}
		}

		private void EmbeddedContext_ItemsMerging(object sender, CancelItemMergeEventArgs e)
		{
		}

		/// <summary>
		/// Deleting a question deletes every response targeting it; the list snapshot keeps the
		/// loop independent of changes Delete makes to Responses.
		/// </summary>
		private void EmbeddedQuestionSet_ItemDeleting(object sender, CancelItemEventArgs e)
		{
			switch (e.Item)
			{
				case Question qu:
					Responses.Where(re => re.TargetQuestion == qu).ToList().ForEach(re => { re.Delete(); }); 
					break;
			}
		}

		private void EmbeddedQuestionSet_ItemsMerging(object sender, CancelItemMergeEventArgs e)
		{
		}
	}
}
