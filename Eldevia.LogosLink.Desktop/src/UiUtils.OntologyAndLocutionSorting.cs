/*
 * Orders collections of context, ontology and argumentation model elements for display, according
 * to the view mode passed in. Each method switches on a view-by enum and returns a LINQ OrderBy
 * sequence keyed on Id, Identifier, a name-like text or an Index. The two methods without a view
 * mode always sort by fixed keys. The switch runs when the method is called, so an unhandled enum
 * value throws at once, but the sorting is deferred until the result is enumerated. Because
 * OrderBy is stable, elements with equal keys keep their input order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop;
internal static partial class UiUtils
{
    /// <summary>
    /// Key sorts agents by Id, Identifier by Identifier, and Name by FullName; string keys use the
    /// default comparer, which is culture-sensitive and places null keys first.
    /// </summary>
    internal static IEnumerable<Agent> SortAgents(IEnumerable<Agent> ags, ContextViewBy cxvby)
    {
        // An enum value with no arm, such as one cast from an undefined integer, throws the
        // exception built by ExceptionUtils from a label and that value; the same fallback ends
        // every switch below.
        return cxvby switch
            {
                ContextViewBy.Key => ags.OrderBy(ag => ag.Id),
                ContextViewBy.Identifier => ags.OrderBy(ag => ag.Identifier),
                ContextViewBy.Name => ags.OrderBy(ag => ag.FullName),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "context view by", cxvby),
            };
    }
    /// <summary>
    /// Has no view mode, so the caller cannot choose the order.
    /// </summary>
    internal static IEnumerable<Term> SortTerms(IEnumerable<Term> tes)
    {
        // Terms are always ordered by Name, and terms sharing a name stay in input order.
        return tes.OrderBy(te => te.Name);
    }
    internal static IEnumerable<TermOccurrence> SortTermOccurrences(IEnumerable<TermOccurrence> teos)
    {
        // Content is the primary key and TextRange only breaks ties; for example, two occurrences
        // with the same content appear in TextRange order. TextRange must be comparable by the
        // default comparer, or enumeration fails.
        return teos.OrderBy(teo => teo.Content).ThenBy(teo => teo.TextRange);
    }
    /// <summary>
    /// Handles the shared base type of the ontology elements, so a mixed list can be sorted under
    /// one rule.
    /// </summary>
    internal static IEnumerable<OntologyElement> SortOntologyElements(
        IEnumerable<OntologyElement> ones, OntologyViewBy onvby)
    {
        // The Name view keys on SimpleText rather than a Name property, the same choice
        // SortConcepts makes.
        return onvby switch
            {
                OntologyViewBy.Key => ones.OrderBy(one => one.Id),
                OntologyViewBy.Identifier => ones.OrderBy(one => one.Identifier),
                OntologyViewBy.Name => ones.OrderBy(one => one.SimpleText),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "ontology view by", onvby),
            };
    }
    internal static IEnumerable<Concept> SortConcepts(
        IEnumerable<Concept> cons, OntologyViewBy onvby)
    {
        // Same three modes as SortOntologyElements, so concepts listed on their own sort like
        // concepts inside a mixed element list.
        return onvby switch
            {
                OntologyViewBy.Key => cons.OrderBy(con => con.Id),
                OntologyViewBy.Identifier => cons.OrderBy(con => con.Identifier),
                OntologyViewBy.Name => cons.OrderBy(con => con.SimpleText),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "ontology view by", onvby),
            };
    }
    /// <summary>
    /// References are ranked by their base concept, not by any key of their own.
    /// </summary>
    internal static IEnumerable<ConceptReference> SortConceptReferences(
        IEnumerable<ConceptReference> conrs, OntologyViewBy onvby)
    {
        // The base-concept key is taken with ?., so a reference without a BaseConcept gets a null
        // key and sorts first. AbstractionPathText breaks ties between references to the same
        // concept. For example, in Identifier mode, references to C1 with paths "b" and "a" come
        // out as "a" then "b", both after any reference with no base concept.
        return onvby switch
            {
                OntologyViewBy.Key =>
                    conrs.OrderBy(conr => conr.BaseConcept?.Id).ThenBy(conr => conr.AbstractionPathText),
                OntologyViewBy.Identifier =>
                    conrs.OrderBy(conr => conr.BaseConcept?.Identifier).ThenBy(conr => conr.AbstractionPathText),
                OntologyViewBy.Name =>
                    conrs.OrderBy(conr => conr.BaseConcept?.SimpleText).ThenBy(conr => conr.AbstractionPathText),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "ontology view by", onvby),
            };
    }
    internal static IEnumerable<Category> SortCategories(
        IEnumerable<Category> cas, OntologyViewBy onvby)
    {
        // In the Name view, categories key on Name rather than SimpleText.
        return onvby switch
            {
                OntologyViewBy.Key => cas.OrderBy(ca => ca.Id),
                OntologyViewBy.Identifier => cas.OrderBy(ca => ca.Identifier),
                OntologyViewBy.Name => cas.OrderBy(ca => ca.Name),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "ontology view by", onvby),
            };
    }
    internal static IEnumerable<Property> SortProperties(
        IEnumerable<Property> pys, OntologyViewBy onvby)
    {
        // Same pattern as categories: Key, Identifier, or Name.
        return onvby switch
            {
                OntologyViewBy.Key => pys.OrderBy(py => py.Id),
                OntologyViewBy.Identifier => pys.OrderBy(py => py.Identifier),
                OntologyViewBy.Name => pys.OrderBy(py => py.Name),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "ontology view by", onvby),
            };
    }
    internal static IEnumerable<Connection> SortConnections(
        IEnumerable<Connection> cns, OntologyViewBy onvby)
    {
        // Connections sort like properties, with Name as the name-view key.
        return onvby switch
            {
                OntologyViewBy.Key => cns.OrderBy(py => py.Id),
                OntologyViewBy.Identifier => cns.OrderBy(py => py.Identifier),
                OntologyViewBy.Name => cns.OrderBy(py => py.Name),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "ontology view by", onvby),
            };
    }
    internal static IEnumerable<Atom> SortAtoms(
        IEnumerable<Atom> ats, OntologyViewBy onvby)
    {
        // Atoms follow the same Key, Identifier and Name pattern.
        return onvby switch
            {
                OntologyViewBy.Key => ats.OrderBy(at => at.Id),
                OntologyViewBy.Identifier => ats.OrderBy(at => at.Identifier),
                OntologyViewBy.Name => ats.OrderBy(at => at.Name),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "ontology view by", onvby),
            };
    }
    internal static IEnumerable<Value> SortValues(
        IEnumerable<Value> vas, OntologyViewBy onvby)
    {
        // Values follow the same Key, Identifier and Name pattern.
        return onvby switch
            {
                OntologyViewBy.Key => vas.OrderBy(va => va.Id),
                OntologyViewBy.Identifier => vas.OrderBy(va => va.Identifier),
                OntologyViewBy.Name => vas.OrderBy(va => va.Name),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "ontology view by", onvby),
            };
    }
    internal static IEnumerable<Reference> SortReferences(
        IEnumerable<Reference> rfs, OntologyViewBy onvby)
    {
        // References follow the same Key, Identifier and Name pattern.
        return onvby switch
            {
                OntologyViewBy.Key => rfs.OrderBy(py => py.Id),
                OntologyViewBy.Identifier => rfs.OrderBy(py => py.Identifier),
                OntologyViewBy.Name => rfs.OrderBy(py => py.Name),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "ontology view by", onvby),
            };
    }
    /// <summary>
    /// Handles the ontology engine's Denotation type; the overload further down takes the
    /// argumentation engine's type of the same name.
    /// </summary>
    internal static IEnumerable<OntologyEngine.Denotation> SortDenotations(
        IEnumerable<OntologyEngine.Denotation> dens, OntologyViewBy onvby)
    {
        // The Name view has no Name key here: denotations are ordered by Content, then by
        // Range.Start, so equal content is listed in order of its starting position.
        return onvby switch
            {
                OntologyViewBy.Key => dens.OrderBy(den => den.Id),
                OntologyViewBy.Identifier => dens.OrderBy(den => den.Identifier),
                OntologyViewBy.Name =>
                    dens.OrderBy(den => den.Content).ThenBy(den => den.Range.Start),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "ontology view by", onvby),
            };
    }
    internal static IEnumerable<ArgumentationModelElement> SortArgumentationModelElements(
        IEnumerable<ArgumentationModelElement> armes, ArgumentationModelViewBy armvby)
    {
        // Argumentation model sorts offer only Key and Sequence; Sequence orders by Index, and
        // elements sharing an Index keep their input order.
        return armvby switch
            {
                ArgumentationModelViewBy.Key => armes.OrderBy(arme => arme.Id),
                ArgumentationModelViewBy.Sequence => armes.OrderBy(arme => arme.Index),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "argumentation model view by", armvby),
            };
    }
    internal static IEnumerable<Speaker> SortSpeakers(
        IEnumerable<Speaker> sps, ArgumentationModelViewBy armvby)
    {
        // Speakers use the same Key and Sequence rules as model elements.
        return armvby switch
            {
                ArgumentationModelViewBy.Key => sps.OrderBy(sp => sp.Id),
                ArgumentationModelViewBy.Sequence => sps.OrderBy(sp => sp.Index),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "argumentation model view by", armvby),
            };
    }
    internal static IEnumerable<Locution> SortLocutions(
        IEnumerable<Locution> locs, ArgumentationModelViewBy armvby)
    {
        // Locutions use the same Key and Sequence rules as model elements.
        return armvby switch
            {
                ArgumentationModelViewBy.Key => locs.OrderBy(loc => loc.Id),
                ArgumentationModelViewBy.Sequence => locs.OrderBy(loc => loc.Index),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "argumentation model view by", armvby),
            };
    }
    internal static IEnumerable<ArgumentationEngine.Denotation> SortDenotations(
        IEnumerable<ArgumentationEngine.Denotation> dens, ArgumentationModelViewBy armvby)
    {
        // Sequence ranks by Index, then by RangeInLocution.Start. For example, two denotations
        // with Index 3 starting at 12 and at 4 come out as 4, then 12.
        return armvby switch
            {
                ArgumentationModelViewBy.Key => dens.OrderBy(den => den.Id),
                ArgumentationModelViewBy.Sequence => dens.OrderBy(den => den.Index).ThenBy(den => den.RangeInLocution.Start),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "argumentation model view by", armvby),
            };
    }
    internal static IEnumerable<Transition> SortTransitions(
        IEnumerable<Transition> tras, ArgumentationModelViewBy armvby)
    {
        // Transitions use Index alone in the Sequence view, with no tie-breaker.
        return armvby switch
            {
                ArgumentationModelViewBy.Key => tras.OrderBy(tra => tra.Id),
                ArgumentationModelViewBy.Sequence => tras.OrderBy(tra => tra.Index),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "argumentation model view by", armvby),
            };
    }
    internal static IEnumerable<Proposition> SortPropositions(
        IEnumerable<Proposition> props, ArgumentationModelViewBy armvby)
    {
        // Sequence breaks Index ties by Id, so the order does not depend on the input order. For
        // example, (Index 2, Id 7), (2, 3) and (1, 9) come out as (1, 9), (2, 3), (2, 7).
        return armvby switch
            {
                ArgumentationModelViewBy.Key => props.OrderBy(prop => prop.Id),
                ArgumentationModelViewBy.Sequence => props.OrderBy(prop => prop.Index).ThenBy(prop => prop.Id),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(
                    "argumentation model view by", armvby),
            };
    }
}
