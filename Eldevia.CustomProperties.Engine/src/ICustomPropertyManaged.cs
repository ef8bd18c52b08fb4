/*
 * Contract for owners of custom values, giving a key and display text.
 */
namespace Eldevia.CustomProperties.Engine;

public interface ICustomPropertyManaged
{
    public string Key { get; }
    public string DisplayText { get; }

}
