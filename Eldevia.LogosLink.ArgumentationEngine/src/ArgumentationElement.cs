/*
 * Abstract base for model elements that argumentation relations can target. It keeps one mixed
 * collection of incoming relations and offers typed views that filter it by relation class, while
 * derived types supply the incoming illocutionary force.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;

namespace Eldevia.LogosLink.ArgumentationEngine;

public abstract class ArgumentationElement : ArgumentationModelElement
{
    public abstract IllocutionaryForce AbstractIncomingIllocutionaryForce { get; }

    /// <summary>
    /// Single store for every incoming relation; the typed properties below only read from it.
    /// </summary>
    public ArgumentationModelElementCollection<ArgumentationRelation> IncomingArgumentationRelations { get; } =
        new ArgumentationModelElementCollection<ArgumentationRelation>();

    /// <summary>
    /// Private protected means only subclasses in this assembly can call this constructor.
    /// </summary>
    private protected ArgumentationElement(ArgumentationModel amOwner, Int32 iId) : base(amOwner, iId) { }

    public ArgumentationModelElementCollection<Inference> IncomingInferences
    {
        get
        {
            // A new collection is built on every get, so each call returns a snapshot in the
            // source's enumeration order.
            var amecIncomingRelations = new ArgumentationModelElementCollection<Inference>();

            foreach (var arrRelation in IncomingArgumentationRelations.OfType<Inference>()) amecIncomingRelations.Add(arrRelation);

            return amecIncomingRelations;
        }
    }

    public ArgumentationModelElementCollection<Conflict> IncomingConflicts
    {
        get
        {
            // Same filtering as IncomingInferences, keeping only relations whose runtime type is
            // Conflict.
            var amecIncomingRelations = new ArgumentationModelElementCollection<Conflict>();

            foreach (var arrRelation in IncomingArgumentationRelations.OfType<Conflict>()) amecIncomingRelations.Add(arrRelation);

            return amecIncomingRelations;
        }
    }

    public ArgumentationModelElementCollection<Rephrase> IncomingRephrases
    {
        get
        {
            // Same filtering again, keeping only Rephrase relations.
            var amecIncomingRelations = new ArgumentationModelElementCollection<Rephrase>();

            foreach (var arrRelation in IncomingArgumentationRelations.OfType<Rephrase>()) amecIncomingRelations.Add(arrRelation);

            return amecIncomingRelations;
        }
    }
}
