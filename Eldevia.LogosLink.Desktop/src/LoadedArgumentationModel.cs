using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop
{
	/// <summary>Contains both an argumentation model and some information about it when being loaded into the application.</summary>
	internal class LoadedArgumentationModel : LoadedDataset
	{
		#region factory methods
		/// <summary>
		/// This is used for new argumentation models (i.e. those which haven't been saved to disk as XML yet).
		/// </summary>
		/// <param name="arm">An argumentation model which hasn't been saved to disk as XML yet and neither been opened in a window.</param>
		internal static LoadedArgumentationModel FromNew(ArgumentationModel arm) { return new LoadedArgumentationModel(arm, null, null, true, false); }

		/// <summary>
		/// This is used for argumentation models loaded from disk (and not been opened in a window yet) and which may include arbitrary other embedded models.
		/// </summary>
		/// <param name="arm">An argumentation model &#8212; itself not embedded &#8212; which, loaded from disk, hasn't been opened in a window yet.</param>
		/// <param name="strPersistencePath">The (full) path of the file from which the argumentation model was loaded.</param>
		/// <param name="dsp">
		/// The provider of the argumentation model &#8212; in case it's embedded and the argumentation model wouldn't be from disk otherwise.
		/// </param>
		/// <param name="bIsReadOnly">Whether it's embedded into something which, marked read-only, controls the access.</param>
		internal static LoadedArgumentationModel FromStandAlone(ArgumentationModel arm, string strPersistencePath, IDatasetProvider dsp, bool bIsReadOnly) { return new LoadedArgumentationModel(arm, strPersistencePath, dsp, false, bIsReadOnly); }

		/// <summary>
		/// This is used for argumentation models embedded into datasets not loaded from disk and which may include arbitrary other embedded models.
		/// </summary>
		/// <param name="arm">An argumentation model embedded into a myriad other "things".</param>
		/// <param name="bIsReadOnly">Whether the argumentation model is embedded into something which, marked read-only, controls the access.</param>
		internal static LoadedArgumentationModel FromEmbedded(ArgumentationModel arm, bool bIsReadOnly = false)
		{ return new LoadedArgumentationModel(arm, null, null, false, bIsReadOnly); }
		#endregion

		/// <summary>
		/// Only FromNew passes a dirty state, because that model has never been saved. Only
		/// FromStandAlone passes a path and a provider.
		/// </summary>
		protected LoadedArgumentationModel(ArgumentationModel arm, string? strPersistencePath, IDatasetProvider dsp, bool bIsDirty, bool bIsReadOnly)
			: base(strPersistencePath, dsp, bIsDirty, bIsReadOnly) { ArgumentationModel = arm; }

		#region properties/methods from base class LoadedDataset
		internal ArgumentationModel ArgumentationModel { get; }
		internal override Dataset Dataset { get { return ArgumentationModel; } }
		internal WndArgumentationModel? ArgumentationModelWindow { get; set; }
		internal override WndDataset? DatasetWindow { get { return ArgumentationModelWindow; } }

		/// <summary>
		/// Only anonymisation comes from the settings, and it is re-read on every call. Unlike
		/// agency models, no identifier flag is passed here.
		/// </summary>
		internal Func<ArgumentationModelElement, string> ArgumentationModelElementToDisplay { get; set; } =
			(ArgumentationModelElement arme) =>
			{
				return UiUtils.ArgumentationModelElementToDisplay(arme, ServiceFacade.AppSettings.Settings.DefaultArgumentationModel.Anonymise);
			};

		/// <summary>
		/// The ViewBy setting is re-read on every call, so a changed sort order applies the next
		/// time elements are listed.
		/// </summary>
		internal Func<IEnumerable<ArgumentationModelElement>, IEnumerable<ArgumentationModelElement>> SortArgumentationModelElements { get; set; } =
			(IEnumerable<ArgumentationModelElement> armes) =>
			{
				return UiUtils.SortArgumentationModelElements(armes, ServiceFacade.AppSettings.Settings.DefaultArgumentationModel.ViewBy);
			};

		/// <summary>
		/// The base-class view casts to ArgumentationModelElement, so an element of another model
		/// kind throws InvalidCastException.
		/// </summary>
		internal override Func<Element, string> ElementToDisplay { get { return (Element e) => { return ArgumentationModelElementToDisplay((ArgumentationModelElement)e); }; } }
		internal override Func<IEnumerable<Element>, IEnumerable<Element>> SortElements { get { return (IEnumerable<Element> es) => { return SortArgumentationModelElements(es.Cast<ArgumentationModelElement>()); }; } }
		#endregion

		/// <summary>
		/// The returned instance replaces this one in the caller. When Provider is null, this same
		/// object is returned with the new path.
		/// </summary>
		internal LoadedArgumentationModel UpdatePersistencePath(string strNewPersistencePath) // called when embedding in another dataset is over
		{
			if (Provider != null) // previously embedded but now stand-alone
			{
				// The replacement has no provider, so a later call takes the other branch. Its
				// window is reassigned and set up with it before it is returned.
				LoadedArgumentationModel lma = LoadedArgumentationModel.FromStandAlone(ArgumentationModel, strNewPersistencePath, null, false);
				lma.ArgumentationModelWindow = ArgumentationModelWindow;
				ArgumentationModelWindow.SetUp(lma);
				return lma;
			}
			else // still embedded
			{
				PersistencePath = strNewPersistencePath;
				return this;
			}
		}
	}
}
