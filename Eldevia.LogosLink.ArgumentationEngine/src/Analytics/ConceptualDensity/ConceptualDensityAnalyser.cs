/*
 * Counts how many elements of each kind an argumentation model holds and divides each count by
 * five text measures: sentences, words, non-stop words, characters and word-forming characters.
 * Analyse first refuses text that is empty or in an unknown language. It then collects the text
 * statistics once and passes them with each kind's count to CreateDensityRecord, storing one
 * record per kind in its own field. The four linked-context records are filled only when the model
 * has an embedded context. The getters expose the records, ComposeDensitiesTable turns them into a
 * tab-separated table with one row per kind, and CleanUpResults sets every record back to null.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.Basics.DataProcessing;
using System;
using System.Linq;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ConceptualDensity
{
	/// <summary>
	/// Relates the count of each kind of model element to the size of the model's text, measured
	/// five ways.
	/// </summary>
	public class ConceptualDensityAnalyser: DatasetAnalyser<ArgumentationModel>
	{
		/// <summary>
		/// One record per element kind, each holding a count and its five densities. Every field is
		/// null until Analyse assigns it, and null again after CleanUpResults.
		/// </summary>
		DensityRecord m_drArgumentationModelElement;
		DensityRecord m_drSpeaker;
		DensityRecord m_drDiscourseElement;
		DensityRecord m_drLocution;
		DensityRecord m_drTransition;
		DensityRecord m_drDenotation;
		DensityRecord m_drArgumentationElement;
		DensityRecord m_drProposition;
		DensityRecord m_drArgumentationRelation;
		DensityRecord m_drInference;
		DensityRecord m_drConflict;
		DensityRecord m_drRephrase;
		DensityRecord m_drIllocutionaryForce;
		DensityRecord m_drLocutionAnchoredIllocutionaryForce;
		DensityRecord m_drAsserting;
		DensityRecord m_drQuestioning;
		DensityRecord m_drChallenging;
		DensityRecord m_drPopularConceding;
		DensityRecord m_drTransitionAnchoredIllocutionaryForce;
		DensityRecord m_drArguing;
		DensityRecord m_drAgreeing;
		DensityRecord m_drDisagreeing;
		DensityRecord m_drRestating;
		/// <summary>
		/// These four linked records stay null even after a successful Analyse when the model has
		/// no embedded context.
		/// </summary>
		DensityRecord m_drLinkedContextElement;
		DensityRecord m_drLinkedTheme;
		DensityRecord m_drLinkedPosition;
		DensityRecord m_drLinkedAgent;

		public ConceptualDensityAnalyser(ArgumentationModel arm): base(arm)
		{
			// Prepare runs once the base constructor has taken the model, so it is called from
			// every construction of this analyser.
			Prepare();
		}

		/// <summary>
		/// Each getter returns the stored record as is, which can be null before Analyse has
		/// assigned it.
		/// </summary>
		public DensityRecord ArgumentationModelElementDensity
		{
			get { return m_drArgumentationModelElement; }
		}

		public DensityRecord SpeakerDensity
		{
			get { return m_drSpeaker; }
		}

		public DensityRecord DiscourseElementDensity
		{
			get { return m_drDiscourseElement; }
		}

		public DensityRecord LocutionDensity
		{
			get { return m_drLocution; }
		}

		public DensityRecord TransitionDensity
		{
			get { return m_drTransition; }
		}

		public DensityRecord DenotationDensity
		{
			get { return m_drDenotation; }
		}

		public DensityRecord ArgumentationElementDensity
		{
			get { return m_drArgumentationElement; }
		}

		public DensityRecord PropositionDensity
		{
			get { return m_drProposition; }
		}

		public DensityRecord ArgumentationRelationDensity
		{
			get { return m_drArgumentationRelation; }
		}

		public DensityRecord InferenceDensity
		{
			get { return m_drInference; }
		}

		public DensityRecord ConflictDensity
		{
			get { return m_drConflict; }
		}

		public DensityRecord RephraseDensity
		{
			get { return m_drRephrase; }
		}

		public DensityRecord IllocutionaryForceDensity
		{
			get { return m_drIllocutionaryForce; }
		}

		public DensityRecord LocutionAnchoredIllocutionaryForceDensity
		{
			get { return m_drLocutionAnchoredIllocutionaryForce; }
		}

		public DensityRecord AssertingDensity
		{
			get { return m_drAsserting; }
		}

		public DensityRecord QuestioningDensity
		{
			get { return m_drQuestioning; }
		}

		public DensityRecord ChallengingDensity
		{
			get { return m_drChallenging; }
		}

		public DensityRecord PopularConcedingDensity
		{
			get { return m_drPopularConceding; }
		}

		public DensityRecord TransitionAnchoredIllocutionaryForceDensity
		{
			get { return m_drTransitionAnchoredIllocutionaryForce; }
		}

		public DensityRecord ArguingDensity
		{
			get { return m_drArguing; }
		}

		public DensityRecord AgreeingDensity
		{
			get { return m_drAgreeing; }
		}

		public DensityRecord DisagreeingDensity
		{
			get { return m_drDisagreeing; }
		}

		public DensityRecord RestatingDensity
		{
			get { return m_drRestating; }
		}

		public DensityRecord LinkedContextElementDensity
		{
			get { return m_drLinkedContextElement; }
		}

		public DensityRecord LinkedThemeDensity
		{
			get { return m_drLinkedTheme; }
		}

		public DensityRecord LinkedPositionDensity
		{
			get { return m_drLinkedPosition; }
		}

		public DensityRecord LinkedAgentDensity
		{
			get { return m_drLinkedAgent; }
		}

		/// <summary>
		/// Each row gives the raw count and the count divided by each text measure.
		/// </summary>
		public string ComposeDensitiesTable(int iDecimalDigits=2)
		{
			// Cells are separated by a tab. One label column and six value columns are declared,
			// matching the seven cells AddTableRowForKind writes for each row.
			TextTableBuilder ttb = new TextTableBuilder("\t");
			ttb.AddColumns("Element Kind");
			ttb.AddColumns("Count", "Density per Sentence", "Density per Word", "Density per Non-Stop Word", "Density per Character", "Density per Word-Forming Character");

			// Rows follow this fixed order, not the field declaration order; for example,
			// Denotation is placed after Rephrase here but before it in Analyse.
			AddTableRowForKind(ttb, "Argumentation Model Element", ArgumentationModelElementDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Speaker Density", SpeakerDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Discourse Element Density", DiscourseElementDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Locution Density", LocutionDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Transition Density", TransitionDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Argumentation Element Density", ArgumentationElementDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Proposition Density", PropositionDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Argumentation Relation Density", ArgumentationRelationDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Inference Density", InferenceDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Conflict Density", ConflictDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Rephrase Density", RephraseDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Denotation Density", DenotationDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Illocutionary Force Density", IllocutionaryForceDensity, iDecimalDigits);
			// The general illocutionary force row comes first, then each anchored total followed
			// by the four rows listed after it.
			AddTableRowForKind(ttb, "Locution-Anchored Illocutionary Force Density", LocutionAnchoredIllocutionaryForceDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Asserting Density", AssertingDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Questioning Density", QuestioningDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Challenging Density", ChallengingDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Popular Conceding Density", PopularConcedingDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Transition-Anchored Illocutionary Force Density", TransitionAnchoredIllocutionaryForceDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Arguing Density", ArguingDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Agreeing Density", AgreeingDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Disagreeing Density", DisagreeingDensity, iDecimalDigits);
			AddTableRowForKind(ttb, "Restating Density", RestatingDensity, iDecimalDigits);
			// The combined linked record stands in for all four, because Analyse assigns the four
			// linked records together or not at all.
			if (LinkedContextElementDensity != null) {
				AddTableRowForKind(ttb, "Linked Context Element", LinkedContextElementDensity, iDecimalDigits);
				AddTableRowForKind(ttb, "Linked Theme", LinkedThemeDensity, iDecimalDigits);
				AddTableRowForKind(ttb, "Linked Position", LinkedPositionDensity, iDecimalDigits);
				AddTableRowForKind(ttb, "Linked Agent", LinkedAgentDensity, iDecimalDigits);
			}

			return ttb.Text;
		}

		static void AddTableRowForKind(TextTableBuilder ttb, string strKind, DensityRecord dr, int iDecimalDigits)
		{
			// The cell order must match the columns added in ComposeDensitiesTable: count first,
			// then the per-sentence, per-word, per-non-stop-word, per-character and
			// per-word-forming-character values, each formatted with iDecimalDigits.
			ttb.AddFullRow(
				strKind,
				DataConversion.Int32ToText(dr.Count),
				DataConversion.DoubleToText(dr.ConceptsPerSentence, iDecimalDigits),
				DataConversion.DoubleToText(dr.ConceptsPerWord, iDecimalDigits),
				DataConversion.DoubleToText(dr.ConceptsPerNSWord, iDecimalDigits),
				DataConversion.DoubleToText(dr.ConceptsPerCharacter, iDecimalDigits),
				DataConversion.DoubleToText(dr.ConceptsPerWFCharacter, iDecimalDigits));
		}

		/// <summary>
		/// Sets all records to null, including the linked-context ones, which are only filled when
		/// a context exists.
		/// </summary>
		protected override void CleanUpResults()
		{
			base.CleanUpResults();

			m_drArgumentationModelElement = null;
			m_drSpeaker = null;
			m_drDiscourseElement = null;
			m_drLocution = null;
			m_drTransition = null;
			m_drDenotation = null;
			m_drArgumentationElement = null;
			m_drProposition = null;
			m_drArgumentationRelation = null;
			m_drInference = null;
			m_drConflict = null;
			m_drRephrase = null;
			m_drIllocutionaryForce = null;
			m_drLocutionAnchoredIllocutionaryForce = null;
			m_drAsserting = null;
			m_drQuestioning = null;
			m_drChallenging = null;
			m_drPopularConceding = null;
			m_drTransitionAnchoredIllocutionaryForce = null;
			m_drArguing = null;
			m_drAgreeing = null;
			m_drDisagreeing = null;
			m_drRestating = null;
			m_drLinkedContextElement = null;
			m_drLinkedTheme = null;
			m_drLinkedPosition = null;
			m_drLinkedAgent = null;
		}

		/// <summary>
		/// Text statistics are computed once and shared by every record. They must be collected
		/// before any record is created.
		/// </summary>
		protected override bool Analyse()
		{
			// Empty text would make every divisor zero.
			if (Dataset.TextContent.IsEmpty) {
				// Returning here leaves every record field as it was, because no field is assigned
				// before these checks.
				FailMessage = "The argumentation model text content is empty, so the analytics cannot be carried out.";
				return false; }

			// Stop-word and word-forming counts depend on knowing the language, so an unknown
			// language is refused.
			if (Dataset.TextContent.Language == Language.Unknown) {
				FailMessage = "The argumentation model text content is in an unknown language, so the analytics cannot be carried out.";
				return false;
			}

			// There are three progress steps: statistics collection, the always-present records,
			// and the linked records. The third step is reported even when the linked records are
			// skipped, so progress reaches 3 on every successful run.
			StartProgressReporting(3);
			int iProgress = 0;

			TextStatistics txsta = Dataset.CreateTextStatistics();
			txsta.Collect();

			ReportProgress(++iProgress);

			// Counts come straight from the model collections. Overlapping kinds, such as a
			// general kind and its subkinds, are reported separately and are not deduplicated.
			m_drArgumentationModelElement = CreateDensityRecord(Dataset.ArgumentationModelElements.Count, txsta);
			// Speakers are counted as model elements of their own, with the same divisors as every
			// other kind.
			m_drSpeaker = CreateDensityRecord(Dataset.Speakers.Count, txsta);
			m_drDiscourseElement = CreateDensityRecord(Dataset.DiscourseElements.Count, txsta);
			m_drLocution = CreateDensityRecord(Dataset.Locutions.Count, txsta);
			m_drTransition = CreateDensityRecord(Dataset.Transitions.Count, txsta);
			m_drArgumentationElement = CreateDensityRecord(Dataset.ArgumentationElements.Count, txsta);
			m_drProposition = CreateDensityRecord(Dataset.Propositions.Count, txsta);
			m_drArgumentationRelation = CreateDensityRecord(Dataset.ArgumentationRelations.Count, txsta);
			m_drInference = CreateDensityRecord(Dataset.Inferences.Count, txsta);
			m_drConflict = CreateDensityRecord(Dataset.Conflicts.Count, txsta);
			m_drRephrase = CreateDensityRecord(Dataset.Rephrases.Count, txsta);
			m_drDenotation = CreateDensityRecord(Dataset.Denotations.Count, txsta);
			m_drIllocutionaryForce = CreateDensityRecord(Dataset.IllocutionaryForces.Count, txsta);
			m_drLocutionAnchoredIllocutionaryForce = CreateDensityRecord(Dataset.LocutionAnchoredIllocutionaryForces.Count, txsta);
			m_drAsserting = CreateDensityRecord(Dataset.Assertings.Count, txsta);
			m_drQuestioning = CreateDensityRecord(Dataset.Questionings.Count, txsta);
			m_drChallenging = CreateDensityRecord(Dataset.Challengings.Count, txsta);
			m_drPopularConceding = CreateDensityRecord(Dataset.PopularConcedings.Count, txsta);
			m_drTransitionAnchoredIllocutionaryForce = CreateDensityRecord(Dataset.TransitionAnchoredIllocutionaryForces.Count, txsta);
			m_drArguing = CreateDensityRecord(Dataset.Arguings.Count, txsta);
			m_drAgreeing = CreateDensityRecord(Dataset.Agreeings.Count, txsta);
			m_drDisagreeing = CreateDensityRecord(Dataset.Disagreeings.Count, txsta);
			m_drRestating = CreateDensityRecord(Dataset.Restatings.Count, txsta);

			ReportProgress(++iProgress);

			// Without an embedded context the four linked records stay null. The other densities
			// are still valid.
			if (Dataset.EmbeddedContext != null) {
				// Unlike coverage, this counts links rather than distinct elements. A proposition
				// with three position adherences adds 3, and a theme link adds at most 1 per
				// proposition.
				m_drLinkedContextElement = CreateDensityRecord(
					Dataset.Propositions.Count(prop => prop.LinkedTheme != null) +
					Dataset.Propositions.Sum(prop => prop.LinkedPositionAdherences.Count) +
					Dataset.Speakers.Sum(sp => sp.LinkedAgents.Count),
					txsta);
				// Each linked component repeats the lambda used in the combined record, so the
				// three component counts add up to the combined count. Example: 4 propositions
				// with a theme, 6 position adherences and 2 speaker-agent links give 4, 6 and 2
				// here and 12 for the combined record.
				m_drLinkedTheme = CreateDensityRecord(Dataset.Propositions.Count(prop => prop.LinkedTheme != null), txsta);
				m_drLinkedPosition = CreateDensityRecord(Dataset.Propositions.Sum(prop => prop.LinkedPositionAdherences.Count), txsta);
				// Agent links are counted per speaker and not per locution, so a speaker with many
				// locutions still adds only the number of agents linked to that speaker.
				m_drLinkedAgent = CreateDensityRecord(Dataset.Speakers.Sum(sp => sp.LinkedAgents.Count), txsta);
			}

			ReportProgress(++iProgress);
			EndProgressReporting();

			// On success, every record outside the linked group is set, whatever the embedded
			// context.
			return true;
		}

		/// <summary>
		/// Double division, so a zero divisor gives Infinity, or NaN for a zero count, instead of
		/// throwing. Example: 12 elements over 48 sentences gives 0.25 per sentence.
		/// </summary>
		static DensityRecord CreateDensityRecord(int iElementCount, TextStatistics txsta)
		{
			// Converting before dividing is what makes the result fractional; with both operands
			// int, any count smaller than its divisor would truncate to 0.
			double dElementCount = Convert.ToDouble(iElementCount);
			// The argument order must match the DensityRecord constructor: count, then per
			// sentence, per word, per non-stop word, per character and per word-forming character.
			// Example: 30 elements over 600 words gives 0.05 per word, and over 15000 characters
			// gives 0.002 per character.
			return new DensityRecord(
				iElementCount,
				dElementCount / txsta.SentenceCount,
				dElementCount / txsta.WordCount,
				dElementCount / txsta.NonStopWordCount,
				dElementCount / txsta.CharacterCount,
				dElementCount / txsta.WordFormingCharacterCount);
		}
	}
}
