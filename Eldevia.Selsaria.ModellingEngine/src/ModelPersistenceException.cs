/*
 * Signals model persistence failures, such as ModelPersister.SaveModel finding no associated
 * model; both constructors only forward their arguments to the base.
 */
using System;

namespace Eldevia.Selsaria.ModellingEngine;

public class ModelPersistenceException : ModellingEngineException
{
  public ModelPersistenceException(string strMessage)
      : base(strMessage)
  {
  }

  public ModelPersistenceException(string strMessage, Exception exInner)
    : base(strMessage, exInner)
  {
  }
}
