/*
 * Reads and writes an argumentation model as a JSON dataset, either as a standalone file or
 * embedded in a larger JSON stream, using the reading and writing helpers inherited from
 * DatasetPersister. The public Load and Save methods hand off to the base standalone, embedded or
 * direct routines, and the overridden LoadDataset and SaveDataset carry out the model-specific
 * work. SaveDataset writes the text content, the embedded team, context and ontology, then each
 * element collection in a fixed order. LoadDataset reads the same sequence back, recreating each
 * element with its stored id and resolving references against collections filled by earlier
 * sections. Because later sections point at earlier ones, the two methods must keep the same
 * section order. The dataset revision decides which optional parts are read: revision 1 has an
 * extra property to skip, and only revision 3 has Directings and Declarings.
 */
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

using Eldevia.Basics.DataProcessing;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.ArgumentationEngine
{
   /// <summary>
   ///   Provides persistence services for an ArgumentationModel.</summary>
   /// <remarks>
   ///   An instance of ArgumentationModelPersister is not thread-safe.</remarks>
   public class ArgumentationModelPersister :
      DatasetPersister
   {
      /// <summary>
      /// The user name goes to the base persister, and LoadDataset and SaveDataset pass the same
      /// UserName on to the nested team, context and ontology persisters.
      /// </summary>
      public ArgumentationModelPersister(string strUserName) : base(strUserName)
      {}

      /// <summary>
      /// Extension for argumentation model files, stored without a leading dot.
      /// </summary>
      public const string ArgumentationModelFileExtension = "lla";

      /// <summary>
      /// Marks datasets handled by this persister as argumentation models.
      /// </summary>
      public override DatasetKind DatasetKind
         => DatasetKind.ArgumentationModel;


      /// <summary>
      /// Revision 3 is the layout SaveDataset produces, since it always writes the Directings and
      /// Declarings arrays.
      /// </summary>
      public override int DatasetFormatRevisionCurrent => km_iDatasetFormatRevisionCurrent_3;


      /// <summary>
      /// Lists revisions 1 and 2, the older layouts that LoadDataset still handles through its
      /// revision checks.
      /// </summary>
      public override IEnumerable<int> DatasetFormatRevisionSupported => new[] { km_iDatasetFormatRevisionCurrent_1, km_iDatasetFormatRevisionCurrent_2 };


      private const int km_iDatasetFormatRevisionCurrent_1 = 1;

      private const int km_iDatasetFormatRevisionCurrent_2 = 2;

      private const int km_iDatasetFormatRevisionCurrent_3 = 3;


      /// <summary>
      /// Loads a standalone file and wraps the model with the second and third items of the tuple
      /// returned by LoadStandAlone. A null model in the first item is turned into a
      /// PersistenceException that names the file, so callers never receive a wrapper with a null
      /// dataset from this method.
      /// </summary>
      public DatasetWithInfo<ArgumentationModel> LoadArgumentationModel(
                                                                string strFilename,
                                                                EmbeddedDatasetOwnerInfo edsoi = null)
      {
         // The provider info stored with the file is loaded as well.
         var tplWithInfo = LoadStandAlone(strFilename, true, edsoi);

         if (tplWithInfo.Item1 == null)
         {
            throw new PersistenceException("Could not load the argumentation model from '" + strFilename
                                                                                                       + "'.");
         }

         // The cast assumes LoadStandAlone produced the Dataset through this persister's
         // LoadDataset, which always returns an ArgumentationModel.
         return new DatasetWithInfo<ArgumentationModel>((ArgumentationModel)tplWithInfo.Item1,
                                                         tplWithInfo.Item2,
                                                         tplWithInfo.Item3);
      }


      /// <summary>
      /// Loads a model embedded in an enclosing JSON document, reading from the caller's reader at
      /// its current position. The owner info passes through to LoadEmbedded and reaches the model
      /// constructor in LoadDataset.
      /// </summary>
      public ArgumentationModel LoadArgumentationModel(JsonTextReader jtr, EmbeddedDatasetOwnerInfo edsoi)
      {
         return (ArgumentationModel)LoadEmbedded(jtr, edsoi);
      }


      /// <summary>
      /// Writes the model to a file together with its provider information.
      /// </summary>
      public void SaveArgumentationModel(ArgumentationModel arm,
                                         IDatasetProvider dsp,
                                         string strFilename)
      {
         SaveStandAlone(arm, dsp, strFilename, true);

         // RaiseSaved runs only after SaveStandAlone returns, so if writing throws, no Saved
         // notification is raised.
         arm.RaiseSaved();
      }


      /// <summary>
      /// Writes the model into an enclosing JSON stream that the caller owns and completes.
      /// </summary>
      public void SaveArgumentationModel(ArgumentationModel arm, JsonTextWriter jtw)
      {
         SaveEmbedded(arm, jtw);

         // The null-conditional call means no Saved event is raised when arm is null.
         arm?.RaiseSaved();
      }


      /// <summary>
      /// Loads a model from an in-memory string through the base LoadDirect routine. It is
      /// internal, so only this assembly can use it.
      /// </summary>
      internal ArgumentationModel LoadArgumentationModelDirect(System.IO.StringReader strr,
                                                               EmbeddedDatasetOwnerInfo edsoi)
      {
         return (ArgumentationModel)LoadDirect(strr, edsoi);
      }


      /// <summary>
      /// Counterpart of LoadArgumentationModelDirect that writes the model to an in-memory string
      /// through SaveDirect.
      /// </summary>
      internal void SaveArgumentationModelDirect(ArgumentationModel arm, System.IO.StringWriter strw)
      {
         SaveDirect(arm, strw);
      }


      /// <summary>
      /// Rebuilds a model from the reader's current position by reading the "ArgumentationModel"
      /// object in exactly the order SaveDataset writes it. Each Read call names the property it
      /// expects next, so sections cannot be reordered or skipped. iDatasetRevision selects the
      /// optional parts: revision 1 skips "IgnoreTextTokens", revision 2 neither skips it nor reads
      /// Directings and Declarings, and revision 3 reads both arrays.
      /// </summary>
      protected override Dataset LoadDataset(int iDatasetRevision, EmbeddedDatasetOwnerInfo edsoi)
      {
         // One persister per embedded dataset type, created for this load and sharing this
         // persister's user name.
         var tp = new TeamPersister(UserName);
         var cp  = new ContextPersister(UserName);
         var op  = new OntologyPersister(UserName);

         ReadPropertyName("ArgumentationModel");
         ReadStartObject();

         // The dataset details are needed before the model exists because they are passed to its
         // constructor.
         var dd = ReadDatasetDetails();

         // For former revision 1 only.

         if (iDatasetRevision < km_iDatasetFormatRevisionCurrent_2)
         {
            // Revision-1 files carry this property between the details and the text content, so it
            // has to be consumed before "TextContent" can be read.
            SkipPropertyValueIgnoreTextTokens("IgnoreTextTokens");
         }

         // The model must exist before the embedded datasets are read, because each one gets an
         // owner info that refers to it.
         var arm = new ArgumentationModel(dd, UserName, edsoi);

         // The text is copied into the model's own TextContent rather than assigned. The read-only
         // state is applied afterwards, so the copy is not blocked by that flag.
         var tctContent = ReadPropertyValueTextContent(arm, "TextContent");
         arm.TextContent.CopyFrom(tctContent);
         if (tctContent.IsTextReadOnly)
         {
            arm.MakeTextContextReadOnly();
         }

         ReadPropertyName("EmbeddedTeam");
         // Team, context and ontology are loaded before any element section, because speakers,
         // propositions and denotations resolve agents, themes, positions and concepts through
         // these embedded datasets.
         arm.EmbeddedTeam = tp.LoadTeam(Reader, new EmbeddedDatasetOwnerInfo(arm));

         ReadPropertyName("EmbeddedContext");
         arm.EmbeddedContext = cp.LoadContext(Reader, new EmbeddedDatasetOwnerInfo(arm));

         ReadPropertyName("EmbeddedOntology");
         arm.EmbeddedOntology = op.LoadOntology(Reader, new EmbeddedDatasetOwnerInfo(arm));

         // Speakers
         {
            // Speakers come first among the elements because locutions and propositions look their
            // speaker up in arm.Speakers.
            int iCount = ReadStartArray("Speakers");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int    iId   = ReadPropertyValue<int>("Id");
               string strNa = ReadPropertyValue<string>("Name");
               string strDe = ReadPropertyValue<string>("Description");

               // When the model has no embedded context, the agents are resolved against an empty
               // collection so the property is still consumed. The result is then discarded by the
               // null check below.
               List<Agent> lst = ReadPropertyValueItemCollection(
                                       "LinkedAgents",
                                       arm.EmbeddedContext?.Agents ?? new ItemCollection<Agent>());

               // LoadSpeaker is given the stored id so that later sections referring to this
               // speaker find it in arm.Speakers.
               var spk = arm.LoadSpeaker(iId, strNa);
               spk.Description = strDe;
               if (arm.EmbeddedContext != null)
               {
                  lst?.ForEach(spk.AddLinkedAgent);
               }

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Locutions
         {
            // Locutions are read after speakers and before transitions and all anchored elements,
            // which refer to them through arm.Locutions.
            int iCount = ReadStartArray("Locutions");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int    iId  = ReadPropertyValue<int>("Id");
               Speaker spk = ReadPropertyValueItem("Speaker", arm.Speakers);
               // The stored range is required here: a null value would fail at .Value instead of
               // producing a locution without a range.
               TextRange trg = ReadPropertyValueTextRange("ContentRange")!.Value;

               var tsStart = ReadPropertyValue<System.TimeSpan?>("StartTime");
               var tsEnd   = ReadPropertyValue<System.TimeSpan?>("EndTime");

               // The locution is created before its denotations are read because each denotation
               // is added to it through LoadDenotation.
               var loc = arm.LoadLocution(iId, spk, trg);
               loc.StartTime = tsStart;
               loc.EndTime   = tsEnd;

               {
                  // Denotations are nested inside each locution object, not kept as a separate
                  // top-level section.
                  int iCount2 = ReadStartArray("Denotations");

                  for (int j = 0; j < iCount2; ++j)
                  {
                     ReadStartObject();

                     // iId and trg are reused for the denotation. This is harmless because the
                     // locution was already created with the earlier values.
                     iId = ReadPropertyValue<int>("Id");
                     trg = ReadPropertyValueTextRange("Range")!.Value;
                     // Targets are resolved in the embedded ontology's concepts, which is why the
                     // ontology had to be loaded before this point.
                     Concept cpt = ReadPropertyValueItem("Target", arm.EmbeddedOntology.Concepts);

                     loc.LoadDenotation(iId, trg, cpt);

                     ReadEndObject();
                  }

                  ReadEndArray();
               }

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Transitions
         {
            // Transitions link one initial locution to a collection of final locutions and are
            // needed later as anchors for arguings, agreeings, disagreeings and restatings.
            int iCount = ReadStartArray("Transitions");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int   iId  = ReadPropertyValue<int>("Id");
               Locution ini = ReadPropertyValueItem("Initial", arm.Locutions);
               var fin = ReadPropertyValueItemCollection<Locution>("Final", arm.Locutions);

               var trs = ReadPropertyValue<TransitionType>("Type");

               var trn = arm.LoadTransition(iId, ini, fin);
               trn.Type = trs;

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Propositions
         {
            // Propositions are read after speakers and context, and before inferences, conflicts,
            // rephrases and every locution-anchored element that points at them.
            int iCount = ReadStartArray("Propositions");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int  iId = ReadPropertyValue<int>("Id");
               Speaker spk = ReadPropertyValueItem("Speaker", arm.Speakers);
               string  con = ReadPropertyValue<string>("Content");

               var stt = ReadPropertyValue<StatementType>("StatementType");
               var tns = ReadPropertyValue<Tense>("Tense");
               var fac = ReadPropertyValue<FactualAspect>("FactualAspect");
               var ona = ReadPropertyValue<OntologicalAspect>("OntologicalAspect");
               var mod = ReadPropertyValue<Modality>("Modality");
               var tv  = ReadPropertyValueTriValue("TruthValue");

               // As with linked agents, an empty collection stands in when there is no embedded
               // context so that the "LinkedTheme" property is still read. The theme is assigned
               // only when a context exists.
               Theme thm = ReadPropertyValueItem("LinkedTheme", arm.EmbeddedContext?.Themes
                                                              ?? new ItemCollection<Theme>());

               var pr = arm.LoadProposition(iId, spk, con);
               pr.StatementType  = stt;
               pr.Tense          = tns;
               pr.FactualAspect  = fac;
               pr.OntologicalAspect = ona;
               pr.Modality       = mod;
               pr.TruthValue     = tv;

               if (arm.EmbeddedContext != null)
               {
                  pr.LinkedTheme = thm;
               }

               // The adherence array follows "LinkedTheme" inside each proposition object,
               // mirroring WriteBlock_LinkedPositionAdherences in SaveDataset.
               ReadBlock_LinkedPositionAdherences(pr);

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Inferences
         {
            // Inferences resolve several premises and one conclusion from the propositions loaded
            // above, and arguings later refer to them.
            int iCount = ReadStartArray("Inferences");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int iId = ReadPropertyValue<int>("Id");
               var premises = ReadPropertyValueItemCollection("Premises",
                                                              arm.Propositions);
               Proposition con = ReadPropertyValueItem("Conclusion",
                                                       arm.Propositions);

               var ity = ReadPropertyValue<InferenceType>("Type");

               var inf = arm.LoadInference(iId, premises, con);
               inf.Type = ity;

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Conflicts
         {
            int iCount = ReadStartArray("Conflicts");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int               iId = ReadPropertyValue<int>("Id");
               Proposition      sour = ReadPropertyValueItem("Source",
                                                       arm.Propositions);
               // A conflict's target is looked up in ArgumentationElements rather than
               // Propositions, so the target collection is wider than the source collection.
               ArgumentationElement targ = ReadPropertyValueItem("Target",
                                                       arm.ArgumentationElements!);

               arm.LoadConflict(iId, sour, targ);

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Rephrases
         {
            // Rephrases connect two propositions and must be loaded before agreeings and
            // restatings, which use them as content.
            int iCount = ReadStartArray("Rephrases");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int               iId = ReadPropertyValue<int>("Id");
               Proposition      sour = ReadPropertyValueItem("Source",
                                                          arm.Propositions);
               Proposition      targ = ReadPropertyValueItem("Target",
                                                             arm.Propositions);

               var rty = ReadPropertyValue<RephraseType>("Type");

               var rph = arm.LoadRephrase(iId, sour, targ);
               rph.Type = rty;

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Assertings
         {
            // Assertings, questionings, challengings and popular concedings share one shape: a
            // locution anchor and proposition content. Assertings also carry a type and two flags.
            int iCount = ReadStartArray("Assertings");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int    iId = ReadPropertyValue<int>("Id");
               Locution anc = ReadPropertyValueItem("Anchor", arm.Locutions);
               Proposition con = ReadPropertyValueItem("Content", arm.Propositions);

               var ity = ReadPropertyValue<AssertingType>("Type");
               var isi = ReadPropertyValue<bool>("IsIronic");
               var ism = ReadPropertyValue<bool>("IsMetaphorical");

               var ass = arm.LoadAsserting(iId, anc, con);
               ass.Type = ity;
               ass.IsIronic = isi;
               ass.IsMetaphorical = ism;

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Questionings
         {
            int iCount = ReadStartArray("Questionings");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int    iId = ReadPropertyValue<int>("Id");
               Locution anc = ReadPropertyValueItem("Anchor", arm.Locutions);
               Proposition con = ReadPropertyValueItem("Content", arm.Propositions);

               var ity = ReadPropertyValue<QuestioningType>("Type");

               var que = arm.LoadQuestioning(iId, anc, con);
               que.Type = ity;

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Challengings
         {
            int iCount = ReadStartArray("Challengings");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int    iId = ReadPropertyValue<int>("Id");
               Locution anc = ReadPropertyValueItem("Anchor", arm.Locutions);
               Proposition con = ReadPropertyValueItem("Content", arm.Propositions);

               arm.LoadChallenging(iId, anc, con);

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Popular Concedings
         {
            int iCount = ReadStartArray("PopularConcedings");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int    iId = ReadPropertyValue<int>("Id");
               Locution anc = ReadPropertyValueItem("Anchor", arm.Locutions);
               Proposition con = ReadPropertyValueItem("Content", arm.Propositions);

               arm.LoadPopularConceding(iId, anc, con);

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Directings and Declarings exist only from revision 3. For example, a revision-2 file
         // goes straight from "PopularConcedings" to "Arguings", so reading these arrays there
         // would misalign the reader.
         if (iDatasetRevision >= km_iDatasetFormatRevisionCurrent_3)
         {
            // Directings
            {
               int iCount = ReadStartArray("Directings");

               for (int i = 0; i < iCount; ++i)
               {
                  ReadStartObject();

                  int    iId = ReadPropertyValue<int>("Id");
                  Locution anc = ReadPropertyValueItem("Anchor", arm.Locutions);
                  Proposition con = ReadPropertyValueItem("Content", arm.Propositions);

                  arm.LoadDirecting(iId, anc, con);

                  ReadEndObject();
               }

               ReadEndArray();
            }

            // Declarings
            {
               int iCount = ReadStartArray("Declarings");

               for (int i = 0; i < iCount; ++i)
               {
                  ReadStartObject();

                  int    iId = ReadPropertyValue<int>("Id");
                  Locution anc = ReadPropertyValueItem("Anchor", arm.Locutions);
                  Proposition con = ReadPropertyValueItem("Content", arm.Propositions);

                  arm.LoadDeclaring(iId, anc, con);

                  ReadEndObject();
               }

               ReadEndArray();
            }
         }

         // Arguings
         {
            // Arguings, agreeings, disagreeings and restatings are anchored on transitions rather
            // than locutions, and their content is an inference, rephrase or conflict loaded
            // earlier.
            int iCount = ReadStartArray("Arguings");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int iId = ReadPropertyValue<int>("Id");
               Transition anc = ReadPropertyValueItem(
                                    "Anchor",
                                    arm.Transitions);
               Inference con = ReadPropertyValueItem(
                                    "Content",
                                    arm.Inferences);

               var ity = ReadPropertyValue<ArguingType>("Type");

               var arg = arm.LoadArguing(iId, anc, con);
               arg.Type = ity;

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Agreeings
         {
            int iCount = ReadStartArray("Agreeings");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int iId = ReadPropertyValue<int>("Id");
               Transition anc = ReadPropertyValueItem(
                                    "Anchor",
                                    arm.Transitions);
               Rephrase con = ReadPropertyValueItem(
                                    "Content",
                                    arm.Rephrases);

               var ity = ReadPropertyValue<AgreeingType>("Type");

               var agr = arm.LoadAgreeing(iId, anc, con);
               agr.Type = ity;

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Disagreeings
         {
            int iCount = ReadStartArray("Disagreeings");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int iId = ReadPropertyValue<int>("Id");
               Transition anc = ReadPropertyValueItem(
                                    "Anchor",
                                    arm.Transitions);
               Conflict con = ReadPropertyValueItem(
                                    "Content",
                                    arm.Conflicts);

               var ity = ReadPropertyValue<DisagreeingType>("Type");

               var dag = arm.LoadDisagreeing(iId, anc, con);
               dag.Type = ity;

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Restatings
         {
            int iCount = ReadStartArray("Restatings");

            for (int i = 0; i < iCount; ++i)
            {
               ReadStartObject();

               int iId = ReadPropertyValue<int>("Id");
               Transition anc = ReadPropertyValueItem(
                                    "Anchor",
                                    arm.Transitions);
               Rephrase con = ReadPropertyValueItem( "Content", arm.Rephrases);

               arm.LoadRestating(iId, anc, con);

               ReadEndObject();
            }

            ReadEndArray();
         }

         // Bookmarks and comments come last and receive the finished model, after every element
         // they might refer to has been created.
         ReadBookmarkSet("Bookmarks", arm);
         ReadCommentSet("Comments", arm);

         // Closes the "ArgumentationModel" object opened at the start, leaving the reader just
         // after it.
         ReadEndObject();

         return arm;
      }


      /// <summary>
      /// Reads the adherence array of one proposition and adds each position and degree pair to it.
      /// Positions are resolved in the embedded context of the proposition's owning model.
      /// </summary>
      private void ReadBlock_LinkedPositionAdherences(Proposition prop)
      {
         int iCount2 = ReadStartArray("LinkedPositionAdherences");

         for (int j = 0; j < iCount2; ++j)
         {
            ReadStartObject();

            Position        pos = ReadPropertyValueItem("Position",
                                                        prop.Owner.EmbeddedContext.Positions);
            AdherenceDegree ade = ReadPropertyValue<AdherenceDegree>("Degree");

            prop.AddLinkedPositionAdherence(pos, ade);

             ReadEndObject();
         }

         ReadEndArray();
      }


      /// <summary>
      /// Writes the model as an "ArgumentationModel" object, section by section, in the order
      /// LoadDataset expects. Each array is written with its element count up front, and
      /// LoadDataset reads that count back to drive its loop.
      /// </summary>
      protected override void SaveDataset(Dataset ds)
      {
         // The cast relies on the base class passing only ArgumentationModel datasets to this
         // persister.
         var arm = (ArgumentationModel)ds;

         var tp = new TeamPersister(UserName);
         var cp = new ContextPersister(UserName);
         var op = new OntologyPersister(UserName);

         // The wrapping property and object match the ReadPropertyName and ReadStartObject calls
         // at the start of LoadDataset.
         Writer.WritePropertyName("ArgumentationModel");
         Writer.WriteStartObject();

         WriteDatasetDetails(arm);

         WritePropertyValue("TextContent", arm.TextContent);

         // The nested persisters write their datasets directly into this persister's Writer, so
         // the embedded datasets end up inline in the same JSON object.
         Writer.WritePropertyName("EmbeddedTeam");
         tp.SaveTeam(arm.EmbeddedTeam, Writer);

         Writer.WritePropertyName("EmbeddedContext");
         cp.SaveContext(arm.EmbeddedContext, Writer);

         Writer.WritePropertyName("EmbeddedOntology");
         op.SaveOntology(arm.EmbeddedOntology, Writer);

         WriteStartPropertyArray("Speakers", arm.Speakers.Count);
         foreach (var spk in arm.Speakers)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", spk.Id);
            WritePropertyValue("Name", spk.Name);
            WritePropertyValue("Description", spk.Description);
            // Linked agents are written even when no context exists. On load they are then read
            // but not attached.
            WritePropertyValue("LinkedAgents", spk.LinkedAgents);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Locutions", arm.Locutions.Count);
         foreach (var loc in arm.Locutions)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", loc.Id);
            WritePropertyValue("Speaker", loc.Speaker);
            WritePropertyValue("ContentRange", loc.Range);
            WritePropertyValue("StartTime", loc.StartTime);
            WritePropertyValue("EndTime", loc.EndTime);
            {
               // Each locution writes its denotations inline as a nested array, with ranges
               // relative to the locution and targets in the ontology.
               WriteStartPropertyArray("Denotations", loc.Denotations.Count);
               foreach (var dtn in loc.Denotations)
               {
                  Writer.WriteStartObject();
                  WritePropertyValue("Id", dtn.Id);
                  WritePropertyValue("Range", dtn.RangeInLocution);
                  WritePropertyValue("Target", dtn.Target);
                  Writer.WriteEndObject();
               }
               WriteEndPropertyArray();
            }
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Transitions", arm.Transitions.Count);
         foreach (var tsn in arm.Transitions)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", tsn.Id);
            WritePropertyValue("Initial", tsn.InitialLocution);
            // The final locutions are written as a collection, matching
            // ReadPropertyValueItemCollection on load.
            WritePropertyValue("Final", tsn.FinalLocutions);
            WritePropertyValue("Type", tsn.Type);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Propositions", arm.Propositions.Count);
         foreach (var prp in arm.Propositions)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", prp.Id);
            WritePropertyValue("Speaker", prp.Speaker);
            WritePropertyValue("Content", prp.Content);
            WritePropertyValue("StatementType", prp.StatementType);
            WritePropertyValue("Tense", prp.Tense);
            WritePropertyValue("FactualAspect", prp.FactualAspect);
            WritePropertyValue("OntologicalAspect", prp.OntologicalAspect);
            WritePropertyValue("Modality", prp.Modality);
            WritePropertyValue("TruthValue", prp.TruthValue);
            WritePropertyValue("LinkedTheme", prp.LinkedTheme);
            // The adherence array is written after "LinkedTheme" so that LoadDataset's
            // ReadBlock_LinkedPositionAdherences call finds it at the same position.
            WriteBlock_LinkedPositionAdherences(prp.LinkedPositionAdherences);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Inferences", arm.Inferences.Count);
         foreach (var inf in arm.Inferences)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", inf.Id);
            WritePropertyValue("Premises", inf.Premises);
            WritePropertyValue("Conclusion", inf.Conclusion);
            WritePropertyValue("Type", inf.Type);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         // Conflicts store only a source and a target. Unlike rephrases, they have no type.
         WriteStartPropertyArray("Conflicts", arm.Conflicts.Count);
         foreach (var cnf in arm.Conflicts)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", cnf.Id);
            WritePropertyValue("Source", cnf.Source);
            WritePropertyValue("Target", cnf.Target);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Rephrases", arm.Rephrases.Count);
         foreach (var rph in arm.Rephrases)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", rph.Id);
            WritePropertyValue("Source", rph.Source);
            WritePropertyValue("Target", rph.Target);
            WritePropertyValue("Type", rph.Type);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Assertings", arm.Assertings.Count);
         foreach (var ass in arm.Assertings)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", ass.Id);
            WritePropertyValue("Anchor", ass.Anchor);
            WritePropertyValue("Content", ass.Content);
            WritePropertyValue("Type", ass.Type);
            WritePropertyValue("IsIronic", ass.IsIronic);
            WritePropertyValue("IsMetaphorical", ass.IsMetaphorical);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Questionings", arm.Questionings.Count);
         foreach (var que in arm.Questionings)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", que.Id);
            WritePropertyValue("Anchor", que.Anchor);
            WritePropertyValue("Content", que.Content);
            WritePropertyValue("Type", que.Type);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Challengings", arm.Challengings.Count);
         foreach (var chl in arm.Challengings)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", chl.Id);
            WritePropertyValue("Anchor", chl.Anchor);
            WritePropertyValue("Content", chl.Content);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("PopularConcedings", arm.PopularConcedings.Count);
         foreach (var pcn in arm.PopularConcedings)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", pcn.Id);
            WritePropertyValue("Anchor", pcn.Anchor);
            WritePropertyValue("Content", pcn.Content);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         // Directings and Declarings are always written, which matches the revision-3 branch in
         // LoadDataset.
         WriteStartPropertyArray("Directings", arm.Directings.Count);
         foreach (var drg in arm.Directings)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", drg.Id);
            WritePropertyValue("Anchor", drg.Anchor);
            WritePropertyValue("Content", drg.Content);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Declarings", arm.Declarings.Count);
         foreach (var dcg in arm.Declarings)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", dcg.Id);
            WritePropertyValue("Anchor", dcg.Anchor);
            WritePropertyValue("Content", dcg.Content);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         // Transition-anchored sections are written after every section they refer to, because
         // LoadDataset resolves their anchors and content from collections already filled.
         WriteStartPropertyArray("Arguings", arm.Arguings.Count);
         foreach (var arg in arm.Arguings)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", arg.Id);
            WritePropertyValue("Anchor", arg.Anchor);
            WritePropertyValue("Content", arg.Content);
            WritePropertyValue("Type", arg.Type);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Agreeings", arm.Agreeings.Count);
         foreach (var agr in arm.Agreeings)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", agr.Id);
            WritePropertyValue("Anchor", agr.Anchor);
            WritePropertyValue("Content", agr.Content);
            WritePropertyValue("Type", agr.Type);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Disagreeings", arm.Disagreeings.Count);
         foreach (var dag in arm.Disagreeings)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", dag.Id);
            WritePropertyValue("Anchor", dag.Anchor);
            WritePropertyValue("Content", dag.Content);
            WritePropertyValue("Type", dag.Type);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         WriteStartPropertyArray("Restatings", arm.Restatings.Count);
         foreach (var rta in arm.Restatings)
         {
            Writer.WriteStartObject();
            WritePropertyValue("Id", rta.Id);
            WritePropertyValue("Anchor", rta.Anchor);
            WritePropertyValue("Content", rta.Content);
            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();

         // Bookmarks and comments close the object, as LoadDataset reads them last.
         WriteBookmarkSet("Bookmarks", arm.Bookmarks);
         WriteCommentSet("Comments", arm.Comments);

         Writer.WriteEndObject();
      }


      /// <summary>
      /// Writes the adherences of one proposition as a counted array of position and degree
      /// objects. The sequence is enumerated twice, once by Count() for the header and once by
      /// foreach, so it must return the same items both times.
      /// </summary>
      private void WriteBlock_LinkedPositionAdherences(IEnumerable<Adherence> ads)
      {
         WriteStartPropertyArray("LinkedPositionAdherences", ads.Count());
         foreach (var adh in ads)
         {
            Writer.WriteStartObject();

            WritePropertyValue("Position", adh.Position);
            WritePropertyValue("Degree", adh.Degree);

            Writer.WriteEndObject();
         }
         WriteEndPropertyArray();
      }


      /// <summary>
      /// Always throws, so any base-class path that looks up a provider path fails for
      /// argumentation model files.
      /// </summary>
      protected override string FindProviderPath(IDatasetProvider dsp,
                                                 string strInitialDirectory)
      {
         throw new System.NotImplementedException(
                                             "Argumentation model files are not locatable.");
      }
   }
}
