/*
 * Reads a legacy saved argumentation model, accepted at persistent format revisions 8 to 21, and
 * rebuilds it as an ArgumentationModel. Load reads the stream strictly in file order through the
 * inherited read calls: the header revision, model metadata and analysts, speakers, the embedded
 * ontology (through OldOntologySerializer on the same reader), the discourse, the structural
 * elements and finally the relations between the two. The revision decides which property names
 * are read, which are skipped and how old enum names map to new ones. Denotations are collected
 * while propositions are read and attached to locutions only after everything else is loaded.
 * Every problem the loader tolerates is added to the caller's message list as a warning.
 */
using System.Security;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using Eldevia.LogosLink2VersionConvert.Settings;

namespace Eldevia.LogosLink2VersionConvert.Legacy {
	internal class OldArgumentationModelSerializer : JsonSerializer {
		/// <summary>
		/// Load compares the file's revision with these constants to choose which properties exist
		/// and under which names they are stored.
		/// </summary>
		private const int ks_iPersistentFormatRevision_8 = 8;
		private const int ks_iPersistentFormatRevision_9 = 9;
		private const int ks_iPersistentFormatRevision_10 = 10;
		private const int ks_iPersistentFormatRevision_11 = 11;
		private const int ks_iPersistentFormatRevision_12 = 12;
		private const int ks_iPersistentFormatRevision_13 = 13;
		private const int ks_iPersistentFormatRevision_14 = 14;
		private const int ks_iPersistentFormatRevision_15 = 15;
		private const int ks_iPersistentFormatRevision_16 = 16;
		private const int ks_iPersistentFormatRevision_17 = 17;
		private const int ks_iPersistentFormatRevision_18 = 18;
		private const int ks_iPersistentFormatRevision_19 = 19;
		private const int ks_iPersistentFormatRevision_20 = 20;
		private const int ks_iPersistentFormatRevision_21 = 21;
		/// <summary>
		/// Revision 21 is the newest layout read here; a file at this revision is the only case in
		/// which Load returns true as its second value.
		/// </summary>
		private const int ks_iPersistentFormatRevision_Current = ks_iPersistentFormatRevision_21;
		/// <summary>
		/// Together with the current revision this lists every accepted revision, 8 to 21; any
		/// other value in the header makes Load throw before the model is read.
		/// </summary>
		private readonly int[] ks_isPersistentFormatRevisionOld = new int[] { ks_iPersistentFormatRevision_8, ks_iPersistentFormatRevision_9, ks_iPersistentFormatRevision_10, ks_iPersistentFormatRevision_11, ks_iPersistentFormatRevision_12, ks_iPersistentFormatRevision_13, ks_iPersistentFormatRevision_14, ks_iPersistentFormatRevision_15, ks_iPersistentFormatRevision_16, ks_iPersistentFormatRevision_17, ks_iPersistentFormatRevision_18, ks_iPersistentFormatRevision_19, ks_iPersistentFormatRevision_20 };

		/// <summary>
		/// Holds no state of its own; reader state is set per call by SetUpForRead in Load.
		/// </summary>
		internal OldArgumentationModelSerializer() {
		}

		/// <summary>
		/// Returns the model and a flag that is true only for revision 21 files. Every entry added
		/// to tusMessages has IsWarning set to true. dtCreation becomes the creation date of both
		/// the model and the embedded ontology, funcPairAssociations is only passed on to the
		/// ontology loader, and opt supplies the user name and analyst details. A model is null
		/// only on the early return after the ontology load.
		/// </summary>
		internal (ArgumentationModel? arm, bool omitStandoffProperties) Load(StreamReader srr, List<(string Message, bool IsWarning)> tusMessages, DateTime dtCreation, Func<string, IEnumerable<AssociationSpec>, List<(int SourceId, int TargetId)>> funcPairAssociations, AnalystOptions opt) {
			// See also .\doc\FileFormat.txt

			ArgumentationModel? arm = null;
			// Declared outside the try so that the return statement can compare it; 0 is not an
			// accepted revision, so a header that fails to set it is rejected at the revision
			// check.
			int iPersistentFormatRevision = 0;
			try {
				// Must come before any other read. Each read after it expects the next element in
				// file order, so reads cannot be reordered, and values that are no longer used
				// still have to be read or skipped.
				SetUpForRead(srr);
				ReadStartObject();
				ReadPropertyName("LogosLinkInfo");
				ReadStartObject();
				iPersistentFormatRevision = ReadPropertyValue<int>("PersistentFormatRevision");
				ReadEndObject();
				// Example: revision 7 or 22 is in neither the old list nor equal to 21, so it is
				// rejected here before anything else is read.
				if (iPersistentFormatRevision != ks_iPersistentFormatRevision_Current && !ks_isPersistentFormatRevisionOld.Contains(iPersistentFormatRevision))
					throw new SerializationException($"The file uses persistent format revision {iPersistentFormatRevision}, which is not supported.");
				// Files before revision 10 store no edit time, so their analysts get zero worked
				// time.
				TimeSpan tsTotalEditTime = TimeSpan.Zero;

				ReadPropertyName("Model");
				ReadStartObject();
				string sModelGuid = ReadPropertyValue<string>("Guid");
				string sModelName = ReadPropertyValue<string>("Name");
				Language lang = ReadPropertyValue<Language>("Language");
				string sModelDescription = ReadPropertyValue<string>("Description");
				string sModelText = ReadPropertyValue<string>("Content");
				int iLastAssignedId = ReadPropertyValue<int>("LastAssignedId");
				if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_10)
					tsTotalEditTime = ReadPropertyValue<TimeSpan>("EditTime");

				// The name is cut to 112 characters. Both the creator and the last modifier are
				// the current user, the modification time is the load time in UTC, and the last
				// assigned id is kept from the file.
				DatasetDetails ddArg = new(Guid.Parse(sModelGuid), DataConversion.TruncateText(sModelName, 112, false), opt.UserName, dtCreation, opt.UserName, DateTime.UtcNow, sModelDescription, iLastAssignedId);
				arm = new(ddArg, opt.UserName);
				arm.TextContent.Text = sModelText;
				arm.TextContent.Language = lang;
				// The team is always new; analysts come from the file or from the options below.
				arm.EmbeddedTeam = new Team($"Team for {arm.Name}", opt.UserName);
				// From revision 11 the file lists analysts, and the total edit time is split
				// evenly by integer tick division. Example: 3 analysts and 90 minutes give 30
				// minutes each. With an empty list the loop body never runs, so the division is
				// never reached.
				if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_11) {
					int iAnalystCount = ReadStartArray("Analysts");
					for (int iAnalyst = 0; iAnalyst < iAnalystCount; iAnalyst++) {
						ReadStartObject();
						// Read only to move past the value.
						int iId = ReadPropertyValue<int>("Id"); // not used any more
						string sAnalystName = ReadPropertyValue<string>("Name");
						ReadEndObject();

						// The analyst whose name matches the current user, ignoring case, is
						// created with the full details from the options.
						if (sAnalystName.Equals(opt.UserName, StringComparison.OrdinalIgnoreCase)) {
							Analyst anl = arm.EmbeddedTeam.AddNewAnalyst(opt.UserName, opt.AnalystGivenName, opt.AnalystFamilyName, opt.AnalystEmail);
							anl.WorkedTime = new TimeSpan(tsTotalEditTime.Ticks / iAnalystCount);
						} else {
							// Other analysts have only a name, so it fills all three name fields
							// and a placeholder mail address is built from it.
							Analyst anl = arm.EmbeddedTeam.AddNewAnalyst(sAnalystName, sAnalystName, sAnalystName, $"{sAnalystName}@fakemail.com");
							anl.WorkedTime = new TimeSpan(tsTotalEditTime.Ticks / iAnalystCount);
						}
					}
					ReadEndArray();
				} else {
					// Before revision 11 the whole edit time goes to one analyst, the current
					// user.
					arm.EmbeddedTeam.AddNewAnalyst(opt.UserName, opt.AnalystGivenName, opt.AnalystFamilyName, opt.AnalystEmail).WorkedTime = tsTotalEditTime;
				}
				int speakerCount;
				// Up to revision 13 the speaker array is stored as "Agents".
				if (iPersistentFormatRevision <= ks_iPersistentFormatRevision_13) {
					speakerCount = ReadStartArray("Agents");
				} else {
					speakerCount = ReadStartArray("Speakers");
				}
				for (int i = 0; i < speakerCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					string name = ReadPropertyValue<string>("Name");
					ReadEndObject();
					// Speakers keep their file ids; locutions and propositions below look them up
					// by these ids.
					arm.LoadSpeaker(id, name);
				}
				ReadEndArray();

				// Embedded ontology
				ReadPropertyName("EmbeddedOntology");
				// The ontology loader reads from the same reader and must consume the whole
				// ontology value, so that the next read finds "Discourse".
				OldOntologySerializer os = new();
				(Ontology? embeddedO, bool, bool omitOntologyStandoff) ldO = os.Load(Reader, tusMessages, dtCreation, "Ontology embedded in Argumentation Model", funcPairAssociations, opt);
				// When the ontology loader reports that its standoff data is to be omitted, the
				// whole load ends here and returns no model and false.
				if (ldO.omitOntologyStandoff)
					return (default, false);
				if (ldO.embeddedO != null) {
					// Ontology embedded in Argumentation Model has full text of Argumentation Model
					ldO.embeddedO.TextContent.CopyFrom(arm.TextContent);
					arm.EmbeddedOntology = ldO.embeddedO;
				}

				// Discourse
				ReadPropertyName("Discourse");
				ReadStartObject();
				// The same count variable is reused for the locution, transition and proposition
				// arrays.
				speakerCount = ReadStartArray("Locutions");
				for (int i = 0; i < speakerCount; i++) {
					ReadStartObject();
					int iId = ReadPropertyValue<int>("Id");
#pragma warning disable IDE0059 // Unnecessary assignment of a value
					TimeSpan? sStartTime = null;
#pragma warning restore IDE0059 // Unnecessary assignment of a value
					// Read as nullable, so a locution may carry no start time.
					sStartTime = ReadPropertyValue<TimeSpan?>("StartTime");
					int speakerId = ReadPropertyValue<int>("Speaker");
					string sContent = ReadPropertyValue<string>("Content");
					TextRange range = ReadPropertyValueTextRange("Range");
					// First clips the range end to the end of the model text. Example: with text
					// ending at 500, a range from 480 to 520 becomes 480 to 500, with a warning.
					range = FixTextRange(range, arm, tusMessages);
					ReadEndObject();
					// A second check with the model's own bounds test; only the end is clamped
					// here, while the start stays as read.
					if (!arm.TextContent.IsRangeInBounds(range)) {
						tusMessages.Add(($"Text range {range} is out of bounds in locution {iId}; adjusting to {arm.TextContent.FullRange.End}.", true));
						range = TextRange.FromStartAndEnd(range.Start, Math.Min(range.End, arm.TextContent.FullRange.End));
					}
					// The speaker is looked up by the file id read above, and the start time is
					// set after the locution exists.
					arm.LoadLocution(iId, arm.Speakers[speakerId], range).StartTime = sStartTime;
				}
				ReadEndArray();

				// Transitions
				HashSet<int> omittedLocutionIds = [];
				speakerCount = ReadStartArray("Transitions");
				for (int i = 0; i < speakerCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int iInitialLocution = ReadPropertyValue<int>("InitialLocution");
					IEnumerable<int> lFinalLocutionIds = ReadPropertyValueCollection<int>("FinalLocutions");
					// The pair maps the stored value "Continuing" to the current value "Adding".
					TransitionType type = ReadPropertyValue<TransitionType>("Type", ("Continuing", "Adding"));
					ReadEndObject();
					// Some locutions may actually already have incoming transitions. Omit final locutions that have already been used.
					IEnumerable<Locution> locs = lFinalLocutionIds.Select(i => arm.Locutions[i]).Where(i => i.IncomingTransition == null);
					// When every final locution already has an incoming transition, the transition
					// is not created and its id is remembered so that relations anchored on it are
					// skipped later.
					if (!locs.Any()) {
						// Maybe this is a reused locution
						omittedLocutionIds.Add(id);
						tusMessages.Add(($"Omitting transition {id} as all of its final locutions already have an incoming transition.", true));
					} else {
						Transition t = arm.LoadTransition(id, arm.Locutions[iInitialLocution], locs);
						t.Type = type;
					}
				}
				ReadEndArray();

				// Timing:
				// The end time of a locution is set to the start time of the next locution.
				foreach (Locution loc in arm.Locutions)
					if (loc.Next != null)
						loc.EndTime = loc.Next.StartTime;
					else {
						// The last locution has no next locution, so we use the average speech rate instead to calculate an approximate playing time.
						IEnumerable<Locution> locs = arm.Locutions.Where(loc => loc.IncomingTransition != null);
						// Any locution without a next one gets an estimated end time instead.
						// Average over nullable doubles skips nulls and gives null when all speeds
						// are null, in which case the end time stays unset. Example: 120
						// word-forming characters at an average of 15 per second add 8 seconds to
						// the start time.
						if (locs.Any()) {
							double? dAverageSpeechRate = locs.Average(loc => loc.UtteranceSpeed);
							if (dAverageSpeechRate != null) {
								double dSecondsToSpeak = TextParser.CountWordFormingCharacters(loc.Content) / dAverageSpeechRate.Value;
								loc.EndTime = loc.StartTime!.Value.Add(TimeSpan.FromSeconds(dSecondsToSpeak));
							}
						}
					}
				// Closes the "Discourse" object that was opened before the locutions.
				ReadEndObject();

				// Structural elements
				ReadPropertyName("Argumentation"); // note that this has recently been renamed, but we keep the old name for decodability of old files
				ReadStartObject();

				// Denotations cannot be attached while propositions are read; they are kept here
				// and resolved only after the whole model, including the relations between
				// locutions and propositions, has been read.
				List<(int Id, Proposition? AssociatedProp, string ContentInProp, TextRange RangeInProp, int LocId, string ContentInLoc, TextRange RangeInLoc, int TargetId)> tusIdDenotation = [];
				speakerCount = ReadStartArray("Propositions");
				for (int i = 0; i < speakerCount; i++) {
					ReadStartObject();
					int iId = ReadPropertyValue<int>("Id");
					int iSpeaker;
					// Up to revision 13 the speaker of a proposition is stored as "Proposer".
					if (iPersistentFormatRevision <= ks_iPersistentFormatRevision_13) {
						iSpeaker = ReadPropertyValue<int>("Proposer");
					} else {
						iSpeaker = ReadPropertyValue<int>("Speaker");
					}
					// Every property starts as Unknown. Files before revision 10 only set the
					// modality below; the other properties stay Unknown.
					StatementType statementType = StatementType.Unknown;
#pragma warning disable IDE0059 // Unnecessary assignment of a value
					Tense tense = Tense.Unknown;
#pragma warning restore IDE0059 // Unnecessary assignment of a value
					FactualAspect factualAspect = FactualAspect.Unknown;
					Modality modality = Modality.Unknown;
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_10) {
						// Before revision 17 the statement type came from a "Verifiability"
						// string. Any value other than "Empirical" or "NonEmpirical" leaves
						// Unknown.
						if (iPersistentFormatRevision < ks_iPersistentFormatRevision_17) {
							string sVerifiability = ReadPropertyValue<string>("Verifiability");
							if (sVerifiability == "Empirical")
								statementType = StatementType.Fact;
							else if (sVerifiability == "NonEmpirical")
								statementType = StatementType.Value;
							// Present in these revisions but no longer used.
							SkipProperty("AgentDependency");
						} else {
							// Old stored names are mapped to current values: "Undefined" to
							// Unknown, "Empirical" to Fact and "NonEmpirical" to Value.
							statementType = ReadPropertyValue<StatementType>("StatementType", ("Undefined", "Unknown"), ("Empirical", "Fact"), ("NonEmpirical", "Value"));
						}
						// Tense exists only from revision 15; earlier files leave it Unknown.
						if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_15)
							tense = ReadPropertyValue<Tense>("Tense");
						// From revision 13 the factual aspect is stored as "FactualAspect" next to
						// an ontological aspect that is read and discarded. Earlier files call it
						// "FactualKind" and carry a logical aspect that is skipped.
						if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_13) {
							factualAspect = ReadPropertyValue<FactualAspect>("FactualAspect");
							_ = ReadPropertyValue<OntologicalAspect>("OntologicalAspect");
						} else {
							factualAspect = ReadPropertyValue<FactualAspect>("FactualKind");
							SkipProperty("LogicalAspect");
						}
						// Old modality names are folded: Alethic becomes Definitional,
						// Hypothetical and Ambiguous become Unknown, Descriptional becomes Realis
						// and Prescriptional becomes Deontic.
						modality = ReadPropertyValue<Modality>("Modality", ("Alethic", "Definitional"), ("Hypothetical", "Unknown"), ("Ambiguous", "Unknown"), ("Descriptional", "Realis"), ("Prescriptional", "Deontic"));
					} else {
						// Before format revision 10, modality was not an independent property; instead, it followed from the representational aim,
						// which stated whether a statement was intended as a description of the state of some universe of discourse or as a
						// prescription of the state of that universe of discourse.
						string sRepresentationalAim = ReadPropertyValue<string>("RepresentationalAim");
						// Any other aim, or a missing one, leaves the modality Unknown.
						if (sRepresentationalAim == "Descriptive")
							modality = Modality.Realis;
						else if (sRepresentationalAim == "Prescriptive")
							modality = Modality.Deontic;
					}
					// Files before revision 10 have no truth value, so it stays Indeterminate.
					TriValue tvTruthValue = TriValue.Indeterminate;
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_10)
						tvTruthValue = ReadPropertyValueTriValue("TruthValue");
					string sContent = ReadPropertyValue<string>("Content");
					// The proposition is created first, and its read properties are assigned to it
					// afterwards.
					Proposition prop = arm.LoadProposition(iId, arm.Speakers[iSpeaker], sContent);
					prop.StatementType = statementType;
					prop.Tense = tense;
					prop.FactualAspect = factualAspect;
					prop.Modality = modality;
					prop.TruthValue = tvTruthValue;
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_8) {
						int denotationCount = ReadStartArray("Denotations");
						for (int j = 0; j < denotationCount; j++) {
							ReadStartObject();
							int denotationId = ReadPropertyValue<int>("Id");
							string sDenotationContentInProp, sDenotationContentInLoc;
							TextRange rDenotationRangeInProp, rDenotationRangeInLoc;
							int iLocutionId;
							// From revision 18 a denotation has positions in both the proposition
							// and the locution. Earlier ones only have the proposition position,
							// so locution id 0 and an empty range are stored, and the empty range
							// makes the final pass search the locution text.
							if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_18) {
								sDenotationContentInProp = ReadPropertyValue<string>("ContentInProposition");
								rDenotationRangeInProp = ReadPropertyValueTextRange("RangeInProposition");
								iLocutionId = ReadPropertyValue<int>("Locution");
								sDenotationContentInLoc = ReadPropertyValue<string>("ContentInLocution");
								rDenotationRangeInLoc = ReadPropertyValueTextRange("RangeInLocution");
							} else {
								sDenotationContentInProp = ReadPropertyValue<string>("Content");
								rDenotationRangeInProp = ReadPropertyValueTextRange("Range");
								iLocutionId = 0;
								sDenotationContentInLoc = string.Empty;
								rDenotationRangeInLoc = TextRange.Empty;
							}
							int targetId = ReadPropertyValue<int>("Target");
							ReadEndObject();

							// The proposition is stored with each entry; the final pass reaches
							// the locution through it.
							tusIdDenotation.Add((denotationId, prop, sDenotationContentInProp, rDenotationRangeInProp, iLocutionId, sDenotationContentInLoc, rDenotationRangeInLoc, targetId));
						}
					}
					ReadEndArray();
					ReadEndObject();
				}
				ReadEndArray();

				// Revision 16 and later store proposition groups; they are read completely so the
				// reader stays aligned, then dropped with a warning.
				if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_16) {
					// Proposition groups have been deprecated
					int pgCount = ReadStartArray("PropositionGroups");
					for (int i = 0; i < pgCount; i++) {
						ReadStartObject();
						int id = ReadPropertyValue<int>("Id");
						_ = ReadPropertyValueCollection<int>("Propositions");
						ReadEndObject();
						tusMessages.Add(($"Skipping proposition group {id}, as proposition groups are not supported anymore.", true));
					}
					ReadEndArray();
				}

				// Premises are all propositions whose id is listed, so listed ids that match no
				// proposition are ignored; the conclusion is looked up by id.
				int inferenceCount = ReadStartArray("Inferences");
				for (int i = 0; i < inferenceCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					IEnumerable<int> isPremisesIds = ReadPropertyValueCollection<int>("Premises");
					int conclusionId = ReadPropertyValue<int>("Conclusion");
					InferenceType type = InferenceType.Unknown;
					// Before revision 15 the type value is skipped and the inference stays
					// Unknown.
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_15)
						type = ReadPropertyValue<InferenceType>("Type");
					else
						SkipProperty("Type");
					ReadEndObject();
					arm.LoadInference(id, arm.Propositions.Where(prop => isPremisesIds.Contains(prop.Id)), arm.Propositions[conclusionId]).Type = type;
				}
				ReadEndArray();

				// The conflict target is looked up among all argumentation elements, not only
				// among propositions.
				int conflictCount = ReadStartArray("Conflicts");
				for (int i = 0; i < conflictCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int sourceId = ReadPropertyValue<int>("Source");
					int targetId = ReadPropertyValue<int>("Target");
					// Revisions up to 20 store a conflict type string, which is read and
					// discarded.
					if (iPersistentFormatRevision <= ks_iPersistentFormatRevision_20)
						_ = ReadPropertyValue<string>("Type"); // not used any more
					ReadEndObject();
					arm.LoadConflict(id, arm.Propositions[sourceId], arm.ArgumentationElements[targetId]);
				}
				ReadEndArray();

				int rephraseCount;
				// Up to revision 11 the array is stored as "Rephrasings".
				if (iPersistentFormatRevision <= ks_iPersistentFormatRevision_11)
					rephraseCount = ReadStartArray("Rephrasings");
				else {
					rephraseCount = ReadStartArray("Rephrases");
				}
				for (int i = 0; i < rephraseCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int sourceId = ReadPropertyValue<int>("Source");
					int targetId = ReadPropertyValue<int>("Target");
					RephraseType type = RephraseType.Unknown;
					if (iPersistentFormatRevision < ks_iPersistentFormatRevision_15) {
						// Before revision 15 the finer rephrase kinds are folded: generalization,
						// classification and composition become Abstraction; specialization,
						// instantiation and decomposition become Concretion; reiteration becomes
						// Repetition and resolution becomes Answer.
						type = ReadPropertyValue<RephraseType>("Type", ("Generalization", "Abstraction"), ("Classification", "Abstraction"), ("Composition", "Abstraction"), ("Specialization", "Concretion"), ("Instantiation", "Concretion"), ("Decomposition", "Concretion"), ("Reiteration", "Repetition"), ("Resolution", "Answer"));
					} else {
						type = ReadPropertyValue<RephraseType>("Type");
					}
					ReadEndObject();
					Rephrase rep = arm.LoadRephrase(id, arm.Propositions[sourceId], arm.Propositions[targetId]);
					rep.Type = type;
				}
				ReadEndArray();

				// Closes the "Argumentation" object.
				ReadEndObject();

				// Relations between discourse and structural elements
				int assertingCount = ReadStartArray("Assertings");
				for (int i = 0; i < assertingCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int anchorId = ReadPropertyValue<int>("Anchor");
					int contentId = ReadPropertyValue<int>("Content");
					AssertingType type = AssertingType.Unknown;
					bool isIronic = false;
					bool isMetaphorical = false;
					// In revisions 18 to 20 the type was a single string. Ironic and metaphorical
					// become Figurative with the matching flag set. An unknown string, or any
					// file before 18, leaves Unknown with both flags false.
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_18 && iPersistentFormatRevision <= ks_iPersistentFormatRevision_20) {
						switch (ReadPropertyValue<string>("Type")) {
						case "Literal":
							type = AssertingType.Literal;
							break;
						case "Ironic":
							type = AssertingType.Figurative;
							isIronic = true;
							break;
						case "Metaphorical":
							type = AssertingType.Figurative;
							isMetaphorical = true;
							break;
						}
					}
					// Revision 21 stores the type as an enum, mapping "Pure" to Literal and
					// "Noncommittal" to Figurative, plus the two flags as separate values.
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_21) {
						type = ReadPropertyValue<AssertingType>("Type", ("Undefined", "Unknown"), ("Pure", "Literal"), ("Noncommittal", "Figurative"));
						isIronic = ReadPropertyValue<bool>("IsIronic");
						isMetaphorical = ReadPropertyValue<bool>("IsMetaphorical");
					}
					ReadEndObject();
					// The anchor is a locution and the content a proposition, both looked up by
					// file id.
					Asserting ast = arm.LoadAsserting(id, arm.Locutions[anchorId], arm.Propositions[contentId]);
					ast.Type = type;
					ast.IsIronic = isIronic;
					ast.IsMetaphorical = isMetaphorical;
				}
				ReadEndArray();

				int questioningCount = ReadStartArray("Questionings");
				for (int i = 0; i < questioningCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int anchorId = ReadPropertyValue<int>("Anchor");
					int contentId = ReadPropertyValue<int>("Content");
					// A stored "Rhetorical" questioning is read as Unknown.
					QuestioningType type = ReadPropertyValue<QuestioningType>("Type", ("Rhetorical", "Unknown"));
					ReadEndObject();
					arm.LoadQuestioning(id, arm.Locutions[anchorId], arm.Propositions[contentId]).Type = type;
				}
				ReadEndArray();

				int challengingCount = ReadStartArray("Challengings");
				for (int i = 0; i < challengingCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int anchorId = ReadPropertyValue<int>("Anchor");
					int contentId = ReadPropertyValue<int>("Content");
					// Revisions 18 to 20 store a challenging type, which is read and discarded.
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_18 && iPersistentFormatRevision < ks_iPersistentFormatRevision_21)
						_ = ReadPropertyValue<string>("Type"); // not used any more
					ReadEndObject();
					arm.LoadChallenging(id, arm.Locutions[anchorId], arm.Propositions[contentId]);
				}
				ReadEndArray();

				// Popular concedings carry no type in any accepted revision.
				int popularConcedingCount = ReadStartArray("PopularConcedings");
				for (int i = 0; i < popularConcedingCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int anchorId = ReadPropertyValue<int>("Anchor");
					int contentId = ReadPropertyValue<int>("Content");
					ReadEndObject();
					arm.LoadPopularConceding(id, arm.Locutions[anchorId], arm.Propositions[contentId]);
				}
				ReadEndArray();

				// Agreeings are anchored on transitions and point at rephrases; their type exists
				// from revision 9.
				int agreeingCount = ReadStartArray("Agreeings");
				for (int i = 0; i < agreeingCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int anchorId = ReadPropertyValue<int>("Anchor");
					int contentId = ReadPropertyValue<int>("Content");
					AgreeingType type = AgreeingType.Unknown;
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_9)
						type = ReadPropertyValue<AgreeingType>("Type");
					ReadEndObject();
					// The object is fully read before this check, so skipping the relation leaves
					// the reader at the next entry.
					if (omittedLocutionIds.Contains(anchorId)) {
						tusMessages.Add(($"Omitting agreeing {id} as its anchor transition {anchorId} was omitted too.", true));
						continue;
					}
					arm.LoadAgreeing(id, arm.Transitions[anchorId], arm.Rephrases[contentId]).Type = type;
				}
				ReadEndArray();

				// Arguings are anchored on transitions and point at inferences; their type exists
				// from revision 19.
				int arguingCount = ReadStartArray("Arguings");
				for (int i = 0; i < arguingCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int anchorId = ReadPropertyValue<int>("Anchor");
					int contentId = ReadPropertyValue<int>("Content");
					ArguingType type = ArguingType.Unknown;
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_19)
						type = ReadPropertyValue<ArguingType>("Type");
					ReadEndObject();
					if (omittedLocutionIds.Contains(anchorId)) {
						tusMessages.Add(($"Omitting arguing {id} as its anchor transition {anchorId} was omitted too.", true));
						continue;
					}
					arm.LoadArguing(id, arm.Transitions[anchorId], arm.Inferences[contentId]).Type = type;
				}
				ReadEndArray();

				// Disagreeings are anchored on transitions and point at conflicts; their type
				// exists from revision 9.
				int disagreeingCount = ReadStartArray("Disagreeings");
				for (int i = 0; i < disagreeingCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int anchorId = ReadPropertyValue<int>("Anchor");
					int contentId = ReadPropertyValue<int>("Content");
					DisagreeingType type = DisagreeingType.Unknown;
					if (iPersistentFormatRevision >= ks_iPersistentFormatRevision_9)
						type = ReadPropertyValue<DisagreeingType>("Type");
					ReadEndObject();
					if (omittedLocutionIds.Contains(anchorId)) {
						tusMessages.Add(($"Omitting disagreeing {id} as its anchor transition {anchorId} was omitted too.", true));
						continue;
					}
					arm.LoadDisagreeing(id, arm.Transitions[anchorId], arm.Conflicts[contentId]).Type = type;
				}
				ReadEndArray();

				// Restatings are anchored on transitions and point at rephrases, with no type.
				int restatingCount = ReadStartArray("Restatings");
				for (int i = 0; i < restatingCount; i++) {
					ReadStartObject();
					int id = ReadPropertyValue<int>("Id");
					int anchorId = ReadPropertyValue<int>("Anchor");
					int contentId = ReadPropertyValue<int>("Content");
					ReadEndObject();
					if (omittedLocutionIds.Contains(anchorId)) {
						tusMessages.Add(($"Omitting restating {id} as its anchor transition {anchorId} was omitted too.", true));
						continue;
					}
					arm.LoadRestating(id, arm.Transitions[anchorId], arm.Rephrases[contentId]);
				}
				ReadEndArray();

				// Closes the model object and then the outer object that was opened first.
				ReadEndObject();
				ReadEndObject();

				// Resolves the buffered denotations now that locutions, propositions and the
				// ontology are loaded. The locution id stored with each entry is not read here;
				// the locution comes from the proposition.
				foreach ((int DenotationId, Proposition? AssociatedProp, string sContentInProp, TextRange rangeInProp, int locutionId, string sContentInLoc, TextRange rangeInLoc, int targetConceptId) in tusIdDenotation) {
					TextRange rangeInLocution = rangeInLoc;
					// Never null, because every buffered entry was added with the proposition
					// being read.
					Locution? locution = AssociatedProp!.AssociatedLocution;
					if (locution == null) {
						tusMessages.Add(($"Denotation {DenotationId} cannot be converted because there is no associated locution.", true));
					} else {
						// An empty range means no locution position was stored, so the proposition
						// text is searched in the locution. Only exactly one match is accepted.
						// Example: a term found twice in the locution is dropped with a warning.
						if (rangeInLocution.IsEmpty) {
							IReadOnlyList<TextRange> rOccurrences = locution.Content.FindOccurrences(sContentInProp, true);
							if (rOccurrences.Count == 1) {
								tusMessages.Add(($"Denotation {DenotationId} assigned to locution range via proposition content.", true));
								rangeInLocution = rOccurrences[0];
							} else {
								tusMessages.Add(($"Denotation {DenotationId} cannot be converted because there is no range in locution.", true));
								continue;
							}
						}
						// The range is used only when its end is less than the locution content
						// length; the target concept is looked up by id in the embedded ontology.
						if (rangeInLocution.End < locution.Content.Length)
							locution.LoadDenotation(DenotationId, rangeInLocution, arm.EmbeddedOntology!.Concepts[targetConceptId]);
						else
							tusMessages.Add(($"Denotation {DenotationId} cannot be converted because its range in locution is out of bounds.", true));
					}
				}
			} catch (SerializationException) {
				// Serialization exceptions, including the revision check above, are passed on
				// unchanged.
				throw;
			} catch (Exception ex) {
				// Any other failure, such as a lookup of an id that was never loaded, is wrapped,
				// so that callers only need to handle the serialization exception type.
				throw NewSerializationException("Unexpected error", ex);
			}
			// Only revision 21 files return true; all older accepted revisions return false.
			return (arm, iPersistentFormatRevision == ks_iPersistentFormatRevision_21);
		}

		/// <summary>
		/// Clips only the end of a range to the end of the model text and keeps the start, adding a
		/// warning when it changes anything. Ranges that already fit are returned unchanged.
		/// </summary>
		private TextRange FixTextRange(TextRange tr, ArgumentationModel arm, List<(string Message, bool IsWarning)> tusMessages) {
			if (tr.End > arm.TextContent.FullRange.End) {
				TextRange trFixed = TextRange.FromStartAndEnd(tr.Start, arm.TextContent.FullRange.End);
				tusMessages.Add(($"Fixing text range {tr} to {trFixed}.", true));
				return trFixed;
			} else
				return tr;
		}
	}
}
