/*
 * Exposes the Team supplied by a dataset provider.
 */
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.TeamEngine
{
    public interface ITeamProvider : IDatasetProvider
    {
        Team ProvidedTeam {get;}
    }
}
