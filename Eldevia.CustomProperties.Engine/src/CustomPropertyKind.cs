/*
 * Numbers the property kinds; zero is Unknown, so default values read Unknown.
 */
namespace Eldevia.CustomProperties.Engine;

public enum CustomPropertyKind
{
    Unknown = 0,
    Simple = 1,
    OptionList = 2,
    Collection = 3
}
