/*
 * Pairs a typed collection with delegates that read and shift each object's text range. It also
 * offers object-typed views, so TextContent can walk stores of different element types in one
 * loop.
 */
using System;
using System.Collections.Generic;

namespace Eldevia.LogosLink.Common
{
  /// <summary>
  /// An abstract base class for StoredTextRangeInfo.
  /// </summary>
  public abstract record StoredTextRangeInfoAbstract
  {
    // Public abstract properties
    public abstract IEnumerable<object> ObjectsAbstract { get; }
    public abstract Func<object, TextRange> GetRangeAbstract { get; }
    public abstract Action<object, int> UpdateRangeAbstract { get; }
  }

  /// <summary>
  /// Provides a way to obtain text ranges of objects.
  /// </summary>
  public record StoredTextRangeInfo<T> : StoredTextRangeInfoAbstract
  {
    // Constructors
    public StoredTextRangeInfo(IEnumerable<T> obs, Func<T, TextRange> funcGetRange, Action<T, int> acUpdateRange)
    {
      Objects = obs;
      GetRange = funcGetRange;
      UpdateRange = acUpdateRange;
    }
    // Public properties
    public IEnumerable<T> Objects { get; init; }
    /// <summary>
    /// The cast relies on IEnumerable covariance, so it succeeds only when T is a reference type.
    /// </summary>
    public override IEnumerable<object> ObjectsAbstract => (IEnumerable<object>)Objects;
    public Func<T, TextRange> GetRange { get; init; }
    /// <summary>
    /// Each read builds a new delegate that casts its argument to T; an object of another type
    /// throws InvalidCastException.
    /// </summary>
    public override Func<object, TextRange> GetRangeAbstract => delegate(object o) {
      return GetRange((T)o);
    };
    public Action<T, int> UpdateRange { get; init; }
    /// <summary>
    /// The int is passed through unchanged; TextContent uses it as a signed offset, negative on
    /// removal.
    /// </summary>
    public override Action<object, int> UpdateRangeAbstract => delegate(object o, int i) {
      UpdateRange((T)o, i);
      return;
    };
  }
}
