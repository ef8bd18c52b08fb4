using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a collection of corpus option items.
/// </summary>
public class CorpusOptionItemCollection: ItemCollection<OptionItem>
{
/// <summary>
/// These wrappers let only this assembly add, remove or clear option items.
/// </summary>
internal void Add(OptionItem opi) => base.Add(opi);
internal void Add(IEnumerable<OptionItem> opis) => base.Add(opis);
internal void Remove(int iId) => base.Remove(iId);
internal void Remove(OptionItem opi) => base.Remove(opi);
internal void Clear() => base.Clear();
}
