namespace Eldevia.LogosLink.Common;

/// <summary>
/// Represents a running session during which a certain user is accessing a certain dataset.
/// </summary>
/// <remarks>
/// <para>This class must not be used as the base for other classes.</para>
/// <para>All properties are immutable after the first persistence action.</para>
/// </remarks>
public record Session
{
  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="ds">The dataset.</param>
  /// <param name="strUserName">The name of the user.</param>
  protected internal Session(Dataset ds, string strUserName)
  : this(ds.GetNewIdentifier(), ds, strUserName, Environment.MachineName, DateTime.UtcNow)
  { }


  /// <summary>
  /// Instantiates an instance.
  /// </summary>
  /// <param name="strIdentifier">The identifier to use.</param>
  /// <param name="ds">The dataset.</param>
  /// <param name="strUserName">The name of the user.</param>
  /// <param name="strComputerName">The name of the computer.</param>
  /// <param name="dtStart">The start time.</param>
  protected internal Session(string strIdentifier, Dataset ds, string strUserName, string strComputerName, DateTime dtStart)
  {
    // These fields are readonly and set only here. As a record, equality compares all five of
    // them, so two sessions on the same dataset with different identifiers are never equal.
    m_strIdentifier = strIdentifier;
    m_ds = ds;
    m_strUserName = strUserName;
    m_strComputerName = strComputerName;
    m_dtStart = dtStart;
  }


  /// <summary>
  /// Returns a string representation of the instance.
  /// </summary>
  /// <returns>A string representation of the instance.</returns>
  public override string ToString()
  {
    // This replaces the record's generated ToString. GetType().Name keeps a derived record's name
    // in the text, and StartTime uses the current culture's default format.
    return $"{GetType().Name} for {Dataset} by {UserName} @ {ComputerName} since {StartTime}";
  }


  /// <summary>
  /// The identifier of the session.
  /// </summary>
  /// <remarks>
  /// <para>The identifier is unique within the dataset.</para>
  /// </remarks>
  public string Identifier
  {
    get { return m_strIdentifier; }
  }

  /// <summary>
  /// The name of the user.
  /// </summary>
  public string UserName
  {
    get { return m_strUserName; }
  }

  /// <summary>
  /// The name of the computer on which this session occurs.
  /// </summary>
  public string ComputerName
  {
    get { return m_strComputerName; }
  }

  /// <summary>
  /// The start time of this session.
  /// </summary>
  public DateTime StartTime
  {
    // Through the two-argument constructor this is UTC at creation. The five-argument constructor
    // stores whatever it is given, whatever its Kind.
    get { return m_dtStart; }
  }

  /// <summary>
  /// The dataset this session is about.
  /// </summary>
  public Dataset Dataset
  {
    get { return m_ds; }
  }


  private readonly string m_strIdentifier;
  private readonly string m_strUserName;
  private readonly string m_strComputerName;
  private readonly DateTime m_dtStart;
  private readonly Dataset m_ds;
}
