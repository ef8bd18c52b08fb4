/*
 * Wraps a QuestionSet with its window and with delegates that give its elements display text and
 * sort order. The three factories differ only in the path, provider and dirty/read-only flags they
 * pass to the base. The generic ElementToDisplay and SortElements overrides forward to the
 * settable question-set delegates, so replacing those delegates changes what base-class callers
 * see.
 */
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.AgencyEngine;

namespace Eldevia.LogosLink.Desktop {
  internal class LoadedQuestionSet : LoadedDataset {
    #region Static
    /// <summary>
    /// A new question set has no path or provider and starts dirty; an embedded one is likewise
    /// pathless but starts clean.
    /// </summary>
    internal static LoadedQuestionSet FromNew(QuestionSet qst)
      => new LoadedQuestionSet(qst, null, null, true, false);
    internal static LoadedQuestionSet FromStandAlone(QuestionSet qst, string strPersistencePath, IDatasetProvider dsp, bool bIsReadOnly)
      => new LoadedQuestionSet(qst, strPersistencePath, dsp, false, bIsReadOnly);
    internal static LoadedQuestionSet FromEmbedded(QuestionSet qst, bool bIsReadOnly = false)
      => new LoadedQuestionSet(qst, null, null, false, bIsReadOnly);
    #endregion

    #region Construction
    protected LoadedQuestionSet(QuestionSet qst, string strPersistencePath, IDatasetProvider dsp, bool bIsDirty, bool bIsReadOnly)
      : base(strPersistencePath, dsp, bIsDirty, bIsReadOnly)
    {
      QuestionSet = qst;
    }
    #endregion

    #region Properties
    internal QuestionSet QuestionSet { get; }
    internal override Dataset Dataset => QuestionSet;
    internal WndQuestionSet QuestionSetWindow { get; set; }
    internal override WndDataset DatasetWindow => QuestionSetWindow;
    /// <summary>
    /// Settings are read each time the delegate runs, so a change to ShowIdentifiers or ViewBy
    /// applies on the next call.
    /// </summary>
    internal Func<QuestionSetElement, string> QuestionSetElementToDisplay { get; set; }
        = (QuestionSetElement qste)
            => UiUtils.QuestionSetElementToDisplay(
                qste,
                ServiceFacade.AppSettings.Settings.DefaultQuestionSet.ShowIdentifiers,
                true);

    internal Func<IEnumerable<QuestionSetElement>, IEnumerable<QuestionSetElement>> SortQuestionSetElements { get; set; }
        = (IEnumerable<QuestionSetElement> qstes)
            => UiUtils.SortQuestionSetElements(qstes, ServiceFacade.AppSettings.Settings.DefaultQuestionSet.ViewBy);

    /// <summary>
    /// Throws InvalidCastException for a non-question-set element; in SortElements the cast is
    /// deferred until the result is enumerated.
    /// </summary>
    internal override Func<Element, string> ElementToDisplay {
      get => (Element e) => QuestionSetElementToDisplay((QuestionSetElement)e);
    }
    internal override Func<IEnumerable<Element>, IEnumerable<Element>> SortElements {
      get => (IEnumerable<Element> es) => SortQuestionSetElements(es.Cast<QuestionSetElement>());
    }
    #endregion

    #region Persistence
    /// <summary>
    /// With a provider, a new provider-less, clean, writable instance takes over the window and is
    /// returned; otherwise the path changes in place. Callers must keep the returned object.
    /// </summary>
    internal LoadedQuestionSet UpdatePersistencePath(string strNewPersistencePath) {
      if(Provider != null) {
        LoadedQuestionSet lonStandAlone = FromStandAlone(QuestionSet, strNewPersistencePath, null, false);
        lonStandAlone.QuestionSetWindow = QuestionSetWindow;
        QuestionSetWindow.SetUp(lonStandAlone);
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
