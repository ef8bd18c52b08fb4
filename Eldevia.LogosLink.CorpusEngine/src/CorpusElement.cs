using Eldevia.Basics.DataProcessing;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.Common;
using System;

namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents a corpus element.
/// </summary>
public abstract class CorpusElement: Element, ICustomPropertyManaged
{
/// <summary>
/// Gets the kind of the element.
/// </summary>
public virtual CorpusElementKind ElementKind => CorpusElementKind.CorpusElement;

/// <summary>
/// Gets a value indicating whether the element is active.
/// </summary>
public abstract bool IsActive { get; }

/// <summary>
/// Gets the owner of the element.
/// </summary>
public new Corpus Owner => (Corpus)base.Owner;

/// <summary>
/// Being private protected, this constructor can only be used by derived classes in this assembly.
/// </summary>
private protected CorpusElement(Corpus corOwner, int iId): base(corOwner, iId)
{
}

/// <summary>
/// Returns a read-only dictionary of cores that are potential duplicates of the current core.
/// A core qualifies as a potential duplicate if its similarity to the current core is equal to greater than the specified threshold.
/// Similarity is measured using the Jaro-Winkler algorithm with a scaling factor of 0.1, and the comparison is done on the simple text of the cores.
/// Process stop-words are not removed from the simple text before the comparison.
/// The dictionary is ordered by similarity from highest to lowest.
/// </summary>
/// <typeparam name="T">The type of the cores in the scope.</typeparam>
/// <param name="coresScope">The core scope to search in.</param>
/// <param name="dMinimumSimilarity">The minimum similarity score required.</param>
/// <returns></returns>
public IReadOnlyDictionary<T, double> FindPotentialDuplicates<T>(IEnumerable<T> coresScope, double dMinimumSimilarity) where T: CorpusElement
{
// The current element is excluded from its own results, and an empty scope yields an empty
// dictionary. ToDictionary throws if the scope holds the same element twice, so the scope must not
// contain duplicates.
return (from core in coresScope
where core != this
let similarity = StringProcessor.CalculateJaroWinklerSimilarity(this.SimpleText, core.SimpleText, 0.1)
where similarity >= dMinimumSimilarity
orderby similarity descending
select (core, similarity)).ToDictionary(tu => tu.core, tu => tu.similarity);
}

/// <summary>
/// Checks whether the element can be deleted, i.e. it does not cause any corpus semantics violations.
/// </summary>
/// <returns></returns>
protected override Exception? CanDelete()
{
// Smart collections are checked first so that the refusal can name the referencing collection.
// Only the first matching collection is reported.
SmartCollection? smartCollection = Owner.SmartCollections.FirstOrDefault(scol => scol.Filter.ReferencesItem(this));

if (smartCollection != null)
return new SemanticsException($"This element cannot be deleted because it is referenced by the smart collection '{smartCollection.Name}'");

// The active filter is optional, so it is null-checked before asking whether it references this
// element.
if (Owner.ActiveFilter != null && Owner.ActiveFilter.ReferencesItem(this))
return new SemanticsException("This element cannot be deleted because it is referenced by the active filter.");

// The base class's delete checks run only when no corpus filter references the element.
return base.CanDelete();
}

#region -> ICustomPropertyManaged

string ICustomPropertyManaged.Key => Key;

/// <summary>
/// Prefixes the simple text with the key, so elements with identical text are still told apart in
/// custom property lists.
/// </summary>
string ICustomPropertyManaged.DisplayText => $"{Key} - {SimpleText}";

#endregion
}
