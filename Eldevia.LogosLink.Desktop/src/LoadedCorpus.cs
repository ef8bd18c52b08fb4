using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop
{
	/// <summary>Contains both a corpus and some information about it when being loaded into the application.</summary>
	internal class LoadedCorpus : LoadedDataset
	{
		#region factory methods
		/// <summary>
		/// This is used for new corpora (i.e. those which haven't been created on disk yet).
		/// </summary>
		/// <param name="cor">A corpus which haven't been created on disk yet and neither been opened in a window.</param>
		internal static LoadedCorpus FromNew(Corpus cor) { return new LoadedCorpus(cor, false, true, false); }

		/// <summary>
		/// This is used for stand-alone corpora loaded from disk (and not been opened in a window yet).
		/// </summary>
		/// <param name="cor">A corpus &#8212; itself stand-alone &#8212; loaded from disk, not opened in a window yet.</param>
		/// <param name="bIsShared">Whether the other stand-alone corpora are loaded too.</param>
		internal static LoadedCorpus FromStandAlone(Corpus cor, bool bIsShared) { return new LoadedCorpus(cor, bIsShared, false, false); }

		/// <summary>
		/// This is used for corpora loaded already and represented in corpus windows (e.g. after a save operation.)
		/// </summary>
		/// <param name="cor">A corpus loaded already and represented in a corpus window (e.g. after a save operation).</param>
		internal static LoadedCorpus FromExisting(Corpus cor) { return new LoadedCorpus(cor, false, false, false); }
		#endregion

		/// <summary>
		/// The persistence path is always the corpus's base directory, and a corpus never has a
		/// provider. None of these factories marks it read-only, and only FromNew marks it dirty.
		/// </summary>
		protected LoadedCorpus(Corpus cor, bool bIsShared, bool bIsDirty, bool bIsReadOnly)
			: base(cor.BaseDirectory, null, bIsDirty, bIsReadOnly) { IsShared = bIsShared; Corpus = cor; }

		#region properties/methods from base class LoadedDataset
		internal Corpus Corpus { get; }
		internal override Dataset Dataset { get { return Corpus; } }

		/// <summary>
		/// This follows the session lock's access mode, independently of IsOwnerCorpusReadOnly.
		/// </summary>
		internal bool CanWrite { get { return Corpus.Persister.Session.LockInfo.AccessMode == AccessMode.ReadWrite; } }

		/// <summary>
		/// IsShared is set to true only through FromStandAlone; the other factories pass false.
		/// </summary>
		internal bool IsShared { get; set; }

		internal WndCorpus? CorpusWindow { get; set; }
		internal override WndDataset? DatasetWindow { get { return CorpusWindow; } }

		/// <summary>
		/// A method group is used here, so no settings are read for items, unlike for elements.
		/// </summary>
		internal Func<CorpusItem, String> CorpusItemToDisplay { get; set; } = UiUtils.CorpusItemToDisplay;

		internal Func<CorpusElement, string> CorpusElementToDisplay { get; set; } =
			(CorpusElement core) =>
			{
				return UiUtils.CorpusElementToDisplay(core, true, ServiceFacade.AppSettings.Settings.DefaultCorpus.Anonymise);
			};

		internal Func<IEnumerable<CorpusElement>, IEnumerable<CorpusElement>> SortCorpusElements { get; set; } =
			(IEnumerable<CorpusElement> cores) =>
			{
				return UiUtils.SortCorpusElements(cores, ServiceFacade.AppSettings.Settings.DefaultCorpus.ViewBy);
			};

		/// <summary>
		/// Each Element is cast to CorpusElement, so other element kinds throw
		/// InvalidCastException.
		/// </summary>
		internal override Func<Element, string> ElementToDisplay { get { return (Element e) => { return CorpusElementToDisplay((CorpusElement)e); }; } }
		internal override Func<IEnumerable<Element>, IEnumerable<Element>> SortElements { get { return (IEnumerable<Element> es) => { return SortCorpusElements(es.Cast<CorpusElement>()); }; } }
		#endregion
	}
}
