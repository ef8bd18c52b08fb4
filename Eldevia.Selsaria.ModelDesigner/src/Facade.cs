/*
 * Static entry point for the designer's file, window and help commands, and the place where model
 * windows are created, found and saved. The static constructor builds the shared recent-file
 * manager and the English documentation helpers before any member is used. New and opened models
 * become MDI children of UIHelpers.MainWindow. Later commands find a window by comparing each
 * LoadedModel.Model in UIHelpers.ModelWindows by reference. Exceptions from creating, loading or
 * saving are caught and shown in a dialog, and the command then returns false or stops, so callers
 * can tell nothing happened.
 */
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.SelsariaDoc.DocHelpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
    static class Facade
    {
        static Facade()
        {
            RecentFileManager = new RecentFileManager(10);

            var lh = new LanguageHelper();
            // The language helper is switched to English before it is passed to both Globals and
            // UrlHelper.
            lh.SwitchLanguage(LanguageHelper.Language_EN);
            DocGlobals = new Globals(lh);
            UrlHelper = new UrlHelper(lh, DocGlobals);
        }

        #region program flow

        /// <summary>
        /// Returns false when the dialog is cancelled or creation throws; in both cases no window
        /// is opened. With no base model, a plain type model is created with either the default
        /// language or the language entered. With a base model, an extended model is created, with
        /// the name passed through MultilingualString.FromStringAll together with that base.
        /// </summary>
        internal static bool FileNewTypeModel()
        {
            var dlg = new DlgNewTypeModel();
            dlg.SetUp();
            // Only Cancel is tested, so any other dialog result goes on to create the model.
            if (dlg.ShowDialog() == DialogResult.Cancel)
                return false;

            TypeModel tmo;
            try
            {
                if (dlg.Data_BaseTypeModel == null)
                {
                    if (dlg.Data_UseDefaultLanguage)
                        tmo = ModelManager.CreateTypeModel(dlg.Data_Name, dlg.Data_Version);
                    else
                        tmo = ModelManager.CreateTypeModel(dlg.Data_Name, dlg.Data_Version, dlg.Data_LanguageName, dlg.Data_LanguageDescription);
                }
                else
                {
                    tmo = ModelManager.CreateExtendedTypeModel(dlg.Data_BaseTypeModel, MultilingualString.FromStringAll(dlg.Data_BaseTypeModel, dlg.Data_Name), dlg.Data_Version);
                }
            }
            catch (Exception ex)
            {
                UIHelpers.ShowDlgException("New Type Model", "The model could not be created.", ex);
                return false;
            }

            ShowModel(tmo);
            return true;
        }

        /// <summary>
        /// Follows the same path as FileNewTypeModel, but the new model conforms to the type model
        /// chosen in the dialog, and no base-model branch exists.
        /// </summary>
        internal static bool FileNewInstanceModel()
        {
            var dlg = new DlgNewInstanceModel();
            dlg.SetUp();
            if (dlg.ShowDialog() == DialogResult.Cancel)
                return false;

            InstanceModel imo;
            try
            {
                if (dlg.Data_UseDefaultLanguage)
                    imo = ModelManager.CreateInstanceModel(dlg.Data_ConformsToTypeModel, dlg.Data_Name, dlg.Data_Version);
                else
                    imo = ModelManager.CreateInstanceModel(dlg.Data_ConformsToTypeModel, dlg.Data_Name, dlg.Data_Version,
                        dlg.Data_LanguageName, dlg.Data_LanguageDescription);
            }
            catch (Exception ex)
            {
                UIHelpers.ShowDlgException("New Instance Model", "The model could not be created.", ex);
                return false;
            }

            ShowModel(imo);
            return true;
        }

        /// <summary>
        /// Returns true as soon as a file is chosen, even if loading then fails, because
        /// DoOpenFromFile reports its own errors and returns nothing.
        /// </summary>
        internal static bool FileOpenModel()
        {
            var dlg = new OpenFileDialog();
            dlg.Title = "Open Model";
            // "??" matches any two-character suffix, so both .selsaria-tm and .selsaria-im files are
            // listed.
            dlg.Filter = "Selsaria files (*.selsaria-??)|*.selsaria-??|All files (*.*)|*.*";
            if (dlg.ShowDialog() == DialogResult.Cancel)
                return false;

            DoOpenFromFile(dlg.FileName);
            return true;
        }

        /// <summary>
        /// A window with an empty file name has never been saved, so it is routed to Save As.
        /// IsDirty is cleared only when the write succeeds.
        /// </summary>
        internal static bool FileSaveModel(WndModelBase wnd)
        {
            if (wnd.Filename == string.Empty)
                return FileSaveModelAs(wnd);

            var bResult = DoSaveToFile(wnd);
            if (bResult)
                wnd.IsDirty = false;
            return bResult;
        }

        /// <summary>
        /// The chosen name is stored on the window before saving. The call back into FileSaveModel
        /// then finds a non-empty file name and writes directly. The window keeps the new name even
        /// if that write fails.
        /// </summary>
        internal static bool FileSaveModelAs(WndModelBase wnd)
        {
            var tupleExtAndDesc = GetFileDetailsForModel(wnd);

            var dlg = new SaveFileDialog();
            dlg.Title = "Save Model";
            dlg.DefaultExt = tupleExtAndDesc.Item1;
            dlg.Filter = "Selsaria " + tupleExtAndDesc.Item2 + " files (*" + tupleExtAndDesc.Item1 + ")|*" + tupleExtAndDesc.Item1 + "|All files (*.*)|*.*";
            // For a file that already exists, the dialog opens at its folder. A new model is
            // offered its name plus the extension, e.g. "Shop.selsaria-tm".
            if (wnd.Filename != string.Empty)
            {
                dlg.InitialDirectory = Path.GetDirectoryName(wnd.Filename);
                dlg.FileName = Path.GetFileName(wnd.Filename);
            }
            else
            {
                dlg.FileName = wnd.LoadedModel.Model.Name + tupleExtAndDesc.Item1;
            }
            if (dlg.ShowDialog() == DialogResult.Cancel)
                return false;

            var strFilename = dlg.FileName;

            wnd.Filename = strFilename;
            return FileSaveModel(wnd);
        }

        /// <summary>
        /// For a dirty window, Yes saves first and abandons the close if the save fails or its Save
        /// As is cancelled. No discards the changes, and Cancel keeps the window open. Any other
        /// answer throws.
        /// </summary>
        internal static bool FileCloseModel(WndModelBase wnd)
        {
            if (wnd.IsDirty)
            {
                var dr = UIHelpers.AskYesNoCancel("Unsaved Changes",
                    "There are unsaved changes to model " + UIHelpers.GetLoadedModelAsText(wnd.LoadedModel) + ". Would you like to save them before closing?");
                switch (dr)
                {
                    case DialogResult.Yes:
                        if (!FileSaveModel(wnd))
                            return false;
                        break;
                    case DialogResult.No:
                        break;
                    case DialogResult.Cancel:
                        return false;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(dr));
                }
            }

            wnd.Close();
            return true;
        }

        /// <summary>
        /// Closes model windows one at a time. A window that is still not disposed after Close held
        /// back its close, so exit stops there and returns false. Windows closed before it stay
        /// closed.
        /// </summary>
        internal static bool FileExit()
        {
            foreach (var wnd in UIHelpers.ModelWindows)
            {
                wnd.Close();
                if (!wnd.IsDisposed)
                    return false;
            }

            Application.Exit();
            return true;
        }

        internal static void ScriptingNewSession(string strScriptText)
        {
            // Scripting windows are MDI children like model windows. Each gets the next child id
            // from the main window and starts with the given script text.
            var wndChild = new WndScripting()
            {
                MdiParent = UIHelpers.MainWindow
            };
            wndChild.SetUp(UIHelpers.MainWindow.GetNextChildWindowId(), strScriptText);
            wndChild.Show();
        }

        internal static void WindowTile() => UIHelpers.MainWindow.LayoutMdi(MdiLayout.TileVertical);

        internal static void WindowCascade() => UIHelpers.MainWindow.LayoutMdi(MdiLayout.Cascade);

        internal static void HelpUsersManual() => UIHelpers.Launch(DocGlobals.DocSet_UsersManual_Url);

        internal static void HelpScriptingReference() => UIHelpers.Launch(DocGlobals.DocSet_ScriptingReference_Url);

        internal static void HelpConMLTechSpec() => UIHelpers.Launch(DocGlobals.ConMLSpecUrl);

        internal static void HelpAbout() => new DlgAbout().ShowDialog();

        #endregion

        #region queries

        internal static UrlHelper UrlHelper
        {
            get;
        }

        internal static Globals DocGlobals
        {
            get;
        }

        /// <summary>
        /// All three help links point into the "ModelDesigner" section of the user's manual and
        /// differ only in whether a window, dialog or property page is named.
        /// </summary>
        internal static void ShowContextHelpWindow(string strWindow) => UIHelpers.Launch(UrlHelper.MakeUrl_UsersManual_Window("ModelDesigner", strWindow, true));
        internal static void ShowContextHelpDialog(string strDialog) => UIHelpers.Launch(UrlHelper.MakeUrl_UsersManual_Dialog("ModelDesigner", strDialog, true));
        internal static void ShowContextHelpPropertyPage(string strPropertyPage) => UIHelpers.Launch(UrlHelper.MakeUrl_UsersManual_PropertyPage("ModelDesigner", strPropertyPage, true));

        internal static void Feedback() => UIHelpers.Launch(DocGlobals.Feedback_Url);

        #endregion

        #region UI API - queries

        /// <summary>
        /// Lazy: the window list is filtered only when the result is enumerated, so it reflects the
        /// windows open at that time. Because the test uses "is T", subclasses of T match too.
        /// </summary>
        internal static IEnumerable<LoadedModel> GetLoadedModels<T>() where T: Model
        {
            foreach (var wndSelect in UIHelpers.ModelWindows.Where((WndModelBase wndSelect) => wndSelect.LoadedModel.Model is T))
            {
                yield return wndSelect.LoadedModel;
            }
        }

        #endregion

        #region UI API - commands

        /// <summary>
        /// Dispatches on the runtime type. The calls below have a statically typed argument, so
        /// they bind to the typed overloads and do not recurse into this method.
        /// </summary>
        internal static WndModelBase ShowModel(Model mo)
        {
            switch (mo)
            {
                case TypeModel tmo:
                    return ShowModel(tmo);
                case InstanceModel imo:
                    return ShowModel(imo);
                default:
                    throw new ArgumentOutOfRangeException(nameof(mo));
            }
        }

        /// <summary>
        /// The window gets an empty file name, so the first save of a new model goes through Save
        /// As. The status text and cursor are reset after Show.
        /// </summary>
        internal static WndTypeModel ShowModel(TypeModel tmo)
        {
            UIHelpers.SayStatusMessage("Showing model...");
            UIHelpers.ShowWaitCursor();
                var wndChild = new WndTypeModel()
                {
                    MdiParent = UIHelpers.MainWindow
                };
                wndChild.SetUp(string.Empty, tmo);
                wndChild.Show();
            UIHelpers.SayStatusMessageIdle();
            UIHelpers.ShowDefaultCursor();

            return wndChild;
        }

        internal static WndInstanceModel ShowModel(InstanceModel imo)
        {
            UIHelpers.SayStatusMessage("Showing model...");
            UIHelpers.ShowWaitCursor();
                var wndChild = new WndInstanceModel()
                {
                    MdiParent = UIHelpers.MainWindow
                };
                wndChild.SetUp(string.Empty, imo);
                wndChild.Show();
            UIHelpers.SayStatusMessageIdle();
            UIHelpers.ShowDefaultCursor();

            return wndChild;
        }

        /// <summary>
        /// Returns null when no open window shows this exact model instance. Otherwise the window
        /// is restored if minimized, brought to front, and, when mpShow is given, made to show that
        /// part's properties.
        /// </summary>
        internal static WndModelBase ActivateModel(Model mo, ModelPart mpShow = null)
        {
            var wnd = UIHelpers.ModelWindows.FirstOrDefault((WndModelBase wndFind) => wndFind.LoadedModel.Model == mo);
            if (wnd == null) return null;

            if (wnd.WindowState == FormWindowState.Minimized)
                wnd.WindowState = FormWindowState.Normal;
            wnd.BringToFront();

            if (mpShow != null)
                wnd.ShowModelPartProperties(mpShow);

            return wnd;
        }

        /// <summary>
        /// Looks the window up the same way as ActivateModel and redraws it from the model through
        /// ShowData. Returns null when no window shows the model.
        /// </summary>
        internal static WndModelBase RefreshModel(Model mo)
        {
            var wnd = UIHelpers.ModelWindows.FirstOrDefault((WndModelBase wndFind) => wndFind.LoadedModel.Model == mo);
            if (wnd == null) return null;

            wnd.ShowData();

            return wnd;
        }

        /// <summary>
        /// Lets code that changes a model mark its window dirty or clean without holding a
        /// reference to the window. Returns null when no window shows the model.
        /// </summary>
        internal static WndModelBase SetModelDirtyFlag(Model mo, bool bDirty)
        {
            var wnd = UIHelpers.ModelWindows.FirstOrDefault((WndModelBase wndFind) => wndFind.LoadedModel.Model == mo);
            if (wnd == null) return null;

            wnd.IsDirty = bDirty;
            return wnd;
        }

        internal static RecentFileManager RecentFileManager
        {
            get;
        }

        #endregion

        #region support

        /// <summary>
        /// The extension is used both as DefaultExt and as the filter pattern. For a type model the
        /// filter is "Selsaria type model files (*.selsaria-tm)|*.selsaria-tm|All files (*.*)|*.*".
        /// </summary>
        private static (string Ext, string Desc) GetFileDetailsForModel(WndModelBase wnd)
        {
            // Only the two model window types are known here; any other window type throws.
            switch (wnd)
            {
                case WndTypeModel wndTypeModel:
                    return (".selsaria-tm", "type model");
                case WndInstanceModel wndInstanceModel:
                    return (".selsaria-im", "instance model");
                default:
                    throw new ArgumentOutOfRangeException(nameof(wnd));
            }
        }

        /// <summary>
        /// The model type is inferred from the file before loading so that the matching loader and
        /// window type are used. If inference throws, the error is shown and the file is not added
        /// to the recent list.
        /// </summary>
        internal static void DoOpenFromFile(string strFilename)
        {
            ModelType modType;
            try
            {
                modType = new FileModelPersister(strFilename).InferModelType();
            }
            catch (Exception ex)
            {
                UIHelpers.SayStatusMessageIdle();
                UIHelpers.ShowDefaultCursor();
                UIHelpers.ShowDlgException("Open Model", "The model could not be loaded from '" + strFilename + "'.", ex);
                return;
            }

            switch (modType)
            {
                case ModelType.TypeModel:
                    DoOpenFromFile_TypeModel(strFilename);
                    break;
                case ModelType.InstanceModel:
                    DoOpenFromFile_InstanceModel(strFilename);
                    break;
                default:
                    // Reached when inference returns neither model type. A message is shown and no
                    // window opens.
                    UIHelpers.ShowDlgExclamation("Open Model", "The file type of '" + strFilename + "' could not be determined from its extension.");
                    break;
            }

            // Runs after every branch of the switch, so the file is registered even when the typed
            // loader reported an error or the type was not determined.
            RecentFileManager.RegisterFile(strFilename);
        }

        /// <summary>
        /// The wait cursor and status message are reset on both paths. On failure they are reset
        /// before the error dialog appears. The window keeps the real file name, so later saves
        /// write straight back to it.
        /// </summary>
        private static void DoOpenFromFile_TypeModel(string strFilename)
        {
            UIHelpers.SayStatusMessage("Opening model...");
            UIHelpers.ShowWaitCursor();
                TypeModel tmo = null;
                try
                {
                    tmo = new FileModelPersister(strFilename).LoadTypeModel();
                }
                catch (Exception ex)
                {
                    UIHelpers.SayStatusMessageIdle();
                    UIHelpers.ShowDefaultCursor();
                    UIHelpers.ShowDlgException("Open Model", "The type model could not be loaded from '" + strFilename + "'.", ex);
                    return;
                }
                var wndChild = new WndTypeModel()
                {
                    MdiParent = UIHelpers.MainWindow
                };
                wndChild.SetUp(strFilename, tmo);
                wndChild.Show();
            UIHelpers.SayStatusMessageIdle();
            UIHelpers.ShowDefaultCursor();
        }

        /// <summary>
        /// Mirrors DoOpenFromFile_TypeModel but loads an instance model and opens an instance model
        /// window.
        /// </summary>
        private static void DoOpenFromFile_InstanceModel(string strFilename)
        {
            UIHelpers.SayStatusMessage("Opening model...");
            UIHelpers.ShowWaitCursor();
                InstanceModel imo = null;
                try
                {
                    imo = new FileModelPersister(strFilename).LoadInstanceModel();
                }
                catch (Exception ex)
                {
                    UIHelpers.SayStatusMessageIdle();
                    UIHelpers.ShowDefaultCursor();
                    UIHelpers.ShowDlgException("Open Model", "The instance model could not be loaded from '" + strFilename + "'.", ex);
                    return;
                }
                var wndChild = new WndInstanceModel()
                {
                    MdiParent = UIHelpers.MainWindow
                };
                wndChild.SetUp(strFilename, imo);
                wndChild.Show();
            UIHelpers.SayStatusMessageIdle();
            UIHelpers.ShowDefaultCursor();
        }

        /// <summary>
        /// Chooses the save routine by window type and passes the model that the typed window
        /// exposes. The file name is registered as recent whether or not the save succeeded.
        /// </summary>
        private static bool DoSaveToFile(WndModelBase wnd)
        {
            bool bResult;
            switch (wnd)
            {
                case WndTypeModel wndTypeModel:
                    bResult = DoSaveToFile_TypeModel(wndTypeModel.TypeModel, wnd.Filename);
                    break;
                case WndInstanceModel wndInstanceModel:
                    bResult = DoSaveToFile_InstanceModel(wndInstanceModel.InstanceModel, wnd.Filename);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(wnd));
            }

            RecentFileManager.RegisterFile(wnd.Filename);

            return bResult;
        }

        /// <summary>
        /// Returns false when the persister throws, after resetting the status message and cursor
        /// and showing the error with the model's text and the target path.
        /// </summary>
        private static bool DoSaveToFile_TypeModel(TypeModel tmo, string strFilename)
        {
            UIHelpers.SayStatusMessage("Saving model...");
            UIHelpers.ShowWaitCursor();
                try
                {
                    new FileModelPersister(tmo, strFilename).SaveModel();
                }
                catch (Exception ex)
                {
                    UIHelpers.SayStatusMessageIdle();
                    UIHelpers.ShowDefaultCursor();
                    UIHelpers.ShowDlgException("Save Model", "The model " + UIHelpers.GetModelAsText(tmo) + " could not be saved to '" + strFilename + "'.", ex);
                    return false;
                }
            UIHelpers.SayStatusMessageIdle();
            UIHelpers.ShowDefaultCursor();

            return true;
        }

        /// <summary>
        /// Same as DoSaveToFile_TypeModel but writes an instance model.
        /// </summary>
        private static bool DoSaveToFile_InstanceModel(InstanceModel imo, string strFilename)
        {
            UIHelpers.SayStatusMessage("Saving model...");
            UIHelpers.ShowWaitCursor();
                try
                {
                    new FileModelPersister(imo, strFilename).SaveModel();
                }
                catch (Exception ex)
                {
                    UIHelpers.SayStatusMessageIdle();
                    UIHelpers.ShowDefaultCursor();
                    UIHelpers.ShowDlgException("Save Model", "The model " + UIHelpers.GetModelAsText(imo) + " could not be saved to '" + strFilename + "'.", ex);
                    return false;
                }
            UIHelpers.SayStatusMessageIdle();
            UIHelpers.ShowDefaultCursor();

            return true;
        }

        #endregion
    }
}
