namespace Eldevia.CustomProperties.Engine;

/// <summary>
/// The simple property that one item of a collection property stands for: named after the
/// collection's item name and of its item type, so that an item is edited like a simple value.
/// </summary>
public class ItemSimpleCustomProperty : SimpleCustomProperty
{
    public ItemSimpleCustomProperty(CollectionCustomProperty ccp) : base(ccp.OwnerType, ccp.ItemName, ccp.ValueType)
    {
        MaximumTextLength = ccp.MaximumTextLength;
        Description = ccp.Description;
    }
}
