/*
 * Stores an entity's relationship counts by kind, along with the entity and category totals of its
 * ontology, and derives normalized centralities from them. Counts are summed in pairs into
 * supertype-subtype and type-instance groups, and all groups together give the total relationship
 * count. Each centrality divides a count by one less than a total, so the entity itself is not
 * counted among its possible partners.
 */
namespace Eldevia.LogosLink.OntologyEngine.Analytics.Centrality;

using Eldevia.LogosLink.ContextEngine;

/// <summary>
/// A record containing the various ontology centrality measures of an entity.
/// </summary>
public record EntityCentralityRecord
{
    // C O N S T R U C T O R

    internal EntityCentralityRecord(int iEntityCount, int iCategoryCount, int iSuperTypeCount, int iSubTypeCount, int iTypeCount, int iInstanceCount, int iConnectionCount, int iReferenceCount)
    {
        m_iEntityCount = iEntityCount;
        m_iCategoryCount = iCategoryCount;

        mf_iSuperTypeCount = iSuperTypeCount;
        mf_iSubTypeCount = iSubTypeCount;

        mf_iTypeCount = iTypeCount;
        mf_iInstanceCount = iInstanceCount;

        mf_iConnectionCount = iConnectionCount;
        mf_iReferenceCount = iReferenceCount;
    }

    // P R O P E R T I E S

    public int SuperTypeCount { get { return mf_iSuperTypeCount; } }
    public int SubTypeCount { get { return mf_iSubTypeCount; } }
    public int SuperAndSubTypeCount { get { return SuperTypeCount + SubTypeCount; } }

    public int TypeCount { get { return mf_iTypeCount; } }
    public int InstanceCount { get { return mf_iInstanceCount; } }
    public int TypeAndInstanceCount { get { return TypeCount + InstanceCount; } }

    public int ConnectionCount { get { return mf_iConnectionCount; } }
    public int ReferenceCount { get { return mf_iReferenceCount; } }

    public int TotalRelationshipCount { get { return SuperAndSubTypeCount + TypeAndInstanceCount + ConnectionCount + ReferenceCount; } }

    /// <summary>
    /// Supertype-subtype and connection counts are divided by the category total minus one, and the
    /// others by the entity total minus one. With 11 entities and a total relationship count of 5,
    /// OverallCentrality is 5 / 10 = 0.5. A total of 1 makes the divisor zero, so the double
    /// division gives infinity, or NaN when the count is also zero.
    /// </summary>
    public double SuperAndSubTypeCentrality { get { return (double)SuperAndSubTypeCount / ((double)(this.m_iCategoryCount - 1)); } }
    public double TypeAndInstanceCentrality { get { return (double)TypeAndInstanceCount / ((double)(this.m_iEntityCount - 1)); } }
    public double ConnectionCentrality { get { return (double)ConnectionCount / ((double)(this.m_iCategoryCount - 1)); } }
    public double ReferenceCentrality { get { return (double)ReferenceCount / ((double)(this.m_iEntityCount - 1)); } }
    public double OverallCentrality { get { return (double)TotalRelationshipCount / ((double)(this.m_iEntityCount - 1)); } }

    // F I E L D S

    private readonly int mf_iSuperTypeCount;
    private readonly int mf_iSubTypeCount;

    private readonly int mf_iTypeCount;
    private readonly int mf_iInstanceCount;

    private readonly int mf_iConnectionCount; 
    private readonly int mf_iReferenceCount;

    private readonly int m_iEntityCount;
    private readonly int m_iCategoryCount;
}
