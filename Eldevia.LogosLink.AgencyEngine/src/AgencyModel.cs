using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.AgencyEngine
{
  /// <summary>
  /// Represents a model of agency.
  /// </summary>
  public class AgencyModel : Dataset, IContainsText, ITeamProvider, IDatasetProvider, IContextProvider, IOntologyProvider, IArgumentationModelProvider, IQuestionSetProvider
  {
    #region Instance fields
    private TextContent m_txcon = new();
    private IgnoreTextTokens m_itt = new();
    private readonly Dictionary<EntityList, AgencyModelElementCollection<Entity>> m_dicEntities = [];
    private Context? m_cxEmbedded;
    private QuestionSet? m_qstEmbedded;
    #endregion Instance fields

    #region Instance properties                           
    /// <summary>
    /// Gets the collection of speakers.
    /// </summary>
    public AgencyModelElementCollection<Speaker> Speakers { get; } = [];
    /// <summary>
    /// Gets the collection of entities.
    /// </summary>
    /// <param name="el">The entity list.</param>
    /// <returns>The collection of entities.</returns>
    public AgencyModelElementCollection<Entity> GetEntitiesOf(EntityList el)
    {
      Validation.ValidatePropertyItem(nameof(el), el, false, EmbeddedQuestionSet.EntityLists);
      return m_dicEntities.TryGetValue(el, out AgencyModelElementCollection<Entity>? result) ? result : [];
    }
    /// <summary>
    /// Gets all entities, regardless of their owner.
    /// </summary>
    public AgencyModelElementCollection<Entity> Entities => new (m_dicEntities.SelectMany(kvp => kvp.Value));
    /// <summary>
    /// Gets the collection of responses.
    /// </summary>
    public AgencyModelElementCollection<Response> Responses { get; } = [];
    #endregion Instance properties

    #region Constructors
    /// <summary>
    /// Creates an instance of the AgencyModel class.
    /// </summary>
    /// <param name="strName">The name.</param>
    /// <param name="strUserName">The name of the owning user.</param>
    /// <param name="edsoi">
    /// The optional embedded dataset owner info. If null, indicates that the new agency model will
    /// not be an embedded dataset but rather an autonomous dataset.
    /// </param>
    public AgencyModel(string strName, string strUserName, EmbeddedDatasetOwnerInfo? edsoi = null) : base(strName, edsoi)
    {
      // Common properties will be validated by the base constructor.
      TextContent = new(this);
      CreateDefaultSession(strUserName);
      RecordCreationDetails();
      InitialiseEmbeddedTeam();
      EmbeddedQuestionSet = new(DataConversion.TruncateText("Question set for " + Name, 128, true), Session.UserName,
        new EmbeddedDatasetOwnerInfo(this));
    }
    /// <summary>
    /// Creates an AgencyModel instance from the specified dataset details.
    /// </summary>
    /// <param name="dsd">The details.</param>
    /// <param name="strUserName">The name of the owning user.</param>
    /// <param name="edsoi">
    /// Optional information about an embedded owner dataset.
    /// </param>
    /// <remarks>
    /// Embedded objects are NOT loaded by this constructor.
    /// </remarks>
    internal AgencyModel(DatasetDetails dsd, string strUserName, EmbeddedDatasetOwnerInfo edsoi) : base(dsd, edsoi)
    {
      TextContent = new(this);
      CreateDefaultSession(strUserName);
    }
    /// <summary>
    /// Initialises the EmbeddedTeam object.
    /// </summary>
    private void InitialiseEmbeddedTeam()
    {
      EmbeddedTeam = new (DataConversion.TruncateText("Team for " + Name, 128, true), Session.UserName,
        new EmbeddedDatasetOwnerInfo(this));
    }
    #endregion Constructors

    #region Events
    /// <summary>
    /// Event raised when text content of the agency model changes.
    /// </summary>
    /// <remarks>
    /// This event is raised when the text itself changes and also when a property of the
    /// text context that relates to its semantics (language, availability of text ranges)
    /// changes.
    /// </remarks>    
    public event EventHandler TextContentChanged;
    /// <summary>
    /// Event raised when the read-only status of the text content of the agency model changes.
    /// </summary>    
    public event EventHandler TextReadOnlyChanged;
    /// <summary>
    /// Wires up the events of the embedded object of the AgencyModel instance that relate to
    /// the text content.
    /// </summary>
    private void WireUpTextContentEvents()
    {
      TextContent.TextChanged += (_, _) =>
      {
        TextChanged?.Invoke(this, EventArgs.Empty);
      };
      TextContent.LanguageChanged += (_, _) =>
      {
        LanguageChanged?.Invoke(this, EventArgs.Empty);
      };
    }
    #endregion Events

    #region IContainsText implementation
    #region Events
    /// <summary>
    /// Event raised when the value of the Text property has changed.
    /// </summary>    
    public event EventHandler TextChanged;
    /// <summary>
    /// Event raised when the value of the Language property has changed.
    /// </summary>    
    public event EventHandler LanguageChanged;
    #endregion Events
    #region Properties
    /// <summary>
    /// Gets the kind of the element as a value of the <see cref="DatasetKind"/> enumeration.
    /// </summary>
    public override DatasetKind Kind => DatasetKind.AgencyModel;
    /// <summary>
    /// Gets the TextContent instance.
    /// </summary>
    public TextContent TextContent
    {
      get => m_txcon;
      private set
      {
        m_txcon = value;
        // WireUpTextContentEvents() has to be called only when the object is recreated such as
        // when the language is changed or when the discourse becomes read-only.
        WireUpTextContentEvents();
      }
    }
    /// <summary>
    /// Gets or sets the ignore text tokens object.
    /// </summary>
    public IgnoreTextTokens IgnoreTextTokens
    {
      get => m_itt;
      set
      {
        PropertyValidator.ValidatePropertyObject("IgnoreTextTokens", value, false);
        m_itt = value;
      }
    }
    #endregion Properties
    #endregion IContainsText implementation

    #region Embedded team
    /// <summary>
    /// Gets the embedded team.
    /// </summary>
    public Team EmbeddedTeam { get; internal set; }
    /// <summary>
    /// Gets the total worked time pertaining to the embedded team.
    /// </summary>
    public TimeSpan TotalWorkedTime => EmbeddedTeam.TotalWorkedTime;
    #endregion Embedded team

    #region Embedded context
    /// <summary>
    /// Gets the embedded context instance or null.
    /// </summary>
    public Context? EmbeddedContext
    {
      get => m_cxEmbedded;
      internal set
      {
        m_cxEmbedded = value;
        if(m_cxEmbedded != null)
        {
          m_cxEmbedded.ItemCreated += EmbeddedContext_ItemCreated;
          m_cxEmbedded.ItemDeleting += EmbeddedContext_ItemDeleting;
          m_cxEmbedded.ItemsMerging += EmbeddedContext_ItemsMerging;
        }
      }
    }
    #endregion Embedded context

    #region Embedded ontology
    /// <summary>
    /// Gets the embedded ontology instance or null.
    /// </summary>
    public Ontology? EmbeddedOntology { get; internal set; }
    #endregion Embedded ontology

    #region Embedded argumentation model
    /// <summary>
    /// Gets the embedded argumentation model or null.
    /// </summary>
    public ArgumentationModel? EmbeddedArgumentationModel { get; internal set; }
    #endregion Embedded argumentation model

    #region Embedded question set
    /// <summary>
    /// Gets the embedded question set.
    /// </summary>    
    public QuestionSet EmbeddedQuestionSet
    {
      get => m_qstEmbedded;
      internal set
      {
        m_qstEmbedded = value;
        m_qstEmbedded.ItemDeleting += EmbeddedQuestionSet_ItemDeleting;
        m_qstEmbedded.ItemsMerging += EmbeddedQuestionSet_ItemsMerging;
      }
    }
    #endregion Embedded question set

    #region Other properties
    /// <summary>
    /// Gets a collection of all agency model elements.
    /// </summary>
    public AgencyModelElementCollection<AgencyModelElement> AgencyModelElements =>
      [.. Speakers, .. Entities, .. Responses];
    /// <summary>
    /// Gets all elements of the agency model.
    /// </summary>
    public override ElementCollection<Element> Elements => new(AgencyModelElements);
    /// <summary>
    /// Gets the sequence of all identifiers.
    /// </summary>
    protected override IEnumerable<string> AllIdentifiers => [];
    #endregion Other properties

    #region Other methods    
    /// <summary>
    /// Propagates the team from the agency model to all embedded datasets.
    /// </summary>
    /// <param name="bRecurseDatasets">Indicates whether to recurse datasets at lower levels.</param>
    public IReadOnlyList<CopyMessage> PropagateEmbeddedTeam(bool bRecurseDatasets)
    {
      // Note: tagged logging start in outer scope.
      int? nLogActivity = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_Propagate",
        nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
        () => $"{nameof(bRecurseDatasets)} = {bRecurseDatasets}");
      Globals.Logger?.IncreaseNestingLevel();
      List<CopyMessage> lmsg = [];
      if(EmbeddedContext != null)
      {
        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate",
          nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
          () => "Propagating team to context", nLogActivity);
        lmsg.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedContext.EmbeddedTeam));
      }
      if(EmbeddedOntology != null)
      {
        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate",
          nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
          () => "Propagating team to ontology", nLogActivity);
        lmsg.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedOntology.EmbeddedTeam));
        if(bRecurseDatasets)
        {
          lmsg.AddRange(EmbeddedOntology.PropagateEmbeddedTeam());
        }
      }
      if(EmbeddedArgumentationModel != null)
      {
        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate",
          nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
          () => "Propagating team to argumentation model", nLogActivity);
        lmsg.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedArgumentationModel.EmbeddedTeam));
        if(bRecurseDatasets)
        {
          lmsg.AddRange(EmbeddedArgumentationModel.PropagateEmbeddedTeam(true));
        }
      }
      Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate",
        nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
        () => "Propagating team to question set", nLogActivity);
      lmsg.AddRange(TeamCopier.Merge(EmbeddedTeam, EmbeddedQuestionSet.EmbeddedTeam));
      if(bRecurseDatasets)
      {
        lmsg.AddRange(EmbeddedQuestionSet.PropagateEmbeddedTeam());
      }
      Globals.Logger?.DecreaseNestingLevel();
      // Note: tagged logging end in outer scope.
      Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate",
        nameof(AgencyModel), nameof(PropagateEmbeddedTeam), string.Empty, Session.Identifier,
        null, nLogActivity);
      return lmsg;
    }
    /// <summary>
    /// Creates a context instance and sets it as the embedded context.
    /// </summary>
    /// <param name="cdam">
    /// The create dataset of agency model mode for the creation of the new context dataset.
    /// </param>
    /// <exception cref="InvalidOperationException">If the create dataset of agency model mode is unknown.</exception>
    public Context CreateEmbeddedContext(CreateDatasetOfAgencyModelMode cdam)
    {
      Context cxNew = new(DataConversion.TruncateText("Context for " + Name, 128, true), Session.UserName,
        new EmbeddedDatasetOwnerInfo(this));
      switch(cdam)
      {
        case CreateDatasetOfAgencyModelMode.Blank:
          break;
        case CreateDatasetOfAgencyModelMode.CopyFromQuestionSet:
          if(EmbeddedQuestionSet.EmbeddedContext != null)
          {
            ContextCopier.Merge(EmbeddedQuestionSet.EmbeddedContext, cxNew);
          }
          break;
        default:
          throw new InvalidOperationException($"Unknown create dataset of agency model mode '{cdam}'.");
      }
      EmbeddedContext = cxNew;
      return cxNew;
    }
    /// <summary>
    /// Loads a context file and merges it into a new embedded context.
    /// </summary>
    /// <param name="strFilename">The context file.</param>
    public Context InsertEmbeddedContext(string strFilename)
    {
      Context cxLoaded = new ContextPersister(Session.UserName).LoadContext(strFilename).Dataset;
      Context cxResult = CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);
      ContextCopier.Merge(cxLoaded, cxResult, false);
      return cxResult;
    }
    /// <summary>
    /// Propagates the context of the agency model to all embedded datasets.
    /// </summary>
    /// <param name="bRecurseDatasets">Indicates whether to recurse datasets at lower levels.</param>
    /// <param name="bDeleteElements">Indicates whether elements missing in this context are deleted in the targets.</param>
    public IReadOnlyList<CopyMessage> PropagateEmbeddedContext(bool bRecurseDatasets, bool bDeleteElements)
    {
      // Note: tagged logging start in outer scope.
      int? nLogActivity = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_Propagate",
        nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
        () => $"{nameof(bRecurseDatasets)} = {bRecurseDatasets}");
      Globals.Logger?.IncreaseNestingLevel();
      List<CopyMessage> lmsg = [];
      if(EmbeddedContext == null)
      {
        Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate",
          nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
          () => "No embedded context", nLogActivity);
        Globals.Logger?.DecreaseNestingLevel();
        return lmsg;
      }
      if(EmbeddedOntology != null)
      {
        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate",
          nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
          () => "Propagating context to ontology", nLogActivity);
        if(EmbeddedOntology.EmbeddedContext == null)
        {
          EmbeddedOntology.CreateEmbeddedContext();
        }
        lmsg.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedOntology.EmbeddedContext!, bDeleteElements));
      }
      if(EmbeddedArgumentationModel != null)
      {
        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate",
          nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
          () => "Propagating context to argumentation model", nLogActivity);
        if(EmbeddedArgumentationModel.EmbeddedContext == null)
        {
          EmbeddedArgumentationModel.CreateEmbeddedContext();
        }
        lmsg.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedArgumentationModel.EmbeddedContext!, bDeleteElements));
        if(bRecurseDatasets)
        {
          lmsg.AddRange(EmbeddedArgumentationModel.PropagateEmbeddedContext());
        }
      }
      if(EmbeddedQuestionSet.EmbeddedContext == null)
      {
        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate",
          nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
          () => "Propagating context to question set", nLogActivity);
        EmbeddedQuestionSet.CreateEmbeddedContext();
      }
      lmsg.AddRange(ContextCopier.Merge(EmbeddedContext, EmbeddedQuestionSet.EmbeddedContext!, bDeleteElements));
      Globals.Logger?.DecreaseNestingLevel();
      // Note: tagged logging end in outer scope.
      Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate",
        nameof(AgencyModel), nameof(PropagateEmbeddedContext), string.Empty, Session.Identifier,
        null, nLogActivity);
      return lmsg;
    }
    /// <summary>
    /// Deletes the embedded context.
    /// </summary>    
    /// <exception cref="SemanticsException">
    /// If the embedded context cannot be deleted.
    /// </exception>
    public void DeleteEmbeddedContext()
    {
      if(Responses.Any(re => re.TargetQuestion is AgentQuestion))
      {
        throw new SemanticsException("The embedded context cannot be deleted because " +
          "there are responses to agent questions.");
      }
      if(Responses.Any(re => re.TargetQuestion.HasObjectAgentScope))
      {
        throw new SemanticsException("The embedded context cannot be deleted because " +
          "there are responses for agent-scoped questions.");
      }
      Speakers.ForEach(en => en.ClearLinkedAgents());
      Responses.SelectMany(re => re.ResponseParts).ForEach(rep => rep.ClearLinkedPositionAdherences());
      EmbeddedContext = null;
    }
    /// <summary>
    /// Creates an ontology instance and sets it as the embedded ontology.
    /// </summary>
    public Ontology CreateEmbeddedOntology()
    {
      Ontology olNew = new (DataConversion.TruncateText("Ontology for " + Name, 128, true), Session.UserName,
        new EmbeddedDatasetOwnerInfo(this));
      olNew.TextContent.CopyFrom(TextContent);
      EmbeddedOntology = olNew;
      return olNew;
    }
    /// <summary>
    /// Loads an ontology file and merges it into a new embedded ontology.
    /// </summary>
    /// <param name="strFilename">The ontology file.</param>
    public Ontology InsertEmbeddedOntology(string strFilename)
    {
      Ontology onLoaded = new OntologyPersister(Session.UserName).LoadOntology(strFilename).Dataset;
      Ontology onResult = CreateEmbeddedOntology();
      OntologyCopier.Merge(onLoaded, onResult, false, false);
      return onResult;
    }
    /// <summary>
    /// Propagates the ontology of the agency model to all embedded datasets.
    /// </summary>
    /// <param name="bDeleteElements">Indicates whether elements missing in this ontology are deleted in the targets.</param>
    public IReadOnlyList<CopyMessage> PropagateEmbeddedOntology(bool bDeleteElements)
    {
      // Note: tagged logging start in outer scope.
      int? nLogActivity = Globals.Logger?.MayLogTaggedMessageRequest("Dataset_Propagate",
        nameof(AgencyModel), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier);
      Globals.Logger?.IncreaseNestingLevel();
      List<CopyMessage> lmsg = [];
      if(EmbeddedOntology == null)
      {
        Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate",
          nameof(AgencyModel), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier,
          () => "No embedded ontology", nLogActivity);
        Globals.Logger?.DecreaseNestingLevel();
        return lmsg;
      }      
      if(EmbeddedArgumentationModel != null)
      {
        Globals.Logger?.MayLogTaggedMessageInformation("Dataset_Propagate",
          nameof(AgencyModel), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier,
          () => "Propagating ontology to argumentation model", nLogActivity);
        if(EmbeddedArgumentationModel.EmbeddedOntology == null)
        {
          EmbeddedArgumentationModel.CreateEmbeddedOntology();
        }
        lmsg.AddRange(OntologyCopier.Merge(EmbeddedOntology, EmbeddedArgumentationModel.EmbeddedOntology!, false, bDeleteElements));
      }
      Globals.Logger?.DecreaseNestingLevel();
      // Note: tagged logging end in outer scope.
      Globals.Logger?.MayLogTaggedMessageSuccess("Dataset_Propagate",
        nameof(AgencyModel), nameof(PropagateEmbeddedOntology), string.Empty, Session.Identifier,
        null, nLogActivity);
      return lmsg;
    }
    /// <summary>
    /// Deletes the embedded ontology.
    /// </summary>
    public void DeleteEmbeddedOntology()
    {
      EmbeddedOntology = null;
    }
    /// <summary>
    /// Creates an argumentation model instance and sets it as the embedded argumentation model.
    /// </summary>
    public ArgumentationModel CreateEmbeddedArgumentationModel()
    {
      ArgumentationModel amNew = new (DataConversion.TruncateText("Argumentation model for " + Name, 128, true),
        Session.UserName, new EmbeddedDatasetOwnerInfo(this));
      amNew.TextContent.CopyFrom(TextContent);
      EmbeddedArgumentationModel = amNew;
      return amNew;
    }
    /// <summary>
    /// Loads an argumentation model file and copies it into a new embedded argumentation model.
    /// </summary>
    /// <param name="strFilename">The argumentation model file.</param>
    public ArgumentationModel InsertEmbeddedArgumentationModel(string strFilename)
    {
      ArgumentationModel amLoaded = new ArgumentationModelPersister(Session.UserName).LoadArgumentationModel(strFilename).Dataset;
      ArgumentationModel amResult = CreateEmbeddedArgumentationModel();
      ArgumentationModelCopier.Copy(amLoaded, amResult, false);
      return amResult;
    }
    /// <summary>
    /// Deletes the embedded argumentation model.
    /// </summary>
    public void DeleteEmbeddedArgumentationModel()
    {
      EmbeddedArgumentationModel = null;
    }
    /// <summary>
    /// Finds the agency model element with by name.
    /// </summary>
    /// <param name="strName">The name.</param>
    /// <returns>
    /// The agency model element or null if not found.
    /// </returns>
    public AgencyModelElement? FindAgencyModelElement(string? strName)
    {
      if(strName == null)
      {
        return null;
      }
      Speaker? sp = FindSpeaker(strName);
      if(sp != null)
      {
        return sp;
      }
      Entity? ey = FindEntity(strName);
      if(ey != null)
      {
        return ey;
      }
      return null;
    }
    /// <summary>
    /// Cleans up the text, in its own language unless options are given.
    /// </summary>
    /// <param name="txcop">The optional text cleaning options.</param>
    /// <exception cref="InvalidOperationException">If the text is read-only.</exception>
    public void CleanUpText(TextCleaningOptions? txcop = null)
    {
      if(TextContent.IsTextReadOnly)
      {
        throw new InvalidOperationException("Text clean up cannot be carried out because the text is read-only.");
      }
      txcop ??= new TextCleaningOptions(TextContent.Language);
      TextContent.Text = new TextCleaner(TextContent.Text, txcop).CleanUp();
    }
    /// <summary>
    /// Appends discourse text.
    /// </summary>
    /// <param name="strText">The text to append.</param>
    public void AppendDiscourseText(string? strText)
    {
      TextContent = new(this, TextContent.Text + Environment.NewLine + strText, TextContent.Language,
        TextContent.IsTextReadOnly, false);
      TextContentChanged?.Invoke(this, EventArgs.Empty);
    }
    /// <summary>
    /// Gets the speakers by linked agent.
    /// </summary>
    /// <remarks>
    /// The collection of speakers will contain each speaker exactly once if it has an agent linked or
    /// once per agent linked.
    /// Speakers without an linked agent are not contained in the return dictionary.
    /// </remarks>
    /// <returns>
    /// A read-only dictionary that associates each agent linked by at least one speaker with the
    /// list of speakers linked with the same agent.
    /// </returns>
    public IReadOnlyDictionary<Agent, IReadOnlyList<Speaker>> GetSpeakersByLinkedAgent()
    {
      return Speakers.SelectMany(sp => sp.LinkedAgents.Select(ag => (Agent: ag, Speaker: sp))).
        GroupBy(tu => tu.Agent, tu => tu.Speaker).ToDictionary(grp => grp.Key, grp =>
        {
          List<Speaker> lsp = [.. grp];
          return (IReadOnlyList<Speaker>)lsp;
        });
    }
    /// <summary>
    /// Finds the speaker with the supplied name.
    /// </summary>
    /// <param name="strName">The name, case-insensitive.</param>
    /// <returns>The speaker or null if not found.</returns>
    public Speaker? FindSpeaker(string strName)
    {
      return Speakers.FirstOrDefault(sp => sp.Name.Equals(strName,
        StringComparison.OrdinalIgnoreCase));
    }
    /// <summary>
    /// Adds a new speaker.
    /// </summary>
    /// <param name="strName">The name of the new speaker.</param>
    /// <exception cref="Eldevia.Basics.DataProcessing.InvalidPropertyValueException">
    /// If <paramref name="strName"/> is not valid.
    /// </exception>
    public Speaker AddNewSpeaker(string strName)
    {
      Speaker sp = new(this, GetNewId(), strName);
      Speakers.Add(sp);
      Responses.ForEach(re => re.AddPartsForNewScopes());
      RaiseItemCreated(sp);
      return sp;
    }
    /// <summary>
    /// Loads the speaker with supplied id and name.
    /// </summary>
    /// <param name="iId">The id.</param>
    /// <param name="strName">The name of the new speaker.</param>
    internal Speaker LoadSpeaker(int iId, string strName)
    {
      Speaker sp = new(this, iId, strName);
      Speakers.Add(sp);    
      return sp;
    }
    /// <summary>
    /// Deletes the speaker with supplied id.
    /// </summary>
    /// <param name="iId">speaker id.</param>
    /// <exception cref="KeyNotFoundException">If the id does not exist in the agency model.</exception>
    public void DeleteSpeaker(int iId)
    {
      EnsureIdExists(iId, Speakers);
      Speakers[iId].Delete();
    }
    /// <summary>
    /// Deletes all speakers.
    /// </summary>
    public void DeleteAllSpeakers()
    {
      Speakers.ToList().ForEach(sp => sp.Delete());
    }
    /// <summary>
    /// Finds the entity in this agency model by name.
    /// </summary>
    /// <param name="strName">The name, case-insensitive</param>
    /// <returns>The entity or null if not found.</returns>
    public Entity? FindEntity(string strName)
    {
      return Entities.FirstOrDefault(ey => ey.Name.Equals(strName,
        StringComparison.OrdinalIgnoreCase));
    }
    /// <summary>
    /// Finds the entity in the entity list owned by the specified owner entity list by name.
    /// </summary>
    /// <param name="enl">The owner entity list</param>
    /// <param name="strName">The name, case-insensitive.</param>
    /// <returns>The entity or null if not found.</returns>
    /// <exception cref="KeyNotFoundException">
    /// If the provided entity list is not contained in <see cref="EmbeddedQuestionSet"/>.
    /// </exception>
    public Entity? FindEntity(EntityList enl, string strName)
    {
      Validation.ValidatePropertyItem(nameof(enl), enl, false, EmbeddedQuestionSet.EntityLists);
      return Entities.FirstOrDefault(ey => ey.OwnerEntityList == enl &&
        ey.Name.Equals(strName, StringComparison.OrdinalIgnoreCase));
    }
    /// <summary>
    /// Adds a new entity.
    /// </summary>
    /// <param name="elOwner">The owner entity list, which must exist in the question set.</param>
    /// <param name="strName">The name.</param>
    /// <returns>The entity.</returns>    
    public Entity AddNewEntity(EntityList elOwner, string strName)
    {
      Entity ey = new (elOwner, GetNewId(), strName);
      if(!m_dicEntities.TryGetValue(elOwner, out var aeme))
      {
        aeme = [];
        m_dicEntities.Add(elOwner, aeme);
      }
      aeme.Add(ey);
      Responses.ForEach(re => re.AddPartsForNewScopes());
      RaiseItemCreated(ey);
      return ey;
    }
    /// <summary>
    /// Loads the entity with supplied id and name of the owning entity list.
    /// </summary>
    /// <param name="iId">The id.</param>
    /// <param name="elOwner">The owner entity list.</param>
    /// <param name="strName">The name.</param>
    internal Entity LoadEntity(int iId, EntityList elOwner, string strName)
    {
      Entity ey = new (elOwner, iId, strName);
      if(!m_dicEntities.TryGetValue(elOwner, out var aeme))
      {
        aeme = [];
        m_dicEntities.Add(elOwner, aeme);
      }
      aeme.Add(ey);
      return ey;
    }
    /// <summary>
    /// Deletes the entity with the supplied entity id.
    /// </summary>
    /// <param name="iId">The entity id.</param>
    /// <exception cref="KeyNotFoundException">If the id does not exist in the agency model.</exception>
    public void DeleteEntity(int iId)
    {
      var ameEntities = Entities;
      EnsureIdExists(iId, ameEntities);
      EntityList elOwner = ameEntities[iId].OwnerEntityList;
      // Delete checks whether the entity may go and then takes it out of its list itself.
      ameEntities[iId].Delete();
      if(m_dicEntities[elOwner].Count == 0)
      {
        m_dicEntities.Remove(elOwner);
      }
    }
    /// <summary>
    /// Deletes all entities in the specified entity list.
    /// </summary>
    /// <param name="elOwner">The owner entity list.</param>
    public void DeleteAllEntitiesOf(EntityList elOwner)
    {
      GetEntitiesOf(elOwner).ToList().ForEach(ey => ey.Delete());
    }
    /// <summary>
    /// Deletes all entities.
    /// </summary>
    public void DeleteAllEntities()
    {
      Entities.ForEach(ey => ey.Delete());
    }
    /// <summary>
    /// Adds a new response.
    /// </summary>
    /// <param name="quTarget">The target question.</param>    
    /// <exception cref="SemanticsException">
    /// If there is already a response for <paramref name="quTarget"/>.
    /// </exception>
    public Response AddNewResponse(Question quTarget)
    {
      if(Responses.Any(re => re.TargetQuestion == quTarget))
      {
        throw new SemanticsException($"There is already a response for question {quTarget.Key}.");
      }
      Response re = new (this, GetNewId(), quTarget);      
      Responses.Add(re);
      RaiseItemCreated(re);
      return re;
    }
    /// <summary>
    /// Loads a response.
    /// </summary>
    /// <param name="quTarget">The target question.</param>
    /// <param name="iId">The id of the response.</param>
    internal Response LoadResponse(int iId, Question quTarget)
    {
      Response re = new (this, iId, quTarget);
      Responses.Add(re);      
      return re;
    }
    /// <summary>
    /// Deletes the response with supplied response id.
    /// </summary>
    /// <param name="iId">response id.</param>
    /// <exception cref="KeyNotFoundException">If the id does not exist in the agency model.</exception>
    public void DeleteResponse(int iId)
    {
      EnsureIdExists(iId, Responses);
      Responses[iId].Delete();
    }
    /// <summary>
    /// Deletes all responses.
    /// </summary>    
    public void DeleteAllResponses()
    {
      Responses.ToList().ForEach(re => re.Delete());
    }
    /// <summary>
    /// Gets the response parts by linked position.
    /// </summary>
    /// <returns>
    /// A dictionary that associates each position linked by at least one response part
    /// with the list of response parts with the same position link.
    /// </returns>
    public IReadOnlyDictionary<Position, IReadOnlyList<ResponsePart>> GetResponsePartsByLinkedPosition()
    {
      return Responses.SelectMany(re => re.ResponseParts).
        SelectMany(rep => rep.LinkedPositionAdherences.Select(ad => (Position: ad.Position, ResponsePart: rep))).
        GroupBy(tu => tu.Position, tu => tu.ResponsePart).ToDictionary(grp => grp.Key, grp =>
        {
          List<ResponsePart> lsp = [.. grp];
          return (IReadOnlyList<ResponsePart>)lsp;
        });
    }
    /// <summary>
    /// Creates a new TextStatistics instance with the data of this instance.
    /// </summary>
    public TextStatistics CreateTextStatistics()
    {
      return new (TextContent, IgnoreTextTokens);
    }
    /// <summary>
    /// Sets the supplied new GUID.
    /// </summary>
    /// <param name="guidNew">The new GUID.</param>
    internal void SetNewGuid(Guid guidNew)
    {
      ChangeGuid(guidNew);
    }
    /// <summary>
    /// Checks whether there are any text ranges.
    /// </summary>
    /// <returns>Indicates whether there are any text ranges.</returns>
    internal bool AreThereTextRanges()
    {
      return Responses.SelectMany(re => re.ResponseParts).Any(rp => rp.SupportingTextRanges.Count > 0);
    }
    /// <summary>
    /// Makes the text containing object a read-only text.
    /// </summary>  
    internal void MakeTextContextReadOnly()
    {
      if(!TextContent.IsTextReadOnly)
      {
        TextContent = new(TextContent, true, true);
        TextReadOnlyChanged?.Invoke(this, EventArgs.Empty);
      }
    }
    /// <summary>
    /// Makes the text containing object a read-write text.
    /// </summary> 
    internal void MakeTextContextReadWrite()
    {
      if(TextContent.IsTextReadOnly)
      {
        TextContent = new(TextContent, false, true);
        TextReadOnlyChanged?.Invoke(this, EventArgs.Empty);
      }
    }
    #endregion Other methods

    #region Embedded objects event redirectors
    /// <summary>
    /// Redirects the ItemCreated event of the embedded context to the agency model.          
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">The event data.</param>
    private void EmbeddedContext_ItemCreated(object? sender, ItemEventArgs e)
    {
      if(e.Item is Agent)
      {
        Responses.ForEach(re => re.AddPartsForNewScopes());
      }
    }
    /// <summary>
    /// Redirects the ItemDeleting event of the embedded context to the agency model.              
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">The event data.</param>
    private void EmbeddedContext_ItemDeleting(object? sender, CancelItemEventArgs e)
    {
      Item item = e.Item;
      if(item is Position posDel)
      {
        // Remove the deleted position from all response parts linked to it.
        Responses.SelectMany(re => re.ResponseParts).
          Where(rep => rep.LinkedPositionAdherences.Any(ad => ad.Position == posDel)).
          ForEach(rep => rep.RemoveLinkedPositionAdherence(posDel));
      }
      else if(item is Agent agDel)
      {
        // Unlink all speakers from the deleted agent.
        if(EmbeddedContext!.Agents.Count == 1)
        {
          if(EmbeddedQuestionSet.Questions.Any(qu => qu.HasObjectAgentScope))
          {
            throw new SemanticsException("The agent cannot be deleted because there are " +
              "agent-scoped questions in the question set of the owner agency model.");
          }
        }
        Speakers.Where(sp => sp.LinkedAgents.Contains(agDel)).ForEach(sp =>
          sp.RemoveLinkedAgent(agDel));
        Responses.Where(re => re.TargetQuestion is AgentQuestion).
          SelectMany(re => re.ResponseParts).Cast<AgentResponsePart>().
          ForEach(arep => arep.RemoveResponseAgent(agDel));
        Responses.ForEach(re => re.RemovePartsForScope(agDel));
      }
    }
    /// <summary>
    /// Redirects the EmbeddedContext_ItemsMerging event of the embedded context to the agency model.              
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">The event data.</param>
    private void EmbeddedContext_ItemsMerging(object? sender, CancelItemMergeEventArgs e)
    {
      // Not needed for agency model.
    }
    /// <summary>
    /// Redirects the ItemDeleting event of the embedded question set to the agency model.              
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">The event data.</param>
    private void EmbeddedQuestionSet_ItemDeleting(object? sender, CancelItemEventArgs e)
    {
      Item item = e.Item;
      if(item is Question quDel)
      {
        // Delete all responses linked to the deleted question.
        Responses.Where(re => re.TargetQuestion == quDel).ToList().
          ForEach(re => re.Delete());
      }
    }
    /// <summary>
    /// Redirects the EmbeddedQuestionSet_ItemsMerging event of the embedded question set to the agency model.              
    /// </summary>
    /// <param name="sender">The event sender.</param>
    /// <param name="e">The event data.</param>
    private void EmbeddedQuestionSet_ItemsMerging(object? sender, CancelItemMergeEventArgs e)
    {
      // Not needed for agency model.
    }
    #endregion Embedded objects event redirectors

    #region Interface implementation
    // IContainsText
    TextContent IContainsText.TextContent => TextContent;
    IReadOnlyList<StoredTextRangeInfoAbstract> IContainsText.GetOwnerStoredTextRangeInfos()
    {
      List<ResponsePartStoredTextRangeInfo> lstri = [.. Responses.SelectMany(re => re.ResponseParts).
        SelectMany(rep => rep.SupportingTextRanges.Select(tr => new ResponsePartStoredTextRangeInfo(rep, tr)))];
      // All response-part ranges go into one entry; its callback moves each range by iAdd.
      return [new StoredTextRangeInfo<ResponsePartStoredTextRangeInfo>(lstri, stri => stri.Range,
        (stri, iAdd) => stri.Shift(iAdd))];
    }
    /// <summary>
    /// A supporting text range of a response part. Shift removes the old range from the part
    /// before adding the moved one, so the part never holds both.
    /// </summary>
    private record ResponsePartStoredTextRangeInfo(ResponsePart ResponsePart, TextRange Range)
    {
      public TextRange Range { get; private set; } = Range;
      public void Shift(int iAdd)
      {
        ResponsePart.RemoveSupportingTextRange(Range);
        Range = Range.Shift(iAdd);
        ResponsePart.AddSupportingTextRange(Range);
      }
    }
    // IDatasetProvider
    DatasetKind IDatasetProvider.ProviderDatasetKind => DatasetKind.AgencyModel;
    Guid IDatasetProvider.ProviderDatasetGuid => Guid;
    string IDatasetProvider.ProviderDatasetName => Name;
    string? IDatasetProvider.ProviderElementKind => null;
    int? IDatasetProvider.ProviderElementId => null;
    string? IDatasetProvider.ProviderElementName => null;    
    Dataset IDatasetProvider.ProvidedDataset => throw new InvalidOperationException(
      "This provider provides multiple types of datasets. Please use a type-specific property.");
    // ITeamProvider
    Team ITeamProvider.ProvidedTeam => EmbeddedTeam;
    // IContextProvider
    Context? IContextProvider.ProvidedContext => EmbeddedContext;
    // IOntologyProvider
    Ontology? IOntologyProvider.ProvidedOntology => EmbeddedOntology;
    // IArgumentationModelProvider
    ArgumentationModel? IArgumentationModelProvider.ProvidedArgumentationModel => EmbeddedArgumentationModel;
    // IQuestionSetProvider
    QuestionSet? IQuestionSetProvider.ProvidedQuestionSet => EmbeddedQuestionSet;
    #endregion Interface implementation
  }  
}
