/*
 * Holds the answer to one question of an agency model, split into one part per combination of
 * scopes that the question declares. The constructor checks the target question, then
 * InitialiseParts fills a dictionary of parts keyed by a slash-joined string of scope keys.
 * Lookups, removals and merges all go through that dictionary and its keys. The runtime type of
 * the target question picks the part subclass, so text, itemised, option-list and agent questions
 * each get their own part type. Parts can later be added for new scopes, dropped for a removed
 * speaker, agent or entity, or merged into each other.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.AgencyEngine;

public class Response : AgencyModelElement
{
  private string? m_strEnvironmentInformation;
  public string EnvironmentInformation
  {
    get => m_strEnvironmentInformation!;
    set
    {
      PropertyValidator.ValidatePropertyString(nameof(EnvironmentInformation), value, 0, 4000);
      m_strEnvironmentInformation = value;
    }
  }

  private Question m_quTargetQuestion;
  public Question TargetQuestion
  {
    get => m_quTargetQuestion;
    internal set
    {
      // The value must be one of the questions in the owner's embedded question set.
      Validation.ValidatePropertyItem(nameof(TargetQuestion), value, false, Owner.EmbeddedQuestionSet.Questions);
      m_quTargetQuestion = value;
    }
  }

  public bool IsScoped => TargetQuestion.IsScoped;
  
  private readonly Dictionary<string, ResponsePart> m_dicParts = new();

  /// <summary>
  /// With no parts at all, All is true on an empty sequence, so IsBlank and IsComplete are then
  /// both true.
  /// </summary>
  public bool IsBlank => m_dicParts.Values.All(rp => rp.IsBlank);
  
  public bool IsComplete => m_dicParts.Values.All(rp => !rp.IsBlank);

  public override AgencyModelElementKind ElementKind => AgencyModelElementKind.Response;
  public override string TypePrefix => "RE";

  internal Response(AgencyModel aymOwner, int iId, Question quTarget) : base(aymOwner, iId)
  {
    // TargetQuestion must be set before InitialiseParts runs, because the parts depend on its
    // scope flags and its runtime type.
    TargetQuestion = quTarget;
    EnvironmentInformation = string.Empty;
    InitialiseParts();
  }

  /// <summary>
  /// Each scope dimension gets a list of every candidate, or a single null when the question is not
  /// scoped that way, so the nested loops still run once for that dimension. For example, two
  /// speakers, subject scoping only, and one entity list with entities A and B give 2 × 1 × 1 × 2 =
  /// 4 parts.
  /// </summary>
  private void InitialiseParts()
  {
    List<Speaker?> lsSubjectSpeakerScopes = [];
    if (TargetQuestion.HasSubjectSpeakerScope)
    {
      // Scoping a dimension with no candidates would give no combinations, so this is rejected
      // with an exception instead.
      if (Owner.Speakers.Count == 0)
        throw new SemanticsException(
          "This is a subject speaker-scoped question, but the agency model has no defined speakers.");
      lsSubjectSpeakerScopes.AddRange(Owner.Speakers);
    }
    else
      lsSubjectSpeakerScopes.Add(null);
    
    List<Speaker?> lsObjectSpeakerScopes = [];
    if (TargetQuestion.HasObjectSpeakerScope)
    {
      if (Owner.Speakers.Count == 0)
        throw new SemanticsException(
          "This is an object speaker-scoped question, but the agency model has no defined speakers.");
      lsObjectSpeakerScopes.AddRange(Owner.Speakers);
    }
    else
      lsObjectSpeakerScopes.Add(null);
    
    List<Eldevia.LogosLink.ContextEngine.Agent?> lsObjectAgentScopes = [];
    if (TargetQuestion.HasObjectAgentScope)
    {
      if (Owner.EmbeddedContext == null)
        throw new SemanticsException(
          "This is an object agent-scoped question, but the agency model has no embedded context.");
      if (Owner.EmbeddedContext.Agents.Count == 0)
        throw new SemanticsException(
          "This is an object agent-scoped question, but the embedded context has no defined agents.");
      lsObjectAgentScopes.AddRange(Owner.EmbeddedContext.Agents);
    }
    else
      lsObjectAgentScopes.Add(null);

    // Each element is one pick of entities, one from each of the question's entity lists.
    var lvObjectEntityScopeSets = TargetQuestion.ObjectEntityListScopes.Select(el => el.Entities).CartesianProduct();

    foreach (var spSubjectSpeakerScope in lsSubjectSpeakerScopes)
    foreach (var spObjectSpeakerScope in lsObjectSpeakerScopes)
    foreach (var agObjectAgentScope in lsObjectAgentScopes)
    foreach (var lvObjectEntityScopeSet in lvObjectEntityScopeSets)
    {
      // Keys that already exist are skipped, so a repeat call through AddPartsForNewScopes keeps
      // existing parts and their content and adds only the missing combinations.
      if (m_dicParts.ContainsKey(ScopeToString(spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope,
        [..lvObjectEntityScopeSet])))
        continue;
      m_dicParts.Add(
        ScopeToString(spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, [..lvObjectEntityScopeSet]),
        CreateResponsePart(spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, [..lvObjectEntityScopeSet])
        );
    }
  }

  /// <summary>
  /// Copies the values into a new list, so callers get a snapshot that later removals from the
  /// dictionary do not change.
  /// </summary>
  public IReadOnlyList<ResponsePart> ResponseParts => [..m_dicParts.Values];

  public ResponsePart UnscopedResponsePart
  {
    get
    {
      if (IsScoped)
        throw new SemanticsException("This is a scoped response.");
      // With every scope null, the key reduces to the three separators followed by the text for a
      // null entity list.
      return m_dicParts[ScopeToString(null, null, null, null)];
    }
  }

  public ResponsePart GetResponsePartForScopeSet(Speaker? spSubjectSpeakerScope, Speaker? spObjectSpeakerScope,
    Eldevia.LogosLink.ContextEngine.Agent? agObjectAgentScope, IReadOnlyList<Entity>? eysObjectEntityScopeSet)
  {
    // The dictionary indexer throws KeyNotFoundException when no part exists for the given
    // combination.
    return m_dicParts[ScopeToString(spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope, eysObjectEntityScopeSet)];
  }
  
  /// <summary>
  /// Builds the dictionary key as subject/object speaker/agent/entities, with null scopes as empty
  /// text and entity keys joined by "|". For example, subject speaker key S1, no object speaker,
  /// agent A2 and entities E1 and E3 give "S1//A2/E1|E3". Entity order changes the key.
  /// </summary>
  private static string ScopeToString(Speaker? spSubjectSpeakerScope, Speaker? spObjectSpeakerScope,
    Eldevia.LogosLink.ContextEngine.Agent? agObjectAgentScope, IReadOnlyList<Entity>? eysObjectEntityScopes)
  {
    return (spSubjectSpeakerScope?.Key ?? string.Empty) + "/" +
           (spObjectSpeakerScope?.Key ?? string.Empty) + "/" +
           (agObjectAgentScope?.Key ?? string.Empty) + "/" +
           (eysObjectEntityScopes == null ? string.Empty : DataConversion.MakeList(eysObjectEntityScopes.Select(ey => ey.Key), "|"));
  }

  /// <summary>
  /// Scoped responses list each part as "scope: text", joined by " // ". Unscoped ones show the
  /// single part's text.
  /// </summary>
  public override string SimpleText => IsScoped
    ? DataConversion.MakeList(ResponseParts.Select(rp => rp.ScopeSetText + ": " + rp.FullResponseText), " // ")
    : UnscopedResponsePart.FullResponseText;

  public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
  {
    // Also matches when any part's full text contains the search string, ignoring case.
    return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) ||
           ResponseParts.Any(rp => rp.FullResponseText.Contains(strText, StringComparison.OrdinalIgnoreCase));
  }

  internal void AddPartsForNewScopes()
  {
    InitialiseParts();
  }

  internal void RemovePart(ResponsePart rep)
  {
    // Looks the part up by value. First throws if the part does not belong to this response.
    var kvpToRemove = m_dicParts.First(kvp => kvp.Value == rep);
    m_dicParts.Remove(kvpToRemove.Key);
  }

  internal void RemovePartsForScope(Speaker sp)
  {
    // ToList copies the matches before any removal, because a Dictionary cannot be changed while
    // it is being enumerated. A speaker is removed whether it is the subject or the object scope.
    m_dicParts.Where(kvp => kvp.Value.SubjectSpeakerScope == sp || kvp.Value.ObjectSpeakerScope == sp).ToList().ForEach(kvp => m_dicParts.Remove(kvp.Key));
  }

  internal void RemovePartsForScope(Eldevia.LogosLink.ContextEngine.Agent ag)
  {
    m_dicParts.Where(kvp => kvp.Value.ObjectAgentScope == ag).ToList().ForEach(kvp => m_dicParts.Remove(kvp.Key));
  }
  
  internal void RemovePartsForScope(Entity en)
  {
    m_dicParts.Where(kvp => kvp.Value.ObjectEntityScopes.Contains(en)).ToList().ForEach(kvp => m_dicParts.Remove(kvp.Key));
  }

  /// <summary>
  /// Folds the source part's content into the target part, then removes the source. Text parts are
  /// joined with " / ", and itemised parts append all source texts. Option and agent parts add only
  /// the source items the target lacks. If the question allows a single choice and the result would
  /// hold more than one, nothing is added, but the source is still removed. For example, target X
  /// plus source Y in a single-choice list stays X.
  /// </summary>
  internal void AdjustResponsePartsAfterMerge(ResponsePart repTarget, ResponsePart repSource)
  {
    switch (TargetQuestion)
    {
      case TextQuestion:
        var trTarget = (TextResponsePart)repTarget;
        trTarget.ResponseText += " / " + ((TextResponsePart)repSource).ResponseText;
        break;
      
      case ItemisedQuestion:
        ((ItemisedResponsePart)repTarget).ResponseTexts.AddRange(((ItemisedResponsePart)repSource).ResponseTexts);
        break;
      
      case OptionListQuestion olq:
        var orsSource = (OptionListResponsePart)repSource;
        var orsTarget = (OptionListResponsePart)repTarget;
        var lsElementsToAdd = orsSource.ResponseItems.Except(orsTarget.ResponseItems).ToList();
        if (!olq.AllowsMultiple && orsTarget.ResponseItems.Count + lsElementsToAdd.Count > 1)
          break;
        lsElementsToAdd.ForEach(orsTarget.AddResponseItem);
        break;
      
      case AgentQuestion ag:
        var arsSource = (AgentResponsePart)repSource;
        var arsTarget = (AgentResponsePart)repTarget;
        var lsAgentsToAdd = arsSource.ResponseAgents.Except(arsTarget.ResponseAgents).ToList();
        if (!ag.AllowsMultiple && arsTarget.ResponseAgents.Count + lsAgentsToAdd.Count > 1)
          break;
        lsAgentsToAdd.ForEach(arsTarget.AddResponseAgent);
        break;
      
      default:
        throw new InvalidOperationException($"Unknown type of question: '{TargetQuestion.GetType().Name}'.");
    }
    RemovePart(repSource);
  }

  /// <summary>
  /// The subclass follows the runtime type of TargetQuestion and mirrors the cases in
  /// AdjustResponsePartsAfterMerge.
  /// </summary>
  private ResponsePart CreateResponsePart(Speaker? spSubjectSpeakerScope, Speaker? spObjectSpeakerScope,
    Eldevia.LogosLink.ContextEngine.Agent? agObjectAgentScope, IReadOnlyList<Entity>? eysObjectEntityScopes)
  {
    ResponsePart rep;
    switch (TargetQuestion)
    {
      case TextQuestion:
        rep = new TextResponsePart(this, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope,
          eysObjectEntityScopes);
        break;
      case ItemisedQuestion:
        rep = new ItemisedResponsePart(this, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope,
          eysObjectEntityScopes);
        break;
      case OptionListQuestion:
        rep = new OptionListResponsePart(this, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope,
          eysObjectEntityScopes);
        break;
      case AgentQuestion:
        rep = new AgentResponsePart(this, spSubjectSpeakerScope, spObjectSpeakerScope, agObjectAgentScope,
          eysObjectEntityScopes);
        break;
      default:
        throw new InvalidOperationException($"Unknown type of question '{TargetQuestion.GetType().Name}'.");
    }

    return rep;
  }

  protected override void DeleteImpl()
  {
    // Only removes this response from the owner's collection. Its parts go with it.
    Owner.Responses.Remove(this);
  }
}
