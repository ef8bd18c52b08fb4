using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop
{
	/// <summary>
	/// Wraps an agency model with its window and its display and sort delegates, so shared code can
	/// handle it as a LoadedDataset.
	/// </summary>
	internal class LoadedAgencyModel : LoadedDataset
	{
		#region factory methods
		/// <summary>
		/// This is used for new agency models (i.e. those which haven't been saved to disk as XML yet).
		/// </summary>
		/// <param name="aym">An agency model which hasn't been saved to disk as XML yet and neither been opened in a window.</param>
		internal static LoadedAgencyModel FromNew(AgencyModel aym) { return new LoadedAgencyModel(aym, null, null, true, false); }

		/// <summary>
		/// This is used for agency models loaded from disk (and not been opened in a window yet) and which may include arbitrary other embedded models.
		/// </summary>
		/// <param name="aym">An agency model &#8212; itself not embedded &#8212; which, loaded from disk, hasn't been opened in a window yet.</param>
		/// <param name="strPersistencePath">The (full) path of the file from which the agency model was loaded.</param>
		/// <param name="dsp">
		/// The provider of the agency model &#8212; in case it's embedded and the agency model wouldn't be from disk otherwise.
		/// </param>
		/// <param name="bIsReadOnly">Whether it's embedded into something which, marked read-only, controls the access.</param>
		internal static LoadedAgencyModel FromStandAlone(AgencyModel aym, string strPersistencePath, IDatasetProvider dsp, bool bIsReadOnly) { return new LoadedAgencyModel(aym, strPersistencePath, dsp, false, bIsReadOnly); }

		/// <summary>
		/// This is used for agency models embedded into datasets not loaded from disk and which may include arbitrary other embedded models.
		/// </summary>
		/// <param name="aym">An agency model embedded into a myriad other "things".</param>
		/// <param name="bIsReadOnly">Whether the agency model is embedded into something which, marked read-only, controls the access.</param>
		internal static LoadedAgencyModel FromEmbedded(AgencyModel aym, bool bIsReadOnly = false) { return new LoadedAgencyModel(aym, null, null, false, bIsReadOnly); }
		#endregion

		/// <summary>
		/// The constructor is protected, so instances come from the factories. Only FromNew starts
		/// dirty, only FromStandAlone sets a path, and FromEmbedded has no provider.
		/// </summary>
		protected LoadedAgencyModel(AgencyModel aym, string? strPersistencePath, IDatasetProvider dsp, bool bIsDirty, bool bIsReadOnly)
			: base(strPersistencePath, dsp, bIsDirty, bIsReadOnly) { AgencyModel = aym; }

		#region properties/methods from base class LoadedDataset
		internal AgencyModel AgencyModel { get; }
		internal override Dataset Dataset { get { return AgencyModel; } }
		internal WndAgencyModel? AgencyModelWindow { get; set; }
		internal override WndDataset? DatasetWindow { get { return AgencyModelWindow; } }

		/// <summary>
		/// The settings are read on each call, so a change to ShowIdentifiers or Anonymise shows on
		/// the next display without rebuilding this object. The delegate is settable, so a window
		/// can replace it.
		/// </summary>
		internal Func<AgencyModelElement, string> AgencyModelElementToDisplay { get; set; } =
			(AgencyModelElement ayme) =>
			{
				return UiUtils.AgencyModelElementToDisplay(ayme,
					ServiceFacade.AppSettings.Settings.DefaultAgencyModel.ShowIdentifiers, ServiceFacade.AppSettings.Settings.DefaultAgencyModel.Anonymise);
			};

		internal Func<IEnumerable<AgencyModelElement>, IEnumerable<AgencyModelElement>> SortAgencyModelElements { get; set; } =
			(IEnumerable<AgencyModelElement> aymes) =>
			{
				return UiUtils.SortAgencyModelElements(aymes, ServiceFacade.AppSettings.Settings.DefaultAgencyModel.ViewBy);
			};

		/// <summary>
		/// Each Element is cast to AgencyModelElement, so passing any other element kind throws
		/// InvalidCastException.
		/// </summary>
		internal override Func<Element, string> ElementToDisplay { get { return (Element e) => { return AgencyModelElementToDisplay((AgencyModelElement)e); }; } }
		internal override Func<IEnumerable<Element>, IEnumerable<Element>> SortElements { get { return (IEnumerable<Element> es) => { return SortAgencyModelElements(es.Cast<AgencyModelElement>()); }; } }
		#endregion

		/// <summary>
		/// The caller must keep the returned instance. It is a new one when Provider is set,
		/// otherwise this one with only the path changed.
		/// </summary>
		internal LoadedAgencyModel UpdatePersistencePath(string strNewPersistencePath) // called when embedding in another dataset is over
		{
			if (Provider != null) // previously embedded but now stand-alone
			{
				// The new instance has no provider, isn't read-only and starts clean. The window
				// is handed over and set up with it, so the window stops referring to this
				// instance.
				LoadedAgencyModel lam = LoadedAgencyModel.FromStandAlone(AgencyModel, strNewPersistencePath, null, false);
				lam.AgencyModelWindow = AgencyModelWindow;
				AgencyModelWindow.SetUp(lam);
				return lam;
			}
			else // still embedded
			{
				PersistencePath = strNewPersistencePath;
				return this;
			}
		}
	}
}
