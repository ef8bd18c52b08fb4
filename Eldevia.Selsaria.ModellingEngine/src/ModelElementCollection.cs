/*
 * Non-generic collection for holding model elements of any kind.
 */
namespace Eldevia.Selsaria.ModellingEngine;

public class ModelElementCollection
    : ModelPartCollectionBase<ModelElement>
{
}
