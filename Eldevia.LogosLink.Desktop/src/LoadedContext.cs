using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop
{
	/// <summary>Contains both a context and some information about it when being loaded into the application.</summary>
	internal class LoadedContext : LoadedDataset
	{
		#region factory methods
		/// <summary>
		/// This is used for new contexts (i.e. those which haven't been saved to disk as XML yet).
		/// </summary>
		/// <param name="cx">A context which hasn't been saved to disk as XML yet and neither been opened in a window.</param>
		internal static LoadedContext FromNew(Context cx) { return new LoadedContext(cx, null, null, true, false); }

		/// <summary>
		/// This is used for contexts loaded from disk (and not been opened in a window yet) and which may include arbitrary other embedded models.
		/// </summary>
		/// <param name="cx">A context &#8212; itself not embedded &#8212; which, loaded from disk, hasn't been opened in a window yet.</param>
		/// <param name="strPersistencePath">The (full) path of the file from which the context was loaded.</param>
		/// <param name="dsp">The provider of the context &#8212; in case it's embedded and the context wouldn't be from disk otherwise.</param>
		/// <param name="bIsReadOnly">Whether it's embedded into something which, marked read-only, controls the access.</param>
		internal static LoadedContext FromStandAlone(Context cx, string strPersistencePath, IDatasetProvider dsp, bool bIsReadOnly)
		{ return new LoadedContext(cx, strPersistencePath, dsp, false, bIsReadOnly); }

		/// <summary>
		/// This is used for contexts embedded into datasets not loaded from disk and which may include arbitrary other embedded models.
		/// </summary>
		/// <param name="cx">A context embedded into a myriad other "things".</param>
		/// <param name="bIsReadOnly">Whether the context is embedded into something which, marked read-only, controls the access.</param>
		internal static LoadedContext FromEmbedded(Context cx, bool bIsReadOnly = false) { return new LoadedContext(cx, null, null, false, bIsReadOnly); }
		#endregion

		/// <summary>
		/// A fresh context starts dirty only via FromNew. Embedded contexts get neither a path nor
		/// a provider.
		/// </summary>
		protected LoadedContext(Context cx, string? strPersistencePath, IDatasetProvider dsp, bool bIsDirty, bool bIsReadOnly)
			: base(strPersistencePath, dsp, bIsDirty, bIsReadOnly) { Context = cx; }

		#region properties/methods from base class LoadedDataset
		internal Context Context { get; }
		internal override Dataset Dataset { get { return Context; } }
		internal WndContext? ContextWindow { get; set; }
		internal override WndDataset? DatasetWindow { get { return ContextWindow; } }

		/// <summary>
		/// ShowIdentifiers is re-read per call, while the third argument is always true for
		/// contexts.
		/// </summary>
		internal Func<ContextElement, string> ContextElementToDisplay { get; set; } =
			(ContextElement cxe) =>
			{
				return UiUtils.ContextElementToDisplay(cxe, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers, true);
			};

		/// <summary>
		/// Sorting follows the ViewBy setting at the time of each call.
		/// </summary>
		internal Func<IEnumerable<ContextElement>, IEnumerable<ContextElement>> SortContextElements { get; set; } =
			(IEnumerable<ContextElement> cxes) =>
			{
				return UiUtils.SortContextElements(cxes, ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy);
			};

		/// <summary>
		/// The Element-based view casts to ContextElement, and any other element kind throws
		/// InvalidCastException.
		/// </summary>
		internal override Func<Element, string> ElementToDisplay { get { return (Element e) => { return ContextElementToDisplay((ContextElement)e); }; } }
		internal override Func<IEnumerable<Element>, IEnumerable<Element>> SortElements { get { return (IEnumerable<Element> es) => { return SortContextElements(es.Cast<ContextElement>()); }; } }
		#endregion

		/// <summary>
		/// Callers must use the returned object. With a provider, a new stand-alone instance takes
		/// over the window; without one, only the path changes.
		/// </summary>
		internal LoadedContext UpdatePersistencePath(string strNewPersistencePath) // called when embedding in another dataset is over
		{
			if (Provider != null) // previously embedded but now stand-alone
			{
				// The new instance is clean and not read-only, and it has no provider.
				LoadedContext lcx = LoadedContext.FromStandAlone(Context, strNewPersistencePath, null, false);
				lcx.ContextWindow = ContextWindow;
				ContextWindow.SetUp(lcx);
				return lcx;
			}
			else // still embedded
			{
				PersistencePath = strNewPersistencePath;
				return this;
			}
		}
	}
}
