/*
 * Abstract base for model statistics that records when they were last gathered; CollectionTime
 * throws InvalidOperationException until Collect has stored the local time.
 */
using System;

namespace Eldevia.Selsaria.ModellingEngine;

public abstract class ModelStats
{
  /// <summary>
  /// Stays null until Collect runs; AreAvailable and EnsureAvailable test only this field.
  /// </summary>
  private protected DateTime? m_dtqCollection;

  internal ModelStats()
  {
    m_dtqCollection = default;
  }

  public abstract Model ModelAbstract {
    get;
  }

  public bool AreAvailable => m_dtqCollection.HasValue;
  public DateTime CollectionTime { get { EnsureAvailable(); return m_dtqCollection.Value; } }

  public virtual void Collect() => m_dtqCollection = DateTime.Now;

  private protected void EnsureAvailable()
  {
    if (!AreAvailable)
      throw new InvalidOperationException("Stats are not available. Please call Collect() first.");
  }
}
