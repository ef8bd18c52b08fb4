using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.TeamEngine;
using System.Linq;

/// <summary>
/// Namespace with argumentation-specific, user-independent logic for Logos is
/// </summary>
namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// A locution is the unit of speech. It can be something uttered by a speaker, or the report of what another speaker has said.
/// It can even represent just a single word or phrase
/// </summary>
public class Locution : DiscourseElement
{
    /// <summary>
    /// Outgoing transitions, in the order in which the transitions were created. Usually, the collection contains either none, one or two locutions
    /// </summary>
    public ArgumentationModelElementCollection<Transition> OutgoingTransitions { get; } = new();

    /// <summary>
    /// Illocutionary forces a speaker has enunciated by uttering the corresponding sentence. A locution may be bound to 
    /// zero, one or several propositions in the form of illocutionary forces.
    /// </summary>
    public ArgumentationModelElementCollection<LocutionAnchoredIllocutionaryForce> OutgoingIllocutionaryForces { get; } = new();

    /// <summary>
    /// Denotations contained in the locution
    /// </summary>
    public ArgumentationModelElementCollection<Denotation> Denotations { get; } = new();

    /// <summary>
    /// A range that may contain the text content of a locution. If there is no text context associated to the discourse with which a locution 
    /// is associated then the text range is empty
    /// </summary>
    private TextRange m_tr;

    /// <summary>
    /// Auxiliary data used to store the number of characters trimmed from the left of the string taken from the text content
    /// that returns through the Content property
    /// </summary>
    private int EmbeddedTrimLeft = -1;

    /// <summary>
    /// Starting time, or <c>null</c> if it is unknown
    /// </summary>
    private TimeSpan? m_tsStart;

    /// <summary>
    /// Ending time, or <c>null</c> if it is unknown
    /// </summary>
    private TimeSpan? m_tsEnd;

    /// <summary>
    /// The speaker associated to this locution
    /// </summary>
    private Speaker m_sp;

    /// <summary>
    /// If the locution is a reported locution or an embedded one, the transition that is reporting or containing this one.
    /// Otherwise the value is nul.
    /// </summary>
    private Transition m_traIncoming;

    /// <summary>
    /// Creates a new locution from scratch, that is, not loaded from the database
    /// </summary>
    /// <param name="amOwner">Argumentation model that owns this locution</param>
    /// <param name="iId">Key</param>
    /// <param name="sp">Speaker</param>
    /// <param name="tr">Text range</param>
    internal Locution(ArgumentationModel amOwner, int iId, Speaker sp, TextRange tr) : base(amOwner, iId)
    {
        Speaker = sp;
        Range = tr; // sets the position of the new locution as per the start of the text range
    }

    /// <summary>
    /// Returns a string representing this locution
    /// </summary>
    /// <returns>String representing this locution</returns>
    public override string ToString() => $"{GetType().Name} [{Key}] {Index}. {SimpleText}{(IsDeleted ? " (deleted)" : string.Empty)}";

    /// <summary>
    /// Position of this locution
    /// </summary>
    public override int Index => Owner.Locutions.GetIndexOf(this); // the positions are always up to date

    /// <summary>
    /// Text range
    /// </summary>
    public TextRange Range
    {
        get => m_tr;
        set
        {
            // Apply validations

            if (Denotations.Count > 0)
            {
                throw new DataValidationException("The locution content cannot be changed because it has associated denotations.");
            }

            // The new range is validated against the dataset

            Validation.ValidatePropertyTextRange(nameof(Range), value, false, Owner.TextContent);

            // The new range should be valid (namely, able to contain) any embedded or reported locution

            TextRange trSubordinates = TextRange.FromUnion(EmbeddedLocutions.Concat(ReportedLocutions).Select(loc => loc.Range));

            // Subordinate ranges are absolute, so every embedded or reported locution must stay
            // fully inside this range; an empty union means there is nothing to protect.
            if (!trSubordinates.IsEmpty && !value.Includes(trSubordinates))
            {
                throw new DataValidationException("The range is too narrow for this locution's embedded or reported locutions.");
            }

            // If the locution is not a locution that is an incoming transitional locution in an embedding or a reporting, 
            // the new range shouldn't be wider than that of its initial one

            if (((IncomingTransition?.Type == TransitionType.Embedding) || (IncomingTransition?.Type == TransitionType.Reporting)) &&
                !IncomingTransition.InitialLocution.Range.Includes(value))
            {
                throw new DataValidationException("The range is too wide, because this locution is embedded in, or reported from, another one.");
            }

            // Finally, assign the value

            m_tr = value;

            // ... and, if necessary, the index gets updated so that we preserve chronological order

            if (Index > 0)
            {
                // CalculateIndex reports the slot this locution should take once it is taken out
                // of its current position, so MoveTo receives a valid 1-based target.
                int iNewIndex = CalculateIndex();

                if (iNewIndex != Index)
                {
                    MoveTo(iNewIndex);
                }
            }
        }
    }

    /// <summary>
    /// Textual content of a locution, obtained from the text content of the discourse itself according to its text range. It covers from <see cref="Range"/>.<see cref="TextRange.Start"/>
    /// to <see cref="Range"/>.<see cref="TextRange.End"/>. If the locution has embedded locutions, their range is taken out, thus providing 
    /// a more accurate reading of the text without repetitions
    /// </summary>
    public string Content
    {
        get
        {
            string strText = Owner.TextContent.GetTextFromRange(Range);

            // Preprocess text to return the direct content of the locution, excluding portions covered with the ranges of embedded locutions

            foreach (Locution locEmbedded in EmbeddedLocutions.OrderByDescending(loc => loc.Range.End))
            {
                if (Range.Includes(locEmbedded.Range)) // it should be
                {
                    // Calculate the range that encompasses this embedded locution, and any other one that may be embedded within

                    TextRange tr = TextRange.FromUnion(locEmbedded.ToSingletonList().Concat(locEmbedded.GetSubordinateRangeTree()).Select(loc => loc.Range));

                    // Normalize the range of the embedded locution to be relative to the range of this one

                    tr = tr.AbsoluteToRelative(Range);

                    // Calculate the substrings that are not part of the embedded portion

                    string strLeft = strText.Left(tr.Start);
                    (strLeft, int iTrimLeft) = strLeft.TrimEmbeddedEnd();
                    // The number of separator characters trimmed before the embedded portion is
                    // stored on the embedded locution. ExtractEmbedded later uses it to map
                    // positions in Content back to the text. It keeps -1 until this getter has
                    // run.
                    locEmbedded.EmbeddedTrimLeft = iTrimLeft;

                    // Range ends are inclusive, so the right part starts at End + 1. When the
                    // embedded portion reaches the end of the text, the right part is empty.
                    string strRight = tr.End + 1 > strText.Length ? string.Empty : strText[(tr.End + 1)..];
                    strRight = strRight.TrimEmbeddedStart().Item1;

                    // Join the string's left and right parts, and assign the result to the variable that will be used for presentation purposes

                    strText = (strLeft + " " + strRight).Trim();
                }
            }

            return strText;
        }
    }

    /// <summary>
    /// Starting time, or <c>null</c> if it is unknown
    /// </summary>
    public override TimeSpan? StartTime
    {
        get => m_tsStart;
        set
        {
            if (value.HasValue)
            {
                // A known end time caps the start; otherwise only non-negativity applies.
                PropertyValidator.ValidatePropertyTimeSpan("StartTime", value.Value, TimeSpan.Zero, EndTime ?? TimeSpan.MaxValue);
            }

            m_tsStart = value;
        }
    }

    /// <summary>
    /// Ending time, or <c>null</c> if it is unknown
    /// </summary>
    public override TimeSpan? EndTime
    {
        get => m_tsEnd;
        set
        {
            if (value.HasValue)
            {
                // A known start time is the lower bound for the end.
                PropertyValidator.ValidatePropertyTimeSpan("EndTime", value.Value, StartTime ?? TimeSpan.Zero, TimeSpan.MaxValue);
            }

            m_tsEnd = value;
        }
    }

    /// <summary>
    /// Counts how many "words" (word-forming characters) has the utterance, and divides by the length of the period in seconds. The result tells about the
    /// speed of speech, but, for more accuraccy, administrative texts and text in quotation marks should be removed. Then,
    /// the "formula" expressed in words per second presents low variance from one locution to another in general, and it could
    /// be used to estimate timing characteristics during the analysis process
    /// </summary>
    public double? UtteranceSpeed
    {
        get
        {
            if (Duration is null)
            {
                return null;
            }
            else
            {
                // Word-forming characters per second. A zero duration makes this a double division
                // by zero.
                return TextParser.CountWordFormingCharacters(Content) / Duration.Value.TotalSeconds;
            }
        }
    }

    /// <summary>
    /// For internal purposes, locutions are sorted chronologically
    /// </summary>
    public override string SortKey => Index.ToString("D10");

    /// <summary>
    /// Kind of model element
    /// </summary>
    public override ArgumentationModelElementKind ElementKind => ArgumentationModelElementKind.Locution;

    /// <summary>
    /// Prefix characters that go before the numeric key within the string representation of a locution
    /// </summary>
    public override string TypePrefix => "LO";

    /// <summary>
    /// Gets the text of this item in its simplest form
    /// </summary>
    public override string SimpleText => Content;

    /// <summary>
    /// If there is a locution that precedes this one, whatever its kind, returns it. Otherwise, <c>null</c>
    /// </summary>
    public Locution Previous
    {
        get
        {
            int iIndex = Index;

            // Indexes are 1-based, so index 1 has no predecessor.
            if (iIndex > 1)
            {
                return Owner.Locutions.GetByIndex(iIndex - 1);
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// If there is a locution that follows this one, whatever its kind, returns it. Otherwise, <c>null</c>
    /// </summary>
    public Locution Next
    {
        get
        {
            int iIndex = Index;

            // The last index equals Count, so it has no successor.
            if (iIndex < Owner.Locutions.Count)
            {
                return Owner.Locutions.GetByIndex(iIndex + 1);
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Returns the collection of locutions embedded in this one, empty if there are no embeddings
    /// </summary>
    public IEnumerable<Locution> EmbeddedLocutions => OutgoingTransitions.Where(tra => tra.Type == TransitionType.Embedding).SelectMany(tra => tra.FinalLocutions);

    /// <summary>
    /// Returns the collection of locutions reported in this one, empty if there are no reports
    /// </summary>
    public IEnumerable<Locution> ReportedLocutions => OutgoingTransitions.Where(tra => tra.Type == TransitionType.Reporting).SelectMany(tra => tra.FinalLocutions);

    /// <summary>
    /// Speaker that utters this locution
    /// </summary>
    public Speaker Speaker
    {
        get => m_sp;
        set
        {
            // Validate

            Validation.ValidatePropertyItem(nameof(Speaker), value, false, Owner.Speakers);

            // Assign the new value so that it can bo obtained later on

            m_sp = value;
        }
    }

    /// <summary>
    /// If the locution is a reported locution or an embedded one, the transition that is reporting or containing this one.
    /// Otherwise the value is null value.
    /// </summary>
    public Transition IncomingTransition
    {
        get => m_traIncoming;
        internal set
        {
            // Validate

            Validation.ValidatePropertyItem(nameof(IncomingTransition), value, true, Owner.Transitions);

            // Assign

            m_traIncoming = value;
        }
    }

    /// <summary>
    /// Generalized list of illocutionary forces associated to this discourse element
    /// </summary>
    public override ArgumentationModelElementCollection<IllocutionaryForce> OutgoingAbstractIllocutionaryForces => new(OutgoingIllocutionaryForces);

    /// <summary>
    /// Before returning the result of the base class, checks if the property with the text involves the content of the locution
    /// </summary>
    /// <param name="strText">Text to be searched for</param>
    /// <param name="bIncludeAllProperties">If <c>true</c> then all properties are to be checked. Otherwise, only the most characteristic properties are to be included. For example, in the base
    /// class, if the item is deleted, this property should be checked</param>
    /// <param name="bIncludeRelatedItems">If <c>true</c>, then related items are included, and their own properties are checked; otherwise, only the properties of this item are checked (still
    /// doing or not all of them, but depending on the other parameter</param>
    public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems) => base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || Content.Contains(strText, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Returns all the propositions that are associated with this locution
    /// </summary>
    /// <returns>Associated propositions</returns>
    public IEnumerable<Proposition> GetAssociatedPropositions() => OutgoingIllocutionaryForces.Select(ifo => ifo.Content);

    /// <summary>
    /// Joins the locution with the next one in a single one, removing delimiters in between. The result can be an embedding, a reporting 
    /// or locutions without identifier. Locutions with denotations cannot be merged
    /// </summary>
    public void JoinWithNext()
    {
        // The last locution has no successor to join.
        Locution locNext = Next ?? throw new SemanticsException("This locution is the last one.");

        Owner.EnsureLocutionHasNoDenotations(this);
        Owner.EnsureLocutionHasNoDenotations(locNext);

        // Calculate the range

        Range = TextRange.FromUnion(Range, locNext.Range);

        // Change the ending time

        EndTime = locNext.EndTime;

        // Transfer outgoing links

        foreach (Transition tra in locNext.OutgoingTransitions.ToList())
        {
            tra.Delete();
            Owner.AddNewTransition(this, tra.FinalLocutions).Type = tra.Type;
        }

        // Delete next locution

        locNext.Delete();
    }

    /// <summary>
    /// Joins this locution with the previous one in a single one
    /// </summary>
    public void JoinWithPrevious() => (Previous ?? throw new SemanticsException("This locution is the first one.")).JoinWithNext();

    /// <summary>
    /// Splits a locution into two. One follows the other
    /// </summary>
    /// <param name="iPosition">Position of the textual split</param>
    /// <returns>Second locution after splitting, or <c>null</c> in case splitting does not apply</returns>
    public Locution Split(int iPosition)
    {
        Owner.EnsureLocutionHasNoDenotations(this);

        // The ratio must be taken from the range before it is shortened. For example, splitting at
        // 30 in a 120-character range gives 0.25, so with a duration of 8 s the first part ends 2
        // s after its start.
        double dSplitRatio = iPosition / (double)Range.Length;
        var ranges = Range.Split(iPosition);
        // Whitespace around the cut is trimmed from both halves. If either half ends up empty,
        // nothing is changed and null is returned.
        TextRange r1 = Owner.TextContent.TrimRangeEnd(ranges.Item1), r2 = Owner.TextContent.TrimRangeStart(ranges.Item2);

        if (r1.IsEmpty || r2.IsEmpty)
        {
            return null;
        }

        // Change the range of the locution to the first part of the split; an exception can be raised

        TimeSpan? tsEndTime = EndTime;

        Range = r1;

        // Nullable arithmetic makes EndTime null whenever StartTime or Duration is unknown.
        EndTime = StartTime + Duration * dSplitRatio;

        // Create a new locution as the second part of the split

        Locution locNew = Owner.AddNewLocution(Speaker, r2);
        // The start is set before the end because the EndTime validator uses StartTime as its
        // lower bound.
        locNew.StartTime = EndTime;
        locNew.EndTime = tsEndTime;

        // Transfer outgoing links

        foreach (Transition tra in OutgoingTransitions.ToList())
        {
            tra.Delete();
            Owner.AddNewTransition(locNew, tra.FinalLocutions).Type = tra.Type;
        }

        // The Adding link is created after the transfer so that it is not itself moved.
        Owner.AddNewTransition(this, locNew).Type = TransitionType.Adding;

        return locNew;
    }

    /// <summary>
    /// Progresive dissection process into sentences according to source text punctuation marks. Then, a sequence of locutions
    /// joined with "Adding" transitions is created. Locutions with denotations cannot be split at all
    /// </summary>
    public void SplitInSentences()
    {
        // Apply validations

        Owner.EnsureLocutionHasNoDenotations(this);

        // Sentences are detected on the displayed content, so embedded portions do not take part
        // in the split.
        TextParser tp = new(Content, Owner.TextContent.Language);

        tp.ParseText();

        IReadOnlyList<SentenceInfo> lstSentencesInfo = tp.SentenceInfos;
        // Content is expected to yield at least one sentence; ElementAt(0) throws otherwise.
        SentenceInfo si1 = lstSentencesInfo.ElementAt(0);
        IEnumerable<SentenceInfo> enumSi = lstSentencesInfo.Skip(1); // to remove sentences consecutively
        string strText = Content;
        // The microseconds-per-character rate is fixed here, before the range shrinks, and is
        // shared by all sentence locutions.
        double? dMicrosecondsPerCharacter = Duration?.TotalMicroseconds / Content.Length;

        // Offsets in Content skip the embedded portions, so each embedded locution starting (less
        // its trim) not after an offset adds its length and trim back, as in ExtractEmbedded
        int ContentToTextPosition(int iOffset)
        {
            int iPosition = Range.Start + iOffset;

            foreach (Locution locEmbedded in EmbeddedLocutions.OrderBy(loc => loc.Range.Start))
            {
                if (iPosition >= locEmbedded.Range.Start - locEmbedded.EmbeddedTrimLeft)
                {
                    iPosition += locEmbedded.Range.Length + locEmbedded.EmbeddedTrimLeft;
                }
            }

            return iPosition;
        }

        // The first locution after splitting is this one, and contains the first sentence. Start arranging data for search later on
        TextRange tr = Range;
        // This locution keeps only the first sentence. The start is kept, so Range.Start stays a
        // valid base for the offsets below.
        Range = TextRange.FromStartAndEnd(tr.Start, ContentToTextPosition(si1.Text.Length - 1));

        EndTime = dMicrosecondsPerCharacter.HasValue ? StartTime + TimeSpan.FromMicroseconds(Content.Length * dMicrosecondsPerCharacter.Value) : null;

        // One counter per distinct sentence text lets repeated sentences map to their successive
        // occurrences instead of all mapping to the first.
        Dictionary<string, int> dctText2OccurrenceAfterNextMatch = enumSi.GroupBy(si => si.Text).ToDictionary(grp => grp.Key, grp => grp.Key == si1.Text ? 1 : 0);

        // Memorize outgoing transitions; embedding and reporting ones stay, as the Range setter
        // above has kept their locutions within the first sentence

        List<Transition> lstOutgoingTransitions = OutgoingTransitions.Where(tra => tra.Type != TransitionType.Embedding && tra.Type != TransitionType.Reporting).ToList();

        // Start the slicing process

        Locution locPrevious = this;

        while (enumSi.Any())
        {
            SentenceInfo si = enumSi.First();
            // Occurrences are searched in the original content snapshot, not in the shrinking
            // Content.
            List<TextRange> lstOccurrenceRanges = strText.FindOccurrences(si.Text, true).Select(i => TextRange.FromStartAndLength(i, si.Text.Length)).ToList();
            TextRange trSelectedOccurrence = lstOccurrenceRanges[dctText2OccurrenceAfterNextMatch[si.Text]];

            // The occurrence range is relative to the original content and is made absolute by
            // adding the unchanged start and the embedded portions before each end.
            trSelectedOccurrence = TextRange.FromStartAndEnd(ContentToTextPosition(trSelectedOccurrence.Start), ContentToTextPosition(trSelectedOccurrence.End));

            Locution loc = Owner.AddNewLocution(Speaker, trSelectedOccurrence);
            // Each sentence starts when the previous one ends, so the timings tile the original
            // period.
            loc.StartTime = locPrevious.EndTime;
            loc.EndTime = dMicrosecondsPerCharacter.HasValue ? loc.StartTime + TimeSpan.FromMicroseconds(loc.Content.Length * dMicrosecondsPerCharacter.Value) : null;

            Owner.AddNewTransition(locPrevious, loc).Type = TransitionType.Adding;

            dctText2OccurrenceAfterNextMatch[si.Text]++;
            enumSi = enumSi.Skip(1);
            locPrevious = loc;
        }

        // Transfer outgoing links

        if (lstSentencesInfo.Count > 1) // only when the original text consisted of more than one sentence are the transitions moved to the last locution
        {
            foreach (Transition tra in lstOutgoingTransitions)
            {
                tra.Delete();
                locPrevious.Owner.AddNewTransition(locPrevious, tra.FinalLocutions).Type = tra.Type;
            }
        }
    }

    /// <summary>
    /// Splits the locution in two, and types it as embedding. This method can generate dangling embeddings. Locutions with denotations cannot 
    /// be extracted as embedded locutions
    /// </summary>
    /// <param name="trEmbedded">Range containing the text reported by the speaker</param>
    /// <returns>New locution with the embedded text</returns>
    public Locution ExtractEmbedded(TextRange trEmbedded)
    {
        // This implementation assumes that the ending period, if any, corresponds to the sentence where the embedding occurs

        if (trEmbedded.IsEmpty)
        {
            return null;
        }

        Owner.EnsureLocutionHasNoDenotations(this);

        // The rate is taken before any change, from the whole displayed content. For example, 10 s
        // over 200 characters gives 50,000 µs per character. A null Duration makes every derived
        // time null.
        double? dMicrosecondsPerCharacter = Duration?.TotalMicroseconds / Content.Length;

        trEmbedded = trEmbedded.RelativeToAbsolute(Range); // convert the range into an absolute one

        // Adapt the range in case there are preexisting embedded locutions outside the range of the new one

        foreach (Locution loc in EmbeddedLocutions.OrderBy(loc => loc.Range.Start))
        {
            string strEmbeddedContent = loc.Content;

            // EmbeddedTrimLeft is only meaningful after this locution's Content has been read. The
            // Content read of the loop variable does not refresh it.
            if (trEmbedded.Start >= loc.Range.Start - loc.EmbeddedTrimLeft)
            {
                trEmbedded = trEmbedded.Shift(loc.Range.Length + loc.EmbeddedTrimLeft);
            }
        }

        // Trim the range to avoid trailing quote characters

        TextRange trEmbeddedNew = Owner.TextContent.TrimRange(trEmbedded, LanguageUtils.EmbedTrimChars);

        Locution locNew = Owner.AddNewLocution(Speaker, trEmbeddedNew);
        // The start time is offset by the characters between this locution's start and the
        // embedded text, at the same per-character rate.
        locNew.StartTime = dMicrosecondsPerCharacter.HasValue ? StartTime + TimeSpan.FromMicroseconds((trEmbeddedNew.Start - Range.Start) * dMicrosecondsPerCharacter.Value) : null;
        locNew.EndTime = dMicrosecondsPerCharacter.HasValue ? locNew.StartTime + TimeSpan.FromMicroseconds(locNew.Content.Length * dMicrosecondsPerCharacter.Value) : null;

        Owner.AddNewTransition(this, locNew).Type = TransitionType.Embedding;

        return locNew;
    }

    /// <summary>
    /// Like <see cref="ExtractEmbedded(TextRange)"/> but the range is not provided explicitly. The text that indicates where the range begins and where it ends
    /// is (the first instance of) an arbitrary string of characters
    /// </summary>
    public Locution ExtractEmbedded(string strText)
    {
        // The position found is relative to Content, which is what the range overload expects.
        int i = Content.IndexOf(strText);

        if (i == -1)
        {
            throw new SemanticsException("The provided text cannot be found within the locution content.");
        }

        TextRange tr = TextRange.FromStartAndLength(i, strText.Length);

        return ExtractEmbedded(tr);
    }

    /// <summary>
    /// Does the same that embedding extraction, but in this case, for reporting. Notice that it does not identify the reporting speaker. 
    /// </summary>
    /// <param name="trReported">Range of the text that contains the reported discourse</param>
    /// <returns>Locution created as a result of reporting (the second one)</returns>
    public Locution ExtractReported(TextRange trReported)
    {
        // Implementation assumes that the new opening indicating speaker and verb are included at the beginning of the new locution by default. As
        // regards to the final period (if any) belongs to the text reporting someone's speech, and it is not discriminated
        if (trReported.IsEmpty)
        {
            return null;
        }

        Owner.EnsureLocutionHasNoDenotations(this);

        double? dMicrosecondsPerCharacter = Duration?.TotalMicroseconds / Content.Length;

        trReported = trReported.RelativeToAbsolute(Range); // convert the range into an absolute one

        foreach (Locution loc in EmbeddedLocutions.OrderBy(loc => loc.Range.Start))
        {
            if (trReported.Start >= loc.Range.Start - loc.EmbeddedTrimLeft)
            {
                trReported = trReported.Shift(loc.Range.Length + loc.EmbeddedTrimLeft);
            }
        }

        // Reporting uses its own trim set, distinct from the one used for embedding.
        trReported = Owner.TextContent.TrimRange(trReported, LanguageUtils.ReportTrimChars);

        // The reported text is given to the first speaker other than the current one. With only
        // one speaker, the same speaker is kept.
        Speaker spNewSpeaker = Owner.Speakers.Where(sp => sp != Speaker).FirstOrDefault(); // the assumption is that the old speaker is now silent
        
        if (spNewSpeaker is null)
        {
            spNewSpeaker = Speaker;
        }

        Locution locNew = Owner.AddNewLocution(spNewSpeaker, trReported);
        locNew.StartTime = dMicrosecondsPerCharacter.HasValue ? StartTime + TimeSpan.FromMicroseconds((trReported.Start - Range.Start) * dMicrosecondsPerCharacter.Value) : null;
        locNew.EndTime = dMicrosecondsPerCharacter.HasValue ? locNew.StartTime + TimeSpan.FromMicroseconds(locNew.Content.Length * dMicrosecondsPerCharacter.Value) : null;

        Owner.AddNewTransition(this, locNew).Type = TransitionType.Reporting;

        return locNew;
    }

    /// <summary>
    /// Like <see cref="ExtractReported(TextRange)"/> but the range is defined by a string of characters
    /// </summary>
    public Locution ExtractReported(string strText)
    {
        // The position found is relative to Content, as the range overload expects.
        int i = Content.IndexOf(strText);

        if (i == -1)
        {
            throw new SemanticsException("The provided text cannot be found within the locution content.");
        }

        TextRange tr = TextRange.FromStartAndLength(i, strText.Length);

        return ExtractReported(tr);
    }

    /// <summary>
    /// Finds a denotation based on the needle string
    /// </summary>
    /// <param name="strText">Needle string to search for</param>
    /// <returns>Denotation found, or <c>null</c> if it could not be found</returns>
    public Denotation FindDenotation(string strText) => Denotations.FirstOrDefault(den => den.Content.Equals(strText, StringComparison.OrdinalIgnoreCase));

    /// <summary>
    /// Returns a new denotation object based on a range within the text content of the locution, and to a concept. The new denotation is returned
    /// </summary>
    /// <param name="tr">Text range</param>
    /// <param name="conTarget">Target concept</param>
    /// <returns>Resulting denotation object</returns>
    public Denotation AddNewDenotation(TextRange tr, Concept conTarget)
    {
        EnsureIsNotDeleted();
        Denotation den = new(this, Owner.GetNewId(), tr, conTarget);
        Denotations.Add(den);
        // Once a denotation is anchored to a text range, the shared text content is locked.
        // DeleteImpl unlocks it when no text ranges remain.
        Owner.MakeTextContextReadOnly();
        return den;
    }

    /// <summary>
    /// Non-contextual denotation. It only has a string representation an a target concept
    /// </summary>
    /// <param name="strContent">Content of the string that represents the denotation</param>
    /// <param name="conTarget">Target concept</param>
    /// <returns>Resulting denotation object</returns>
    public Denotation AddNewDenotation(string strContent, Concept conTarget)
    {
        EnsureIsNotDeleted();
        // A string-based denotation has no range, so the text context is left as it is.
        Denotation den = new(this, Owner.GetNewId(), strContent, conTarget);
        Denotations.Add(den);
        return den;
    }

    /// <summary>
    /// Private factory method that is utilized at load time. It does not create any change record, nor assign an owner, nor updates
    /// any collections, nor even adds it to an owned collection. It only is used in connection with the loader objects
    /// </summary>
    /// <returns>Externally loaded denotation</returns>
    internal Denotation LoadDenotation(int iId, TextRange tr, Concept conTarget)
    {
        // The load path adds the denotation without checking whether the locution is deleted and
        // without locking the text context.
        Denotation den = new(this, iId, tr, conTarget);
        Denotations.Add(den);
        return den;
    }

    /// <summary>
    /// Deletes a denotation within the locution
    /// </summary>
    /// <param name="iId">Id of the denotation to delete</param>
    public void DeleteDenotation(int iId)
    {
        Dataset.EnsureIdExists(iId, Denotations);
        Denotations[iId].Delete();
    }

    /// <summary>
    /// Deletes all the denotations contained within the locution
    /// </summary>
    public void DeleteAllDenotations()
    {
        EnsureIsNotDeleted();
        // A snapshot is taken because each deletion changes Denotations.
        Denotations.ToList().ForEach(den => den.Delete());
    }

    /// <summary>
    /// Finds out what would be the chronological order of this locution as of its current position in the dataset according
    /// to its start mark in the text. If there is no text, this index is not used at all, because it does not have any value.
    /// This value is calculated when a locution is moved to update the corresponding index, but does not update the index itself
    /// </summary>
    /// <returns>Ordinal position of this locution</returns>
    internal int CalculateIndex()
    {
        // The nearest locution that starts after this one decides the position. When none exists,
        // the locution belongs at the end.
        Locution locNext = Owner.Locutions.Where(locFind => locFind.Range.Start > Range.Start).MinBy(locFind => locFind.Range.Start);
        int iResult = locNext == null ? Owner.Locutions.Count + 1 : locNext.Index;

        // While this locution is still in the collection, it counts itself, so every later index
        // drops by one once it is moved. For example, if this one is at 2 and the next starter is
        // at 5, the target is 4. With no successor, Count + 1 becomes Count, which is the last
        // slot.
        if ((Index > 0) && (iResult > Index))
        {
            iResult--;
        }

        return iResult;
    }

    /// <summary>
    /// Enumerates the tree of locutions that are subordinate of this one. The jurisdiction of a locution starts from the transitions
    /// in which this locution acts as an initial locution, thus incorporating their final locutions, and the final locutions of
    /// transitions in which they are final, until all transitions are exhausted
    /// </summary>
    /// <returns>All the subordinate locutions, recursively</returns>
    private IEnumerable<Locution> GetSubordinateRangeTree()
    {
        // The walk follows all outgoing transitions of every kind, depth first, yielding each
        // child before its own subtree.
        foreach (Locution locSub in OutgoingTransitions.SelectMany(tra => tra.FinalLocutions))
        {
            yield return locSub;

            foreach (Locution loc in locSub.GetSubordinateRangeTree())
            {
                yield return loc;
            }
        }
    }

    /// <summary>
    /// Moves this locution to a new index value
    /// </summary>
    /// <param name="iIndex">Target index</param>
    private void MoveTo(int iIndex)
    {
        // Targets are 1-based and must fall within the current collection.
        if ((iIndex < 1) || (iIndex > Owner.Locutions.Count))
        {
            throw new SemanticsException($"Index {iIndex} is out of range.");
        }

        Owner.Locutions.MoveElement(Index, iIndex);
    }

    /// <summary>
    /// Deletes the locution
    /// </summary>
    protected override void DeleteImpl()
    {
        // First of all, remove any denotations

        DeleteAllDenotations();

        // For a transitional locution that is part of a transition

        if (IncomingTransition is not null)
        {
            // A transition with several targets only loses this one; a transition whose single
            // target is this locution is removed entirely.
            if (IncomingTransition.FinalLocutions.Count > 1)
            {
                IncomingTransition.RemoveFinalLocution(this);
            }
            else
            {
                IncomingTransition.Delete(); // can do without the plural-oriented version
            }
        }

        // The outgoing transitions are removed

        OutgoingTransitions.ToList().ForEach(tra => tra.Delete());

        OutgoingIllocutionaryForces.ToList().ForEach(ifo => ifo.Delete());

        // Remove this locution from the collection where it was contained

        Owner.Locutions.Remove(this);

        // Once the last text range disappears, the text context may be edited again.
        if (!Owner.AreThereTextRanges())
        {
            Owner.MakeTextContextReadWrite();
        }
    }
}
