/*
 * Wraps a Team as a loaded dataset that has no path, provider or window and is neither dirty nor
 * read-only. Its generic display and sort overrides cast to TeamElement and forward to the team
 * delegates supplied through Create.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.TeamEngine;

namespace Eldevia.LogosLink.Desktop {

  internal class LoadedTeam : LoadedDataset {
    #region Static
    internal static LoadedTeam Create(Team tm, Func<TeamElement, string> funcTeamElementToDisplay, Func<IEnumerable<TeamElement>, IEnumerable<TeamElement>> funcSortTeamElements) 
      => new LoadedTeam(tm, funcTeamElementToDisplay, funcSortTeamElements);
    #endregion

    #region Construction
    protected LoadedTeam(Team tm, Func<TeamElement, string> funcTeamElementToDisplay, Func<IEnumerable<TeamElement>, IEnumerable<TeamElement>> funcSortTeamElements) 
      : base(null, null, false, false)
    {
      Team = tm;
      // The constructor body runs after the property initializers, so the delegates passed in
      // replace the UiUtils defaults, a null one included.
      TeamElementToDisplay = funcTeamElementToDisplay;
      SortTeamElements = funcSortTeamElements;
    }
    #endregion

    #region Properties
    internal Team Team { get; }
    internal override Dataset Dataset => Team;

    /// <summary>
    /// Every read throws, so callers must not ask a team for its dataset window.
    /// </summary>
    internal override WndDataset DatasetWindow => throw new NotImplementedException("Teams do not have a dataset window.");

    internal Func<TeamElement, string> TeamElementToDisplay { get; set; }
            = UiUtils.TeamElementToDisplay;

    internal Func<IEnumerable<TeamElement>, IEnumerable<TeamElement>> SortTeamElements { get; set; }
        = UiUtils.SortTeamElements;

    /// <summary>
    /// A non-team element throws InvalidCastException here.
    /// </summary>
    internal override Func<Element, string> ElementToDisplay {
      get => (Element e) => TeamElementToDisplay((TeamElement)e);
    }
    internal override Func<IEnumerable<Element>, IEnumerable<Element>> SortElements {
      get => (IEnumerable<Element> es) => SortTeamElements(es.Cast<TeamElement>());
    }
    #endregion
  }
}
