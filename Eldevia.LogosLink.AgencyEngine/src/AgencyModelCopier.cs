using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.AgencyEngine;

/// <summary>
/// Provides functionality to merge two AgencyModel datasets.
/// </summary>
public static class AgencyModelCopier
{
  /// <summary>
  /// Creates a clone of the source agency model with the option to preserve its GUID and owner embedded data.
  /// </summary>
  /// <param name="aymSource">Source agency model.</param>
  /// <param name="bKeepGuid">If set to <c>true</c>, the clone shall have this <c>AgencyModel.Guid</c>, otherwise a new GUID shall be
  /// generated for the clone.</param>
  /// <param name="bKeepOwnerInfo">If set to <c>true</c>, the owner embedded data of the source model shall be copied
  /// to the clone.</param>
  /// <returns>The cloned dataset.</returns>
  public static AgencyModel Clone(AgencyModel aymSource, bool bKeepGuid, bool bKeepOwnerInfo)
  {
    // Cloning is a save-and-reload round trip through the persister's text format, so the clone
    // holds only what the persister writes and reads back.
    AgencyModelPersister persister = new AgencyModelPersister(aymSource.Session.UserName);
    string sDataset;
    using(StringWriter swr = new StringWriter())
    {
      persister.SaveAgencyModelDirect(aymSource, swr);
      sDataset = swr.ToString();
    }

    AgencyModel ayrmClone;
    using(StringReader srd = new StringReader(sDataset))
      ayrmClone = persister.LoadAgencyModelDirect(srd, bKeepOwnerInfo? aymSource.EmbeddedOwnerInfo: null);

    // The loaded clone keeps the source GUID, so a fresh one is set unless bKeepGuid asks to keep
    // it.
    if(!bKeepGuid)
      ayrmClone.SetNewGuid(Guid.NewGuid());

    return ayrmClone;
  }

  /// <summary>
  /// Merges the source agency model into the target one.
  /// </summary>
  /// <param name="aymSource">Source agency model.</param>
  /// <param name="aymTarget">Target agency model.</param>
  /// <param name="bCopyTextContent">Flag to control copying of text content.</param>
  public static IReadOnlyList<CopyMessage> Copy(AgencyModel aymSource, AgencyModel aymTarget, bool bCopyTextContent)
  {
    // Failures are collected here instead of thrown, so one bad item does not stop the rest of the
    // merge.
    List<CopyMessage> lstMessages = [];
    if(bCopyTextContent)
      aymTarget.TextContent.CopyFrom(aymSource.TextContent);

    // Team, context, ontology, argumentation and question data are merged first because the
    // entity, speaker and response steps below look up entity lists, agents, questions and
    // positions by identifier in the target.
    lstMessages.AddRange(TeamCopier.Merge(aymSource.EmbeddedTeam, aymTarget.EmbeddedTeam, false));

    // Context
    if(aymSource.EmbeddedContext != null)
    {
      // A missing target context is created blank so the source context has somewhere to merge
      // into; ontology and argumentation follow the same pattern.
      if(aymTarget.EmbeddedContext == null)
        aymTarget.CreateEmbeddedContext(CreateDatasetOfAgencyModelMode.Blank);
      lstMessages.AddRange(ContextCopier.Merge(aymSource.EmbeddedContext, aymTarget.EmbeddedContext, false));
    }

    // Ontology
    if(aymSource.EmbeddedOntology != null)
    {
      if(aymTarget.EmbeddedOntology == null)
        aymTarget.CreateEmbeddedOntology();
      lstMessages.AddRange(OntologyCopier.Merge(aymSource.EmbeddedOntology, aymTarget.EmbeddedOntology, true, false));
    }

    // Argumentation model
    if(aymSource.EmbeddedArgumentationModel != null)
    {
      if(aymTarget.EmbeddedArgumentationModel == null)
        aymTarget.CreateEmbeddedArgumentationModel();
      lstMessages.AddRange(ArgumentationModelCopier.Copy(aymSource.EmbeddedArgumentationModel, aymTarget.EmbeddedArgumentationModel, true));
    }

    lstMessages.AddRange(QuestionSetCopier.Merge(aymSource.EmbeddedQuestionSet, aymTarget.EmbeddedQuestionSet, false));

    // Entities
    Dictionary<Entity, Entity> dicEntities = new Dictionary<Entity, Entity>(aymSource.Entities.Count);
    foreach(Entity entSource in aymSource.Entities)
    {
      // Entities go into the target list that has the same identifier as the source list. A failed
      // add is reported and leaves the entity out of dicEntities.
      EntityList elstTarget = aymTarget.EmbeddedQuestionSet.FindEntityList(entSource.OwnerEntityList.Identifier);
      try
      {
        Entity entTarget = aymTarget.AddNewEntity(elstTarget, entSource.Name);
        entTarget.Description = entSource.Description;
        dicEntities.Add(entSource, entTarget);
      }
      catch (Exception ex)
      {
        lstMessages.Add(new CopyMessage(aymSource, entSource, aymTarget, null, $"The source entity {entSource.Key} could not be copied.", ex));
      }
    }

    // Speakers
    Dictionary<Speaker, Speaker> dicSpeakers = new Dictionary<Speaker, Speaker>(aymSource.Speakers.Count);
    foreach(Speaker spkSource in aymSource.Speakers)
    {
      // This query is lazy: agents are looked up only when it is enumerated below, and source
      // agents with no counterpart in the target context are dropped without a message.
      IEnumerable<Agent> lstTargetLinkedAgents = spkSource.LinkedAgents
        .Select(agSourceLinked => aymTarget.EmbeddedContext?.FindAgent(agSourceLinked.Identifier))
        .Where(agTargetLinked => agTargetLinked != null)
        .Cast<Agent>();
      try
      {
        Speaker spkTarget = aymTarget.AddNewSpeaker(spkSource.Name);
        spkTarget.Description = spkSource.Description;
        spkTarget.Beliefs = spkSource.Beliefs;
        spkTarget.Desires = spkSource.Desires;
        spkTarget.Intentions = spkSource.Intentions;
        // Without a target context no agent can be resolved, so linking is skipped.
        if(aymTarget.EmbeddedContext != null)
          lstTargetLinkedAgents.ForEach(spkTarget.AddLinkedAgent);
        dicSpeakers.Add(spkSource, spkTarget);
      }
      catch (Exception ex)
      {
        lstMessages.Add(new CopyMessage(aymSource, spkSource, aymTarget, null, $"The source speaker {spkSource.Key} could not be copied.", ex));
      }
    }

    // Responses
    foreach(Response resSource in aymSource.Responses)
    {
      // The question is looked up by identifier in the already merged target question set.
      Question qstTarget = aymTarget.EmbeddedQuestionSet.FindQuestion(resSource.TargetQuestion.Identifier);
      Response resTarget;
      try
      {
        resTarget = aymTarget.AddNewResponse(qstTarget);
        resTarget.EnvironmentInformation = resSource.EnvironmentInformation;
      }
      catch (Exception ex)
      {
        lstMessages.Add(new CopyMessage(aymSource, resSource, aymTarget, null, $"The source response {resSource.Key} could not be copied.", ex));
        // Without a target response its parts have nowhere to go, so they are skipped as well.
        continue;
      }

      foreach(ResponsePart repSource in resSource.ResponseParts)
      {
        IEnumerable<(Position Pos, AdherenceDegree Degree)> lstTargetLinkedPosAdherences = repSource.LinkedPositionAdherences
          .Select(adSourceLinked => new { Pos = aymTarget.EmbeddedContext?.FindPosition(adSourceLinked.Position.Identifier), adSourceLinked.Degree }) // Find according target context position and create element of anonymous type.
          .Where(tu => tu.Pos != null) // Remove possible null references coming from the search for the target position in case the target context misses such a position.
          .Select(tu => (tu.Pos!, tu.Degree)); // To simplify the code below, convert the anonymous type into a value tuple.

        // Subject and complement speakers
        Speaker? spkTargetSubject = repSource.SubjectSpeakerScope == null? null: dicSpeakers.GetValueOrDefault(repSource.SubjectSpeakerScope);
        Speaker? spkTargetObject = repSource.ObjectSpeakerScope == null? null: dicSpeakers.GetValueOrDefault(repSource.ObjectSpeakerScope);

        // Object agent scope
        Agent? agTargetObject = repSource.ObjectAgentScope == null? null: aymTarget.EmbeddedContext?.FindAgent(repSource.ObjectAgentScope?.Identifier);

        // Entity scopes. An entity that failed to copy above is missing from dicEntities, so the
        // part is reported and skipped.
        List<Entity> lstTargetEntityScopes;
        try
        {
          lstTargetEntityScopes = repSource.ObjectEntityScopes.Select(en => dicEntities[en]).ToList();
        }
        catch (KeyNotFoundException ex)
        {
          lstMessages.Add(new CopyMessage(aymSource, resSource, aymTarget, null, $"The source response part of response {resSource.Key} for scope {repSource.ScopeSetText} could not be copied.", ex));
          continue;
        }

        // Try to get or create a response part for the scope
        ResponsePart repTarget = resTarget.GetResponsePartForScopeSet(spkTargetSubject, spkTargetObject,  agTargetObject, lstTargetEntityScopes);

        try
        {
          repSource.SupportingTextRanges.ForEach(repTarget.AddSupportingTextRange);

          // Position adherences are linked only when a target context exists; positions it lacks
          // were filtered out above.
          if(aymTarget.EmbeddedContext != null)
            lstTargetLinkedPosAdherences.ForEach(tu => repTarget.AddLinkedPositionAdherence(tu.Pos, tu.Degree));

          // Set text content
          switch(repTarget)
          {
            case TextResponsePart pasTargetText:
              // The source part is cast to the kind of the target part. If the kinds differ, the
              // cast throws and the catch below reports the part.
              pasTargetText.ResponseText = ((TextResponsePart)repSource).ResponseText;
              break;

            case ItemisedResponsePart pasTargetItemised:
              pasTargetItemised.ResponseTexts.AddRange(((ItemisedResponsePart)repSource).ResponseTexts);
              break;

            case OptionListResponsePart pasTargetOptionList:
              // Items and agents are looked up by name and identifier in the target, as the
              // linked agents and positions are.
              ((OptionListResponsePart)repSource).ResponseItems.Select(opi => pasTargetOptionList.OwnerQuestion.OptionList.FindItem(opi.Name))
                .ForEach(pasTargetOptionList.AddResponseItem);
              break;
            
            case AgentResponsePart pasTargetAgent:
              ((AgentResponsePart)repSource).ResponseAgents.Select(ag => aymTarget.EmbeddedContext?.FindAgent(ag.Identifier))
                .ForEach(pasTargetAgent.AddResponseAgent);
              break;

            default:
              // An unknown part kind is reported with no exception, and its supporting text ranges
              // and adherences have already been added.
              lstMessages.Add(new CopyMessage(aymSource, resSource, aymTarget, null, $"Unexpected kind of response part: {repTarget.GetType().Name}", null));
              break;
          }
        }
        catch (Exception ex)
        {
          lstMessages.Add(new CopyMessage(aymSource, resSource, aymTarget, null, $"The source response part of response {resSource.Key} for scope {repSource.ScopeSetText} could not be copied.", ex));
        }
      }
    }

    return lstMessages;
  }
}
