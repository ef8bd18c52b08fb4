/*
 * Models an entity that is a leaf instance and never a type. Its values and references are only
 * those it owns, with nothing inherited. Deletion removes denotations, values and links, then
 * detaches the atom from its type's direct instances and from the owner's atom list.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine;

public class Atom : Entity
{
	internal Atom(Ontology onOwner, int iId, string strIdentifier, Category catType, string strName)
		: base(onOwner, iId, strIdentifier, catType, strName)
	{
	}

	public override OntologyElementKind ElementKind => OntologyElementKind.Atom;

	public override string TypePrefix => "AT";

	/// <summary>
	/// Sorts after its type.
	/// </summary>
	public override string DependencySortKey => Type is null ? Key : Type.DependencySortKey + "/" + Key;

	public override OntologyElementCollection<Value> AllValues => OwnedValues;

	public override OntologyElementCollection<Reference> AllReferences => OwnedReferences;

	protected override void DeleteImpl()
	{
		Owner.GetDenotationsOf(this).ForEach(delegate(Denotation den)
		{
			den.Delete();
		});
		DeleteAllValues();
		DeleteAllLinks();
		// The type may be null, and then there is no instance list to leave.
		Type?.DirectInstances.Remove(this);
		Owner.Atoms.Remove(this);
	}
}
