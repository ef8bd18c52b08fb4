namespace Eldevia.LogosLink.ArgumentationEngine;

/// <summary>
/// Represents the summary information of a discourse element.
/// </summary>
public abstract class DiscourseElement : ArgumentationModelElement
{
  private protected DiscourseElement(ArgumentationModel amOwner, int iId)
    : base(amOwner, iId)
  {
  }

  /// <summary>
  /// Gets or sets the starting point of this discourse element relative to the start of the corresponding media resource.
  /// </summary>
  public abstract TimeSpan? StartTime { get; set; }

  /// <summary>
  /// Gets or sets the endpoint of this discourse element relative to the start of the corresponding media resource.
  /// </summary>
  public abstract TimeSpan? EndTime { get; set; }

  /// <summary>
  /// Gets the duration of this discourse element, as long as both start and end times are specified.
  /// </summary>
  public TimeSpan? Duration
  {
    get
    {
      // Each abstract time is read once so that the null check and the subtraction use the same
      // values.
      TimeSpan? tspanEnd = EndTime;
      TimeSpan? tspanStart = StartTime;

      // If the optional 'start time' and 'end time' properties are specified, the program must calculate the duration.

      if (tspanEnd is null || tspanStart is null)
      {
        // If either time is missing, there is no duration.
        return null;
      }

      // For example, a start of 00:01:05 and an end of 00:01:20 give 00:00:15.
      return tspanEnd - tspanStart;
    }
  }

  /// <summary>
  /// Gets the set of outgoing <see cref="IllocutionaryForce"/> of this discourse element.
  /// </summary>
  public abstract ArgumentationModelElementCollection<IllocutionaryForce> OutgoingAbstractIllocutionaryForces { get; }
}
