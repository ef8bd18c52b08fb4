/*
 * Models a type in the ontology. Categories form a super-type/sub-type graph, and every add and
 * remove updates both ends of each edge. Add operations reject any edge that would repeat an
 * ancestry or close a cycle. Features (properties and connections) and facets (values and
 * references) are inherited from super-types, and an owned or earlier-found item hides a later one
 * with the same identifier. When sub-typing changes, facets on affected instances whose feature is
 * no longer reachable from their type are deleted. Deletion is refused while sub-types or direct
 * instances exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine;

public class Category : Entity
{
	private string m_strDefinition;

	public OntologyElementCollection<Entity> DirectInstances { get; } = new OntologyElementCollection<Entity>();

	/// <summary>
	/// Kept in step with SubTypes on the other category by the Add/Remove super-type and sub-type
	/// methods.
	/// </summary>
	public OntologyElementCollection<Category> SuperTypes { get; } = new OntologyElementCollection<Category>();

	public OntologyElementCollection<Category> SubTypes { get; } = new OntologyElementCollection<Category>();

	public OntologyElementCollection<Property> OwnedProperties { get; } = new OntologyElementCollection<Property>();

	public OntologyElementCollection<Connection> OwnedConnections { get; } = new OntologyElementCollection<Connection>();

	internal Category(Ontology onOwner, int iId, string strIdentifier, Category catType, string strName)
		: base(onOwner, iId, strIdentifier, catType, strName)
	{
		Definition = string.Empty;
	}

	public string Definition
	{
		get
		{
			return m_strDefinition;
		}
		set
		{
			// The definition is validated with bounds 0 and 4000 before it is stored, and the
			// constructor sets it to an empty string.
			PropertyValidator.ValidatePropertyString("Definition", value, 0, 4000);
			m_strDefinition = value;
		}
	}

	public bool IsRoot => SuperTypes.Count == 0;

	/// <summary>
	/// Gives the length of the shortest path up to a root. For example, C has super-types A (a
	/// root, depth 0) and B (with a root super-type, depth 1), so C's depth is 1 + min(0, 1) = 1.
	/// </summary>
	public int Depth
	{
		get
		{
			if (!IsRoot)
			{
				return 1 + SuperTypes.Min((Category cat) => cat.Depth);
			}
			return 0;
		}
	}

	public override OntologyElementKind ElementKind => OntologyElementKind.Category;

	public override string TypePrefix => "CA";

	public override string DependencySortKey
	{
		get
		{
			// The sort key is the largest key among the type and all super-types, plus "/" and
			// this key, so the category sorts after everything it depends on. With no type and no
			// super-types, it is just the key.
			List<Category> list = new List<Category>(SuperTypes.Count + 1);
			if (Type != null)
			{
				list.Add(Type);
			}
			list.AddRange(SuperTypes);
			if (list.Count == 0)
			{
				return base.Key;
			}
			return list.Max((Category cat) => cat.DependencySortKey) + "/" + base.Key;
		}
	}

	/// <summary>
	/// Holds the direct instances plus those of every descendant. Except skips entities that are
	/// already collected, so an instance reached through several sub-types appears once.
	/// </summary>
	public OntologyElementCollection<Entity> AllInstances
	{
		get
		{
			OntologyElementCollection<Entity> ontologyElementCollection = new OntologyElementCollection<Entity>(DirectInstances);
			foreach (Category descendant in GetDescendants())
			{
				ontologyElementCollection.Add(descendant.DirectInstances.Except(ontologyElementCollection));
			}
			return ontologyElementCollection;
		}
	}

	/// <summary>
	/// Owned facets come first. A super-type's facet is added only if no facet for the same feature
	/// identifier is already present, so owned values hide inherited ones.
	/// </summary>
	public override OntologyElementCollection<Value> AllValues => GetAllFacets(OwnedValues, (Entity en) => en.AllValues);

	public override OntologyElementCollection<Reference> AllReferences => GetAllFacets(OwnedReferences, (Entity en) => en.AllReferences);

	public OntologyElementCollection<Property> AllProperties => GetAllFeatures(OwnedProperties, (Category cat) => cat.AllProperties);

	public OntologyElementCollection<Connection> AllConnections => GetAllFeatures(OwnedConnections, (Category cat) => cat.AllConnections);

	public OntologyElementCollection<Feature> OwnedFeatures => new OntologyElementCollection<Feature> { OwnedProperties, OwnedConnections };

	public OntologyElementCollection<Feature> AllFeatures => new OntologyElementCollection<Feature> { AllProperties, AllConnections };

	/// <summary>
	/// An association may own two connections of this category, so Distinct lists it once.
	/// </summary>
	public OntologyElementCollection<Association> OwnedAssociations => new OntologyElementCollection<Association>(OwnedConnections.Select((Connection cn) => cn.OwnerAssociation).Distinct());

	public OntologyElementCollection<Association> AllAssociations => new OntologyElementCollection<Association>(AllConnections.Select((Connection cn) => cn.OwnerAssociation).Distinct());

	public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
	{
		if (!base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) && (!bIncludeAllProperties || !Definition.Contains(strText, StringComparison.OrdinalIgnoreCase)))
		{
			if (bIncludeRelatedItems)
			{
				// Only owned features are searched, and with related items off, so the search does
				// not recurse into their associations.
				return OwnedFeatures.Any((Feature fea) => fea.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems: false));
			}
			return false;
		}
		return true;
	}

	/// <summary>
	/// GetAncestors does not remove duplicates, so a root reached along two paths is listed twice
	/// here.
	/// </summary>
	public IEnumerable<Category> RootAncestors => GetAncestors().Where((Category ca) => ca.SuperTypes.Count == 0);

	/// <summary>
	/// Walks depth-first: each super-type, then its ancestors. In a diamond the shared ancestor
	/// appears more than once. The recursion ends because the add methods reject cycles.
	/// </summary>
	public IEnumerable<Category> GetAncestors()
	{
		EnsureIsNotDeleted();
		List<Category> list = new List<Category>();
		foreach (Category superType in SuperTypes)
		{
			list.Add(superType);
			list.AddRange(superType.GetAncestors());
		}
		return list;
	}

	public bool IsAncestorOf(Category catTarget)
	{
		return catTarget.GetAncestors().Contains(this);
	}

	public void AddSuperType(Category catSuperType)
	{
		EnsureIsNotDeleted();
		// Only the owner's other categories are passed as allowed values.
		Validation.ValidatePropertyItem("catSuperType", catSuperType, bAllowNull: false, Owner.Categories.Where((Category cat) => cat != this));
		// Being an ancestor includes being a direct super-type, so adding the same super-type
		// again is rejected. The descendant test below stops a cycle.
		if (catSuperType.IsAncestorOf(this))
		{
			throw new SemanticsException($"The category {catSuperType.Key} cannot be a super-type of {base.Key} because it is already its ancestor.");
		}
		if (catSuperType.IsDescendantOf(this))
		{
			throw new SemanticsException($"The category {catSuperType.Key} cannot be a super-type of {base.Key} because it is already its descendant.");
		}
		SuperTypes.Add(catSuperType);
		catSuperType.SubTypes.Add(this);
	}

	public void RemoveSuperType(Category cat)
	{
		EnsureIsNotDeleted();
		SuperTypes.Remove(cat);
		cat.SubTypes.Remove(this);
		// Runs after both edges are gone, so the facet check sees the reduced inheritance.
		DeleteFacetsAfterSubTypingChange();
	}

	public void RemoveAllSuperTypes()
	{
		EnsureIsNotDeleted();
		// Only the other side is changed inside the loop. SuperTypes itself is cleared after the
		// loop ends.
		foreach (Category superType in SuperTypes)
		{
			superType.SubTypes.Remove(this);
		}
		SuperTypes.Clear();
		DeleteFacetsAfterSubTypingChange();
	}

	public IEnumerable<Category> GetDescendants()
	{
		EnsureIsNotDeleted();
		List<Category> list = new List<Category>();
		foreach (Category subType in SubTypes)
		{
			list.Add(subType);
			list.AddRange(subType.GetDescendants());
		}
		return list;
	}

	public bool IsDescendantOf(Category catTarget)
	{
		return GetAncestors().Contains(catTarget);
	}

	public void AddSubType(Category catSubType)
	{
		EnsureIsNotDeleted();
		Validation.ValidatePropertyItem("catSubType", catSubType, bAllowNull: false, Owner.Categories.Where((Category cat) => cat != this));
		// A sub-type that is already an ancestor would close a cycle. One that is already a
		// descendant, including a direct sub-type, would repeat an ancestry.
		if (catSubType.IsAncestorOf(this))
		{
			throw new SemanticsException($"The category {catSubType.Key} cannot be a sub-type of {base.Key} because it is already its ancestor.");
		}
		if (catSubType.IsDescendantOf(this))
		{
			throw new SemanticsException($"The category {catSubType.Key} cannot be a sub-type of {base.Key} because it is already its descendant.");
		}
		SubTypes.Add(catSubType);
		catSubType.SuperTypes.Add(this);
	}

	public void RemoveSubType(Category cat)
	{
		EnsureIsNotDeleted();
		SubTypes.Remove(cat);
		cat.SuperTypes.Remove(this);
		// The cleanup runs on the detached sub-type, because its instances are the ones that lose
		// inherited features.
		cat.DeleteFacetsAfterSubTypingChange();
	}

	public void RemoveAllSubTypes()
	{
		EnsureIsNotDeleted();
		foreach (Category subType in SubTypes)
		{
			subType.SuperTypes.Remove(this);
			subType.DeleteFacetsAfterSubTypingChange();
		}
		SubTypes.Clear();
	}

	public Feature FindFeature(string strIdentifierOrName, bool bIncludeInherited)
	{
		OntologyElementCollection<Feature> ontologyElementCollection = (bIncludeInherited ? AllFeatures : OwnedFeatures);
		// An identifier match anywhere in the set wins over a name match. Both comparisons ignore
		// case, and the result is null if neither matches.
		return ontologyElementCollection.FirstOrDefault((Feature fea) => fea.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase)) ?? ontologyElementCollection.FirstOrDefault((Feature fea) => fea.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
	}

	public Property FindProperty(string strIdentifierOrName, bool bIncludeInherited)
	{
		OntologyElementCollection<Property> ontologyElementCollection = (bIncludeInherited ? AllProperties : OwnedProperties);
		return ontologyElementCollection.FirstOrDefault((Property py) => py.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase)) ?? ontologyElementCollection.FirstOrDefault((Property py) => py.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
	}

	public Property AddNewProperty(string strName)
	{
		// Draws a fresh identifier from the owner, then the overload below draws a fresh numeric
		// id.
		return AddNewProperty(Owner.GetNewIdentifier(), strName);
	}

	public Property AddNewProperty(string strIdentifier, string strName)
	{
		EnsureIsNotDeleted();
		Property property = new Property(this, Owner.GetNewId(), strIdentifier, strName);
		OwnedProperties.Add(property);
		return property;
	}

	/// <summary>
	/// Keeps the caller's id and identifier and skips the deleted check, unlike AddNewProperty.
	/// </summary>
	internal Property LoadProperty(int iId, string strIdentifier, string strName)
	{
		Property property = new Property(this, iId, strIdentifier, strName);
		OwnedProperties.Add(property);
		return property;
	}

	public void DeleteProperty(int iId)
	{
		// Checks that the id belongs to an owned property before indexing by it.
		Dataset.EnsureIdExists(iId, OwnedProperties);
		OwnedProperties[iId].Delete();
	}

	public void DeleteAllProperties()
	{
		EnsureIsNotDeleted();
		OwnedProperties.ToList().ForEach(delegate(Property py)
		{
			py.Delete();
		});
	}

	public Connection FindConnection(string strIdentifierOrName, bool bIncludeInherited)
	{
		OntologyElementCollection<Connection> ontologyElementCollection = (bIncludeInherited ? AllConnections : OwnedConnections);
		return ontologyElementCollection.FirstOrDefault((Connection cn) => cn.Identifier.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase)) ?? ontologyElementCollection.FirstOrDefault((Connection cn) => cn.Name.Equals(strIdentifierOrName, StringComparison.OrdinalIgnoreCase));
	}

	internal Connection LoadConnection(int iId, string strIdentifier, string strName)
	{
		Connection connection = new Connection(this, iId, strIdentifier, strName);
		OwnedConnections.Add(connection);
		return connection;
	}

	public void DeleteAllAssociations()
	{
		EnsureIsNotDeleted();
		// The associations are collected with duplicates removed and copied to a list first. That
		// way each one is deleted once even when it owns two connections here.
		OwnedConnections.Select((Connection cn) => cn.OwnerAssociation).Distinct().ToList()
			.ForEach(delegate(Association an)
			{
				an.Delete();
			});
	}

	/// <summary>
	/// Returns the reason instead of throwing it. A null result means deletion may go ahead.
	/// </summary>
	protected override Exception CanDelete()
	{
		if (SubTypes.Count > 0)
		{
			return new SemanticsException("The category cannot be deleted because it has sub-types.");
		}
		if (DirectInstances.Count > 0)
		{
			return new SemanticsException("The category cannot be deleted because it has instances.");
		}
		return null;
	}

	protected override void DeleteImpl()
	{
		Owner.GetDenotationsOf(this).ForEach(delegate(Denotation den)
		{
			den.Delete();
		});
		DeleteAllValues();
		DeleteAllLinks();
		DeleteAllProperties();
		DeleteAllAssociations();
		// A copy is iterated because RemoveSuperType removes from SuperTypes. Each call also runs
		// the facet cleanup.
		SuperTypes.ToList().ForEach(RemoveSuperType);
		Type?.DirectInstances.Remove(this);
		Owner.Categories.Remove(this);
	}

	/// <summary>
	/// Starts with the owned features and adds each super-type's full set, skipping any whose
	/// identifier is already present. For example, if owned has "color" and super-types A and B
	/// both offer "size", only A's "size" is kept.
	/// </summary>
	private OntologyElementCollection<T> GetAllFeatures<T>(IEnumerable<T> feasOwned, Func<Category, IEnumerable<T>> funcGetAll) where T : Feature
	{
		OntologyElementCollection<T> ontologyElementCollection = new OntologyElementCollection<T>(feasOwned);
		foreach (Category superType in SuperTypes)
		{
			IEnumerable<T> collection = funcGetAll(superType).Where((T fea) => !ontologyElementCollection.Contains(fea) && !ontologyElementCollection.Any((T feaCurrent) => feaCurrent.Identifier == fea.Identifier));
			ontologyElementCollection.Add(collection);
		}
		return ontologyElementCollection;
	}

	private OntologyElementCollection<T> GetAllFacets<T>(IEnumerable<T> fasOwned, Func<Entity, IEnumerable<T>> funcGetAll) where T : Facet
	{
		OntologyElementCollection<T> ontologyElementCollection = new OntologyElementCollection<T>(fasOwned);
		foreach (Category superType in SuperTypes)
		{
			IEnumerable<T> collection = funcGetAll(superType).Where((T fa) => !ontologyElementCollection.Contains(fa) && !ontologyElementCollection.Any((T faCurrent) => faCurrent.AbstractType.Identifier == fa.AbstractType.Identifier));
			ontologyElementCollection.Add(collection);
		}
		return ontologyElementCollection;
	}

	/// <summary>
	/// For every direct or descendant instance, deletes each owned facet whose feature is no longer
	/// among the features of that instance's own type.
	/// </summary>
	private void DeleteFacetsAfterSubTypingChange()
	{
		foreach (Entity allInstance in AllInstances)
		{
			foreach (Facet ownedFacet in allInstance.OwnedFacets)
			{
				if (!allInstance.Type.AllFeatures.Contains(ownedFacet.AbstractType))
				{
					ownedFacet.Delete();
				}
			}
		}
	}
}
