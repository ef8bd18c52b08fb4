/*
 * Extends the dataset provider contract with a read-only argumentation model property.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine;

public interface IArgumentationModelProvider : IDatasetProvider
{
    ArgumentationModel ProvidedArgumentationModel { get; }
}
