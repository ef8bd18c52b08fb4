#region Using directives
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Properties;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.ContextEngine.Properties;
using Eldevia.LogosLink.OntologyEngine;

using DP = Eldevia.Basics.DataProcessing;

#endregion Using directives

namespace Eldevia.LogosLink.ArgumentationEngine;

//******************************************************************
/// <summary>
/// A verbal locution in which a speaker expresses their discourse.
/// A locution can correspond to just a fragment of an utterance,
/// not necessarily to a whole sentence.
/// </summary>
/// <example>
/// Consider, for example, the following utterance:
/// <list type="bullet">
///		<item><i>I would be grateful if official locutions were tagged in the corresponding texts, because it's usually complicated to split them manually</i></item>
/// </list>
/// The corresponding argumentation model will contain the entire sentence, but it will
/// also abstract it into several locutions, some expressing facts, and some arguments.
/// The whole sentence will not likely match any of the official locutions.
/// Automatic procedures for the discovery of locutions should thus be capable of
/// recognizing semantically coherent subsentences such as
/// <i>if official locutions were tagged in the corresponding texts</i>,
/// and relate them to the corresponding legally-codified locutions.
/// </example>
public class Locution : DiscourseElement
{
	#region Constructors

	/// <summary>
	/// Speaker is set before Range, and both setters validate against the owner, which must already
	/// hold the speaker and a text covering the range.
	/// </summary>
	internal
	Locution(
		ArgumentationModel	amOwner,
		int					iId,
		Speaker				sp,
		TextRange			tr)
		// Inherited
		: base(
			amOwner,	// 0. The argumentation model that owns this item.
			iId)		// 1. The identifier of this concept within the term's list of concepts.
	{
		// Save local attribute values from parameters.
		Speaker	= sp;
		Range	= tr;
	}

	#endregion Constructors

	#region Overridden Base class methods

	/// <inheritdoc/>
	///<remarks><b>Locution:</b> "LO"</remarks>
	public override string	TypePrefix
		=> "LO";

	/// <inheritdoc/>
	///<remarks><b>Locution:</b> the locution's <see cref="Content"/>.</remarks>
	public override string	SimpleText
		=> Content;

	#endregion Overridden Base class methods

	#region IArgumentationModelItem Members

	/// <inheritdoc/>
	///<remarks>
	///<b>Locution:</b> <see cref="ArgumentationModelElementKind.Locution"/>
	///</remarks>
	public override ArgumentationModelElementKind	ElementKind
		=> ArgumentationModelElementKind.Locution;

	/// <inheritdoc/>
	public override ArgumentationModelElementCollection<IllocutionaryForce>
		OutgoingAbstractIllocutionaryForces
	{
		get
		{
			// A new collection is built on every get, so adding to or removing from the result
			// never changes OutgoingIllocutionaryForces.
			ArgumentationModelElementCollection<IllocutionaryForce>	aae = [];

			foreach(var lif in OutgoingIllocutionaryForces)
	    { 
        aae.Add(lif);
      }
			return aae;
		}
	}


	/// <inheritdoc/>
	public override string	ToString()
		=> $"{GetType().Name} [{Key}] {Index}. {SimpleText}"
			+ (IsDeleted ? " (deleted)" : string.Empty);

	/// <inheritdoc/>
	public override int	Index
		=> Owner.Locutions.GetIndexOf(this);

	/// <inheritdoc/>
	public override bool MatchesText
	(
		string	strText,
		bool	bIncludeAllProperties,
		bool	bIncludeRelatedItems
	)
		=> base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems)
			|| Content.Contains(strText, StringComparison.OrdinalIgnoreCase);

	#endregion IArgumentationModelItem Members

	#region Text

	TextRange	trRange;
	/// <summary>
	/// The range of text that the locution covers, expressed as a pair of absolute index positions.
	/// </summary>
	public TextRange	Range
	{
		get => trRange;
		set
		{
			// The locution's pragmatic content cannot be changed if it has associated denotations.
			if (this.Denotations.Count > 0)
			{
				// Any range change fails while denotations exist, which is why the operations
				// below call EnsureLocutionHasNoDenotations before changing anything.
				throw new DP.DataValidationException(
					"The locution content cannot be changed because it has associated denotations.");
			}

			// Check arguments and do some preliminary processing.
			Validation.ValidatePropertyTextRange(nameof(Range), value, false, Owner.TextContent);

			// In the next block we want to make sure that the range of the locution includes
			// the ranges for any embedded locutions (which in turn will have their own...).
			// But this check cannot be performed during the initial load of the
			// argumentation model from the database,
			// when all locution attributes are populated.
			// So there is a flag in the argumentation model to skip this block.
			if (!Owner.AllowBulkRangeUpdates)
			{
				// With no embedded or reported locutions the union is empty and the width check is
				// skipped.
				var trSubs = TextRange.FromUnion(EmbeddedLocutions.Concat(ReportedLocutions).Select(loc => loc.Range));

				if (!trSubs.IsEmpty && !value.Includes(trSubs))
				{
					throw new DP.DataValidationException(
						"The range is too narrow for this locution's embedded or reported locutions.");
				}

				// If this locution is reported or embedded within another one,
				// its range must be contained in the parent locution's range.
				if (IncomingTransition?.Type == TransitionType.Embedding
					|| IncomingTransition?.Type == TransitionType.Reporting)
				{
					// Only Embedding and Reporting bound the range; an incoming transition of
					// another type puts no limit on it.
					if (!IncomingTransition.InitialLocution.Range.Includes(value))
					{
						throw new DP.DataValidationException(
							"The range is too wide, because this locution is embedded in, or reported from, another one.");
					}
				}
			}

			// If the conditions are met, store the range,
			// and move the locution to its corresponding position
			// if its new index differs from its current index.
			trRange = value;
			var iIndex = Index;
			// Index is 0 for a deleted locution and also while the constructor runs, since the
			// object is not yet in Owner.Locutions, so no move happens then.
			if (iIndex > 0)		// 0 means it has been deleted already
			{
				var iNewIndex = CalculateIndex();
				if (iNewIndex != iIndex)
				{
					// Keeps Owner.Locutions ordered by range start after every range change.
					MoveTo(iNewIndex);
				}
			}
		}
	}

	/// <summary>
	/// The full content of the locution,
	/// without any embedded or reported locutions,
	/// which are understood to be separate ones.
	/// </summary>
	public string	Content
	{
		get
		{
			string	strContent		= Owner.TextContent.GetTextFromRange(this.Range);
			// Sorting by descending end cuts the rightmost embedded text first, so the offsets of
			// those still to be cut, further left, stay valid in the shrinking string.
			var	lstSubLocutions	= EmbeddedLocutions.Concat(ReportedLocutions).OrderByDescending(loc => loc.Range.End).ToList();
			// The iteration needs to process the last embedded/reported one
			// before the preceding ones, to avoid index shifting.

			foreach (var loc in lstSubLocutions)
			{
				TextRange		trEmbedded;
				int				iLeftTrim;		// Number of characters removed from the embedded/reported locution
				string			strOuterText;
				string			strInnerText;

				// Example: with this range at 100–139 and an embedded tree covering 110–119, the
				// relative range is 10–19. The left part is the first 10 characters and the right
				// part starts at index 20, so End is inclusive. An embedded locution outside this
				// range is ignored.
				if (this.Range.Includes(loc.Range))
				{
					// The content of the locution is the concatenation of the text before and after
					// the range of its embedded or reported locution.
					// This recursive approach ensures
					// that any sub-sub-locutions of this one are also discounted.
					trEmbedded		= TextRange.FromUnion(
										DP.Extensions.ToSingletonList(loc)
										.Concat(loc.GetSubordinateRangeTree())
										.Select(loc => loc.Range));

					// In order to calculate the join of the two parts,
					// we need to make the text range to be relative to this locution.
					trEmbedded		= trEmbedded.AbsoluteToRelative(this.Range);

					// We are about to "cut out" the embedded/reported locution from its embedded context,
					// so in order to recover it if needed, we store the excess text that we are removing
					// i.e. everything in the left part that goes after the trimmed end
					// (plus whitespace), and, similarly, everything at the right part
					// that goes before the trimmed start (plus whitespace).
					// This text is also useful to rank the locution candidates in
					// the Find Locutions dialog, something which is especially critical
					// when using search terms with one or just a few words.

					// Trim the end of the left part
					// and store the count of removed characters.
					strOuterText	= DP.Extensions.Left(strContent, trEmbedded.Start);
					(strOuterText, iLeftTrim) = LanguageUtils.TrimEmbeddedEnd(strOuterText);
					// Reading Content writes each embedded locution's EmbeddedTrimLeft as a side
					// effect. ExtractEmbedded gets the values it shifts by this way, so until a
					// parent's Content has been read the field keeps its initial -1.
					loc.EmbeddedTrimLeft = iLeftTrim;	// We store this information in the embedded/reported locution

					// Trim the start of the right part.
					strInnerText	= trEmbedded.End + 1 <= strContent.Length
										? strContent[(trEmbedded.End + 1)..]	// If the content ends here, there will be nothing left
										: string.Empty;
					// The two parts are joined with one space and then trimmed, so an empty part
					// leaves no stray space.
					strInnerText		= LanguageUtils.TrimEmbeddedStart(strInnerText).Item1;

					// And concatenate both trimmed parts.
					strContent		= (strOuterText + " " + strInnerText).Trim();
				}
			}

			return strContent;
		}
	}

	#endregion Text


	/// <summary>
	/// The starting timestamp.
	/// This property should be null when a transcription is not available.
	/// </summary>
	public override TimeSpan?	StartTime
	{
		get => mtsStartTime;
		set
		{
			if (value != null)
			{
				// The start must lie between zero and the end time, with no upper bound while
				// there is no end. A null value skips validation.
				DP.PropertyValidator.ValidatePropertyTimeSpan(
					nameof(StartTime),
					value.Value,
					TimeSpan.Zero,
					EndTime ?? TimeSpan.MaxValue);
			}

			mtsStartTime	= value;
		}
	}
	TimeSpan?		mtsStartTime;

	/// <summary>
	/// The ending timestamp.
	/// This property should be null when a transcription is not available.
	/// </summary>
	public override TimeSpan?	EndTime
	{
		get => mtsEndTime;
		set
		{
			if (value != null)
			{
				// The end must be no earlier than the start, or no earlier than zero while there
				// is no start.
				DP.PropertyValidator.ValidatePropertyTimeSpan(
					nameof(EndTime),
					value.Value,
					StartTime ?? TimeSpan.Zero,
					TimeSpan.MaxValue);
			}

			mtsEndTime	= value;
		}
	} TimeSpan?	mtsEndTime;

	/// <summary>
	/// The utterance speed, in characters per second,
	/// calculated from the locution content length
	/// and the time span between start and end timestamps.
	/// </summary>
	public double? UtteranceSpeed
	{
		get
		{
			if (this.Duration == null)
			{
				return null;
			}
			else
			{
				// Example: 30 word-forming characters over 6 s give 5 characters per second. A
				// zero duration gives infinity, or NaN when there are no word-forming characters,
				// rather than an exception.
				return TextParser.CountWordFormingCharacters(Content) / Duration.Value.TotalSeconds;
			}
		}
	}

	/// <inheritdoc/>
	public override string	SortKey
		=> Index.ToString("D10");


	#region Relationships - Speaker, IL/IT

	/// <summary>
	/// The speaker that uttered the locution expressed in the transcription document.
	/// This relationship enables the association of locutions
	/// in the discursive model with speakers in the discourse model.
	/// </summary>
	public Speaker	Speaker
	{
		get => spSpeaker;
		set
		{
			Validation.ValidatePropertyItem("Speaker", value, false, Owner.Speakers);

			spSpeaker	= value;
		}
	} private Speaker	spSpeaker;

	/// <summary>
	/// Gets the locution that immediately precedes this one,
	/// or null if this one is the first locution in document
	/// </summary>
	public Locution?	Previous
	{
		get
		{
			var	iIndex	= Index;
			// Indexes are 1-based, so index 1 has no predecessor.
			return iIndex > 1
					? Owner.Locutions.GetByIndex(iIndex - 1)
					: null;
		}
	}

	/// <summary>
	/// Gets the locution that immediately follows this one,
	/// or null if this one is the last locution in document
	/// </summary>
	public Locution?	Next
	{
		get
		{
			var	iIndex	= Index;
			// The locution at index Count has no successor.
			return iIndex < Owner.Locutions.Count
					? Owner.Locutions.GetByIndex(iIndex + 1)
					: null;
		}
	}


	/// <summary>
	/// The locutions that are embedded within this one according to the discursive model.
	/// This relationship enables the formalization and processing
	/// of the hierarchy of locutions in the discursive model,
	/// which can then be shown with a hierarchical or tree view in an application.
	/// </summary>
	public IEnumerable<Locution>
		EmbeddedLocutions
	{
		get
		{
			// Lazy: evaluated anew on each enumeration, so it reflects transitions added later.
			return OutgoingTransitions
					.Where(tra => tra.Type == TransitionType.Embedding)
					.SelectMany(tra => tra.FinalLocutions);
		}
	}


	/// <summary>
	/// The locutions that are reported within this one according to the discursive model.
	/// </summary>
	public IEnumerable<Locution>
		ReportedLocutions
	{
		get
		{
			return OutgoingTransitions
					.Where(tra => tra.Type == TransitionType.Reporting)
					.SelectMany(tra => tra.FinalLocutions);
		}
	}


	/// <summary>
	/// The transitions that point at this locution, or null if it's Empty,
	/// and the starting locution otherwise.
	/// </summary>
	public Transition?	IncomingTransition
	{
		get => traIncomingTransition;
		internal set
		{
			Validation.ValidatePropertyItem("IncomingTransition", value, true, Owner.Transitions);

			traIncomingTransition	= value;
		}
	} private Transition?	traIncomingTransition;

	/// <summary>
	/// Gets a read-only list of the transitions that start at this locution,
	/// and point at others that this one embeds or reports.
	/// </summary>
	public ArgumentationModelElementCollection<Transition>
		OutgoingTransitions
		{ get; } = [];

	/// <summary>
	/// The illocutionary forces that are issued by the speaker within this locution,
	/// if any.
	/// </summary>
	public ArgumentationModelElementCollection<LocutionAnchoredIllocutionaryForce>
		OutgoingIllocutionaryForces
	{ get; } = [];

	#endregion Relationships - Speaker, IL/IT

	/// <summary>
	/// The collection of denotations that are anchored in this locution's content.
	/// In general, multiple denotations can be anchored in the same locution,
	/// expressing that the locution has different semantic features (senses).
	/// </summary>
	/// <example>
	/// At least three possible occurrences,
	/// like, more generically, the three occurrences of <i>book</i> in these two sentences:
	/// <list type="bullet">
	///		<item><i>I need to write my book and this book.</i></item>
	///		<item><i>A statement in the book's introduction supports this statement.</i></item>
	///		<item><i>You can't buy this book featuring a sentence in Esperanto.</i></item>
	/// </list>
	/// </example>
	public ArgumentationModelElementCollection<Denotation>	Denotations
		{ get; } = [];

	/// <summary>
	/// An integer to store the number of characters that were removed when
	/// an embedded locution was trimmed, this is to help with ranking them
	/// when using multiple-word search terms.
	/// </summary>
	private int EmbeddedTrimLeft = -1;

	#region Operations

	#region Split, join


	#region Join methods


	/// <summary>
	/// Join this locution with the next one.
	/// Doing so adjusts both the text range and the timestamps.
	/// This operation is not allowed for the last locution in the transcription.
	/// </summary>
	/// <exception cref="SemanticsException">Thrown when the next locution doesn't exist.</exception>
	/// <exception cref="DP.DataValidationException">Thrown when the locution has denotations.</exception>
	public void	JoinWithNext()
	{
		// Next is resolved before any change, so joining the last locution throws with nothing
		// modified.
		var	lcNext	= Next ?? throw new SemanticsException("This locution is the last one.");

		// Ensure there are no denotations anchored to the locutions that
		// would be merged. This check should be done at the main class.
		ArgumentationModel.EnsureLocutionHasNoDenotations(this);
		ArgumentationModel.EnsureLocutionHasNoDenotations(lcNext);

		// To merge the texts, we first unite the ranges.
		Range		= TextRange.FromUnion(this.Range, lcNext.Range);

		// And then similarly for the durations
		EndTime	= lcNext.EndTime;

		// Ensure those transitions that either start at or point to the next locution
		// don't point at itself, and copy the outgoing ones so that they start at this one.
		lcNext.OutgoingTransitions.ToList().ForEach(tra =>
			{
				// Re-link outgoing transitions to this locution.
				tra.Delete();
				// Outgoing transitions must be moved before lcNext.Delete, because its DeleteImpl
				// deletes every outgoing transition it still holds.
				Owner.AddNewTransition(this, tra.FinalLocutions).Type = tra.Type;
			});

		// Then delete the next locution, since any transition
		// that pointed at it has been dealt with.
		lcNext.Delete();
	}


	/// <summary>
	/// Join this locution with the previous one.
	/// Doing so adjusts both the text range and the timestamps.
	/// This operation is not allowed for first locution in the transcription.
	/// </summary>
	/// <exception cref="SemanticsException">Thrown when this is the first locution.</exception>
	/// <exception cref="DP.DataValidationException">Propagated from the <see cref="JoinWithNext"/> method</exception>
	public void	JoinWithPrevious()
		=> (Previous ?? throw new SemanticsException("This locution is the first one."))	// Holds the two locutions to join
				.JoinWithNext();
	#endregion Join methods


	#region Split methods


	/// <summary>
	/// Split this locution in two,
	/// returning a newly created locution for the second part.
	/// The range and timestamps are adjusted in both locutions,
	/// dividing the time range in proportion to the split position.
	/// The outgoing transitions are moved to the new locution,
	/// and a transition labeled as "Adding" is created between
	/// the first part of the locution and the new one.
	/// </summary>
	/// <param name="iPosition">
	/// The index of the character at the content,
	/// which would be the <b>first to be moved</b> from the first argumentation model
	/// locution to the second, newly created one.
	/// The TextRanges start at zero, so this index is the length
	/// of the first part of the split text.
	/// </param>
	/// <returns>The new locution, or null if either trimmed part would be empty.</returns>
	public Locution?	Split
	(
		int	iPosition
	)
	{
		// The Range value is not updated until we create the second part.
		// But we need to know the length of the portion of text that we are about to keep,
		// in order to proportionately divide the time range.

		ArgumentationModel.EnsureLocutionHasNoDenotations(this);

		// To calculate the proportion of the range that will be kept by this locution,
		// we need to trim the ends of both parts of the range.
		double						dbPrecedingProportion		= (double)iPosition / Range.Length;
		(TextRange tr1, TextRange tr2)	= Range.Split(iPosition);
		
		var			trFirstPart			= Owner.TextContent.TrimRangeEnd(tr1);
		var			trSecondPart		= Owner.TextContent.TrimRangeStart(tr2);

		// Returning here, before any change, leaves the locution untouched when either trimmed
		// part is empty.
		if(trFirstPart.IsEmpty || trSecondPart.IsEmpty)
		{
			return null;
		}

		// Saved because EndTime is overwritten below, and the second locution must end where this
		// one used to.
		var tsOldEndTime = EndTime;

		// This is the first change the split makes. Unless bulk updates are allowed, the Range
		// setter rejects a first part that no longer contains this locution's embedded or reported
		// locutions, so that case throws with nothing modified.
		Range = trFirstPart;											// It's new because part of it will be moved to a new locution
		// The proportion uses the untrimmed position. Example: a range of length 40 split at 10
		// gives 0.25. With a start of 10 s and a duration of 8 s, the end becomes 12 s, and the
		// new locution runs from 12 s to the old end of 18 s. A null start or duration makes the
		// end null.
		EndTime = StartTime + (Duration.HasValue ? TimeSpan.FromTicks((long)(Duration.Value.Ticks * dbPrecedingProportion)) : null);			// Timestamps also change

		var lc2	= Owner.AddNewLocution(
			this.Speaker,
			trSecondPart);
		// Start is set before end because the EndTime setter requires a value no earlier than
		// StartTime.
		lc2.StartTime = EndTime;
		lc2.EndTime = tsOldEndTime;

		// The outgoing transitions need to be redealt with
		OutgoingTransitions.ToList().ForEach(tra =>
			{
				// Re-link outgoing transitions to final locution.
				tra.Delete();
				// The snapshot was taken before the Adding transition below exists, so that
				// transition stays on this locution. The final locutions and type of the deleted
				// transition are read after Delete.
				Owner.AddNewTransition(lc2, tra.FinalLocutions).Type = tra.Type;
			});

		// Label transitions linking both parts of a split transcription as "Adding".
		Owner.AddNewTransition(this, lc2).Type = TransitionType.Adding;

		return lc2;
	}


	/// <summary>
	/// Get the locution's content and split it in sentences.
	/// This locution keeps the first sentence, and a new locution
	/// is created for each of the following ones,
	/// linked to the preceding one by an "Adding" transition.
	/// The time stamps are adjusted proportionally to the length of each sentence,
	/// assuming a constant number of characters per second.
	/// If the content has more than one sentence, the original outgoing transitions,
	/// other than the embedding and reporting ones, are moved to the locution of the last sentence.
	/// </summary>
	public void SplitInSentences()
	{
		#region Setup

		// Ensure there are no denotations anchored to this locution, which might change.
		ArgumentationModel.EnsureLocutionHasNoDenotations(this);

		var		tp			= new TextParser(Content, Owner.TextContent.Language);

		tp.ParseText();
		var sentencesInfo = tp.SentenceInfos.ToList();

		// First() throws InvalidOperationException if the parser finds no sentence.
		var		infoFirstSentence	= sentencesInfo.First();
		var		infoOtherSentences	= sentencesInfo.Skip(1);
		// Captured before the Range change below shrinks Content, since the later sentences are
		// searched for in the original text.
		var		strContent			= Content;
		// The rate comes from the full content before Range shrinks. Example: 10 s over 200
		// characters gives 50,000 µs per character, so a 40-character sentence lasts 2 s. With no
		// Duration, the rate and every timestamp derived from it are null.
		double?	dbMicrosecondsPerChar = (this.Duration?.TotalMilliseconds * 1000) / Content.Length;

		// Sentence offsets count characters of Content, where embedded and reported text is cut
		// out, so each such locution that starts, less its trim, not after the offset adds its
		// length plus trim back, as in ExtractEmbedded, to give the position in the whole text.
		int ContentToTextPosition(int iOffset)
		{
			var iPosition = Range.Start + iOffset;
			foreach (var locSub in
				this.EmbeddedLocutions.Concat(this.ReportedLocutions).OrderBy(loc => loc.Range.Start))
			{
				if (iPosition >= locSub.Range.Start - locSub.EmbeddedTrimLeft)
				{
					iPosition += locSub.Range.Length + locSub.EmbeddedTrimLeft;
				}
			}
			return iPosition;
		}

		// From here this locution covers only the first sentence. The Range setter throws if its
		// embedded or reported locutions fall outside that range, unless bulk updates are allowed.
		Range	= TextRange.FromStartAndEnd(Range.Start, ContentToTextPosition(infoFirstSentence.Text.Length - 1));
		// This locution now covers only the first sentence.

		// Update the end timestamp according to the length of the first sentence.
		this.EndTime		= this.StartTime + FromMicroseconds(Content.Length * dbMicrosecondsPerChar);

		// This dictionary holds the number of occurrences counted so far of each sentence value.
		var dicSentenceRepetitions = infoOtherSentences.GroupBy(
					si => si.Text).ToDictionary(
						grp => grp.Key,
						grp => grp.Key == infoFirstSentence.Text ? 1 : 0);

		// Snapshot taken before any Adding transition is created, so only the original outgoing
		// transitions are moved to the last sentence. Embedding and reporting ones stay, as their
		// locutions lie within the first sentence, which the Range setter above has ensured.
		List<Transition>	lstOutgoingTransitions	= [.. this.OutgoingTransitions.Where(
										tra => tra.Type != TransitionType.Embedding && tra.Type != TransitionType.Reporting)];
		Locution			lcPreviousSentence		= this;

		#endregion Setup

		#region Split and keep track of each sentence

		while(infoOtherSentences.Any())
		{
			var infoCurrentSentence		= infoOtherSentences.First();
			var iSentenceIndexes		= Eldevia.Basics.DataProcessing.StringProcessor.FindOccurrences(
											strContent, infoCurrentSentence.Text, true)
												.Select(
													i => TextRange.FromStartAndLength(i, infoCurrentSentence.Text.Length)
													)
												.ToList();
			var iAlreadyUsedOccurrences = dicSentenceRepetitions[infoCurrentSentence.Text];

			// The nth repeat of a sentence text takes its nth occurrence. Example: in "A. B. B."
			// the first "B." takes occurrence 0 and the second takes occurrence 1. The range is
			// relative to the content and made a range of the whole text below.
			var trSentenceRange		= iSentenceIndexes[iAlreadyUsedOccurrences];
			trSentenceRange			= TextRange.FromStartAndEnd(
										ContentToTextPosition(trSentenceRange.Start),
										ContentToTextPosition(trSentenceRange.End));

			var lcNewSentence		= Owner.AddNewLocution(
				this.Speaker,
				trSentenceRange);
			// Sentences are timed back to back: each starts where the previous one ends.
			lcNewSentence.StartTime	= lcPreviousSentence.EndTime;
			lcNewSentence.EndTime	= lcNewSentence.StartTime
										+ FromMicroseconds(
											lcNewSentence.Content.Length * dbMicrosecondsPerChar);


			Owner.AddNewTransition(lcPreviousSentence, lcNewSentence).Type = TransitionType.Adding;

			// Any further instances of a sentence must have their occurrence index moved
			// one position, to not overlap the previously split ones.
			dicSentenceRepetitions[infoCurrentSentence.Text]++;


			// Move on to the next together set of sentences, pointing at the previous.
			infoOtherSentences		= infoOtherSentences.Skip(1);
			lcPreviousSentence		= lcNewSentence;		// Required when adding the transition to the next sentence
			// ... and when moving on and replicating outgoing transitions below.
		}

		#endregion Split and keep track of each sentence

		// Move the original outgoing transitions to the last sentence.
		if(sentencesInfo.Count > 1)	// Only if the content was actually split
		{
			// After the loop, lcPreviousSentence is the last sentence created.
			lstOutgoingTransitions.ForEach(tra =>
			{
				// Re-link outgoing transitions to final locution.
				tra.Delete();
				lcPreviousSentence.Owner.AddNewTransition(lcPreviousSentence, tra.FinalLocutions).Type = tra.Type;
			});
		}
	}

	#endregion Split methods

	#endregion Split, join


	#region EmbeddedLocution and ReportedLocution methods


	/// <summary>
	/// Extract an embedded locution from this one.
	/// This locution's content will comprise two parts,
	/// one before and one after the locution that is going to be embedded.
	/// </summary>
	/// <param name="trEmbedded">The new locution will contain
	/// the text in this range, trimmed at the ends.
	/// </param>
	/// <returns>The embedded locution, or null if the provided range is empty.</returns>
	public Locution? ExtractEmbedded(TextRange trEmbedded)
	{
		// Settle for null if the embedded range is empty.
		if (trEmbedded.IsEmpty)
		{
			// Returns before the denotation check, so an empty range never throws, even when
			// denotations exist.
			return null;
		}

		// Ensure there are no denotations anchored to the locutions that would be modified.
		ArgumentationModel.EnsureLocutionHasNoDenotations(this);

		// This is inevitably going to have a subjective component, even more so across languages.
		// We need to know how many microseconds per character the source text lasts in regular discourse.
		// It helps to know how long the whole text is supposed to last in an utterance.
		double? dbMicrosecondsPerChar = (this.Duration?.TotalMilliseconds * 1000) / Content.Length;


		// Convert the range, relative to the locution content,
		// into an absolute range within the whole text.
		trEmbedded				= trEmbedded.RelativeToAbsolute(this.Range);

		// This loop needs to be executed after calculating the trimming of the inner text.
		// It fixes an issue that if the embdedded text is preceded by more embedded
		// words, e.g. "... A says B to C has ...", the embedded text would be "has"
		// for the whole string in "C", but it needs to discount the existing embeddeds,
		// i.e. emb1.Length + emb2.Length.
		// The .OrderBy applies the shift from each preceding embedded locution
		// before the following ones are checked, which helps ensure
		// this code functions as expected.
		foreach (var locEmb in
			this.EmbeddedLocutions.Concat(this.ReportedLocutions).OrderBy(loc => loc.Range.Start))
		{
			string strEmb = locEmb.Content;
			// The Content read for dbMicrosecondsPerChar above has just refreshed
			// EmbeddedTrimLeft, so that read must stay before this loop. The requested range
			// counts characters of Content, where embedded and reported text is cut out, so each such
			// locution whose start minus its trim is not after the requested start adds its length
			// plus trim back. Example: an embedded locution at 110–119 with a trim of 2 and a
			// requested start of 115 (≥ 108) shifts the range by 10 + 2 = 12.
			if (trEmbedded.Start >= locEmb.Range.Start - locEmb.EmbeddedTrimLeft) // Includes consideration of spaces before/after
			{
				trEmbedded = trEmbedded.Shift(locEmb.Range.Length + locEmb.EmbeddedTrimLeft);
			}
		}

		// Trim the inner text, including intermediate whitespace.
		var trEmbeddedTrimmed	= Owner.TextContent.TrimRange(trEmbedded, LanguageUtils.EmbedTrimChars);

		// Create the new embedded locution.
		var locEmbedded	= Owner.AddNewLocution(this.Speaker, trEmbeddedTrimmed);

		// Time ranges.
		locEmbedded.StartTime	= StartTime
									+ FromMicroseconds(
									(trEmbeddedTrimmed.Start - this.Range.Start) * dbMicrosecondsPerChar);
		// Example: with this locution starting at 10 s at text position 100 and a rate of 50,000
		// µs per character, an embedded range starting at 140 starts at 12 s, and 30 characters of
		// content end it at 13.5 s. Start is set first because EndTime must not precede it.
		locEmbedded.EndTime	= locEmbedded.StartTime
									+ FromMicroseconds(
										locEmbedded.Content.Length * dbMicrosecondsPerChar);

		// Now create the transition.
		Owner.AddNewTransition(this, locEmbedded).Type	= TransitionType.Embedding;

		return locEmbedded;
	}


	/// <summary>
	/// An overload of ExtractEmbedded that receives a string instead
	/// of a text range.
	/// This overload finds the first occurrence of the provided string within the
	/// locution's content, throwing a <see cref="SemanticsException"/> when nothing
	/// is found.
	/// </summary>
	/// <param name="strText">The text that will be extracted to create the embedded locution.</param>
	/// <returns>The generated locution.</returns>
	public Locution? ExtractEmbedded(string strText)
	{
		// string.IndexOf(string) compares with the current culture and finds only the first
		// occurrence, and a null strText throws ArgumentNullException. The index is relative to
		// Content, as the range overload expects.
		var iIndex = this.Content.IndexOf(strText);
		if (iIndex == -1)
		{
			throw new SemanticsException(
				"The provided text cannot be found within the locution content.");
		}
		else
		{
			var trEmbedded = TextRange.FromStartAndLength(iIndex, strText.Length);
			return ExtractEmbedded(trEmbedded);
		}
	}

	/// <summary>
	/// Extract a reported locution from this one.
	/// This locution's content will comprise two parts,
	/// one before and one after the locution that is going to be reported.
	/// </summary>
	/// <param name="trReported">The new locution will contain
	/// the text in this range, trimmed at the ends.
	/// </param>
	/// <returns>The reported locution, or null if the provided range is empty.</returns>
	public Locution? ExtractReported(TextRange trReported)
	{
		// Settle for null if the reported range is empty.
		if (trReported.IsEmpty)
		{
			return null;
		}

		// Ensure there are no denotations anchored to the locutions that would be modified.
		ArgumentationModel.EnsureLocutionHasNoDenotations(this);

		// This is inevitably going to have a subjective component, even more so across languages.
		// We need to know how many microseconds per character the source text lasts in regular discourse.
		// It helps to know how long the whole text is supposed to last in an utterance.
		double? dbMicrosecondsPerChar = (this.Duration?.TotalMilliseconds * 1000) / Content.Length;

		// Convert the range, relative to the locution content,
		// into an absolute range within the whole text.
		trReported				= trReported.RelativeToAbsolute(this.Range);

		// Content cuts out the embedded and reported locutions, so the range is shifted past
		// those before it, as in ExtractEmbedded.
		foreach (var locSub in
			this.EmbeddedLocutions.Concat(this.ReportedLocutions).OrderBy(loc => loc.Range.Start))
		{
			if (trReported.Start >= locSub.Range.Start - locSub.EmbeddedTrimLeft)
			{
				trReported = trReported.Shift(locSub.Range.Length + locSub.EmbeddedTrimLeft);
			}
		}

		// No inner text needs to be trimmed in this case.
		var trReportedTrimmed	= Owner.TextContent.TrimRange(trReported, LanguageUtils.ReportTrimChars);

		// Create the new reported locution, attributed to another speaker if there is one.
		var locSpeaker			= Owner.Speakers.Where(
									sp => sp != this.Speaker
									).FirstOrDefault()
									?? this.Speaker;
		// The reported speaker is the first one in Owner.Speakers other than this locution's
		// speaker. When this speaker is the only one, it is used for the reported locution too.
		var locEmbedded	= Owner.AddNewLocution(locSpeaker, trReportedTrimmed);

		// Time ranges.
		locEmbedded.StartTime	= StartTime
									+ FromMicroseconds(
									(trReportedTrimmed.Start - this.Range.Start) * dbMicrosecondsPerChar);
		locEmbedded.EndTime	= locEmbedded.StartTime
									+ FromMicroseconds(
										locEmbedded.Content.Length * dbMicrosecondsPerChar);

		// Now create the transition.
		Owner.AddNewTransition(this, locEmbedded).Type = TransitionType.Reporting;

		return locEmbedded;
	}

	/// <summary>
	/// An overload of ExtractReported that receives a string instead
	/// of a text range.
	/// This overload finds the first occurrence of the provided string within the
	/// locution's content, throwing a <see cref="SemanticsException"/> when nothing
	/// is found.
	/// </summary>
	/// <param name="strText">The text that will be extracted to create the reported locution.</param>
	/// <returns>The generated locution.</returns>
	public Locution? ExtractReported(string strText)
	{
		// Same lookup rules as the embedded overload: current-culture comparison, first occurrence
		// only, with an index relative to Content.
		var iIndex = this.Content.IndexOf(strText);
		if (iIndex == -1)
		{
			throw new SemanticsException(
				"The provided text cannot be found within the locution content.");
		}
		else
		{
			var trEmbedded = TextRange.FromStartAndLength(iIndex, strText.Length);
			return ExtractReported(trEmbedded);
		}
	}

	#endregion EmbeddedLocution and ReportedLocution methods

	#region Denotation-related methods


	/// <summary>
	/// Look within the locution's <see cref="Denotations"/> collection for one
	/// with the provided content, and return null if none is found.
	/// </summary>
	public Denotation?	FindDenotation(string strText)
		=> Denotations.FirstOrDefault(den => den.Content.Equals(strText, StringComparison.OrdinalIgnoreCase));

	/// <summary>
	/// Create a new <see cref="Denotation"/> in this locution's
	/// <see cref="Denotations"/> collection,
	/// using the provided text range
	/// and the <see cref="Concept"/> to associate it with.
	/// </summary>
	/// <param name="tr">The anchoring range of text that the new denotation will relate to.</param>
	/// <param name="conTarget">The ontological concept towards which the new denotation will point.</param>
	/// <returns>The created denotation.</returns>
	/// <exception cref="SemanticsException">Thrown when this logical discourse element has been deleted.</exception>
	/// <exception cref="DP.DataValidationException">Thrown when the text range is outside the valid range for the transcription text range given its surroundings.</exception>
	public Denotation AddNewDenotation(TextRange tr, Concept conTarget)
	{
		EnsureIsNotDeleted();

		// The id comes from the owner, unlike LoadDenotation, which keeps a stored one.
		var den = new Denotation(
			this,
			Owner.GetNewId(),
			tr,
			conTarget);
		Denotations.Add(den);

		// Once a denotation is anchored in the text,
		// the text context can no longer be changed.
		Owner.MakeTextContextReadOnly();

		return den;
	}


	/// <summary>
	/// Create a new <see cref="Denotation"/> in this locution's
	/// <see cref="Denotations"/> collection,
	/// using the provided literal string
	/// and the <see cref="Concept"/> to associate it with.
	/// </summary>
	/// <param name="strContent">The literal text of the new denotation.</param>
	/// <param name="conTarget">The ontological concept towards which the new denotation will point.</param>
	/// <returns>The created denotation.</returns>
	/// <exception cref="SemanticsException">Thrown when this logical discourse element has been deleted.</exception>
	public Denotation AddNewDenotation(string strContent, Concept conTarget)
	{
		EnsureIsNotDeleted();

		var den = new Denotation(
			this,
			Owner.GetNewId(),
			strContent,
			conTarget);
		// Unlike the range overload, this one leaves the text context's read/write state
		// unchanged, since it is given no text range.
		Denotations.Add(den);

		return den;
	}

	/// <summary>
	/// Create a new <see cref="Denotation"/> in this locution's
	/// <see cref="Denotations"/> collection, reusing a preexisting Id,
	/// and using the provided text range
	/// and the <see cref="Concept"/> to associate it with.
	/// </summary>
	/// <param name="iId">The Id that the database had assigned to the Denotation.</param>
	/// <param name="tr">The anchoring range of text that the new denotation will relate to.</param>
	/// <param name="conTarget">The ontological concept towards which the new denotation will point.</param>
	/// <returns>The created denotation.</returns>
	/// <exception cref="DP.DataValidationException">Thrown when the text range is outside the valid range for the transcription text range given its surroundings.</exception>
	internal Denotation LoadDenotation(int iId, TextRange tr, Concept conTarget)
	{
		// Used when loading: keeps the stored id, skips the deleted check, and leaves the text
		// context's read/write state unchanged.
		var den = new Denotation(this, iId, tr, conTarget);
		Denotations.Add(den);
		return den;
	}

	/// <summary>
	/// Delete one of the locution's denotation children.
	/// </summary>
	/// <param name="iId">The ID of the destination denotation that will be deleted.</param>
	/// <exception cref="DP.DataValidationException">Thrown when the provided Id does not exist in <see cref="Denotations"/>.</exception>
	public void DeleteDenotation(int iId)
	{
		Common.Dataset.EnsureIdExists(iId, Denotations);
		// Denotations is indexed by id here, and EnsureIdExists checks that the id exists first.
		Denotations[iId].Delete();
	}

	/// <summary>
	/// Remove all the denotations that belong directly to this locution,
	/// i.e. those anchored in its text content.
	/// </summary>
	/// <exception cref="SemanticsException">Thrown when this logical discourse element has been deleted.</exception>
	public void	DeleteAllDenotations()
	{
		EnsureIsNotDeleted();

		// Snapshot, since each Delete may change Denotations.
		Denotations.ToList().ForEach(den => den.Delete());
	}


	#endregion Denotation-related methods

	#region Derived methods

	/// <summary>
	/// Get the propositions directly expressed by this locution, if any.
	/// </summary>
	public IEnumerable<Proposition>	GetAssociatedPropositions()
		=> OutgoingIllocutionaryForces.Select(ifo => ifo.Content);
	#endregion Derived methods

	#endregion Operations


	#region Private data and methods

	/// <summary>
	/// Find the position where this locution would have to be in the
	/// collection so the indexes of all its items
	/// match the order of the locutions as they appear in the transcription.
	/// </summary>
	internal int	CalculateIndex()
	{
		// Only strictly later starts count, so a locution with the same start never becomes the
		// insertion point.
		var	lc	= Owner.Locutions
					.Where(locFind => locFind.Range.Start > this.Range.Start)
					.MinBy(locFind => locFind.Range.Start);
		int	iIndex;

		if (lc == null)
		{
			// No locution starts later, so this one belongs at the end. That is Count + 1 for a
			// locution not yet in the collection, and Count after the decrement below for one
			// already in it.
			iIndex = Owner.Locutions.Count + 1;
		}
		else
		{
			iIndex = lc.Index;
		}

		// When this locution is already in the collection,
		// its own current position is discounted.
		if (Index > 0 && iIndex > 1 && Index < iIndex)
		{
			// Indexes are 1-based. Example: with five locutions and this one at 2, if the first
			// later-starting one is at 5, the result is 4. Once this one leaves position 2, that
			// locution slides to 4, and this one goes just before it. The iIndex > 1 guard keeps
			// the result at least 1.
			iIndex--;
		}

		return iIndex;
	}


	/// <summary>
	/// Obtain an iterator for all the locutions that are reached, directly or indirectly,
	/// through the outgoing transitions of this one.
	/// </summary>
	private IEnumerable<Locution>	GetSubordinateRangeTree()
	{
		// Walks all outgoing transitions whatever their type, depth-first, yielding each locution
		// before its own subordinates. It is lazy and keeps no visited set, so the transitions
		// must form no cycle or the enumeration never ends.
		foreach (var locSub in OutgoingTransitions.SelectMany(tra => tra.FinalLocutions))
		{
			yield return locSub;
			foreach (var locSubSub in locSub.GetSubordinateRangeTree())
			{
				yield return locSubSub;
			}
		}
	}


	private void	MoveTo
	(
		int	iIndex
	)
	{
		// Positions are 1-based, from 1 to Count.
		if (iIndex < 1 || iIndex > Owner.Locutions.Count)
		{
			throw new SemanticsException($"Index {iIndex} is out of range.");
		}
		Owner.Locutions.MoveElement(Index, iIndex);
	}


	/// <summary>
	/// Convert a possibly missing amount of microseconds into a time span.
	/// </summary>
	private static TimeSpan?	FromMicroseconds(double? dbMicroseconds)
		=> dbMicroseconds.HasValue
			? TimeSpan.FromTicks((long)(dbMicroseconds.Value * 10))
			: null;


	/// <inheritdoc/>
	protected override void
	DeleteImpl()
	{
		DeleteAllDenotations();

		// Deal with relationships in the same order as they were added:
		// First incoming, then outgoing, then references in the collection.

		// If the incoming transition also points at other locutions, only this one is detached from it.
		if (IncomingTransition != null)
		{
			// A transition with several final locutions survives; only this locution is detached
			// from it.
			if(IncomingTransition.FinalLocutions.Count > 1)
			{
				IncomingTransition.RemoveFinalLocution(this);
			}
			else
			{
				IncomingTransition.Delete();
			}
		}

		// Snapshots, since deleting may change the collections being iterated.
		OutgoingTransitions.ToList().ForEach(tra => tra.Delete());
		OutgoingIllocutionaryForces.ToList().ForEach(ifo => ifo.Delete());

		Owner.Locutions.Remove(this);

		// Mirrors AddNewDenotation: the text context becomes writable again once no text range is
		// left in the model.
		if (!Owner.AreThereTextRanges())
		{
			Owner.MakeTextContextReadWrite();	// Unless there is at least one text range in the argmod
		}
	}

	#endregion Private data and methods
}
