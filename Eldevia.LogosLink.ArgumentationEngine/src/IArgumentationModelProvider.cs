/*
 * Extends IDatasetProvider with a read-only ArgumentationModel property.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine
{
  public interface IArgumentationModelProvider: IDatasetProvider
  {
    ArgumentationModel ProvidedArgumentationModel { get; }
  }
}
