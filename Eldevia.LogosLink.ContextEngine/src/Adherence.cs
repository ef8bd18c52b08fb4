/*
 * Pairs a Position with an AdherenceDegree and gives value equality over both, plus checks of
 * whether the degree backs or opposes a given position. Equality also requires the same runtime
 * type, so a subclass instance never equals a base instance holding the same pair.
 */
using System;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ContextEngine;

public class Adherence
{
    public Adherence(Position po, AdherenceDegree add)
    {
        Position = po;
        Degree = add;
    }

    public override string ToString()
    {
        return $"{GetType().Name} {Degree}: {Position}";
    }

    public override int GetHashCode()
    {
        return (unchecked(17 * 23) + Position.GetHashCode()) * 23 + Degree.GetHashCode();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as Adherence);
    }

    public bool Equals(Adherence? ad)
    {
        if (ad is null)
            return false;

        if (ad.GetType() != GetType())
            return false;

        return Position == ad.Position && Degree == ad.Degree;
    }

    public static bool operator ==(Adherence? ad1, Adherence? ad2)
    {
        if (ad1 is null && ad2 is null)
            return true;

        if (ad1 is null || ad2 is null)
            return false;

        return ad1.Equals(ad2);
    }

    public static bool operator !=(Adherence? ad1, Adherence? ad2)
    {
        return !(ad1 == ad2);
    }

    /// <summary>
    /// Degree is settable yet feeds GetHashCode, so changing it while the object is a dictionary
    /// key or set member leaves it filed under a stale hash.
    /// </summary>
    public AdherenceDegree Degree { get; set; }
    public Position Position { get; }

    public bool SupportsPosition(Position po)
    {
        // A degree equal to zero neither supports nor opposes, since both checks need a strict
        // sign.
        return Position == po && Degree > 0;
    }

    public bool SupportsPosition(string strPositionIdentifier)
    {
        return Position.Identifier == strPositionIdentifier && Degree > 0;
    }

    public bool OpposesPosition(Position po)
    {
        return Position == po && Degree < 0;
    }

    public bool OpposesPosition(string strPositionIdentifier)
    {
        return Position.Identifier == strPositionIdentifier && Degree < 0;
    }
}
