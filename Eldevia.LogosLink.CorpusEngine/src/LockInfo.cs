using System;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Encapsulates locking information.
/// </summary>
/// <remarks>
/// This class implements what is known as an immutable type, which offers thread-safety with very little overhead and no locking. Immutable types make concurrent code safer by eliminating a common source of bugs: unsafe mutable state.
/// </remarks>
public record LockInfo
{
    /// <summary>
    /// Values are stored as given, without validation. The internal constructors keep creation
    /// inside this assembly, and get-only properties keep instances unchanged.
    /// </summary>
    internal LockInfo(string strIdentifier, string strUserName, string strComputerName, DateTime dtStart, AccessMode acm)
    {
        Identifier = strIdentifier;
        UserName = strUserName;
        ComputerName = strComputerName;
        StartTime = dtStart;
        AccessMode = acm;
    }

    /// <summary>
    /// Copies identifier, user, computer and start time from liBase and replaces only the access
    /// mode.
    /// </summary>
    internal LockInfo(LockInfo liBase, AccessMode acm) : this(liBase.Identifier, liBase.UserName, liBase.ComputerName, liBase.StartTime, acm)
    {
    }

    #region Attributes

    /// <summary>
    /// Gets the lock identifier.
    /// </summary>
    public string Identifier { get; }

    /// <summary>
    /// Gets the name of the user holding the lock.
    /// </summary>
    public string UserName { get; }

    /// <summary>
    /// Gets the name of the computer holding the lock.
    /// </summary>
    public string ComputerName { get; }

    /// <summary>
    /// Gets the time at which the lock was taken.
    /// </summary>
    public DateTime StartTime { get; }

    /// <summary>
    /// Gets the access mode of the lock.
    /// </summary>
    public AccessMode AccessMode { get; }

    #endregion

    #region Object Overrides

    /// <summary>
    /// Returns a string representation of the object.
    /// </summary>
    public override string ToString() => $"{Identifier} {UserName}@{ComputerName} since {StartTime:O} for {AccessMode}";

    #endregion
}
