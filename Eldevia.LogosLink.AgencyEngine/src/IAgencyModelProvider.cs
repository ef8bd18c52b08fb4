using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
    // Specifications of an agency model provider:

    public interface IAgencyModelProvider : IDatasetProvider
    //   Declares information about an agency model.
    {
        /// <summary>
        /// Callers must allow for null before using any member of the provided model.
        /// </summary>
        AgencyModel? ProvidedAgencyModel
        //   Gets null or the provided agency model.
        {
            get;
        } //ProvidedAgencyModel
    } //IAgencyModelProvider
} //namespace Eldevia.LogosLink.AgencyEngine
