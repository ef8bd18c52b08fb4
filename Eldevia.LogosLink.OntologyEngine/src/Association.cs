/*
 * Models a relation between two category connections as a concept of its own. Its name, full name,
 * definition and simple text all come from the primary connection. The links recorded in Instances
 * are the relation's concrete uses. The two connection setters refuse to hold the same connection
 * in both roles. Deletion runs in a fixed order: denotations, then links, then both connections,
 * and finally the entry in the owner's association list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine;

public class Association : Concept
{
	private Connection m_cnPrimary;
	private Connection m_cnSecondary;

	public OntologyElementCollection<Link> Instances { get; } = new OntologyElementCollection<Link>();

	/// <summary>
	/// The owner ontology is taken from the primary connection. When the primary is assigned, the
	/// secondary is still null, so that check only fails for a null primary. The secondary setter
	/// then rejects the same connection passed twice.
	/// </summary>
	internal Association(Connection cnPrimary, Connection cnSecondary, int iId, string strIdentifier)
		: base(cnPrimary.Owner, iId, strIdentifier)
	{
		PrimaryConnection = cnPrimary;
		SecondaryConnection = cnSecondary;
	}

	public string Name => PrimaryConnection.Name;

	public string FullName => PrimaryConnection.FullName;

	public string Definition => PrimaryConnection.Definition;

	public override OntologyElementKind ElementKind => OntologyElementKind.Association;

	public override string TypePrefix => "AN";

	public override string SimpleText => PrimaryConnection.SimpleText;

	/// <summary>
	/// Sorts after both of its connections.
	/// </summary>
	public override string DependencySortKey => Connections.Max((Connection cn) => cn.DependencySortKey) + "/" + Key;

	public Connection PrimaryConnection
	{
		get
		{
			return m_cnPrimary;
		}
		private set
		{
			if (value == SecondaryConnection)
			{
				throw new Eldevia.Basics.DataProcessing.DataValidationException("The primary and secondary connections must be different.");
			}
			m_cnPrimary = value;
		}
	}

	public Connection SecondaryConnection
	{
		get
		{
			return m_cnSecondary;
		}
		private set
		{
			if (value == PrimaryConnection)
			{
				throw new Eldevia.Basics.DataProcessing.DataValidationException("The primary and secondary connections must be different.");
			}
			m_cnSecondary = value;
		}
	}

	/// <summary>
	/// Yields the current primary and then the secondary each time it is enumerated, so the
	/// dependency sort key always sees both.
	/// </summary>
	public IEnumerable<Connection> Connections
	{
		get
		{
			yield return PrimaryConnection;
			yield return SecondaryConnection;
		}
	}

	public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
	{
		// Checks in turn the base match, the name, the definition (only with all properties) and
		// the primary connection (only with related items). If none matches, the secondary
		// connection decides, and only when related items are included. Both connections are
		// searched with their own related items on.
		if (!base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) && !Name.Contains(strText, StringComparison.OrdinalIgnoreCase) && (!bIncludeAllProperties || !Definition.Contains(strText, StringComparison.OrdinalIgnoreCase)) && (!bIncludeRelatedItems || !PrimaryConnection.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems: true)))
		{
			if (bIncludeRelatedItems)
			{
				return SecondaryConnection.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems: true);
			}
			return false;
		}
		return true;
	}

	protected override void DeleteImpl()
	{
		Owner.GetDenotationsOf(this).ForEach(delegate(Denotation den)
		{
			den.Delete();
		});
		// The links are copied to a list before any is deleted, so the loop walks a fixed
		// snapshot.
		Instances.ToList().ForEach(delegate(Link lk)
		{
			lk.Delete();
		});
		PrimaryConnection.DeleteInternal();
		SecondaryConnection.DeleteInternal();
		Owner.Associations.Remove(this);
	}
}
