using System;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.Participation
{
  public record UnitBlock
  {
    /// <summary>
    /// Internal, so blocks are created only within this assembly.
    /// </summary>
    internal UnitBlock(Int32 iNumber, Int32 iStart, Int32 iStandardBlockLength, Int32 iDiscourseEnd)
    {
      Number = iNumber;
      Start = iStart;

      // End is capped at the discourse end, so only the final block can come out shorter. For
      // example, start 90, standard length 25, discourse end 100 gives End 100 and Length 10.
      if (Start + iStandardBlockLength <= iDiscourseEnd)
      {
        End = Start + iStandardBlockLength;
      }
      else
      {
        End = iDiscourseEnd;
      }
    }


    /// <summary>
    /// Provides access to the unit block´s sequential number.
    /// </summary>
    public Int32 Number { get; }

    /// <summary>
    /// Provides access to the first token index of the <see cref="UnitBlock"/>.
    /// </summary>
    public Int32 Start { get; }

    /// <summary>
    /// Provides access to the last token index of the <see cref="UnitBlock"/>.
    /// </summary>
    public Int32 End { get; }

    /// <summary>
    /// Provides the length of the <see cref="UnitBlock"/>.
    /// </summary>
    public Int32 Length => End - Start;
  }
}
