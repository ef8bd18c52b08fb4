/*
 * Acts as the desktop application's central entry point for settings, logging, dataset windows,
 * file commands and exports. The static constructor reads diagnostics settings first, so the
 * optional Logger and its tags exist before anything else runs. It then loads or seeds the user
 * settings and binds RecentPathManager to them. Opening a dataset goes from a filename or an
 * in-memory dataset, through a kind-specific persister and an optional older-format conversion, to
 * a Loaded* wrapper and a per-kind Open*Window method that reuses or creates the window. New,
 * save, export and open commands show dialogs, bracket their work with Begin/EndLongOperation, and
 * mostly report failures through CommonDialogs rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Heatmap;

using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.Desktop.Settings.Diagnostics;

using ALogger = Eldevia.Basics.Infrastructure.Logger;
using CPersister = Eldevia.LogosLink.CorpusEngine.CorpusPersister;

using DiagramCanvas = Eldevia.LogosLink.Desktop.Controls.Diagrams.DiagramCanvas;
using DlgExportDiagram = Eldevia.LogosLink.Desktop.Controls.Diagrams.DlgExportDiagram;

using CCorpus = Eldevia.LogosLink.CorpusEngine.Corpus;

using CDataset = Eldevia.LogosLink.Common.Dataset;
using CPackager = Eldevia.LogosLink.CorpusEngine.CorpusPackager;

using CContext = Eldevia.LogosLink.ContextEngine.Context;
using CContextPersister = Eldevia.LogosLink.ContextEngine.ContextPersister;

using COntology = Eldevia.LogosLink.OntologyEngine.Ontology;
using COntologyPersister = Eldevia.LogosLink.OntologyEngine.OntologyPersister;

using CArgumentationModel = Eldevia.LogosLink.ArgumentationEngine.ArgumentationModel;
using CArgumentationModelPersister = Eldevia.LogosLink.ArgumentationEngine.ArgumentationModelPersister;

using CQuestionSet = Eldevia.LogosLink.AgencyEngine.QuestionSet;
using CQuestionSetPersister = Eldevia.LogosLink.AgencyEngine.QuestionSetPersister;

using CAgencyModel = Eldevia.LogosLink.AgencyEngine.AgencyModel;
using CAgencyModelPersister = Eldevia.LogosLink.AgencyEngine.AgencyModelPersister;

using DlgNewCorpus = Eldevia.LogosLink.Desktop.Dialogs.Corpus.DlgNewCorpus;
using DlgNewCorpusFromPackage = Eldevia.LogosLink.Desktop.Dialogs.Corpus.DlgNewCorpusFromPackage;

using DlgNewContext = Eldevia.LogosLink.Desktop.Dialogs.Context.DlgNewContext;

using DlgNewOntology = Eldevia.LogosLink.Desktop.Dialogs.Ontology.DlgNewOntology;

using DlgNewArgumentationModel = Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel.DlgNewArgumentationModel;

using DlgNewQuestionSet = Eldevia.LogosLink.Desktop.Dialogs.QuestionSet.DlgNewQuestionSet;

using DlgNewAgencyModel = Eldevia.LogosLink.Desktop.Dialogs.AgencyModel.DlgNewAgencyModel;

using DlgSettings = Eldevia.LogosLink.Desktop.Dialogs.DlgSettings;
using DlgAbout = Eldevia.LogosLink.Desktop.Dialogs.DlgAbout;

namespace Eldevia.LogosLink.Desktop;

/// <summary>
/// Represents the top-level service facade.
/// </summary>
internal static class ServiceFacade
{
	/// <summary>
	/// Upper bound handed to the RecentPathManager constructor for the recent-path list.
	/// </summary>
	private const int ks_iMaxRecentFileCount = 100;

	/// <summary>
	/// Manages the user-scoped settings file. SaveAppSettings and the RecentPathManager write-back
	/// callback both persist through it.
	/// </summary>
	private static readonly AppSettingsManager<AppSettings> ms_asmanAppSettings;

	/// <summary>
	/// Assigned once in the static constructor. Its getter lambda reads AppSettings.RecentPathList
	/// at call time. Its setter lambda stores the new list and immediately writes the whole
	/// AppSettings object back to disk.
	/// </summary>
	internal static readonly RecentPathManager RecentPathManager;

	/// <summary>
	/// Order matters here: diagnostics settings are read first, because they decide whether Logger
	/// exists. The settings-location message and AddLoggerTagIf depend on that. Any failure inside
	/// the try is rethrown as "Initialisation failed.". Because this is a static constructor, that
	/// exception reaches callers wrapped in a TypeInitializationException on first use of
	/// ServiceFacade.
	/// </summary>
	static ServiceFacade()
	{
		try
		{
			// Diagnostics settings are system-scoped and stored in their own JSON file, separate
			// from the per-user application settings below.
			ms_asmanDiagnosticsSettings = AppSettingsManager<DiagnosticsSettings>.CreateSystem("DiagnosticsSettings.json");
			DiagnosticsSettings = ms_asmanDiagnosticsSettings.Read();

			// When logging is disabled, Logger stays null. That is why later calls use Logger?.
			// and why AddLoggerTagIf is only called inside this branch.
			if (DiagnosticsSettings.LoggingOptions.Enable)
			{
				Logger = new ALogger(DiagnosticsSettings.LoggingOptions);
				// Publishes the same logger instance through Globals, so code outside this class
				// logs to the same sink.
				Globals.Logger = Logger;
				// Each tag is added only when its diagnostics option is on. Tagged log calls, such
				// as the "UI_ReportEnvironment" one at the end of this constructor, look up these
				// exact strings.
				AddLoggerTagIf("Dataset_ReportCorpusPackaging", DiagnosticsSettings.DatasetOptions.ReportCorpusPackaging);
				AddLoggerTagIf("Dataset_ReportPropagate", DiagnosticsSettings.DatasetOptions.ReportPropagate);
				AddLoggerTagIf("Dataset_ReportCaching", DiagnosticsSettings.DatasetOptions.ReportCaching);
				AddLoggerTagIf("UI_ReportEnvironment", DiagnosticsSettings.UiOptions.ReportEnvironment);
				AddLoggerTagIf("UI_ReportShowData", DiagnosticsSettings.UiOptions.ReportShowData);
				AddLoggerTagIf("Diagramming_ReportLayout", DiagnosticsSettings.DiagrammingOptions.ReportLayout);
			}

			// User-scoped settings manager for the application settings. Its Filename is used just
			// below to test for and seed the file.
			ms_asmanAppSettings = AppSettingsManager<AppSettings>.CreateUser("LogosLink 2");

			// On first run, writes the embedded default settings as UTF-8. Read then always finds
			// a populated file instead of a missing one.
			if (!File.Exists(ms_asmanAppSettings.Filename))
				File.WriteAllText(ms_asmanAppSettings.Filename, Properties.Resources.DefaultAppSettings, System.Text.Encoding.UTF8);

			Logger?.MayLogMessageInformation(
				nameof(ServiceFacade),
				nameof(ServiceFacade),
				string.Empty,
				$"Settings scope = {ms_asmanAppSettings.Scope}, Settings filename = {ms_asmanAppSettings.Filename}");

			// Reads the settings, then lets SetDefaultIfNeeded complete the loaded object before
			// anything else uses it.
			AppSettings = ms_asmanAppSettings.Read();
			AppSettings.SetDefaultIfNeeded();

			// The callbacks read and write AppSettings only when RecentPathManager invokes them.
			// Every recorded path change is therefore persisted with the rest of the settings at
			// that moment.
			RecentPathManager = new RecentPathManager(
				ks_iMaxRecentFileCount,
				() => AppSettings.RecentPathList,
				rpas =>
				{
					AppSettings.RecentPathList = rpas;
					ms_asmanAppSettings.Write(AppSettings);
				});
		}
		catch (Exception exc)
		{
			// Wraps the original exception as the inner exception, so the underlying cause stays
			// available.
			throw ExceptionUtils.NewException("Initialisation failed.", exc);
		}

		// Runs after the try block, and only if logging is on, the "UI_ReportEnvironment" tag was
		// enabled and a main window exists. The scaling factor is DeviceDpi over the 96 DPI
		// baseline; for example, a DeviceDpi of 144 logs 1.5.
		if (Logger?.Options.Tags.Contains("UI_ReportEnvironment") is true && UiUtils.MainWindow is not null)
		{
			Logger?.MayLogTaggedMessageInformation(
				"UI_ReportEnvironment",
				nameof(ServiceFacade),
				nameof(ServiceFacade),
				string.Empty,
				$"DPI scaling factor = {(double)UiUtils.MainWindow.DeviceDpi / 96d}");
		}
	}

	// convenience function to minimise conditional branching in static constructor
	private static void AddLoggerTagIf(string strTag, bool bCondition)
	{
		// Dereferences Logger without a null check. Callers must only use this method once Logger
		// has been created.
		if (bCondition)
			Logger.Options.Tags.Add(strTag);
	}
	#region Logging

	/// <summary>
	/// Null whenever diagnostics logging is disabled; callers use the null-conditional operator.
	/// </summary>
	internal static ALogger Logger
	{
		get;
	}
	#endregion

	#region Settings

	/// <summary>
	/// The reference is fixed after the static constructor, but its contents (Settings,
	/// RecentPathList) are replaced in place, for example by DoSettings.
	/// </summary>
	internal static AppSettings AppSettings
	{
		get;
	}

	/// <summary>
	/// Persists the in-memory AppSettings as it stands, including any Settings object swapped in by
	/// DoSettings.
	/// </summary>
	internal static void SaveAppSettings()
	{
		ms_asmanAppSettings.Write(AppSettings);
	}

	/// <summary>
	/// Read once in the static constructor. It also decides which logger tags were enabled at
	/// startup.
	/// </summary>
	internal static DiagnosticsSettings DiagnosticsSettings
	{
		get;
		private set;
	}
	/// <summary>
	/// Declared after its use in the static constructor. That is harmless, because it is assigned
	/// there rather than through a field initializer.
	/// </summary>
	private static readonly AppSettingsManager<DiagnosticsSettings> ms_asmanDiagnosticsSettings;
	#endregion

	#region File operations independent of the user interface

	/// <summary>
	/// Projects UiUtils.DatasetWindows lazily. Each enumeration reflects the windows registered at
	/// that moment, for example those added by the Open*Window methods.
	/// </summary>
	internal static IEnumerable<LoadedDataset> LoadedDatasets
	{
		get
		{
			return UiUtils.DatasetWindows.Select(wnd => wnd.LoadedDataset);
		}
	}

	/// <summary>
	/// Opens a dataset file by kind, derived from its filename. It loads the file with the matching
	/// persister, optionally converts an older format in place, and then opens or activates its
	/// window. The window active at the start is captured, so the same window ends the long
	/// operation even after a new window has taken focus. Any failure, including an unrecognised
	/// kind, is shown as an error dialog and yields null.
	/// </summary>
	internal static WndDataset OpenDatasetWindow(string strFilename, int? iElementId = null, bool bForceReadOnly = false)
	{
		var wnd = UiUtils.ActiveWindow;

		wnd.BeginLongOperation($"Opening...");

		var kind = UiUtils.GetDatasetKindFromFilename(strFilename);

		try
		{
			switch (kind)
			{
				case DatasetKind.Corpus:
					// A corpus is loaded from the directory containing the selected file, using
					// the configured user name and the default corpus access mode, not from the
					// file itself.
					var swdsCor = CPersister.LoadCorpus(Path.GetDirectoryName(strFilename), AppSettings.Settings.UserName, AppSettings.Settings.DefaultCorpus.AccessMode);
					// The corpus wrapper always receives false for its read-only argument here.
					var isCorpusReadOnly = false; // not applicable

					//  if older format, save to convert
					if (HandleOlderFileFormat(swdsCor.Dataset, swdsCor.IsCurrentRevision))
					{
						// The corpus persister saves back to its own location, so no filename is
						// passed, unlike the persisters of the other kinds.
						swdsCor.Dataset.Persister.SaveCorpus();
					}
					return OpenCorpusWindow(LoadedCorpus.FromStandAlone(swdsCor.Dataset, isCorpusReadOnly), iElementId);

				case DatasetKind.Context:
					var cpsCxt = new CContextPersister(AppSettings.Settings.UserName);
					// The other kinds each use a fresh persister created with the current user
					// name. A conversion saves back to the same filename it was loaded from.
					var swdsCxt = cpsCxt.LoadContext(strFilename);

					//  if older format, save to convert
					if (HandleOlderFileFormat(swdsCxt.Dataset, swdsCxt.IsCurrentRevision))
					{
						cpsCxt.SaveContext(swdsCxt.Dataset, swdsCxt.DatasetProviderInfo, strFilename);
					}
					// bForceReadOnly is passed through for the non-corpus kinds only.
					return OpenContextWindow(LoadedContext.FromStandAlone(swdsCxt.Dataset, strFilename, swdsCxt.DatasetProviderInfo, bForceReadOnly), iElementId);

				case DatasetKind.Ontology:
					var cpsOnt = new COntologyPersister(AppSettings.Settings.UserName);
					var swdsOnt = cpsOnt.LoadOntology(strFilename);

					//  if older format, save to convert
					if (HandleOlderFileFormat(swdsOnt.Dataset, swdsOnt.IsCurrentRevision))
					{
						cpsOnt.SaveOntology(swdsOnt.Dataset, swdsOnt.DatasetProviderInfo, strFilename);
					}
					return OpenOntologyWindow(LoadedOntology.FromStandAlone(swdsOnt.Dataset, strFilename, swdsOnt.DatasetProviderInfo, bForceReadOnly), iElementId);

				case DatasetKind.ArgumentationModel:
					var cpsArm = new CArgumentationModelPersister(AppSettings.Settings.UserName);
					var swdsArm = cpsArm.LoadArgumentationModel(strFilename);

					//  if older format, save to convert
					if (HandleOlderFileFormat(swdsArm.Dataset, swdsArm.IsCurrentRevision))
					{
						cpsArm.SaveArgumentationModel(swdsArm.Dataset, swdsArm.DatasetProviderInfo, strFilename);
					}
					return OpenArgumentationModelWindow(LoadedArgumentationModel.FromStandAlone(swdsArm.Dataset, strFilename, swdsArm.DatasetProviderInfo, bForceReadOnly), iElementId);

				case DatasetKind.QuestionSet:
					var cpsQst = new CQuestionSetPersister(AppSettings.Settings.UserName);
					var swdsQst = cpsQst.LoadQuestionSet(strFilename);

					//  if older format, save to convert
					if (HandleOlderFileFormat(swdsQst.Dataset, swdsQst.IsCurrentRevision))
					{
						cpsQst.SaveQuestionSet(swdsQst.Dataset, swdsQst.DatasetProviderInfo, strFilename);
					}
					return OpenQuestionSetWindow(LoadedQuestionSet.FromStandAlone(swdsQst.Dataset, strFilename, swdsQst.DatasetProviderInfo, bForceReadOnly), iElementId);

				case DatasetKind.AgencyModel:
					var cpsAym = new CAgencyModelPersister(AppSettings.Settings.UserName);
					var swdsAym = cpsAym.LoadAgencyModel(strFilename);

					//  if older format, save to convert
					if (HandleOlderFileFormat(swdsAym.Dataset, swdsAym.IsCurrentRevision))
					{
						cpsAym.SaveAgencyModel(swdsAym.Dataset, swdsAym.DatasetProviderInfo, strFilename);
					}
					return OpenAgencyModelWindow(LoadedAgencyModel.FromStandAlone(swdsAym.Dataset, strFilename, swdsAym.DatasetProviderInfo, bForceReadOnly), iElementId);

				default:
					// Thrown inside the try, so an unknown kind also ends in the error dialog and
					// a null return, not an exception to the caller.
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("dataset kind", kind);
			}
		}
		catch (Exception ex)
		{
			// Covers load, conversion-save and window-opening failures alike. The caller only sees
			// null.
			CommonDialogs.ShowDlgException("Open", $"The file '{strFilename}' could not be opened. Please make sure that the file exists and you have permission to read it.", ex);
			return null;
		}
		finally
		{
			wnd.EndLongOperation();
		}
	}

	/// <summary>
	/// Opens a window for a dataset the caller has already loaded, together with its provider info
	/// and revision flag. The Loaded* wrapper is built before the older-format check. A conversion
	/// save writes to strFilename. There is no try/catch here, so persister or window errors
	/// propagate to the caller. Corpus datasets are not handled and reach the default branch.
	/// </summary>
	internal static WndDataset OpenStandaloneDatasetWindow<T>(DatasetWithInfo<T> dswi, string strFilename, int? iElementId = null, bool bForceReadOnly = false)
		where T: CDataset
	{
		switch (dswi.Dataset)
		{
			case CContext cxt:
				var lcxt = LoadedContext.FromStandAlone(cxt, strFilename, dswi.DatasetProviderInfo, bForceReadOnly);

				//  if older format, save to convert
				if (HandleOlderFileFormat(cxt, dswi.IsCurrentRevision))
				{
					new CContextPersister(AppSettings.Settings.UserName).SaveContext(cxt, dswi.DatasetProviderInfo, strFilename);
				}
				return OpenContextWindow(lcxt, iElementId);

			case COntology ont:
				var lont = LoadedOntology.FromStandAlone(ont, strFilename, dswi.DatasetProviderInfo, bForceReadOnly);

				//  if older format, save to convert
				if (HandleOlderFileFormat(ont, dswi.IsCurrentRevision))
				{
					new COntologyPersister(AppSettings.Settings.UserName).SaveOntology(ont, dswi.DatasetProviderInfo, strFilename);
				}
				return OpenOntologyWindow(lont, iElementId);

			case CArgumentationModel arm:
				var larm = LoadedArgumentationModel.FromStandAlone(arm, strFilename, dswi.DatasetProviderInfo, bForceReadOnly);

				//  if older format, save to convert
				if (HandleOlderFileFormat(arm, dswi.IsCurrentRevision))
				{
					new CArgumentationModelPersister(AppSettings.Settings.UserName).SaveArgumentationModel(arm, dswi.DatasetProviderInfo, strFilename);
				}
				return OpenArgumentationModelWindow(larm, iElementId);

			case CQuestionSet qst:
				var lqst = LoadedQuestionSet.FromStandAlone(qst, strFilename, dswi.DatasetProviderInfo, bForceReadOnly);

				//  if older format, save to convert
				if (HandleOlderFileFormat(qst, dswi.IsCurrentRevision))
				{
					new CQuestionSetPersister(AppSettings.Settings.UserName).SaveQuestionSet(qst, dswi.DatasetProviderInfo, strFilename);
				}
				return OpenQuestionSetWindow(lqst, iElementId);

			case CAgencyModel aym:
				var laym = LoadedAgencyModel.FromStandAlone(aym, strFilename, dswi.DatasetProviderInfo, bForceReadOnly);

				//  if older format, save to convert
				if (HandleOlderFileFormat(aym, dswi.IsCurrentRevision))
				{
					new CAgencyModelPersister(AppSettings.Settings.UserName).SaveAgencyModel(aym, dswi.DatasetProviderInfo, strFilename);
				}
				return OpenAgencyModelWindow(laym, iElementId);

			default:
				// Any dataset type other than the five listed, including a corpus, ends in this
				// exception.
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("dataset kind", dswi.Dataset);
		}
	}

	/// <summary>
	/// Decides whether an older-format dataset should be re-saved right away. It returns true only
	/// when the revision is not current and the setting is AutoConvert. Notify shows an information
	/// dialog but returns false, so nothing is saved; DoNothing returns false silently. For a
	/// current revision the setting is not even consulted.
	/// </summary>
	private static bool HandleOlderFileFormat(CDataset ds, bool isCurrentRevision)
	{
		if (isCurrentRevision) return false; // bail out

		switch (AppSettings.Settings.OlderFormatFileOpenAction)
		{
			case OlderFormatFileOpenAction.DoNothing:
				break;

			case OlderFormatFileOpenAction.Notify:
				// Uses the lowercased display text of the dataset's kind in both sentences of the
				// message.
				var strDataset = BetterEnums.DatasetKindEnum.AllItems[ds.Kind].Text.ToLower();
				CommonDialogs.ShowDlgInformation("Older File Format", $"This {strDataset} is stored in an older file format, which may become unsupported in future versions of LogosLink.\nPlease save the {strDataset} to update it to the latest file format.");
				break;

			case OlderFormatFileOpenAction.AutoConvert:
				return true;

			default:
				// A setting value outside the three handled actions throws, even though the file
				// itself was read successfully.
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum(nameof(OlderFormatFileOpenAction) + " setting", AppSettings.Settings.OlderFormatFileOpenAction);

		}
		return false;
	}

	/// <summary>
	/// Opens a window for a dataset held in memory and not tied to a file of its own. Non-corpus
	/// kinds use FromEmbedded and a corpus uses FromExisting. No persister or older-format check is
	/// involved.
	/// </summary>
	internal static WndDataset OpenEmbeddedDatasetWindow(CDataset ds, int? iElementId = null)
	{
		switch (ds)
		{
			case CContext cxt:
				return OpenContextWindow(LoadedContext.FromEmbedded(cxt), iElementId);

			case COntology ont:
				return OpenOntologyWindow(LoadedOntology.FromEmbedded(ont), iElementId);

			case CArgumentationModel arm:
				return OpenArgumentationModelWindow(LoadedArgumentationModel.FromEmbedded(arm), iElementId);

			case CQuestionSet qst:
				return OpenQuestionSetWindow(LoadedQuestionSet.FromEmbedded(qst), iElementId);

			case CAgencyModel aym:
				return OpenAgencyModelWindow(LoadedAgencyModel.FromEmbedded(aym), iElementId);

			case CCorpus cor:
				return OpenCorpusWindow(LoadedCorpus.FromExisting(cor), iElementId);

			default:
				throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("dataset", ds);
		}
	}

	/// <summary>
	/// Opens a window for a dataset already wrapped by the caller. LoadedCorpus has no arm here, so
	/// passing one throws.
	/// </summary>
	internal static WndDataset OpenDependentStandAloneDatasetWindow(LoadedDataset lds, int? iElementId)
	{
		return lds switch
		{
			LoadedContext lcxt => OpenContextWindow(lcxt, iElementId),
			LoadedOntology lont => OpenOntologyWindow(lont, iElementId),
			LoadedArgumentationModel larm => OpenArgumentationModelWindow(larm, iElementId),
			LoadedQuestionSet lqst => OpenQuestionSetWindow(lqst, iElementId),
			LoadedAgencyModel laym => OpenAgencyModelWindow(laym, iElementId),
			_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("loaded dataset", lds)
		};
	}
	#endregion

	#region Own file operations

	/// <summary>
	/// Every Open*Window method follows this pattern. If ActivateDatasetWindow finds a window
	/// already showing this dataset, that window only scrolls to iElementId. Otherwise a new window
	/// is built, wired, registered and shown. The cast assumes any window found for a corpus is a
	/// WndCorpus.
	/// </summary>
	internal static WndCorpus OpenCorpusWindow(LoadedCorpus lcor, int? iElementId)
	{
		var wnd = (WndCorpus)UiUtils.ActivateDatasetWindow(lcor.Corpus);

		if (wnd is not null)
		{
			wnd.ShowElement(iElementId);
			return wnd;
		}

		var wndActive = UiUtils.ActiveWindow;

		wndActive.BeginLongOperation($"Opening corpus...");

		var wndCor = new WndCorpus();

		// The display and sort delegates capture wndCor and read its Options at call time. Later
		// changes to Anonymise or ViewBy in the window therefore affect what these delegates
		// return, without rewiring.
		lcor.CorpusItemToDisplay = UiUtils.CorpusItemToDisplay;

		lcor.CorpusElementToDisplay = cce => UiUtils.CorpusElementToDisplay(cce, true, wndCor.Options.Anonymise);
		lcor.SortCorpusElements = cces => UiUtils.SortCorpusElements(cces, wndCor.Options.ViewBy);

		// SetUp runs before the window is registered in DatasetWindows. Until the Add below,
		// ActivateDatasetWindow and LoadedDatasets do not see it.
		wndCor.SetUp(lcor);

		lcor.CorpusWindow = wndCor;

		// Registration lets a later open of the same dataset activate this window instead of
		// creating a second one.
		UiUtils.DatasetWindows.Add(wndCor);

		UiUtils.PositionAndShowNewWindow(wndCor);

		// The element is shown only after the window is positioned and visible. A null iElementId
		// is passed straight through.
		wndCor.ShowElement(iElementId);

		wndActive.EndLongOperation();

		// Called after the long operation has ended on the previously active window.
		wndCor.UpdateActiveAnalyst(true);

		return wndCor;
	}

	internal static WndContext OpenContextWindow(LoadedContext lcx, int? iElementId)
	{
		var wnd = (WndContext)UiUtils.ActivateDatasetWindow(lcx.Context);

		if (wnd is not null)
		{
			wnd.ShowElement(iElementId);
			return wnd;
		}

		var wndActive = UiUtils.ActiveWindow;

		wndActive.BeginLongOperation($"Opening context...");

		var wndCxt = new WndContext();

		// Context elements are displayed with the window's ShowIdentifiers option. The third
		// argument is fixed to false here, whereas ontology and question-set windows pass true.
		lcx.ContextElementToDisplay = cxe => UiUtils.ContextElementToDisplay(cxe, wndCxt.Options.ShowIdentifiers, false);
		lcx.SortContextElements = cxes => UiUtils.SortContextElements(cxes, wndCxt.Options.ViewBy);

		wndCxt.SetUp(lcx);

		lcx.ContextWindow = wndCxt;

		UiUtils.DatasetWindows.Add(wndCxt);

		UiUtils.PositionAndShowNewWindow(wndCxt);

		wndCxt.ShowElement(iElementId);

		wndActive.EndLongOperation();

		wndCxt.UpdateActiveAnalyst(true);

		return wndCxt;
	}

	internal static WndOntology OpenOntologyWindow(LoadedOntology lon, int? iElementId = null)
	{
		var wnd = (WndOntology)UiUtils.ActivateDatasetWindow(lon.Ontology);

		if (wnd is not null)
		{
			wnd.ShowElement(iElementId);
			return wnd;
		}

		var wndActive = UiUtils.ActiveWindow;

		wndActive.BeginLongOperation($"Opening ontology...");

		var wndOnt = new WndOntology();

		// The ontology wrapper gets an item-level display function in addition to the
		// element-level one, as the corpus does.
		lon.OntologyItemToDisplay = UiUtils.OntologyItemToDisplay;

		lon.OntologyElementToDisplay = one => UiUtils.OntologyElementToDisplay(one, wndOnt.Options.ShowIdentifiers, true);
		lon.SortOntologyElements = ones => UiUtils.SortOntologyElements(ones, wndOnt.Options.ViewBy);

		wndOnt.SetUp(lon);

		lon.OntologyWindow = wndOnt;

		UiUtils.DatasetWindows.Add(wndOnt);

		UiUtils.PositionAndShowNewWindow(wndOnt);

		wndOnt.ShowElement(iElementId);

		wndActive.EndLongOperation();

		wndOnt.UpdateActiveAnalyst(true);

		return wndOnt;
	}

	internal static WndArgumentationModel OpenArgumentationModelWindow(LoadedArgumentationModel larm, int? iElementId)
	{
		var wnd = (WndArgumentationModel)UiUtils.ActivateDatasetWindow(larm.ArgumentationModel);

		if (wnd is not null)
		{
			wnd.ShowElement(iElementId);
			return wnd;
		}

		var wndActive = UiUtils.ActiveWindow;

		wndActive.BeginLongOperation($"Opening argumentation model...");

		var wndArm = new WndArgumentationModel();

		// Argumentation model elements are displayed according to the window's Anonymise option,
		// with no identifier option.
		larm.ArgumentationModelElementToDisplay = arme => UiUtils.ArgumentationModelElementToDisplay(arme, wndArm.Options.Anonymise);
		larm.SortArgumentationModelElements = armes => UiUtils.SortArgumentationModelElements(armes, wndArm.Options.ViewBy);

		wndArm.SetUp(larm);

		UiUtils.DatasetWindows.Add(wndArm);

		UiUtils.PositionAndShowNewWindow(wndArm);

		wndArm.ShowElement(iElementId);

		wndActive.EndLongOperation();

		wndArm.UpdateActiveAnalyst(true);

		return wndArm;
	}

	internal static WndQuestionSet OpenQuestionSetWindow(LoadedQuestionSet lqst, int? iElementId = null)
	{
		var wnd = (WndQuestionSet)UiUtils.ActivateDatasetWindow(lqst.QuestionSet);

		if (wnd is not null)
		{
			wnd.ShowElement(iElementId);
			return wnd;
		}

		var wndActive = UiUtils.ActiveWindow;

		wndActive.BeginLongOperation($"Opening question set...");

		var wndQst = new WndQuestionSet();

		lqst.QuestionSetElementToDisplay = qste => UiUtils.QuestionSetElementToDisplay(qste, wndQst.Options.ShowIdentifiers, true);
		lqst.SortQuestionSetElements = qstes => UiUtils.SortQuestionSetElements(qstes, wndQst.Options.ViewBy);

		wndQst.SetUp(lqst);

		lqst.QuestionSetWindow = wndQst;

		UiUtils.DatasetWindows.Add(wndQst);

		UiUtils.PositionAndShowNewWindow(wndQst);

		wndQst.ShowElement(iElementId);

		wndActive.EndLongOperation();

		wndQst.UpdateActiveAnalyst(true);

		return wndQst;
	}

	internal static WndAgencyModel OpenAgencyModelWindow(LoadedAgencyModel laym, int? iElementId)
	{
		var wnd = (WndAgencyModel)UiUtils.ActivateDatasetWindow(laym.AgencyModel);

		if (wnd is not null)
		{
			wnd.ShowElement(iElementId);
			return wnd;
		}

		var wndActive = UiUtils.ActiveWindow;

		wndActive.BeginLongOperation($"Opening agency model...");

		var wndAym = new WndAgencyModel();

		// Agency model display takes both ShowIdentifiers and Anonymise from the window options.
		laym.AgencyModelElementToDisplay = ayme => UiUtils.AgencyModelElementToDisplay(ayme, wndAym.Options.ShowIdentifiers, wndAym.Options.Anonymise);
		laym.SortAgencyModelElements = aymes => UiUtils.SortAgencyModelElements(aymes, wndAym.Options.ViewBy);

		wndAym.SetUp(laym);

		laym.AgencyModelWindow = wndAym;

		UiUtils.DatasetWindows.Add(wndAym);

		UiUtils.PositionAndShowNewWindow(wndAym);

		wndAym.ShowElement(iElementId);

		wndActive.EndLongOperation();

		wndAym.UpdateActiveAnalyst(true);

		return wndAym;
	}
	#endregion

	#region Export operations

	/// <summary>
	/// Each ExportSave* entry point builds the base filename "&lt;dataset name&gt; -
	/// &lt;title&gt;", stripped of path characters. For example, dataset "Survey" and title
	/// "Summary" give "Survey - Summary". The matching Impl method then runs the dialog and the
	/// export.
	/// </summary>
	internal static bool ExportSaveText(LoadedDataset lds, string strTitle, string strText)
	{
		return ExportSaveTextImpl(lds, MakeExportSaveFileNameBase(lds.Dataset.Name, strTitle), strText);
	}

	internal static bool ExportSaveDiagram(LoadedDataset lds, string strTitle, DiagramCanvas diagc)
	{
		return ExportSaveDiagramImpl(lds, MakeExportSaveFileNameBase(lds.Dataset.Name, strTitle), diagc);
	}

	internal static bool ExportSaveChart(LoadedDataset lds, string strTitle, ChartControl cha)
	{
		return ExportSaveChartImpl(lds, MakeExportSaveFileNameBase(lds.Dataset.Name, strTitle), cha);
	}

	internal static bool ExportSaveChart(LoadedDataset lds, string strTitle, HeatmapControl hm)
	{
		return ExportSaveChartImpl(lds, MakeExportSaveFileNameBase(lds.Dataset.Name, strTitle), hm);
	}
	#endregion

	#region Auxiliary exporting methods

	/// <summary>
	/// Stripping path characters from the combined string also removes any that appear in the
	/// dataset name or the title.
	/// </summary>
	private static string MakeExportSaveFileNameBase(string strDataset, string strTitle)
	{
		return DataConversion.RemovePathChars(strDataset + " - " + strTitle);
	}

	/// <summary>
	/// Returns false if the save dialog is cancelled or the write fails, and true only after the
	/// text has been written as UTF-8.
	/// </summary>
	private static bool ExportSaveTextImpl(LoadedDataset lds, string strFilenameBase, string strText)
	{
		var sdlg = new BetterSaveFileDialog()
		{
			Title = "Export Text",

			DefaultExt = "txt",
			InitialDirectory = AppSettings.Settings.DefaultDirectory.ForImportExport,
			InitialFileName = DataConversion.RemovePathChars(strFilenameBase),
		};
		sdlg.AddFilterItem("*.txt", "Text files");

		if (!sdlg.ShowDialog())
			return false;

		// The long operation is shown on the window that owns the dataset, not on whichever window
		// is active.
		lds.DatasetWindow.BeginLongOperation($"Exporting text to '{sdlg.SelectedFileName}'...");

		try
		{
			File.WriteAllText(sdlg.SelectedFileName, strText, System.Text.Encoding.UTF8);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(sdlg.Title, $"The text could not be exported to '{sdlg.SelectedFileName}'.", exc);
			// The finally block still ends the long operation after this early return.
			return false;
		}
		finally
		{
			lds.DatasetWindow.EndLongOperation();
		}
		return true;
	}

	/// <summary>
	/// Shows the export options dialog first and the save dialog second. Cancelling either returns
	/// false. Once a file is chosen, export errors are reported in a dialog and the method still
	/// returns true.
	/// </summary>
	private static bool ExportSaveDiagramImpl(LoadedDataset lds, string strFilenameBase, DiagramCanvas diagc)
	{
		var dlgOpts = new DlgExportDiagram();
		if (dlgOpts.ShowDialog() != DialogResult.OK)
			return false;

		var sdlg = new BetterSaveFileDialog()
		{
			Title = dlgOpts.Text,

			DefaultExt = "png",
			InitialDirectory = AppSettings.Settings.DefaultDirectory.ForImportExport,
			InitialFileName = DataConversion.RemovePathChars(strFilenameBase),
		};
		sdlg.AddFilterItem("*.png", "PNG images");

		if (!sdlg.ShowDialog())
			return false;

		// A null rectangle stands for the whole diagram area. Otherwise only the currently visible
		// viewport bounds are exported.
		RectangleF? rctf = null;
		if (!dlgOpts.Data_AreaFull)
			rctf = diagc.GetViewportBounds();

		lds.DatasetWindow.BeginLongOperation($"Exporting diagram to '{sdlg.SelectedFileName}'...");

		try
		{
			// Resolution and scaling come from the options dialog; the rectangle decides the area
			// exported.
			diagc.ExportToImage(sdlg.SelectedFileName, rctf, dlgOpts.Data_Resolution, dlgOpts.Data_Scaling);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(dlgOpts.Text, $"The diagram could not be exported to '{sdlg.SelectedFileName}'.", exc);
		}
		finally
		{
			lds.DatasetWindow.EndLongOperation();
		}
		return true;
	}

	/// <summary>
	/// The save dialog's chosen extension picks the format. Cancelling returns false. After a file
	/// is chosen, export errors are shown in a dialog and the method returns true.
	/// </summary>
	private static bool ExportSaveChartImpl(LoadedDataset lds, string strFilenameBase, ChartControl cha)
	{
		var (strFilename, strMode) = GetChartExportMode(strFilenameBase);
		if (strFilename is null)
			return false;

		lds.DatasetWindow.BeginLongOperation($"Exporting chart to '{strFilename}'...");

		try
		{
			switch (strMode)
			{
				// Only the modes "png" and "svg" are matched. Any other value returned for the
				// chosen name reaches the default throw, which the catch below reports as a failed
				// export.
				case "png" :
					cha.ExportToImage(strFilename, DevExpress.Drawing.DXImageFormat.Png);
					break;
				case "svg" :
					cha.ExportToSvg(strFilename);
					break;
				default:
					throw new InvalidOperationException($"Unexpected export mode: {strMode}");
			}
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException("Export Chart", $"The chart could not be exported to '{strFilename}'.", exc);
		}
		finally
		{
			lds.DatasetWindow.EndLongOperation();
		}
		return true;
	}

	/// <summary>
	/// Same flow as the ChartControl overload, applied to a heatmap control.
	/// </summary>
	private static bool ExportSaveChartImpl(LoadedDataset lds, string strFilenameBase, HeatmapControl hm)
	{
		var(strFilename, strMode) = GetChartExportMode(strFilenameBase);
		if(strFilename is null)
			return false;

		lds.DatasetWindow.BeginLongOperation($"Exporting chart to '{strFilename}'...");

		try
		{
			switch(strMode)
			{
				case "png":
					hm.ExportToImage(strFilename, DevExpress.Drawing.DXImageFormat.Png);
					break;
				case "svg":
					hm.ExportToSvg(strFilename);
					break;
				default:
					throw new InvalidOperationException($"Unexpected export mode: {strMode}");
			}
		}
		catch(Exception exc)
		{
			CommonDialogs.ShowDlgException("Export Chart", $"The chart could not be exported to '{strFilename}'.", exc);
		}
		finally
		{
			lds.DatasetWindow.EndLongOperation();
		}
		return true;
	}

	/// <summary>
	/// Returns (null, null) when the dialog is cancelled. Callers test only Filename, because Mode
	/// is null in exactly the same case.
	/// </summary>
	private static (string Filename, string Mode) GetChartExportMode(string strFilenameBase)
	{
		var sdlg = new BetterSaveFileDialog()
		{
			Title = "Export Chart",

			DefaultExt = "png",
			InitialDirectory = AppSettings.Settings.DefaultDirectory.ForImportExport,
			InitialFileName = DataConversion.RemovePathChars(strFilenameBase),
		};
		sdlg.AddFilterItem("*.png", "PNG images");
		sdlg.AddFilterItem("*.svg", "SVG images");

		if (!sdlg.ShowDialog())
			return (null, null);

		// The export format is taken from the selected file name's extension, not from the filter
		// the user picked.
		var strMode = Common.FileSystemUtils.GetFileNameExtension(sdlg.SelectedFileName);
		return (sdlg.SelectedFileName, strMode);
	}
	#endregion

	#region File operations

	/// <summary>
	/// Creates a corpus in several steps. It resolves and prepares the directory, constructs the
	/// corpus, optionally adds an analyst and saves it. It then opens its window and syncs
	/// documents inside that window's own long operation. The window is shown before syncing, so
	/// the user sees the corpus while documents are added.
	/// </summary>
	internal static void DoNewCorpus()
	{
		var dlg = new DlgNewCorpus();

		dlg.SetUp();

		if (dlg.ShowDialog() != DialogResult.OK)
			return;

		var wndActive = UiUtils.ActiveWindow;

		wndActive.BeginLongOperation("Creating corpus...");

		var strDialogTitle = dlg.Text;
		// Path.Combine returns the second argument unchanged when it is rooted. Relative input
		// such as "Study" therefore lands under the datasets directory, while an absolute path is
		// used as is.
		var strBaseDirectory = dlg.Data_BaseDirectory;

		// make relative paths relative to directory for corpora
		strBaseDirectory = Path.Combine(AppSettings.Settings.DefaultDirectory.ForDatasets, strBaseDirectory);

		//  prepare directory
		if (!PrepareDirectoryForNewCorpus(strDialogTitle, strBaseDirectory))
		{
			// This branch is outside any try/finally, so the long operation must be ended by hand
			// before returning.
			wndActive.EndLongOperation();
			return;
		}

		//  create corpus
		CCorpus cor;
		try
		{
			// NameFilesAfterProperty comes from the default corpus settings, and the description
			// from the dialog.
			cor = new CCorpus(dlg.Data_Name, strBaseDirectory, AppSettings.Settings.UserName)
			{
				NameFilesAfterProperty = AppSettings.Settings.DefaultCorpus.NameFilesAfterProperty
			};
			cor.Description = dlg.Data_Description;

			if (AppSettings.Settings.DefaultAnalyst.CreateAnalystIfNoMatch)
				CreateAnalystForUser(cor.EmbeddedTeam);

			// The corpus is saved before any window opens, so the files exist even if the later
			// sync fails.
			cor.Persister.SaveCorpus();
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(strDialogTitle, "The corpus could not be created.", exc);
			// Returning from inside the try still runs the finally, which ends the long operation.
			return;
		}
		finally
		{
			wndActive.EndLongOperation();
		}

		//  show corpus immediately, for sync may take a while
		var wnd = OpenCorpusWindow(LoadedCorpus.FromNew(cor), null);
		wnd.BeginLongOperation("Syncing documents...");

		IEnumerable<string> enmsgErrors;
		try
		{
			// SyncDocuments returns error messages instead of throwing for them. ShowData
			// refreshes the window only if the sync call itself did not throw.
			enmsgErrors = cor.SyncDocuments(dlg.Data_CorpusSyncOptions);
			wnd.ShowData();
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(strDialogTitle, "The corpus could not be created.", exc);
			return;
		}
		finally
		{
			wnd.EndLongOperation();
		}

		// Collected messages are shown after the long operation ends. A null or empty result shows
		// nothing.
		if (enmsgErrors is not null && enmsgErrors.Any())
			wnd.ShowErrorMessages("Sync Error Messages", enmsgErrors);
	}

	/// <summary>
	/// Creates a corpus by importing a package into a prepared directory, and then opens it like a
	/// file the user picked.
	/// </summary>
	internal static void DoNewCorpusFromPackage()
	{
		var dlg = new DlgNewCorpusFromPackage();
		if (dlg.ShowDialog() != DialogResult.OK)
			return;

		var wndActive = UiUtils.ActiveWindow;

		wndActive.BeginLongOperation("Creating corpus from package...");

		var strDialogTitle = dlg.Text;
		var strBaseDirectory = dlg.Data_BaseDirectory;

		// make relative paths relative to directory for corpora
		strBaseDirectory = Path.Combine(AppSettings.Settings.DefaultDirectory.ForDatasets, strBaseDirectory);

		//  prepare directory
		if (!PrepareDirectoryForNewCorpus(strDialogTitle, strBaseDirectory))
		{
			wndActive.EndLongOperation();
			return;
		}

		//  create corpus from package
		try
		{
			var packager = new CPackager();
			// Progress events are routed to whichever window is active when each event fires, not
			// to a captured window.
			packager.Progress += (_, e) => UiUtils.ActiveWindow.ShowProgress(e.Progress);
			packager.ProgressDone += (_, _) => UiUtils.ActiveWindow.ShowProgressDone();
			packager.ImportPackageForNew(dlg.Data_PackageFilename, strBaseDirectory);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(strDialogTitle, "The corpus could not be created.", exc);
			return;
		}
		finally
		{
			wndActive.EndLongOperation();
		}

		// load corpus from new file
		OpenDatasetWindow(Path.Combine(strBaseDirectory, "CorpusDatabase.llc"), null, false);
	}

	/// <summary>
	/// Returns true when the directory exists and is empty, exists and the user confirms
	/// continuing, or was just created. A declined confirmation or any I/O exception returns false,
	/// the latter after an error dialog. Because of the &amp;&amp; short-circuit, the confirmation
	/// is asked only when the directory has entries.
	/// </summary>
	private static bool PrepareDirectoryForNewCorpus(string strDialogTitle, string strBaseDirectory)
	{
		try
		{
			if (Directory.Exists(strBaseDirectory))
			{
				if (Directory.GetFileSystemEntries(strBaseDirectory).Length > 0 && !CommonDialogs.GetDlgConfirmation(strDialogTitle, $"The directory '{strBaseDirectory}' contains files or subdirectories.\nDo you want to continue?"))
					return false;
			}
			else
			{
				Directory.CreateDirectory(strBaseDirectory);
			}
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(strDialogTitle, $"An error occurred while trying to access the directory '{strBaseDirectory}'. Please make sure that you have the necessary write permissions.", exc);
			return false;
		}
		return true;
	}

	/// <summary>
	/// The new Do*New methods for contexts, ontologies, argumentation models, question sets and
	/// agency models share one shape. Each shows its dialog, builds the dataset in memory inside a
	/// long operation, and optionally adds an analyst. Each then opens the window with a FromNew
	/// wrapper. None of them saves the dataset to disk here.
	/// </summary>
	internal static void DoNewContext()
	{
		var dlg = new DlgNewContext();
		if (dlg.ShowDialog() != DialogResult.OK)
			return;

		UiUtils.ActiveWindow.BeginLongOperation("Creating new context...");

		CContext cxt;
		try
		{
			cxt = new CContext(dlg.Data_Name, AppSettings.Settings.UserName, null)
			{
				Description = dlg.Data_Description,
			};

			if (AppSettings.Settings.DefaultAnalyst.CreateAnalystIfNoMatch)
				CreateAnalystForUser(cxt.EmbeddedTeam);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(dlg.Text, "The context could not be created.", exc);
			return;
		}
		finally
		{
			UiUtils.ActiveWindow.EndLongOperation();
		}

		OpenContextWindow(LoadedContext.FromNew(cxt), null);
	}

	internal static void DoNewOntology()
	{
		var dlg = new DlgNewOntology();
		if (dlg.ShowDialog() != DialogResult.OK)
			return;

		UiUtils.ActiveWindow.BeginLongOperation("Creating new ontology...");

		COntology ont;
		try
		{
			ont = new COntology(dlg.Data_Name, AppSettings.Settings.UserName, null)
			{
				Description = dlg.Data_Description,
			};

			// Ontologies, argumentation models and agency models also take the text content
			// language and text from their dialogs; contexts and question sets do not.
			ont.TextContent.Language = dlg.Data_Language;
			ont.TextContent.Text = dlg.Data_Content;

			if (AppSettings.Settings.DefaultAnalyst.CreateAnalystIfNoMatch)
				CreateAnalystForUser(ont.EmbeddedTeam);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(dlg.Text, "The ontology could not be created.", exc);
			return;
		}
		finally
		{
			UiUtils.ActiveWindow.EndLongOperation();
		}

		OpenOntologyWindow(LoadedOntology.FromNew(ont), null);
	}

	internal static void DoNewArgumentationModel()
	{
		var dlg = new DlgNewArgumentationModel();
		if (dlg.ShowDialog() != DialogResult.OK)
			return;

		UiUtils.ActiveWindow.BeginLongOperation("Creating new argumentation model...");

		CArgumentationModel arm;
		try
		{
			arm = new CArgumentationModel(dlg.Data_Name, AppSettings.Settings.UserName, null)
			{
				Description = dlg.Data_Description,
			};

			arm.TextContent.Language = dlg.Data_Language;
			arm.TextContent.Text = dlg.Data_Content;

			if (AppSettings.Settings.DefaultAnalyst.CreateAnalystIfNoMatch)
				CreateAnalystForUser(arm.EmbeddedTeam);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(dlg.Text, "The argumentation model could not be created.", exc);
			return;
		}
		finally
		{
			UiUtils.ActiveWindow.EndLongOperation();
		}

		OpenArgumentationModelWindow(LoadedArgumentationModel.FromNew(arm), null);
	}

	internal static void DoNewQuestionSet()
	{
		var dlg = new DlgNewQuestionSet() ;
		if (dlg.ShowDialog() != DialogResult.OK)
			return;

		UiUtils.ActiveWindow.BeginLongOperation("Creating new question set...");

		CQuestionSet qst;
		try
		{
			qst = new CQuestionSet(dlg.Data_Name, AppSettings.Settings.UserName, null)
			{
				Description = dlg.Data_Description,
			};

			if (AppSettings.Settings.DefaultAnalyst.CreateAnalystIfNoMatch)
				CreateAnalystForUser(qst.EmbeddedTeam);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(dlg.Text, "The question set could not be created.", exc);
			return;
		}
		finally
		{
			UiUtils.ActiveWindow.EndLongOperation();
		}

		OpenQuestionSetWindow(LoadedQuestionSet.FromNew(qst), null);
	}

	internal static void DoNewAgencyModel()
	{
		var dlg = new DlgNewAgencyModel();
		if (dlg.ShowDialog() != DialogResult.OK)
			return;

		UiUtils.ActiveWindow.BeginLongOperation("Creating new agency model...");

		CAgencyModel aym;
		try
		{
			aym = new CAgencyModel(dlg.Data_Name, AppSettings.Settings.UserName, null)
			{
				Description = dlg.Data_Description,
			};

			aym.TextContent.Language = dlg.Data_Language;
			aym.TextContent.Text = dlg.Data_Content;

			if (AppSettings.Settings.DefaultAnalyst.CreateAnalystIfNoMatch)
			{
				CreateAnalystForUser(aym.EmbeddedTeam);
				// Only the agency model propagates its embedded team after the analyst has been
				// added, and only inside this branch.
				aym.PropagateEmbeddedTeam(false);
			}
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException(dlg.Text, "The agency model could not be created.", exc);
			return;
		}
		finally
		{
			UiUtils.ActiveWindow.EndLongOperation();
		}

		OpenAgencyModelWindow(LoadedAgencyModel.FromNew(aym), null);
	}

	/// <summary>
	/// Adds an analyst for the configured user name to the given team, using the default analyst
	/// settings. It does nothing when the given name or the email is empty; an empty family name is
	/// still accepted.
	/// </summary>
	private static void CreateAnalystForUser(TeamEngine.Team tm)
	{
		// create analyst with data given in default analyst options
		var dao = AppSettings.Settings.DefaultAnalyst;
		if (dao.GivenName.Length is 0 || dao.Email.Length is 0)
			return;

		tm.AddNewAnalyst(AppSettings.Settings.UserName, dao.GivenName, dao.FamilyName, dao.Email);
	}

	/// <summary>
	/// Lets the user pick one dataset file and opens it. A file whose kind cannot be derived from
	/// its name is rejected with a message before any load is attempted. The path is added to the
	/// recent list only when a window was actually returned.
	/// </summary>
	internal static void DoOpen()
	{
		var sdlg = new BetterOpenFileDialog()
		{
			Title = "Open",

			Multiselect = false,
			InitialDirectory = AppSettings.Settings.DefaultDirectory.ForDatasets,
		};
		// Joins the individual patterns with semicolons into one combined filter, so the first
		// filter entry lists every supported file at once. Corpora are matched by the fixed file
		// name CorpusDatabase.llc, not by an extension.
		var strFilter = string.Join(';', "CorpusDatabase.llc", "*.llx", "*.llo", "*.lla", "*.llq", "*.lly");
		sdlg.AddFilterItem(strFilter, "All LogosLink files");
		sdlg.AddFilterItem("CorpusDatabase.llc", "Corpus Databases");
		sdlg.AddFilterItem("*.llx", "Contexts");
		sdlg.AddFilterItem("*.llo", "Ontologies");
		sdlg.AddFilterItem("*.lla", "Argumentation Models");
		sdlg.AddFilterItem("*.llq", "Question Sets");
		sdlg.AddFilterItem("*.lly", "Agency Models");

		if (!sdlg.ShowDialog())
			return;

		var strFilename = sdlg.SelectedFileName;

		if (UiUtils.GetDatasetKindFromFilename(strFilename) is DatasetKind.Unknown)
		{
			CommonDialogs.ShowDlgExclamation(UiUtils.MainWindow.Title, $"File '{strFilename}' is not recognised and cannot be opened.");
			return;
		}

		var wnd = OpenDatasetWindow(strFilename, null, false);
		if (wnd is not null)
			RecentPathManager.AddPath(strFilename, wnd.LoadedDataset.Dataset.Name);
	}

	/// <summary>
	/// Saves in two passes and skips datasets whose owning corpus is read-only. The first pass
	/// saves datasets that already have a path, without asking. The second handles pathless ones,
	/// whose save opens a Save As dialog; each window is brought to front first so the user can see
	/// which dataset is being named. ValidateChildren commits pending edits on the active page
	/// before saving; a null active page skips that step.
	/// </summary>
	internal static void DoSaveAllDatasets()
	{
		foreach (var lds in LoadedDatasets.Where(lds => !lds.IsOwnerCorpusReadOnly && lds.PersistencePath is not null))
		{
			((ContainerControl)lds.DatasetWindow.ActivePage)?.ValidateChildren();

			DoSaveDataset(lds);
		}

		foreach (var lds in LoadedDatasets.Where(lds => !lds.IsOwnerCorpusReadOnly && lds.PersistencePath is null))
		{
			((Control)lds.DatasetWindow).BringToFront();

			((ContainerControl)lds.DatasetWindow.ActivePage)?.ValidateChildren();

			DoSaveDataset(lds);
		}
	}

	/// <summary>
	/// Dispatches on the wrapper type. An unlisted wrapper type throws rather than returning false.
	/// </summary>
	internal static bool DoSaveDataset(LoadedDataset lds)
	{
		return lds switch
		{
			LoadedCorpus lcor => DoSaveCorpus(lcor),
			LoadedContext lcxt => DoSaveContext(lcxt),
			LoadedOntology lont => DoSaveOntology(lont),
			LoadedArgumentationModel larm => DoSaveArgumentationModel(larm),
			LoadedQuestionSet lqst => DoSaveQuestionSet(lqst),
			LoadedAgencyModel laym => DoSaveAgencyModel(laym),
			_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("lodaded dataset", lds),
		};
	}

	/// <summary>
	/// Refuses to save when the corpus session is read-only. The corpus persister writes to its own
	/// location. On success, the database file inside PersistencePath is recorded as a recent path
	/// and the dirty flag is cleared. On failure the dirty flag is left unchanged.
	/// </summary>
	internal static bool DoSaveCorpus(LoadedCorpus lcor)
	{
		if (!CheckCorpusAccessMode(lcor, "save the corpus"))
			return false;

		lcor.CorpusWindow.BeginLongOperation($"Saving to '{lcor.PersistencePath}'...");
		try
		{
			lcor.Corpus.Persister.SaveCorpus();
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException("Save Corpus", $"The corpus could not be saved to '{lcor.Corpus.BaseDirectory}'. Please make sure that you have write permissions to this directory.", exc);
			return false;
		}
		finally
		{
			lcor.CorpusWindow.EndLongOperation();
		}

		RecentPathManager.AddPath(Path.Combine(lcor.PersistencePath, "CorpusDatabase.llc"), lcor.Corpus.Name);

		lcor.IsDirty = false;

		return true;
	}

	/// <summary>
	/// The DoSave* methods for file-based kinds fall back to Save As when there is no path yet.
	/// Save As sets the path and calls back into this method, which now takes the direct branch. A
	/// cancelled dialog makes the whole save return false.
	/// </summary>
	internal static bool DoSaveContext(LoadedContext lcx)
	{
		if (lcx.PersistencePath is null)
			return DoSaveContextAs(lcx);

		lcx.ContextWindow.BeginLongOperation($"Saving to '{lcx.PersistencePath}'...");
		try
		{
			var pers = new CContextPersister(AppSettings.Settings.UserName);
			pers.SaveContext(lcx.Context, lcx.Provider, lcx.PersistencePath);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException("Save Context", $"The context could not be saved to '{lcx.PersistencePath}'. Please make sure that you have write permissions to this file.", exc);
			return false;
		}
		finally
		{
			lcx.ContextWindow.EndLongOperation();
		}

		// Recent-path recording and clearing IsDirty happen only after a successful write.
		RecentPathManager.AddPath(lcx.PersistencePath, lcx.Context.Name);

		lcx.IsDirty = false;

		return true;
	}

	/// <summary>
	/// Save As covers only the file-based kinds. A LoadedCorpus reaches the default arm and throws.
	/// </summary>
	internal static bool DoSaveDatasetAs(LoadedDataset lds)
	{
		return lds switch
		{
			LoadedContext lcxt => DoSaveContextAs(lcxt),
			LoadedOntology lont => DoSaveOntologyAs(lont),
			LoadedArgumentationModel larm => DoSaveArgumentationModelAs(larm),
			LoadedQuestionSet lqst => DoSaveQuestionSetAs(lqst),
			LoadedAgencyModel laym => DoSaveAgencyModelAs(laym),
			_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("lodaded dataset", lds),
		};
	}

	/// <summary>
	/// Path.GetDirectoryName and Path.GetFileName return null for a null path. A never-saved
	/// dataset therefore starts in the default datasets directory, with its name (stripped of path
	/// characters) as the file name.
	/// </summary>
	internal static bool DoSaveContextAs(LoadedContext lcx)
	{
		var sdlg = new BetterSaveFileDialog()
		{
			Title = "Save Context As",

			InitialDirectory = Path.GetDirectoryName(lcx.PersistencePath) ?? AppSettings.Settings.DefaultDirectory.ForDatasets,
			InitialFileName = Path.GetFileName(lcx.PersistencePath) ?? DataConversion.RemovePathChars(lcx.Context.Name),
		};
		// Each Save As dialog offers only its own extension, labelled with the kind's display
		// text.
		sdlg.AddFilterItem("*.llx", BetterEnums.DatasetKindEnum.AllItems[DatasetKind.Context].Text);

		if (!sdlg.ShowDialog())
			return false;

		// The wrapper returned by UpdatePersistencePath is the one saved. The recursive call then
		// finds a non-null path and writes directly.
		lcx = lcx.UpdatePersistencePath(sdlg.SelectedFileName);

		return DoSaveContext(lcx);
	}

	internal static bool DoSaveOntology(LoadedOntology lon)
	{
		if (lon.PersistencePath is null)
			return DoSaveOntologyAs(lon);

		lon.OntologyWindow.BeginLongOperation($"Saving to '{lon.PersistencePath}'...");
		try
		{
			var pers = new COntologyPersister(AppSettings.Settings.UserName);
			pers.SaveOntology(lon.Ontology, lon.Provider, lon.PersistencePath);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException("Save Ontology", $"The ontology could not be saved to '{lon.PersistencePath}'. Please make sure that you have write permissions to this file.", exc);
			return false;
		}
		finally
		{
			lon.OntologyWindow.EndLongOperation();
		}

		RecentPathManager.AddPath(lon.PersistencePath, lon.Ontology.Name);

		lon.IsDirty = false;

		return true;
	}

	internal static bool DoSaveOntologyAs(LoadedOntology lon)
	{
		var sdlg = new BetterSaveFileDialog()
		{
			Title = "Save Ontology As",

			InitialDirectory = Path.GetDirectoryName(lon.PersistencePath) ?? AppSettings.Settings.DefaultDirectory.ForDatasets,
			InitialFileName = Path.GetFileName(lon.PersistencePath) ?? DataConversion.RemovePathChars(lon.Ontology.Name),
		};
		sdlg.AddFilterItem("*.llo", BetterEnums.DatasetKindEnum.AllItems[DatasetKind.Ontology].Text);

		if (!sdlg.ShowDialog())
			return false;

		lon = lon.UpdatePersistencePath(sdlg.SelectedFileName);

		return DoSaveOntology(lon);
	}

	internal static bool DoSaveArgumentationModel(LoadedArgumentationModel larm)
	{
		if (larm.PersistencePath is null)
			return DoSaveArgumentationModelAs(larm);

		larm.ArgumentationModelWindow.BeginLongOperation($"Saving to '{larm.PersistencePath}'...");
		try
		{
			var pers = new CArgumentationModelPersister(AppSettings.Settings.UserName);
			pers.SaveArgumentationModel(larm.ArgumentationModel, larm.Provider, larm.PersistencePath);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException("Save Argumentation Model", $"The argumentation model could not be saved to '{larm.PersistencePath}'. Please make sure that you have write permissions to this file.", exc);
			return false;
		}
		finally
		{
			larm.ArgumentationModelWindow.EndLongOperation();
		}

		RecentPathManager.AddPath(larm.PersistencePath, larm.ArgumentationModel.Name);

		larm.IsDirty = false;

		return true;
	}

	internal static bool DoSaveArgumentationModelAs(LoadedArgumentationModel larm)
	{
		var sdlg = new BetterSaveFileDialog()
		{
			Title = "Save Argumentation Model As",

			InitialDirectory = Path.GetDirectoryName(larm.PersistencePath) ?? AppSettings.Settings.DefaultDirectory.ForDatasets,
			InitialFileName = Path.GetFileName(larm.PersistencePath) ?? DataConversion.RemovePathChars(larm.ArgumentationModel.Name),
		};
		sdlg.AddFilterItem("*.lla", BetterEnums.DatasetKindEnum.AllItems[DatasetKind.ArgumentationModel].Text);

		if (!sdlg.ShowDialog())
			return false;

		larm = larm.UpdatePersistencePath(sdlg.SelectedFileName);

		return DoSaveArgumentationModel(larm);
	}

	internal static bool DoSaveQuestionSet(LoadedQuestionSet lqst)
	{
		if (lqst.PersistencePath is null)
			return DoSaveQuestionSetAs(lqst);

		lqst.QuestionSetWindow.BeginLongOperation($"Saving to '{lqst.PersistencePath}'...");
		try
		{
			var pers = new CQuestionSetPersister(AppSettings.Settings.UserName);
			pers.SaveQuestionSet(lqst.QuestionSet, lqst.Provider, lqst.PersistencePath);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException("Save Question Set", $"The question set could not be saved to '{lqst.PersistencePath}'. Please make sure that you have write permissions to this file.", exc);
			return false;
		}
		finally
		{
			lqst.QuestionSetWindow.EndLongOperation();
		}

		RecentPathManager.AddPath(lqst.PersistencePath, lqst.QuestionSet.Name);

		lqst.IsDirty = false;

		return true;
	}

	internal static bool DoSaveQuestionSetAs(LoadedQuestionSet lqst)
	{
		var sdlg = new BetterSaveFileDialog()
		{
			Title = "Save Question Set As",

			InitialDirectory = Path.GetDirectoryName(lqst.PersistencePath) ?? AppSettings.Settings.DefaultDirectory.ForDatasets,
			InitialFileName = Path.GetFileName(lqst.PersistencePath) ?? DataConversion.RemovePathChars(lqst.QuestionSet.Name),
		};
		sdlg.AddFilterItem("*.llq", BetterEnums.DatasetKindEnum.AllItems[DatasetKind.QuestionSet].Text);

		if (!sdlg.ShowDialog())
			return false;

		lqst = lqst.UpdatePersistencePath(sdlg.SelectedFileName);

		return DoSaveQuestionSet(lqst);
	}

	internal static bool DoSaveAgencyModel(LoadedAgencyModel laym)
	{
		if (laym.PersistencePath is null)
			return DoSaveAgencyModelAs(laym);

		laym.AgencyModelWindow.BeginLongOperation($"Saving to '{laym.PersistencePath}'...");
		try
		{
			var pers = new CAgencyModelPersister(AppSettings.Settings.UserName);
			pers.SaveAgencyModel(laym.AgencyModel, laym.Provider, laym.PersistencePath);
		}
		catch (Exception exc)
		{
			CommonDialogs.ShowDlgException("Save Agency Model", $"The agency model could not be saved to '{laym.PersistencePath}'. Please make sure that you have write permissions to this file.", exc);
			return false;
		}
		finally
		{
			laym.AgencyModelWindow.EndLongOperation();
		}

		RecentPathManager.AddPath(laym.PersistencePath, laym.AgencyModel.Name);

		laym.IsDirty = false;

		return true;
	}

	internal static bool DoSaveAgencyModelAs(LoadedAgencyModel laym)
	{
		var sdlg = new BetterSaveFileDialog()
		{
			Title = "Save Agency Model As",

			InitialDirectory = Path.GetDirectoryName(laym.PersistencePath) ?? AppSettings.Settings.DefaultDirectory.ForDatasets,
			InitialFileName = Path.GetFileName(laym.PersistencePath) ?? DataConversion.RemovePathChars(laym.AgencyModel.Name),
		};
		sdlg.AddFilterItem("*.lly", BetterEnums.DatasetKindEnum.AllItems[DatasetKind.AgencyModel].Text);

		if (!sdlg.ShowDialog())
			return false;

		laym = laym.UpdatePersistencePath(sdlg.SelectedFileName);

		return DoSaveAgencyModel(laym);
	}

	/// <summary>
	/// Closes clean windows first, then dirty ones, each brought to front before its soft close.
	/// ToList takes a snapshot of UiUtils.DatasetWindows for each pass, so the loop walks a fixed
	/// copy even if closing a window changes that list. Each pass reads IsDirty on its own
	/// snapshot.
	/// </summary>
	internal static void DoCloseAllWindows()
	{
		foreach (var wnd in UiUtils.DatasetWindows.ToList().Where(wnd => !wnd.LoadedDataset.IsDirty))
			wnd.CloseSoft();

		foreach (var wnd in UiUtils.DatasetWindows.ToList().Where(wnd => wnd.LoadedDataset.IsDirty))
		{
			((Control)wnd).BringToFront();
			wnd.CloseSoft();
		}
	}

	/// <summary>
	/// Replaces the whole Settings object with the dialog's result, persists it, and refreshes the
	/// main window and every dataset window. A cancelled dialog changes nothing.
	/// bShowAnalystSection only chooses which section the dialog opens on.
	/// </summary>
	internal static void DoSettings(bool bShowAnalystSection = false)
	{
		var dlg = new DlgSettings();

		if (bShowAnalystSection)
			dlg.ShowAnalystSection();

		if (dlg.ShowDialog() != DialogResult.OK)
			return;

		AppSettings.Settings = dlg.Data_Settings;

		SaveAppSettings();

		UiUtils.MainWindow.RefreshSettings();
		UiUtils.MainWindow.ShowUserOrAnalystName();

		// Settings are refreshed in all dataset windows first, and the user or analyst name is
		// shown afterwards in a second pass.
		UiUtils.DatasetWindows.ForEach(wnd => wnd.RefreshSettings());
		UiUtils.DatasetWindows.ForEach(wnd => wnd.ShowUserOrAnalystName());
	}

	internal static void DoAbout()
	{
		var dlg = new DlgAbout();

		dlg.ShowDialog();
	}
	#endregion

	#region Auxiliary definitions

	/// <summary>
	/// Maps an element-kind enum type from one of the engines to its matching BetterEnums instance.
	/// The result is returned as object, so callers cast it to the type they expect. Any enum type
	/// not listed throws.
	/// </summary>
	internal static object GetBetterEnumTypeForKindType<T>()
		where T : Enum
	{
		var type = typeof(T);

		if (type is not null)
		{
			if (type == typeof(ContextEngine.ContextElementKind))
				return ContextEngine.BetterEnums.ContextElementKindEnum;

			if (type == typeof(OntologyEngine.OntologyElementKind))
				return OntologyEngine.BetterEnums.OntologyElementKindEnum;

			if (type == typeof(ArgumentationEngine.ArgumentationModelElementKind))
				return ArgumentationEngine.BetterEnums.ArgumentationModelElementKindEnum;

			if (type == typeof(AgencyEngine.QuestionSetElementKind))
				return AgencyEngine.BetterEnums.QuestionSetElementKindEnum;

			if (type == typeof(AgencyEngine.AgencyModelElementKind))
				return AgencyEngine.BetterEnums.AgencyModelElementKindEnum;

			if (type == typeof(CorpusEngine.CorpusElementKind))
				return CorpusEngine.BetterEnums.CorpusElementKindEnum;
		}

		throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("element kind enum", typeof(T));
	}

	/// <summary>
	/// Returns false and shows a message when the corpus session's lock is read-only. strOperation
	/// completes the sentence; for example, "save the corpus" yields "...before you attempt to save
	/// the corpus."
	/// </summary>
	private static bool CheckCorpusAccessMode(LoadedCorpus lcor, string strOperation)
	{
		if (lcor.Corpus.Persister.Session.LockInfo.AccessMode is CorpusEngine.AccessMode.ReadOnly)
		{
			CommonDialogs.ShowDlgExclamation("Access Mode", $"The corpus is in read-only mode. Please switch to read/write mode before you attempt to {strOperation}.");
			return false;
		}

		return true;
	}
	#endregion
}
