/*
 * Splits a discourse's locutions into fixed-size blocks of counted units (locutions, words or
 * word-forming characters) and measures how much each speaker takes part, both per block and
 * overall. Locutions are laid end to end on one axis of units, and the blocks cut that axis into
 * runs of UnitBlockLength units. Analyse builds the blocks, locution positions, per-speaker
 * figures and per-block figures, in that order, because each step reads the previous one's
 * results. Changing UnitType or UnitBlockLength discards all results, so they have to be computed
 * again.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation;

public class ParticipationByUnitAnalyser
		: DatasetAnalyser<ArgumentationModel>
	{
	#region Fields

	/// <summary>
	/// Chooses what one unit is; GetTotalLength and GetLength both switch on it, so every position
	/// and length depends on it.
	/// </summary>
	private ParticipationUnitType m_putUnitType;
	private int m_iUnitBlockLength;
	private List<UnitBlock> m_ubs;
	private BlockResults? m_brComplete;
	private Dictionary<Locution, LocutionDetails> m_dicLocutionDetails;
	/// <summary>
	/// Keyed by block, each entry pairs the block's totals with one result per speaker;
	/// CleanUpResults sets it to an empty dictionary, so it is not null once constructed.
	/// </summary>
	private Dictionary<UnitBlock, (BlockResults BlockResults, IReadOnlyDictionary<Speaker, SpeakerResultsByUnit> SpeakerResults)>? m_dicSpeakerParticipation;

	#endregion
	#region Construction

	/// <summary>
	/// Defaults are locution units in blocks of 5; both setters reset the results before Prepare
	/// runs.
	/// </summary>
	public ParticipationByUnitAnalyser (ArgumentationModel arm)
			: base (arm)
		{
		UnitType = ParticipationUnitType.Locutions;
		UnitBlockLength = 5;
		Prepare();
		}

	#endregion
	#region Analyser implementation

	public ParticipationUnitType UnitType
		{
		get { return m_putUnitType; }
		set
			{
			m_putUnitType = value;
			CleanUpResults();
			}
		}

	public int UnitBlockLength
		{
		get { return m_iUnitBlockLength; }
		set
			{
			m_iUnitBlockLength = value;
			CleanUpResults();
			}
		}

	public IEnumerable<UnitBlock> UnitBlocks =>
		m_ubs;

	public BlockResults? OverallResults =>
		m_brComplete;

	public IReadOnlyDictionary<Locution, LocutionDetails> LocutionDetails =>
		m_dicLocutionDetails;

	public IReadOnlyDictionary<UnitBlock, (BlockResults BlockResults,
			IReadOnlyDictionary<Speaker, SpeakerResultsByUnit> SpeakerResults)>?
			SpeakerParticipation =>
		m_dicSpeakerParticipation;

	#endregion
	#region Other methods

	/// <summary>
	/// Emits one tab-separated row for each block and speaker pair, grouped by block. Until Analyse
	/// has filled the results, the dictionary is empty and no data rows are added.
	/// </summary>
	public string ComposeSpeakerParticipationTable (int iDecimalDigits = 2)
		{
		TextTableBuilder ttb = new ("\t");

		ttb.AddColumns (["Speaker Key", "Speaker Name"]);
		ttb.AddColumns (["Unit Block Number", "Unit Block Start", "Unit Block End", "Unit Block Length"]);
		ttb.AddColumns (["Speaking Length", "Speaking Length Relative"]);
		ttb.AddColumns (["Average Utterance Speed"]);
		ttb.AddColumns (["Locution Count", "Locution Count Relative"]);

		foreach (var ubkvp in m_dicSpeakerParticipation!)
			{
			foreach (var kvpSprSrbu in ubkvp.Value.SpeakerResults)
				{
				ttb.BeginRow();

				ttb.AddRowItems (kvpSprSrbu.Key.Key, kvpSprSrbu.Key.Name);

				ttb.AddRowItems (DataConversion.Int32ToText(ubkvp.Key.Number),
						DataConversion.Int32ToText(ubkvp.Key.Start), 
						DataConversion.Int32ToText(ubkvp.Key.End), 
						DataConversion.Int32ToText(ubkvp.Key.Length)
						);

				ttb.AddRowItems(DataConversion.Int32ToText(kvpSprSrbu.Value.SpeakingLength),
						DataConversion.DoubleToText(kvpSprSrbu.Value.SpeakingLengthRelative, iDecimalDigits));

				ttb.AddRowItems(DataConversion.DoubleToText(kvpSprSrbu.Value.AverageUtteranceSpeed, iDecimalDigits));

				ttb.AddRowItems(DataConversion.Int32ToTextCount(kvpSprSrbu.Value.LocutionCount),
						DataConversion.DoubleToText(kvpSprSrbu.Value.LocutionCountRelative, iDecimalDigits));

				ttb.EndRow();
				}
			}

		return ttb.Text;
		}

	#endregion
	#region Helper methods

	/// <summary>
	/// Replaces every result container with a new empty one instead of clearing it, so collections
	/// handed out earlier through the properties keep their old contents.
	/// </summary>
	protected override void CleanUpResults()
		{
		base.CleanUpResults();

		m_ubs = new List<UnitBlock>();
		m_brComplete = null;
		m_dicLocutionDetails = new Dictionary<Locution, LocutionDetails>();
		m_dicSpeakerParticipation = new Dictionary<UnitBlock, (BlockResults BlockResults,
				IReadOnlyDictionary<Speaker, SpeakerResultsByUnit> SpeakerResults)>();
		}

	/// <summary>
	/// Rejects zero or negative lengths, which would otherwise stop the block loop in Analyse from
	/// advancing.
	/// </summary>
	protected override bool ValidateParameters()
		{
		if (UnitBlockLength < 1)
			{
			FailMessage = "The unit block length must be 1 or greater.";
			return false;
			}

		return true;
		}

	/// <summary>
	/// The word count behind the Words unit needs the language, so any analysis with an unknown
	/// language is refused before anything is computed.
	/// </summary>
	protected override bool Analyse()
		{
		if (Dataset.TextContent.Language == Language.Unknown)
			{
			FailMessage = "The text content is in an unknown language, so analysis cannot be carried out.";
			return false;
			}

		int iTotalLength = GetTotalLength();
		int iBlockNumber = 0;
		// Block starts advance by UnitBlockLength, e.g. 12 units with length 5 give blocks
		// starting at 0, 5 and 10, numbered 0 to 2; the total is passed so the block can account
		// for the end of the discourse.
		for (int iPos = 0; iPos < iTotalLength; iPos += UnitBlockLength)
			{
			UnitBlock ub = new (iBlockNumber, iPos, UnitBlockLength, iTotalLength);
			m_ubs.Add (ub);

			iBlockNumber++;
			}

		// One step for the locution layout, one per speaker, one per block and one for the overall
		// totals.
		StartProgressReporting(Dataset.Speakers.Count + m_ubs.Count + 2);

		int iProgress = 0;

		m_dicLocutionDetails.EnsureCapacity (Dataset.Locutions.Count);
		int iPos2 = 0;
		// Each locution starts where the previous one ended, so positions follow the dataset's
		// locution order and a locution of length 0 takes up no room.
		foreach (var loc in Dataset.Locutions)
			{
			LocutionDetails ldLoc = new (iPos2, GetLength (loc));
			m_dicLocutionDetails.Add (loc, ldLoc);

			iPos2 = ldLoc.End;
			}
		ReportProgress (++iProgress);

		Dictionary<Speaker, (SpeakerResultsByUnit BlockResults,
				Dictionary<UnitBlock, SpeakerResultsByUnit> SpeakerResults)> dicSpeakerOverall = new ();
		// Speakers are handled in name order, which is also the order in which their results are
		// added to each block further down.
		foreach (var sp in Dataset.Speakers.OrderBy (x => x.Name))
			{
			var locs = sp.Locutions;

			int iSpeakingLength = locs.Sum (loc => m_dicLocutionDetails[loc].Length);
			double dSpeakingLengthRelative = (double) iSpeakingLength / iTotalLength;
			// Speed is word-forming characters per unit of the locution's full length, averaged
			// over the speaker's locutions.
			double dAverageUtteranceSpeed = locs.AverageValues (loc => (double) TextParser.CountWordFormingCharacters(loc.Content) /
					m_dicLocutionDetails[loc].Length);
			int iLocutionCount = locs.Count;
			double dLocutionCountRelative = (double) iLocutionCount / Dataset.Locutions.Count;

			dicSpeakerOverall.Add (sp, (
					new SpeakerResultsByUnit (iSpeakingLength, dSpeakingLengthRelative, dAverageUtteranceSpeed,
					iLocutionCount, dLocutionCountRelative), new Dictionary<UnitBlock, SpeakerResultsByUnit>()
					));

			foreach (var ub in m_ubs)
				{
				// Speaking length counts only the part of each locution that lies inside this
				// block.
				var tuSpeakerBlock = GetLocutionsOfBlock (ub).Where (tu => tu.Locution.Speaker == sp);

				int iSpeakingLength2 = tuSpeakerBlock.Sum (tu => tu.ActualLength);
				double dSpeakingLengthRelative2 = (double) iSpeakingLength2 / ub.Length;
				double dAverageUtteranceSpeed2 = tuSpeakerBlock.AverageValues (tu =>
						(double) TextParser.CountWordFormingCharacters(tu.Locution.Content) / m_dicLocutionDetails[tu.Locution].Length);
				int iLocutionCount2 = tuSpeakerBlock.Count();
				// Unlike the overall figure, the per-block locution share is relative to this
				// speaker's own locution count, not to all locutions.
				double dLocutionCountRelative2 = (double) iLocutionCount2 / locs.Count;

				dicSpeakerOverall[sp].SpeakerResults.Add (ub, new SpeakerResultsByUnit (iSpeakingLength2,
						dSpeakingLengthRelative2, dAverageUtteranceSpeed2, iLocutionCount2, dLocutionCountRelative2));
				}

			ReportProgress (++iProgress);
			}

		m_dicSpeakerParticipation.EnsureCapacity (m_ubs.Count);
		foreach (var ub in m_ubs)
			{
			var tus = GetLocutionsOfBlock (ub);

			// The block's speed is the average of the speakers' speeds for this block.
			double dAverageUtteranceSpeed = dicSpeakerOverall.Values.SelectMany (tu => tu.SpeakerResults).
					Where (kvp => kvp.Key == ub).Select (kvp => kvp.Value.AverageUtteranceSpeed).AverageValues();

			int iSpeakerCount = tus.Select (tu => tu.Locution.Speaker).Distinct().Count();
			double dSpeakerCountRelative = (double) iSpeakerCount / Dataset.Speakers.Count;
			int iLocutionCount = tus.Count;
			double dLocutionCountRelative = (double) iLocutionCount / Dataset.Locutions.Count;

			m_dicSpeakerParticipation.Add (ub, (
					new BlockResults (dAverageUtteranceSpeed, iSpeakerCount, dSpeakerCountRelative, iLocutionCount,
					dLocutionCountRelative), new Dictionary<Speaker, SpeakerResultsByUnit>()
					));

			// The cast is valid because the value was created as a Dictionary just above, and the
			// tuple only exposes it as read-only.
			foreach (var kvpSpeaker in dicSpeakerOverall)
				((Dictionary<Speaker, SpeakerResultsByUnit>) m_dicSpeakerParticipation[ub].SpeakerResults).
						Add (kvpSpeaker.Key, kvpSpeaker.Value.SpeakerResults[ub]);

			ReportProgress (++iProgress);
			}

		// The overall speed averages the block speeds, so every block weighs the same whatever its
		// length or number of speakers.
		double dAverageUtteranceSpeed3 = m_dicSpeakerParticipation.Values.
				Select (tu => tu.BlockResults.AverageUtteranceSpeed).AverageValues();

		// Counts only speakers who have at least one locution, so the relative value drops below 1
		// when some speakers never speak.
		int iSpeakerCount2 = Dataset.Locutions.Select (loc => loc.Speaker).Distinct().Count();
		double dSpeakerCountRelative2 = (double) iSpeakerCount2 / Dataset.Speakers.Count;
		int iLocutionCount3 = Dataset.Locutions.Count;
		// Divides the locution count by itself, so the result is 1 whenever there are locutions.
		double dLocutionCountRelative3 = (double) iLocutionCount3 / Dataset.Locutions.Count;

		m_brComplete = new (dAverageUtteranceSpeed3, iSpeakerCount2, dSpeakerCountRelative2, iLocutionCount3,
				dLocutionCountRelative3);

		ReportProgress (++iProgress);

		EndProgressReporting();
		return true;
		}

	/// <summary>
	/// Equals the sum of GetLength over all locutions, which makes the last locution's End equal to
	/// the total and keeps every locution inside the block range.
	/// </summary>
	private int GetTotalLength()
		{
		int iTotalLength = UnitType switch
			{
			ParticipationUnitType.Locutions => Dataset.Locutions.Count,
			ParticipationUnitType.WordFormingCharacters =>
					Dataset.Locutions.Sum (loc => TextParser.CountWordFormingCharacters(loc.Content)),
			ParticipationUnitType.Words => Dataset.Locutions.
					Sum (loc => TextParser.CountWords (loc.Content, Dataset.TextContent.Language)),
			_ => throw new InvalidOperationException ($"Unknown unit type '{UnitType}'.")
			};

		return iTotalLength;
		}

	private int GetLength (Locution loc)
		{
		int iLength = UnitType switch
			{
			ParticipationUnitType.Locutions => 1,
			ParticipationUnitType.WordFormingCharacters => TextParser.CountWordFormingCharacters(loc.Content),
			ParticipationUnitType.Words => TextParser.CountWords (loc.Content, Dataset.TextContent.Language),
			_ => throw new InvalidOperationException ($"Unknown unit type '{UnitType}'.")
			};

		return iLength;
		}

	/// <summary>
	/// The overlap is the smaller end minus the larger start, e.g. a locution spanning 3 to 8 in a
	/// block spanning 5 to 10 gives 3. Locutions that only touch the block, or lie outside it, give
	/// 0 or less and are left out.
	/// </summary>
	private List<(Locution Locution, int ActualLength)> GetLocutionsOfBlock (UnitBlock ub)
		{
		List<(Locution Locution, int ActualLength)> lst = new();
		foreach (var loc in Dataset.Locutions)
			{
			int iLeft = (m_dicLocutionDetails[loc].Start >= ub.Start) ? m_dicLocutionDetails[loc].Start : ub.Start;
			int iRight = (m_dicLocutionDetails[loc].End <= ub.End) ? m_dicLocutionDetails[loc].End : ub.End;

			int iLength = iRight - iLeft;
			if (iLength > 0)
				lst.Add ((loc, iLength));
			}

		return lst;
		}

	#endregion
	}
