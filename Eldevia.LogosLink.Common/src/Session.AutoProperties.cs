using System;

namespace Eldevia.LogosLink.Common
{
  /// <summary>
  /// Represents a session during which a dataset is processed.
  /// </summary>
  /// <remarks>
  /// A Session instance should be created using Dataset.CreateSession.
  /// </remarks>
  public record Session
  {
    // Constructors
    protected internal Session(Dataset ds, string strUserName) : this(ds.GetNewIdentifier(), ds, strUserName, Environment.MachineName, DateTime.UtcNow)
    {
    }
    /// <summary>
    /// This takes every value as given. The shorter constructor supplies a new identifier from the
    /// dataset, this machine's name and the current UTC time.
    /// </summary>
    protected internal Session(string strIdentifier, Dataset ds, string strUserName, string strComputerName, DateTime dtStart)
    {
      Identifier = strIdentifier;
      Dataset = ds;
      UserName = strUserName;
      ComputerName = strComputerName;
      StartTime = dtStart;
    }

    public override string ToString()
    {
      // As a record, a Session equals any other Session with the same property values.
      return $"{GetType().Name} for {Dataset} by {UserName} @ {ComputerName} since {StartTime}";
    }
    // Public properties
    public string Identifier { get; }
    public string UserName { get; }
    public string ComputerName { get; }
    public DateTime StartTime { get; }
    public Dataset Dataset { get; }
  }
}
