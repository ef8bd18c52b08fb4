/*
 * For each association, finds the one other association whose owner and opposite names are its own
 * swapped, and appends both ids as (source, target) to the caller's list, which is never cleared.
 * One overload reads AssociationSpec records, the other five-value tuples.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace Eldevia.LogosLink2VersionConvert
{
    internal static class AssociationPairUpManager
    {
        internal static void PairUpAssociations(IEnumerable<AssociationSpec> anspsSources, List<(int iSourceId, int iTargetId)> tusPairs)
        {
            foreach (var ansp in anspsSources.ToList())
            {
                var anspsFind = anspsSources.Where(anspFind =>
                    anspFind.Id != ansp.Id
                    && anspFind.OppositeName == ansp.OwnerName
                    && anspFind.OwnerName == ansp.OppositeName);
                // Zero or several matches add nothing; e.g. owner A with opposite B pairs only if
                // exactly one entry has owner B and opposite A.
                if (anspsFind.Count() == 1)
                {
                    tusPairs.Add((ansp.Id, anspsFind.First().Id));
                }
            }
        }

        internal static void PairUpAssociations(IEnumerable<(int, int, string, string, int)> tusSources, System.Collections.Generic.List<(int iSourceId, int iTargetId)> tusPairs)
        {
            foreach (var tuSource in tusSources.ToList())
            {
                // Item2 is the id; Item1 and Item5 are compared crosswise.
                var tusFind = tusSources.Where(tuFind =>
                    tuFind.Item2 != tuSource.Item2
                    && tuFind.Item5 == tuSource.Item1
                    && tuFind.Item1 == tuSource.Item5);
                if (tusFind.Count() == 1)
                {
                    tusPairs.Add((tuSource.Item2, tusFind.First().Item2));
                }
            }
        }
    }
}
