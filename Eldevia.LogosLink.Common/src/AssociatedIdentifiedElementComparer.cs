using System.Diagnostics.CodeAnalysis;

namespace Eldevia.LogosLink.Common;

/// <summary>
/// A comparer of two objects based on the identifier of their associated identified element.
/// </summary>
/// <typeparam name="TObject">
/// The type of the objects compared.
/// </typeparam>
/// <typeparam name="TAssociated">
/// The associated element type.
/// </typeparam>
public class AssociatedIdentifiedElementComparer<TObject, TAssociated> : IEqualityComparer<TObject> where TAssociated : IdentifiedElement
{
private Func<TObject, TAssociated> m_funcGetAssociated;

/// <summary>
/// Initializes a new instance of the <see cref="AssociatedIdentifiedElementComparer"/> class.
/// </summary>
/// <param name="funcGetAssociated">
/// The delegate returning the associated element for each object.
/// </param>
public AssociatedIdentifiedElementComparer (Func<TObject, TAssociated> funcGetAssociated)
{
m_funcGetAssociated = funcGetAssociated;
}

/// <inheritdoc/>
public bool Equals (TObject? x, TObject? y)
{
// Two nulls compare unequal here, unlike the usual comparer convention.
if (x is null || y is null)
return false;

// Equality depends only on the associated element's identifier, so different objects sharing an
// element are treated as duplicates in sets and Distinct.
return m_funcGetAssociated(x).Identifier == m_funcGetAssociated(y).Identifier;
}

/// <inheritdoc/>
public int GetHashCode ([DisallowNull] TObject obj)
{
// Hashes the same identifier used in Equals, which keeps the Equals and GetHashCode contract.
return m_funcGetAssociated(obj).Identifier.GetHashCode();
}
}
