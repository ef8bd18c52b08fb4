/*
 * Lets a dataset provider expose the Team it holds.
 */
using Eldevia.LogosLink.Common;
using Newtonsoft.Json;

namespace Eldevia.LogosLink.TeamEngine;

    public interface ITeamProvider : IDatasetProvider
    {
        public Team ProvidedTeam { get; }
    }
