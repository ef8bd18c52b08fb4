using Newtonsoft.Json;
using System;
using System.Linq;
using System.Collections.Generic;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.ArgumentationEngine
{
  /// <summary>
  /// A persister for serializing argumentation models into JSON files,
  /// and deserializing argumentation models stored in JSON files.
  /// </summary>
  public class ArgumentationModelPersister : DatasetPersister
  {
    /// <summary>
    /// The file extension of argumentation model files.
    /// </summary>
    public const string ArgumentationModelFileExtension = "lla";



    /// <summary>
    /// Constructs an <see cref="ArgumentationModelPersister"/> with the specified
    /// user name for model editing.
    /// </summary>
    /// <param name="strUserName">The user name for model editing.</param>
    public ArgumentationModelPersister(string strUserName)
      : base(strUserName) { }



    /// <summary>
    /// Retrieves <see cref="DatasetKind.ArgumentationModel"/>.
    /// </summary>
    public override DatasetKind DatasetKind { get { return DatasetKind.ArgumentationModel; } }

    /// <summary>
    /// Retrieves <c>1</c>.
    /// </summary>
    public override int DatasetFormatRevisionCurrent { get { return 1; } }

    /// <summary>
    /// Retrieves an empty collection of integers.
    /// </summary>
    public override IEnumerable<int> DatasetFormatRevisionSupported { get { return Array.Empty<int>(); } }



    #region Loading and saving

    /// <summary>
    /// Loads an argumentation model from the specified file.
    /// </summary>
    /// <param name="strFilename">The name of the argumentation model file.</param>
    /// <param name="edsoi">Specifies the owner and revision number of 
    /// the embedding dataset, if any; if <c>null</c>, there is no such
    /// owner.</param>
    /// <returns>A tuple whose first element is the loaded model, 
    /// whose second element gives the details of the dataset provider and
    /// whose third element, if <c>true</c>, indicates that the model
    /// is to be modified.</returns>
    /// <exception cref="PersistenceException">Thrown when the model
    /// could not be loaded.</exception>
    public (ArgumentationModel, DatasetProviderInfo, bool) LoadArgumentationModel(
      string strFilename, EmbeddedDatasetOwnerInfo? edsoi = null)
    {
      // The stand-alone load returns a null dataset rather than throwing when loading fails; that
      // case is turned into a PersistenceException here.
      var res = LoadStandAlone(strFilename, true, edsoi);
      if (res.Item1 == null)
        throw new PersistenceException("Could not load the argumentation model from " 
          + $"'{strFilename}'.");
      // The dataset is cast back because the base loader works on the general Dataset type.
      return ((ArgumentationModel)res.Item1, res.Item2, res.Item3);
    }



    /// <summary>
    /// Deserializes an argumentation model from the specified JSON text reader.
    /// </summary>
    /// <param name="jtr">The JSON text reader supplying serialized data.</param>
    /// <param name="edsoi">Specifies the owner and revision number of 
    /// the embedding dataset, if any; if <c>null</c>, there is no such
    /// owner.</param>
    /// <returns>The resulting argumentation model.</returns>
    /// <exception cref="PersistenceException">Thrown when the model
    /// could not be loaded.</exception>
    /// <exception cref="Newtonsoft.Json.JsonSerializationException">Thrown when the model
    /// could not be deserialized.</exception>
    public ArgumentationModel LoadArgumentationModel
      (JsonTextReader jtr, EmbeddedDatasetOwnerInfo? edsoi)
    {
      return (ArgumentationModel)LoadEmbedded(jtr, edsoi);
    }


    /// <summary>
    /// Saves the specified argumentation model to the specified file, using
    /// the dataset provider information to identify its location.
    /// </summary>
    /// <remarks>
    /// The location needs to be provided only if the dataset provider
    /// is a <see cref="LocalFolderDatasetProvider"/> and the dataset
    /// has not been saved previously.
    /// </remarks>
    /// <param name="cx">The argumentation model.</param>
    /// <param name="dsp">The dataset provider.</param>
    /// <param name="strFilename">The filename, or <c>null</c> if not needed.</param>
    /// <exception cref="PersistenceException">Thrown when the model
    /// could not be saved.</exception>
    public void SaveArgumentationModel(ArgumentationModel cx,
      IDatasetProvider dsp, string strFilename)
    {
      SaveStandAlone(cx, dsp, strFilename, true);
    }


    /// <summary>
    /// Serializes the specified argumentation model into the specified JSON text writer.
    /// </summary>
    /// <param name="cx">The argumentation model.</param>
    /// <param name="jtw">The JSON text writer into which to write.</param>
    /// <exception cref="PersistenceException">Thrown when the model
    /// could not be saved.</exception>
    /// <exception cref="Newtonsoft.Json.JsonSerializationException">Thrown when the model
    /// could not be serialized.</exception>
    public void SaveArgumentationModel(ArgumentationModel cx, JsonTextWriter jtw)
    {
      SaveEmbedded(cx, jtw);
    }

    #endregion



    #region Private methods

    /// <summary>
    /// Loads the argumentation model whose JSON representation is currently read.
    /// </summary>
    /// <param name="edsoi">Specifies the owner and revision number of 
    /// the embedding dataset, if any; if <c>null</c>, there is no such
    /// owner.</param>
    /// <returns>The loaded model.</returns>
    protected override Dataset LoadDataset(EmbeddedDatasetOwnerInfo? edsoi)
    {
      var p1 = new TeamPersister(this.UserName);
      var p2 = new ContextPersister(this.UserName);
      var p3 = new OntologyPersister(this.UserName);

      // The load order mirrors the save order in SaveDataset exactly; properties are read
      // positionally by name, so reordering either side breaks every existing file.
      ReadPropertyName("ArgumentationModel");
      ReadStartObject();
      var dd = ReadDatasetDetails();

      var ignoreTextTokens = ReadPropertyValueIgnoreTextTokens("IgnoreTextTokens");
      var txt = ReadPropertyValueTextContent("TextContent");

      var arm = new ArgumentationModel(dd, this.UserName, edsoi);
      arm.IgnoreTextTokens = ignoreTextTokens;
      arm.TextContent.CopyFrom(txt);
      if (txt.IsTextReadOnly)
        arm.MakeTextContextReadOnly();

      // Embedded team, context and ontology must be read before any section that resolves
      // references into them: speakers link to context agents, denotations target ontology
      // concepts, and propositions link to context themes and positions.
      ReadPropertyName("EmbeddedTeam");
      // Each embedded dataset is given this model as its owner, so it loads as part of the model
      // rather than as a stand-alone dataset.
      arm.EmbeddedTeam = p1.LoadTeam(Reader, 
        new EmbeddedDatasetOwnerInfo(arm));

      ReadPropertyName("EmbeddedContext");
      arm.EmbeddedContext = p2.LoadContext(Reader,
        new EmbeddedDatasetOwnerInfo(arm));

      ReadPropertyName("EmbeddedOntology");
      arm.EmbeddedOntology = p3.LoadOntology(Reader,
        new EmbeddedDatasetOwnerInfo(arm));

      // Speakers come first among the model items because locutions and propositions resolve their
      // speaker references against arm.Speakers.
      int cnt = ReadStartArray("Speakers");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        string strName = ReadPropertyValue<string>("Name");
        string strDescription = ReadPropertyValue<string>("Description");
        // The embedded context may be null; an empty collection is substituted so the linked agent
        // references can still be consumed from the reader and the reader stays aligned.
        var lnks0 = arm.EmbeddedContext?.Agents;
        var linkedAgents = ReadPropertyValueItemCollection<Agent>("LinkedAgents",
          lnks0 ?? new ItemCollection<Agent>());

        var sp = arm.LoadSpeaker(nId, strName);
        sp.Description = strDescription;
        // Linked agents are attached only when a context exists; without one the values read above
        // are discarded.
        if (arm.EmbeddedContext != null && linkedAgents != null)
          linkedAgents.ForEach(a => sp.AddLinkedAgent(a));
        ReadEndObject();
      } // of for 
      ReadEndArray();

      // Locutions must be loaded before transitions and speech acts, which resolve their anchors
      // against arm.Locutions.
      cnt = ReadStartArray("Locutions");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var spk = ReadPropertyValueItem<Speaker>("Speaker", arm.Speakers);
        var range = ReadPropertyValueTextRange("ContentRange");
        var dtStartTime = ReadPropertyValue<TimeSpan?>("StartTime");
        var dtEndTime = ReadPropertyValue<TimeSpan?>("EndTime");

        var loc = arm.LoadLocution(nId, spk, range);
        loc.StartTime = dtStartTime;
        loc.EndTime = dtEndTime;
        int dcnt = ReadStartArray("Denotations");
        for (int j = 0; j < dcnt; j++)
        {
          ReadStartObject();
          nId = ReadPropertyValue<int>("Id");
          range = ReadPropertyValueTextRange("Range");
          // Denotation targets are resolved against the embedded ontology's concepts, which is why
          // the ontology is loaded before this section.
          var trg = ReadPropertyValueItem<Concept>("Target", arm.EmbeddedOntology.Concepts);

          loc.LoadDenotation(nId, range, trg);
          ReadEndObject();
        } // of for j
        ReadEndArray();
        ReadEndObject();
      } // of for
      ReadEndArray();

      // Transitions refer to one initial locution and a collection of final locutions, all of
      // which must already be present in arm.Locutions.
      cnt = ReadStartArray("Transitions");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var ini = ReadPropertyValueItem<Locution>("Initial", arm.Locutions);
        var fins = ReadPropertyValueItemCollection<Locution>("Final", arm.Locutions);
        var type = ReadPropertyValue<TransitionType>("Type");

        var trans = arm.LoadTransition(nId, ini, fins);
        trans.Type = type;

        ReadEndObject();
      } // of for
      ReadEndArray();

      // Propositions are loaded before inferences, conflicts, rephrasings and the
      // locution-anchored speech acts that refer to them.
      cnt = ReadStartArray("Propositions");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var sp = ReadPropertyValueItem<Speaker>("Speaker", arm.Speakers);
        string strContent = ReadPropertyValue<string>("Content");
        var stat = ReadPropertyValue<StatementType>("StatementType");
        var tense = ReadPropertyValue<Tense>("Tense");
        var factualAspect = ReadPropertyValue<FactualAspect>("FactualAspect");
        var ontologicalAspect = ReadPropertyValue<OntologicalAspect>("OntologicalAspect");
        var modality = ReadPropertyValue<Modality>("Modality");
        var truthValue = ReadPropertyValueTriValue("TruthValue");
        // As with speakers, an empty theme collection stands in for a missing context so the
        // reference is still consumed.
        var lnks1 = arm.EmbeddedContext?.Themes;
        var linkedTheme = ReadPropertyValueItem<Theme>("LinkedTheme", lnks1 ?? new ItemCollection<Theme>());
        var prop = arm.LoadProposition(nId, sp, strContent);
        prop.StatementType = stat;
        prop.Tense = tense;
        prop.FactualAspect = factualAspect;
        prop.OntologicalAspect = ontologicalAspect;
        prop.Modality = modality;
        prop.TruthValue = truthValue;
        // The theme is assigned only when a context exists; otherwise the value read above is
        // dropped.
        if (arm.EmbeddedContext != null)
          prop.LinkedTheme = linkedTheme;
        // Position adherences sit inside each proposition object, so they must be read before the
        // proposition's closing token.
        ReadBlock_LinkedPositionAdherences(prop);
        ReadEndObject();
      } // of for
      ReadEndArray();

      cnt = ReadStartArray("Inferences");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var prems = ReadPropertyValueItemCollection<Proposition>("Premises", arm.Propositions);
        var concl = ReadPropertyValueItem<Proposition>("Conclusion", arm.Propositions);
        var type = ReadPropertyValue<InferenceType>("Type");

        var infer = arm.LoadInference(nId, prems, concl);
        infer.Type = type;

        ReadEndObject();
      } // of for
      ReadEndArray();

      // Conflicts are loaded after inferences because a conflict target is resolved against
      // arm.ArgumentationElements, which can include earlier elements as well as propositions.
      cnt = ReadStartArray("Conflicts");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var src = ReadPropertyValueItem<Proposition>("Source", arm.Propositions);
        var trg = ReadPropertyValueItem<ArgumentationElement>("Target", arm.ArgumentationElements);

        arm.LoadConflict(nId, src, trg);
        ReadEndObject();
      } // of for
      ReadEndArray();

      // Rephrasings are loaded before agreeings and restatings, which take a rephrasing as their
      // content.
      cnt = ReadStartArray("Rephrases");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var src = ReadPropertyValueItem<Proposition>("Source", arm.Propositions);
        var trg = ReadPropertyValueItem<Proposition>("Target", arm.Propositions);
        var type = ReadPropertyValue<RephraseType>("Type");

        var reph = arm.LoadRephrase(nId, src, trg);
        reph.Type = type;

        ReadEndObject();
      } // of for
      ReadEndArray();

      // Assertings, questionings, challengings and popular concedings are anchored to a locution
      // and take a proposition as content.
      cnt = ReadStartArray("Assertings");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var loc = ReadPropertyValueItem<Locution>("Anchor", arm.Locutions);
        var prop = ReadPropertyValueItem<Proposition>("Content", arm.Propositions);
        var type = ReadPropertyValue<AssertingType>("Type");
        bool blIsIronic = ReadPropertyValue<bool>("IsIronic");
        bool blIsMetaphorical = ReadPropertyValue<bool>("IsMetaphorical");

        var assrting = arm.LoadAsserting(nId, loc, prop);
        assrting.Type = type;
        assrting.IsIronic = blIsIronic;
        assrting.IsMetaphorical = blIsMetaphorical;

        ReadEndObject();
      } // of for
      ReadEndArray();

      cnt = ReadStartArray("Questionings");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var loc = ReadPropertyValueItem<Locution>("Anchor", arm.Locutions);
        var prop = ReadPropertyValueItem<Proposition>("Content", arm.Propositions);
        var type = ReadPropertyValue<QuestioningType>("Type");

        var qing = arm.LoadQuestioning(nId, loc, prop);
        qing.Type = type;

        ReadEndObject();
      } // of for
      ReadEndArray();

      cnt = ReadStartArray("Challengings");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var loc = ReadPropertyValueItem<Locution>("Anchor", arm.Locutions);
        var prop = ReadPropertyValueItem<Proposition>("Content", arm.Propositions);

        arm.LoadChallenging(nId, loc, prop);
        ReadEndObject();
      } // of for
      ReadEndArray();

      cnt = ReadStartArray("PopularConcedings");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var loc = ReadPropertyValueItem<Locution>("Anchor", arm.Locutions);
        var prop = ReadPropertyValueItem<Proposition>("Content", arm.Propositions);

        arm.LoadPopularConceding(nId, loc, prop);
        ReadEndObject();
      } // of for
      ReadEndArray();

      // Arguings, agreeings, disagreeings and restatings are anchored to a transition, so they
      // come after transitions and after the inferences, rephrasings and conflicts they take as
      // content.
      cnt = ReadStartArray("Arguings");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var trans = ReadPropertyValueItem<Transition>("Anchor", arm.Transitions);
        var infer = ReadPropertyValueItem<Inference>("Content", arm.Inferences);
        var type = ReadPropertyValue<ArguingType>("Type");

        var arg = arm.LoadArguing(nId, trans, infer);
        arg.Type = type;

        ReadEndObject();
      } // of for
      ReadEndArray();

      cnt = ReadStartArray("Agreeings");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var trans = ReadPropertyValueItem<Transition>("Anchor", arm.Transitions);
        var reph = ReadPropertyValueItem<Rephrase>("Content", arm.Rephrases);
        var type = ReadPropertyValue<AgreeingType>("Type");

        var agr = arm.LoadAgreeing(nId, trans, reph);
        agr.Type = type;

        ReadEndObject();
      } // of for
      ReadEndArray();

      cnt = ReadStartArray("Disagreeings");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var trans = ReadPropertyValueItem<Transition>("Anchor", arm.Transitions);
        var cfl = ReadPropertyValueItem<Conflict>("Content", arm.Conflicts);
        var type = ReadPropertyValue<DisagreeingType>("Type");

        var dis = arm.LoadDisagreeing(nId, trans, cfl);
        dis.Type = type;

        ReadEndObject();
      } // of for
      ReadEndArray();

      cnt = ReadStartArray("Restatings");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        int nId = ReadPropertyValue<int>("Id");
        var trans = ReadPropertyValueItem<Transition>("Anchor", arm.Transitions);
        var reph = ReadPropertyValueItem<Rephrase>("Content", arm.Rephrases);

        arm.LoadRestating(nId, trans, reph);
        ReadEndObject();
      } // of for
      ReadEndArray();

      // Bookmarks and comments are read last, after every element they may refer to has been
      // created.
      ReadBookmarkSet("Bookmarks", arm);
      ReadCommentSet("Comments", arm);

      // Closes the object opened after the "ArgumentationModel" property name.
      ReadEndObject();
      return arm;
    } // of LoadDataset

    /// <summary>
    /// Reads the position adherences from the JSON reader and links
    /// them to the specified proposition.
    /// </summary>
    /// <param name="prop">The proposition to whom the position adherences
    /// are linked.</param>
    private void ReadBlock_LinkedPositionAdherences(Proposition prop)
    {
      int cnt = ReadStartArray("LinkedPositionAdherences");
      for (int i = 0; i < cnt; i++)
      {
        ReadStartObject();
        // Positions are resolved through the proposition's owner's embedded context.
        var pos = ReadPropertyValueItem<Position>("Position", 
          prop.Owner.EmbeddedContext.Positions);
        var deg = ReadPropertyValue<AdherenceDegree>("Degree");
        prop.AddLinkedPositionAdherence(pos, deg);
        ReadEndObject();
      } // of for
      ReadEndArray();
    } // of ReadBlock_LinkedPositionAdherences


    /// <summary>
    /// Saves the state of the specified argumentation model
    /// to the JSON file.
    /// </summary>
    /// <param name="ds">The dataset.</param>
    protected override void SaveDataset(Dataset ds)
    {
      var cx = (ArgumentationModel)ds;
      var p1 = new TeamPersister(this.UserName); // for embedded team
      var p2 = new ContextPersister(this.UserName); // for embedded context
      var p3 = new OntologyPersister(this.UserName); // for embedded concepts

      // The write order must match the read order in LoadDataset property for property.
      Writer.WritePropertyName("ArgumentationModel");
      Writer.WriteStartObject();

      WriteDatasetDetails(cx);

      WritePropertyValue("IgnoreTextTokens", cx.IgnoreTextTokens);
      WritePropertyValue("TextContent", cx.TextContent);

      Writer.WritePropertyName("EmbeddedTeam");
      p1.SaveTeam(cx.EmbeddedTeam, Writer);

      Writer.WritePropertyName("EmbeddedContext");
      // The context is written even when null, and the loader must then accept its absence.
      p2.SaveContext(cx.EmbeddedContext, Writer); // may be null

      Writer.WritePropertyName("EmbeddedOntology");
      p3.SaveOntology(cx.EmbeddedOntology, Writer);

      // Each array is written with its element count up front; the loader uses that count to drive
      // its loop, so the count must match the number of objects written.
      WriteStartPropertyArray("Speakers", cx.Speakers.Count);
      foreach (var sp in cx.Speakers)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", sp.Id);
        WritePropertyValue("Name", sp.Name);
        WritePropertyValue("Description", sp.Description);
        WritePropertyValue("LinkedAgents", sp.LinkedAgents);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Locutions", cx.Locutions.Count);
      foreach (var lc in cx.Locutions)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", lc.Id);
        WritePropertyValue("Speaker", lc.Speaker);
        WritePropertyValue("ContentRange", lc.Range);
        WritePropertyValue("StartTime", lc.StartTime);
        WritePropertyValue("EndTime", lc.EndTime);
        WriteStartPropertyArray("Denotations", lc.Denotations.Count);
        foreach (var dn in lc.Denotations)
        {
          Writer.WriteStartObject();
          WritePropertyValue("Id", dn.Id);
          WritePropertyValue("Range", dn.RangeInLocution);
          WritePropertyValue("Target", dn.Target);
          Writer.WriteEndObject();
        }
        WriteEndPropertyArray();
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Transitions", cx.Transitions.Count);
      foreach (var trans in cx.Transitions)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", trans.Id);
        WritePropertyValue("Initial", trans.InitialLocution);
        WritePropertyValue("Final", trans.FinalLocutions);
        WritePropertyValue<TransitionType>("Type", trans.Type);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Propositions", cx.Propositions.Count);
      foreach (var pr in cx.Propositions)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", pr.Id);
        WritePropertyValue("Speaker", pr.Speaker);
        WritePropertyValue("Content", pr.Content);
        WritePropertyValue<StatementType>("StatementType", pr.StatementType);
        WritePropertyValue<Tense>("Tense", pr.Tense);
        WritePropertyValue<FactualAspect>("FactualAspect", pr.FactualAspect);
        WritePropertyValue<OntologicalAspect>("OntologicalAspect", pr.OntologicalAspect);
        WritePropertyValue<Modality>("Modality", pr.Modality);
        WritePropertyValue("TruthValue", pr.TruthValue);
        WritePropertyValue("LinkedTheme", pr.LinkedTheme);
        // Adherences are written inside the proposition object, matching where the loader reads
        // them.
        WriteBlock_LinkedPositionAdherences(pr.LinkedPositionAdherences);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Inferences", cx.Inferences.Count);
      foreach (var inf in cx.Inferences)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", inf.Id);
        WritePropertyValue("Premises", inf.Premises);
        WritePropertyValue("Conclusion", inf.Conclusion);
        WritePropertyValue<InferenceType>("Type", inf.Type);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Conflicts", cx.Conflicts.Count);
      foreach (var cfl in cx.Conflicts)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", cfl.Id);
        WritePropertyValue("Source", cfl.Source);
        WritePropertyValue("Target", cfl.Target);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Rephrases", cx.Rephrases.Count);
      foreach (var rph in cx.Rephrases)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", rph.Id);
        WritePropertyValue("Source", rph.Source);
        WritePropertyValue("Target", rph.Target);
        WritePropertyValue<RephraseType>("Type", rph.Type);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Assertings", cx.Assertings.Count);
      foreach (var asr in cx.Assertings)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", asr.Id);
        WritePropertyValue("Anchor", asr.Anchor);
        WritePropertyValue("Content", asr.Content);
        WritePropertyValue<AssertingType>("Type", asr.Type);
        WritePropertyValue("IsIronic", asr.IsIronic);
        WritePropertyValue("IsMetaphorical", asr.IsMetaphorical);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Questionings", cx.Questionings.Count);
      foreach (var qin in cx.Questionings)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", qin.Id);
        WritePropertyValue("Anchor", qin.Anchor);
        WritePropertyValue("Content", qin.Content);
        WritePropertyValue<QuestioningType>("Type", qin.Type);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Challengings", cx.Challengings.Count);
      foreach (var chn in cx.Challengings)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", chn.Id);
        WritePropertyValue("Anchor", chn.Anchor);
        WritePropertyValue("Content", chn.Content);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("PopularConcedings", cx.PopularConcedings.Count);
      foreach (var ccn in cx.PopularConcedings)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", ccn.Id);
        WritePropertyValue("Anchor", ccn.Anchor);
        WritePropertyValue("Content", ccn.Content);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Arguings", cx.Arguings.Count);
      foreach (var arg in cx.Arguings)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", arg.Id);
        WritePropertyValue("Anchor", arg.Anchor);
        WritePropertyValue("Content", arg.Content);
        WritePropertyValue<ArguingType>("Type", arg.Type);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Agreeings", cx.Agreeings.Count);
      foreach (var agr in cx.Agreeings)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", agr.Id);
        WritePropertyValue("Anchor", agr.Anchor);
        WritePropertyValue("Content", agr.Content);
        WritePropertyValue<AgreeingType>("Type", agr.Type);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Disagreeings", cx.Disagreeings.Count);
      foreach (var dga in cx.Disagreeings)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", dga.Id);
        WritePropertyValue("Anchor", dga.Anchor);
        WritePropertyValue("Content", dga.Content);
        WritePropertyValue<DisagreeingType>("Type", dga.Type);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteStartPropertyArray("Restatings", cx.Restatings.Count);
      foreach (var rst in cx.Restatings)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Id", rst.Id);
        WritePropertyValue("Anchor", rst.Anchor);
        WritePropertyValue("Content", rst.Content);
        Writer.WriteEndObject();
      }
      WriteEndPropertyArray();

      WriteBookmarkSet("Bookmarks", cx.Bookmarks);
      WriteCommentSet("Comments", cx.Comments);

      Writer.WriteEndObject();
    } // of SaveDataset


    /// <summary>
    /// Writes the position adherences of the current proposition.
    /// </summary>
    /// <param name="ads">The position adherences.</param>
    private void WriteBlock_LinkedPositionAdherences(IEnumerable<Adherence> ads)
    {
      // The sequence is enumerated twice, once for the count and once for the items, so both
      // passes must yield the same elements.
      WriteStartPropertyArray("LinkedPositionAdherences", ads.Count());
      foreach (var adh in ads)
      {
        Writer.WriteStartObject();
        WritePropertyValue("Position", adh.Position);
        WritePropertyValue("Degree", adh.Degree);
        Writer.WriteEndObject();
      } // of foreach
      WriteEndPropertyArray();
    } // of WriteBlock_LinkedPositionAdherences


    /// <summary>
    /// Throws <see cref="NotImplementedException"/> always.
    /// </summary>
    /// <param name="dsp">Not used.</param>
    /// <param name="strInitialDirectory">Not used.</param>
    /// <returns>Not relevant.</returns>
    /// <exception cref="NotImplementedException">Argumentation model files are not
    /// locatable.</exception>
    protected override string FindProviderPath(IDatasetProvider dsp,
      string strInitialDirectory)
    {
      // Finding a provider path is not supported for argumentation model files, so any call fails.
      throw new NotImplementedException("Argumentation model files are not locatable.");
    } // of FindProviderPath

    #endregion

  } // of class ArgumentationModelPersister
} // of namespace
