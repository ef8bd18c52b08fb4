namespace Eldevia.LogosLink.ContextEngine;

#region using ...

using System.Collections.Generic;
using Eldevia.Basics.DataTypes;

#endregion

/// <summary>
/// Collects BetterEnums for various context engine valued properties.
/// </summary>
public static class BetterEnums
{
  /// <summary>
  /// BetterEnum of the ContextElementKind type.
  /// </summary>
  public static BetterEnumType<ContextElementKind> ContextElementKindEnum { get; } = new BetterEnumType<ContextElementKind>(new List<int> { 4, 4 });

  /// <summary>
  /// BetterEnum of the AdherenceDegree type.
  /// </summary>
  public static BetterEnumType<AdherenceDegree> AdherenceDegreeEnum { get; } = new BetterEnumType<AdherenceDegree>();
}      // class BetterEnums
