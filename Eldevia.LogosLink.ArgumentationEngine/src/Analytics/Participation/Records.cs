/*
 * Immutable result and block records for participation analysis, with one variant measured in time
 * and one in counted units. Their constructors are internal, so only code in this assembly can
 * create them.
 */
namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation;

/// <summary>
/// A numbered slice of the discourse timeline, shortened at the end of the discourse.
/// </summary>
public record TimeBlock
	{
	#region Fields

	public int Number {get;}
	public TimeSpan Start {get;}
	public TimeSpan End {get;}

	#endregion
	#region Construction

	internal TimeBlock (int iNumber, TimeSpan tsStart, TimeSpan tsStandardBlockDuration, TimeSpan tsDiscourseEnd)
		{
		Number = iNumber;
		Start = tsStart;

		// Clips the last block, e.g. start 10 min, standard duration 5 min and discourse end 12
		// min give End 12 min and Duration 2 min.
		if (Start + tsStandardBlockDuration <= tsDiscourseEnd)
			End = Start + tsStandardBlockDuration;
		else
			End = tsDiscourseEnd;
		}

	#endregion
	#region Properties

	public TimeSpan Duration =>
		End - Start;

	#endregion
	}

/// <summary>
/// Holds the same five measures as SpeakerResultsByUnit, with speaking time as a TimeSpan in place
/// of a unit count.
/// </summary>
public record SpeakerResultsByTime
	{
	#region Fields

	public TimeSpan SpeakingTime { get; }
	public double SpeakingTimeRelative { get; }
	public double AverageUtteranceSpeed { get; }
	public int LocutionCount { get; }
	public double LocutionCountRelative { get; }

	#endregion
	#region Construction

	internal SpeakerResultsByTime (TimeSpan tsSpeakingTime, double dSpeakingTimeRelative, double dAverageUtteranceSpeed,
			int iLocutionCount, double dLocutionCountRelative)
		{
		SpeakingTime = tsSpeakingTime;
		SpeakingTimeRelative = dSpeakingTimeRelative;
		AverageUtteranceSpeed = dAverageUtteranceSpeed;
		LocutionCount = iLocutionCount;
		LocutionCountRelative = dLocutionCountRelative;
		}

	#endregion
	}

/// <summary>
/// One speaker's figures for a block or for the whole discourse. Which total the relative values
/// divide by depends on where the analyser creates the record.
/// </summary>
public record SpeakerResultsByUnit
	{
	#region Fields

	public int SpeakingLength { get; }
	public double SpeakingLengthRelative { get; }
	public double AverageUtteranceSpeed { get; }
	public int LocutionCount { get; }
	public double LocutionCountRelative { get; }

	#endregion
	#region Construction

	internal SpeakerResultsByUnit (int iSpeakingLength, double dSpeakingLengthRelative, double dAverageUtteranceSpeed,
			int iLocutionCount, double dLocutionCountRelative)
		{
		SpeakingLength = iSpeakingLength;
		SpeakingLengthRelative = dSpeakingLengthRelative;
		AverageUtteranceSpeed = dAverageUtteranceSpeed;
		LocutionCount = iLocutionCount;
		LocutionCountRelative = dLocutionCountRelative;
		}

	#endregion
	}
