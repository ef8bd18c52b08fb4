/*
 * Refers to a base concept, optionally wrapped in a path of abstraction operations. A null
 * reference has no base concept and no Type. Two references are equal when both are null, or when
 * they share the same base concept and an identical path. The hash code follows the same fields.
 * Ordering looks only at the base concept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine;

public class ConceptReference : IComparable<ConceptReference>
{
	private readonly List<AbstractionOperation> m_abopsAbstractionPath = new List<AbstractionOperation>();

	public bool IsNull => !Type.HasValue;

	public OntologyElementKind? Type { get; internal set; }

	public IReadOnlyList<AbstractionOperation> AbstractionPath => m_abopsAbstractionPath;

	/// <summary>
	/// The display text of each operation is taken from the enum item table and joined with single
	/// spaces.
	/// </summary>
	public string AbstractionPathText => string.Join(" ", AbstractionPath.Select((AbstractionOperation abop) => BetterEnums.AbstractionOperationEnum.AllItems[abop].Text));

	public bool IsAbstract => m_abopsAbstractionPath.Count > 0;

	public Concept BaseConcept { get; }

	internal static ConceptReference CreateNull()
	{
		return new ConceptReference(null);
	}

	internal static ConceptReference Create(Concept conBase)
	{
		return new ConceptReference(conBase);
	}

	private ConceptReference(Concept conBase)
	{
		BaseConcept = conBase;
		OntologyElementKind? type;
		if (conBase != null)
		{
			OntologyElementKind? ontologyElementKind = conBase.ElementKind;
			type = ontologyElementKind;
		}
		else
		{
			type = null;
		}
		Type = type;
	}

	public override string ToString()
	{
		if (!IsNull)
		{
			return AbstractionPathText + " " + BaseConcept.ToString();
		}
		return "(null)";
	}

	public override int GetHashCode()
	{
		if (IsNull)
		{
			return 0;
		}
		int i = 17;
		// Starts at 17 and, for each part, multiplies by 23 and adds its hash: first the base key,
		// then every operation in order. An empty path gives 17 * 23 + the key's hash. A null
		// reference gives 0.
		i = i * 23 + BaseConcept.Key.GetHashCode();
		AbstractionPath.ForEach(delegate(AbstractionOperation abop)
		{
			i = i * 23 + abop.GetHashCode();
		});
		return i;
	}

	public override bool Equals(object obj)
	{
		return Equals(obj as ConceptReference);
	}

	public bool Equals(ConceptReference conr)
	{
		// The cast to object keeps the null test from calling the overloaded == operator.
		if ((object)conr == null)
		{
			return false;
		}
		if (IsNull && conr.IsNull)
		{
			return true;
		}
		if (IsNull || conr.IsNull)
		{
			return false;
		}
		if (BaseConcept != conr.BaseConcept)
		{
			return false;
		}
		return AbstractionPath.SequenceEqual(conr.AbstractionPath);
	}

	public static bool operator ==(ConceptReference conr1, ConceptReference conr2)
	{
		if ((object)conr1 == null && (object)conr2 == null)
		{
			return true;
		}
		if ((object)conr1 == null || (object)conr2 == null)
		{
			return false;
		}
		return conr1.Equals(conr2);
	}

	public static bool operator !=(ConceptReference conr1, ConceptReference conr2)
	{
		return !(conr1 == conr2);
	}

	internal void AddToAbstractionPath(AbstractionOperation abop)
	{
		// Inserts at the front, so the most recently added operation comes first.
		// RemoveFirstFromAbstractionPath undoes the latest one.
		m_abopsAbstractionPath.Insert(0, abop);
	}

	internal void RemoveFirstFromAbstractionPath()
	{
		m_abopsAbstractionPath.RemoveAt(0);
	}

	/// <summary>
	/// A null other reference sorts before this one, and a null base concept sorts first. The
	/// abstraction path is not compared, so references with the same base but different paths
	/// compare as 0.
	/// </summary>
	public int CompareTo(ConceptReference conrOther)
	{
		if ((object)conrOther == null)
		{
			return 1;
		}
		if ((object)BaseConcept == null && (object)conrOther.BaseConcept == null)
		{
			return 0;
		}
		if ((object)BaseConcept == null)
		{
			return -1;
		}
		if ((object)conrOther.BaseConcept == null)
		{
			return 1;
		}
		return BaseConcept.CompareTo(conrOther.BaseConcept);
	}
}
