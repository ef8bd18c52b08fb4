/*
 * Holds a denotation count and provides static Aggregate overloads that combine records by adding
 * their counts. The analyser uses these overloads to build per-concept and per-category totals.
 */
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.OntologyEngine.Analytics.Denotation;

public record DenotationRecord
{
  internal DenotationRecord(
    int iDenotationCount )
  {
    DenotationCount = iDenotationCount;
  }

  internal static DenotationRecord Aggregate(
    IEnumerable<DenotationRecord> drs )
  {
    // An empty sequence yields a count of 0; Enumerable.Sum over int throws OverflowException if
    // the total overflows.
    return
      new DenotationRecord(
        drs.Sum( (dr) => dr.DenotationCount ) );
  }

  internal static DenotationRecord Aggregate( DenotationRecord dr1, DenotationRecord dr2 )
  {
    return new DenotationRecord( dr1.DenotationCount + dr2.DenotationCount );
  }

  internal static DenotationRecord Aggregate( DenotationRecord dr, IEnumerable<DenotationRecord> drs )
  {
    // Adds the single record to the sum of the sequence.
    return Aggregate( dr, Aggregate( drs ) );
  }

  public int DenotationCount { get; internal set; }

  public bool IsZero
  {
    get
    {
      return DenotationCount == 0;
    }
  }
}
