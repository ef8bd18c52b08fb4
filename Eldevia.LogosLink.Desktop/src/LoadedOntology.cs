/*
 * Wraps an Ontology with its window and with delegates that give its elements display text and
 * sort order. The three factories differ only in the path, provider and dirty/read-only flags they
 * pass to the base. The generic ElementToDisplay and SortElements overrides forward to the
 * settable ontology delegates, so replacing those delegates changes what base-class callers see.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop {
  internal class LoadedOntology : LoadedDataset {
    #region Static
    /// <summary>
    /// A new ontology has no path or provider and starts dirty; an embedded one is likewise
    /// pathless but starts clean.
    /// </summary>
    internal static LoadedOntology FromNew(Ontology on)
      => new LoadedOntology(on, null, null, true, false);
    internal static LoadedOntology FromStandAlone(Ontology on, string strPersistencePath, IDatasetProvider dsp, bool bIsReadOnly)
      => new LoadedOntology(on, strPersistencePath, dsp, false, bIsReadOnly);
    internal static LoadedOntology FromEmbedded(Ontology on, bool bIsReadOnly = false)
      => new LoadedOntology(on, null, null, false, bIsReadOnly);
    #endregion

    #region Construction
    protected LoadedOntology(Ontology on, string strPersistencePath, IDatasetProvider dsp, bool bIsDirty, bool bIsReadOnly)
      : base(strPersistencePath, dsp, bIsDirty, bIsReadOnly)
    {
      Ontology = on;
    }
    #endregion

    #region Properties
    internal Ontology Ontology { get; }
    internal override Dataset Dataset => Ontology;
    internal WndOntology OntologyWindow { get; set; }
    internal override WndDataset DatasetWindow => OntologyWindow;

    internal Func<OntologyItem, string> OntologyItemToDisplay { get; set; }
        = UiUtils.OntologyItemToDisplay;
    /// <summary>
    /// Settings are read each time the delegate runs, so a change to ShowIdentifiers or ViewBy
    /// applies on the next call.
    /// </summary>
    internal Func<OntologyElement, string> OntologyElementToDisplay { get; set; }
        = (OntologyElement one)
            => UiUtils.OntologyElementToDisplay(
                one,
                ServiceFacade.AppSettings.Settings.DefaultOntology.ShowIdentifiers,
                true);
    internal Func<IEnumerable<OntologyElement>, IEnumerable<OntologyElement>> SortOntologyElements { get; set; }
        = (IEnumerable<OntologyElement> ones)
            => UiUtils.SortOntologyElements(ones, ServiceFacade.AppSettings.Settings.DefaultOntology.ViewBy);

    /// <summary>
    /// Throws InvalidCastException for a non-ontology element; in SortElements the cast is deferred
    /// until the result is enumerated.
    /// </summary>
    internal override Func<Element, string> ElementToDisplay {
      get => (Element e) => OntologyElementToDisplay((OntologyElement)e);
    }
    internal override Func<IEnumerable<Element>, IEnumerable<Element>> SortElements {
      get => (IEnumerable<Element> es) => SortOntologyElements(es.Cast<OntologyElement>());
    }
    #endregion

    #region Persistence
    /// <summary>
    /// With a provider, a new provider-less, clean, writable instance takes over the window and is
    /// returned; otherwise the path changes in place. Callers must keep the returned object.
    /// </summary>
    internal LoadedOntology UpdatePersistencePath(string strNewPersistencePath) {
      if(Provider != null) {
        LoadedOntology lonStandAlone = FromStandAlone(Ontology, strNewPersistencePath, null, false);
        lonStandAlone.OntologyWindow = OntologyWindow;
        OntologyWindow.SetUp(lonStandAlone);
        return lonStandAlone;
      }
      else {
        PersistencePath = strNewPersistencePath;
        return this;
      }
    }
    #endregion
  }
}
