/*
 * Element collection whose string form lists the keys, for example "T1, T2".
 */
namespace Eldevia.LogosLink.Common;

public class ElementCollection<T> : ItemCollection<T> where T : Element
{
    public ElementCollection()
    {
    }

    public ElementCollection(int iCapacity) : base(iCapacity) { }

    public ElementCollection(IEnumerable<T> es) : base(es) { }

    public override string ToString() => string.Join(", ", this.Select(e => e.Key));
}
