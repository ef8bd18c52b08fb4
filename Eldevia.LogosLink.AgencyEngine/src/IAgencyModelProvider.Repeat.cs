/*
 * Extends IDatasetProvider with a read-only AgencyModel exposed as ProvidedAgencyModel.
 */
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
    public interface IAgencyModelProvider : IDatasetProvider
    {
        AgencyModel ProvidedAgencyModel { get; }

    }
}
