/*
 * Converts three kinds of old-format data to the current format: a corpus database with its
 * document files, a single argumentation model, or a single ontology. Each group on the form has a
 * source box and a destination box; the destination is filled in from the source, and a Convert
 * button whose handler checks the input, may offer the analyst options, then calls the matching
 * Convert method. Each Convert method loads through an Old…Persister, passing either null or the
 * PairUpAssociations dialog as the pair-up callback, then saves through the current persister.
 * Progress and errors go to the message list through LogMessage, indented by nesting level.
 * Settings are read once in the constructor into m_ast, replaced and saved by the Options dialog,
 * and read by each conversion when it runs; corpus conversion also calls ConvertArgModel for each
 * document at nesting level 1.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink2VersionConvert.Legacy;
using Eldevia.LogosLink2VersionConvert.Properties;
using Eldevia.LogosLink2VersionConvert.Settings;
using Label = System.Windows.Forms.Label;

#endregion

namespace Eldevia.LogosLink2VersionConvert {
/// <summary>
/// Main window; holds the settings and all conversion logic, and writes its output to the
/// lbMessages list.
/// </summary>
public class WndMain : Form {
    #region Construction & Destruction

    public WndMain() {
        // Must run before the caption is set, because the designer code assigns the placeholder
        // caption "(WndMain)" and would overwrite it.
        InitializeComponent();

        // Set caption.
        Text = Application.ProductName;

        // Initialise application settings.
        InitialiseSettings();
    }

    /// <summary>
    /// Initialises the application settings and loads them (if any) or creates a settings file and loads that.
    /// </summary>
    private void InitialiseSettings() {

        #region Bullet Butler

        // A failure in any step is caught below; m_ast is assigned only if every step succeeds.
        try {
            // The manager is created from this fixed name, and its Filename is the settings path
            // checked below.
            m_asmanAppSettings = AppSettingsManager<AppSettings>.CreateUser("LogosLinkVersionConvert 2");

            // On first run there is no settings file, so the embedded default settings are written
            // as UTF-8 and then read back, like an existing file.
            if (!File.Exists(m_asmanAppSettings.Filename)) {
                File.WriteAllText(
                    m_asmanAppSettings.Filename,
                    Resources.DefaultAppSettings,
                    System.Text.Encoding.UTF8);
            }

            // Replaces the null! field value; the conversion methods and click handlers read m_ast
            // later.
            m_ast = m_asmanAppSettings.Read();
        }
        catch (Exception e) {
            // The dialog uses the form caption as its title and shows the exception, then the
            // application is asked to exit.
            CommonDialogs.ShowDlgException(
                Text,
                "Settings could not be read or initialised.",
                e);

            // Exit app.
            Application.Exit();
        }

        #endregion

    }

    #endregion


    #region Methods
    #region Misc

    /// <summary>Saves the application settings.</summary>
    private void SaveAppSettings() {
        // Saves the current m_ast through the same manager, to the file it read at start-up.
        m_asmanAppSettings.Write(m_ast);
    }

    /// <summary>
    /// Deduces the 'converted directory' name from a given 'base directory' name; i.e. the directory name
    /// with ' - converted' added at the end of it.
    /// </summary>
    /// <param name="strBaseDirectory">The original 'base directory' name.</param>
    /// <returns>The 'converted directory' name from a given 'base directory' name.</returns>
    private static string MakeDirectoryConverted(string strBaseDirectory) {
        // Stays empty when there is no parent directory, so the result is empty in that case.
        string strPath = string.Empty;

        // Path.GetDirectoryName returns null for a root such as "C:\", so no converted name is
        // formed for a root.
        string strParentDirectory = Path.GetDirectoryName(strBaseDirectory);
        if (strParentDirectory != null) {
            // Example: "C:\Data\Corpus" gives parent "C:\Data" and name "Corpus", so the result is
            // "C:\Data\Corpus - converted".
            strPath = Path.Combine(strParentDirectory, Path.GetFileName(strBaseDirectory) + " - converted");
        }

        // Returns either the sibling directory name or an empty string.
        return strPath;
    }

    /// <summary>
    /// Deduces the 'converted file' name from a given 'base file' name; i.e. the file name
    /// with ' - converted' added at the end of it.
    /// </summary>
    /// <param name="strBaseFilename">The original 'base file' name.</param>
    /// <param name="strExtension">The new file-name extension.</param>
    /// <returns>The 'converted file' name from a given 'base file' name.</returns>
    private static string MakeFilenameConverted(string strBaseFilename, string strExtension) {
        // Stays empty if the path has no parent directory.
        string strFilename = string.Empty;

        string strParentDirectory = Path.GetDirectoryName(strBaseFilename);
        if (strParentDirectory != null) {
            // Example: "C:\m\model.llm" with "lla" becomes "C:\m\model - converted" and then
            // "C:\m\model - converted.lla"; Path.ChangeExtension adds the dot.
            strFilename = Path.ChangeExtension(
                Path.Combine(
                    strParentDirectory, Path.GetFileNameWithoutExtension(strBaseFilename) + " - converted"),
                strExtension);
        }

        // Returns the converted name, or an empty string when there is no parent directory.
        return strFilename;
    }

    #endregion

    #region Convert corpus

    /// <summary>
    /// Converts an old corpus, located in the specifies source database file, into one compatible with the specified
    /// destination directory.
    /// </summary>
    /// <param name="strSourceFilename">The location of the source database file.</param>
    /// <param name="strDestinationDirectory">The destination directory for the new corpus.</param>
    private void ConvertCorpus(string strSourceFilename, string strDestinationDirectory) {
        // Document files and old argumentation models are found relative to this directory, the
        // one holding the source database.
        string strSourceDirectory = Path.GetDirectoryName(strSourceFilename);

        // Steps run in order: prepare the destination, copy the database, load, save, copy
        // documents, convert models. Any failure logs an error, resets the cursor and returns, so
        // later steps are skipped.
        LogMessage("CONVERT CORPUS", false);

        #region Prepare and verify destination directory

        // A missing destination is created so the emptiness check below has a directory to
        // enumerate.
        if (!Directory.Exists(strDestinationDirectory)) {
            LogMessage("Creating destination directory '" + strDestinationDirectory + "'...", false);
            Directory.CreateDirectory(strDestinationDirectory);
            LogMessage("Done.", false);
        }

        // Any file or subdirectory counts as content; the user must agree to delete it all or the
        // conversion stops.
        if (Directory.EnumerateFileSystemEntries(strDestinationDirectory).Any()) {
            if (!CommonDialogs.GetDlgConfirmation(
                    Text,
                    "The destination directory is not empty." + Environment.NewLine + "Do you want to delete "
                    + "everything in it?")) {
                // Declining stops here, before the wait cursor is set, so the cursor needs no
                // reset.
                LogMessage("Aborting.", true);
                return;
            }

            // Delete destination directory and recreate it.
            Directory.Delete(strDestinationDirectory, true);
            // Recreated because the recursive delete also removes the destination directory
            // itself.
            Directory.CreateDirectory(strDestinationDirectory);
        }

        #endregion

        // Each later exit path resets this to Cursors.Default.
        this.Cursor = Cursors.WaitCursor;

        #region Copy database file

        LogMessage(
            $"Copying corpus database from '{strSourceDirectory}' to '{strDestinationDirectory}'...", false);
        // The database is copied under a fixed name into the now-empty destination, so File.Copy,
        // which does not overwrite, finds no existing file.
        File.Copy(strSourceFilename, Path.Combine(strDestinationDirectory, "CorpusDatabase.llc"));
        LogMessage("Done.", false);

        #endregion

        #region Load corpus

        // The corpus is loaded from the copy in the destination, not from the source, so the save
        // below writes into the destination.
        LogMessage("Loading corpus from '" + strDestinationDirectory + "'...", false);
        // The loader adds (message, requiresAttention) pairs here; they are logged only if the
        // load does not throw.
        var ltulstMessages = new List<(string message, bool requiresAttention)>();

        Corpus? corpus;
        try {
            var persister = new OldCorpusPersister();
            // When auto pair-up is on, null is passed instead of the PairUpAssociations dialog, so
            // the user is not asked to pair associations. Only the first item of the returned
            // tuple is used.
            corpus = persister.Load(
                    strDestinationDirectory,
                    ltulstMessages,
                    m_ast.UseAssociationAutoPairUp ? null : PairUpAssociations,
                    m_ast.AnalystOptions)
                .Item1;
        }
        catch (Exception ex) {
            // The messages of the whole inner-exception chain are logged, not only the outer
            // message.
            LogMessage("Error: " + UnwrapExceptionMessages(ex), true);
            this.Cursor = Cursors.Default;
            return;
        }

        // The loader's messages are logged before the null check, so warnings explaining a failed
        // load still appear.
        ltulstMessages.ForEach(tuMessage => LogMessage(tuMessage.message, tuMessage.requiresAttention));
        // A null corpus without an exception is treated as a failed load and stops the conversion.
        if (corpus == null) {
            LogMessage("Aborting.", true);
            this.Cursor = Cursors.Default;
            return;
        }

        LogMessage("Done.", false);

        #endregion

        #region Save corpus

        LogMessage("Saving corpus to '" + strDestinationDirectory + "'...", false);
        try {
            // The persister is locked, the corpus saved, and the lock released, in that order.
            corpus.Persister.LockForWrite();
            corpus.Persister.SaveCorpus();
            corpus.Persister.ReleaseLock();
        }
        catch (Exception e) {
            // Only the outer exception message is logged here, unlike the load step.
            LogMessage("Error: " + e.Message, true);
            this.Cursor = Cursors.Default;
            return;
        }

        LogMessage("Done.", false);

        #endregion

        #region Copy corpus documents

        LogMessage("Copying corpus text and source files...", false);
        try {
            // The files are taken from the source directory; the meaning of the second argument is
            // not shown here.
            var ltfiSource = OldCorpusPersister.GetSupportedFiles(new DirectoryInfo(strSourceDirectory), true);
            foreach (var fiSource in ltfiSource) {
                // The source directory plus one separator character is removed to get a relative
                // path; for example, source "C:\c" and file "C:\c\docs\a.txt" give "docs\a.txt".
                string strFilename       = fiSource.FullName.Substring(strSourceDirectory.Length+1);
                string strDestinationPath = Path.Combine(strDestinationDirectory, strFilename);

                // Nested subfolders are recreated under the destination before copying.
                string strDestinationParentPath = Path.GetDirectoryName(strDestinationPath);
                if (!Directory.Exists(strDestinationParentPath)) {
                    Directory.CreateDirectory(strDestinationParentPath);
                }

                // Compared in lower case, so ".LLO" and ".llo" are treated the same.
                string strCurrentExtension = Path.GetExtension(strFilename).ToLower();
                // Ontology (.llo) and old argumentation model (.llm) files are left out of the
                // plain copy; argumentation models are written by the next step.
                if (strCurrentExtension != ".llo"
                    && strCurrentExtension != ".llm") {

                    // Not an ontology or argumentation model file, so just copy it.
                    fiSource.CopyTo(strDestinationPath);
                } // if
            }
        }
        catch (Exception ex) {
            LogMessage("Error: " + UnwrapExceptionMessages(ex), true);
            this.Cursor = Cursors.Default;
            return;
        }

        LogMessage("Done.", false);

        #endregion

        #region Convert argumentation models

        LogMessage("Processing corpus argumentation models...", false);
        // Only documents that reference an argumentation model file are processed.
        var ltuldoc = corpus.AllDocuments.Where(doc => doc.ArgumentationModelFile != null);
        foreach (var uldoc in ltuldoc) {
            // FullPath points into the destination; removing the destination directory and a
            // separator gives the path relative to the corpus root.
            string strCorpusReferencePath = uldoc.ArgumentationModelFile!.FullPath
                .Substring(strDestinationDirectory.Length+1);
            // Maps the relative path back into the source directory with the old extension; for
            // example, destination "D:\c - converted\m\a.lla" becomes "C:\c\m\a" plus
            // OldArgumentationModelExtension.
            string strSourcePath = Path.ChangeExtension(
                Path.Combine(strSourceDirectory, strCorpusReferencePath),
                OldArgumentationModelPersister.OldArgumentationModelExtension);
            // The new model is written at the path the converted corpus already references.
            string strDestinationPath = uldoc.ArgumentationModelFile.FullPath;

            // Created beforehand so the save can write into nested folders.
            string strDestinationParentPath = Path.GetDirectoryName(strDestinationPath);
            if (!Directory.Exists(strDestinationParentPath)) {
                Directory.CreateDirectory(strDestinationParentPath);
            }

            try {
                // The document itself is passed as the dataset provider, and nesting level 1
                // indents these messages by four spaces under the corpus steps.
                bool bOk = ConvertArgModel(
                    uldoc,
                    strSourcePath,
                    strDestinationPath,
                    iNestingLevel: 1);

                // A false result (a failed load or save, already logged) stops processing the
                // remaining models; the loop still ends with "Done." and the cursor reset below.
                if (!bOk) {
                    break;
                }
            }
            catch (Exception ex) {
                // Exceptions escaping ConvertArgModel end the corpus conversion at once.
                LogMessage("Error: " + UnwrapExceptionMessages(ex), true);
                this.Cursor = Cursors.Default;
                return;
            }
        }

        LogMessage("Done.", false);

        #endregion

        this.Cursor = Cursors.Default;
    }

    #endregion
    #region Convert argument model

    /// <summary>
    /// Converts an old argumentation model, located in the specified source file, into one saved to the specified
    /// destination file.
    /// </summary>
    /// <param name="dsp">The dataset provider this argumentation model applies to.</param>
    /// <param name="strSourceFilename">The full file name of the source argumentation model file</param>
    /// <param name="strDestinationFilename">The full file name to which to save the destination argumentation
    /// model file.</param>
    /// <param name="iNestingLevel">The nesting level of the log messages.</param>
    /// <returns><c>true</c> if the file was converted successfully, <c>false</c> if the conversion failed or was
    /// aborted.</returns>
    private bool ConvertArgModel(
        IDatasetProvider dsp, string strSourceFilename, string strDestinationFilename, int iNestingLevel = 0
    ) {

        // Sets the wait cursor itself, so it works both from the button and from inside
        // ConvertCorpus, and resets it on every return.
        this.Cursor = Cursors.WaitCursor;

        LogMessage("CONVERT ARGUMENTATION MODEL", false, iNestingLevel);

        #region Load argumentation model

        // All messages use the caller's nesting level so they line up under the caller's own log
        // lines.
        LogMessage("Loading argumentation model from '" + strSourceFilename + "'...", false, iNestingLevel);
        var ltulstMessages = new List<(string message, bool requiresAttention)>();

        ArgumentationModel? am;
        try {
            var persister = new OldArgumentationModelPersister();
            // Uses the auto pair-up setting in the same way as the corpus load: null skips the
            // manual pair-up dialog.
            am = persister.Load(
                    strSourceFilename,
                    ltulstMessages,
                    m_ast.UseAssociationAutoPairUp ? null : PairUpAssociations,
                    m_ast.AnalystOptions)
                .Item1;
        }
        catch (Exception ex) {
            // A load exception returns false; ConvertCorpus then stops processing further models.
            LogMessage("Error: " + UnwrapExceptionMessages(ex), true, iNestingLevel);
            this.Cursor = Cursors.Default;
            return false;
        }

        // The loader's messages are logged before the null check so the reason for a null result
        // is visible.
        ltulstMessages.ForEach(tuMessage => LogMessage(tuMessage.message, tuMessage.requiresAttention, iNestingLevel));
        // A null model without an exception counts as failure, so the method returns false.
        if (am == null) {
            LogMessage("Aborting.", true, iNestingLevel);
            this.Cursor = Cursors.Default;
            return false;
        }

        LogMessage("Done.", false, iNestingLevel);

        #endregion

        #region Save argumentation model

        LogMessage("Saving argumentation model to '" + strDestinationFilename + "'...", false, iNestingLevel);
        try {
            // The current Windows user name is passed to the new-format persister.
            var persister = new ArgumentationModelPersister(Environment.UserName);
            // The save is given the dataset provider together with the model; the argumentation
            // button passes null! here.
            persister.SaveArgumentationModel(am, dsp, strDestinationFilename);
        }
        catch (Exception e) {
            LogMessage("Error: " + e.Message, true, iNestingLevel);
            this.Cursor = Cursors.Default;
            return false;
        }

        LogMessage("Done.", false, iNestingLevel);

        #endregion

        // Reached only when both load and save succeeded.
        this.Cursor = Cursors.Default;

        // Success
        return true;
    }

    #endregion
    #region Convert ontology

    /// <summary>
    /// Converts an old ontology, located in the specified source file, into one saved to the specified
    /// destination file.
    /// </summary>
    /// <param name="dsp">The dataset provider this ontology applies to.</param>
    /// <param name="strSourceFilename">The full file name of the source ontology file</param>
    /// <param name="strDestinationFilename">The full file name to which to save the destination ontology
    /// file.</param>
    /// <param name="bUseAutoPairUp">If <c>true</c>, the auto-pair-up is being used.</param>
    /// <param name="iNestingLevel">The nesting level of the log messages.</param>
    /// <returns><c>true</c> if the file was converted successfully, <c>false</c> if the conversion failed or was
    /// aborted.</returns>
    private bool ConvertOntology(
        IDatasetProvider dsp,
        string strSourceFilename,
        string strDestinationFilename,
        bool bUseAutoPairUp, int iNestingLevel = 0)
    {

        // Follows the same sequence as ConvertArgModel: wait cursor, load with the old persister,
        // log the collected messages, save with the new persister, reset the cursor on every exit.
        this.Cursor = Cursors.WaitCursor;

        LogMessage("CONVERT ONTOLOGY", false, iNestingLevel);

        #region Load ontology

        LogMessage("Loading ontology from '" + strSourceFilename + "'...", false, iNestingLevel);
        var ltulstMessages = new List<(string message, bool requiresAttention)>();

        Ontology? o;
        try {
            var persister = new OldOntologyPersister();
            // Unlike the other loaders, the pair-up choice comes from the parameter, not from
            // m_ast.UseAssociationAutoPairUp.
            o = persister.Load(
                    strSourceFilename,
                    ltulstMessages,
                    bUseAutoPairUp ? null : PairUpAssociations,
                    m_ast.AnalystOptions)
                .Item1;
        }
        catch (Exception ex) {
            LogMessage("Error: " + UnwrapExceptionMessages(ex), true, iNestingLevel);
            this.Cursor = Cursors.Default;
            return false;
        }

        ltulstMessages.ForEach(tuMessage => LogMessage(tuMessage.message, tuMessage.requiresAttention, iNestingLevel));
        // A null ontology without an exception is reported as "Aborting." and returns false.
        if (o == null) {
            LogMessage("Aborting.", true, iNestingLevel);
            this.Cursor = Cursors.Default;
            return false;
        }

        LogMessage("Done.", false, iNestingLevel);

        #endregion

        #region Save ontology

        LogMessage("Saving ontology to '" + strDestinationFilename + "'...", false, iNestingLevel);
        try {
            // Saves through the current persister with the Windows user name, like the
            // argumentation model save.
            var persister = new OntologyPersister(Environment.UserName);
            persister.SaveOntology(o, dsp, strDestinationFilename);
        }
        catch (Exception e) {
            LogMessage("Error: " + e.Message, true, iNestingLevel);
            this.Cursor = Cursors.Default;
            return false;
        }

        LogMessage("Done.", false, iNestingLevel);

        #endregion

        // Returning true means both the load and the save completed without exception.
        this.Cursor = Cursors.Default;

        // Success
        return true;
    }

    #endregion

    #region Misc

    /// <summary>
    /// Displays a dialogue to let the user manually pair up associations in referring items.
    /// </summary>
    /// <param name="strInfo">Information on why the dialogue is being displayed.</param>
    /// <param name="ansps">The association specifications to pair up, as an <see cref="IEnumerable{T}"/>
    /// collection.</param>
    /// <returns>The manually-paired-up associations as a list of two-tuples (int reference index, int association
    /// index), or <c>null</c> if the dialogue was not confirmed.</returns>
    private List<(int referenceIndex, int associationIndex)>? PairUpAssociations(string strInfo,
        IEnumerable<AssociationSpec> ansps) {

        // The dialog is set up with the reason text and the specs; its result is read only after
        // OK.
        var dlg = new DlgPairUpAssociations();
        dlg.SetUp(strInfo, ansps);
        // Any result other than OK, including closing the dialog, returns null.
        if (dlg.ShowDialog() != DialogResult.OK) {
            return null;
        }

        return dlg.Data_AssociationPairs;
    }


    /// <summary>
    /// Logs a message as a new entry in the message list and scrolls to it.
    /// </summary>
    /// <param name="strText">The message to log.</param>
    /// <param name="bRequiresAttention">If <c>true</c>, the message represents an error or other needing
    /// user attention.</param>
    /// <param name="iNestingLevel">The nesting level of the log message.</param>
    private void LogMessage(string strText, bool bRequiresAttention, int iNestingLevel = 0) {
        // Four spaces per level, then "***" for attention; for example, level 1 with attention
        // turns "Error: x" into "    ***Error: x".
        string strFullMessage = new string(' ', 4 * iNestingLevel) + (bRequiresAttention ? "***" : "") + strText;
        lbMessages.Items.Add(strFullMessage);
        // Sets the top visible row to the last item so the newest message stays in view.
        lbMessages.TopIndex = lbMessages.Items.Count-1;
    }

    /// <summary>
    /// Combines the messages in an exception and its inner exceptions, recursively.
    /// </summary>
    /// <param name="ex">The exception to unwrap.</param>
    /// <returns>The combined messages from <paramref name="ex"/> and its inner exceptions, recursively.</returns>
    private static string UnwrapExceptionMessages(Exception ex) {
        // Builds "outer -- inner -- innermost" by walking InnerException until it is null.
        string strMessage = ex.Message;

        while (ex.InnerException != null) {
            ex = ex.InnerException;
            strMessage += " -- " + ex.Message;
        }

        return strMessage;
    }


    #endregion

    #region Event handlers
    #region Update destination directory

    private void ofntxCorpusSourceDatabase_FileNameTextChanged(object sender, EventArgs e) {
        // The destination is rebuilt on every change of the source text, replacing any directory
        // the user typed. It is based on the folder holding the database, so
        // "C:\Data\Corpus\x.llc" gives "C:\Data\Corpus - converted".
        dntxCorpusDestinationDirectory.DirectoryName = MakeDirectoryConverted(
            Path.GetDirectoryName(ofntxCorpusSourceDatabase.FileName)!);
    }

    #endregion
    #region Convert corpus

    private void buCorpusConvert_Click(object sender, EventArgs e) {
        #region Bullet Butler

        // Both boxes must hold text before anything else is checked.
        if (ofntxCorpusSourceDatabase.FileName == string.Empty || dntxCorpusDestinationDirectory.DirectoryName == string.Empty) {
            CommonDialogs.ShowDlgExclamation(
                Text,
                "Please specify a source corpus database file as well as a destination directory.");
            return;
        }

        // Path.GetExtension returns the dot and the comparison is case-sensitive, so only ".llc"
        // is accepted.
        if (Path.GetExtension(ofntxCorpusSourceDatabase.FileName) != ".llc") {
            CommonDialogs.ShowDlgExclamation(Text, "Please specify a corpus database file as source.");
            return;
        }

        // An empty analyst user name triggers the offer to set the options before converting.
        if (m_ast.AnalystOptions.UserName == string.Empty) {
            DialogResult dr = CommonDialogs.GetDlgYesNoCancel(
                Text,
                "You haven't set the analyst options.\nWould you like to set them now?");
            switch (dr) {
                case DialogResult.No: {
                    // No means convert anyway with the current options.
                    break;
                }

                case DialogResult.Yes: {
                    // PerformClick runs buOptions_Click synchronously, so any saved settings are
                    // already in m_ast when the conversion starts.
                    buOptions.PerformClick();
                    break;
                }

                case DialogResult.Cancel: {
                    // Cancel leaves without converting.
                    return;
                }

                default: {
                    // GetDlgYesNoCancel is expected to return only Yes, No or Cancel; any other
                    // value throws.
                    throw new InvalidOperationException("Unexpected value for dr = " + dr);
                }
            } // switch
        }

        #endregion

        // The pair-up mode comes from m_ast inside ConvertCorpus.
        ConvertCorpus(ofntxCorpusSourceDatabase.FileName, dntxCorpusDestinationDirectory.DirectoryName);
    }

    #endregion
    #region Convert argument model

    private void ofntxArgModelSourceFile_FileNameTextChanged(object sender, EventArgs e) {
        // Sets the destination to the source name with " - converted" appended and the "lla"
        // extension, replacing any edited destination.
        sfntxArgModelDestinationFile.FileName = MakeFilenameConverted(ofntxArgModelSourceFile.FileName, "lla");
    }

    private void buArgModelConvert_Click(object sender, EventArgs e) {
        #region Bullet Butler

        // Only presence is checked here; there is no extension or overwrite check for
        // argumentation models.
        if (ofntxArgModelSourceFile.FileName == string.Empty || sfntxArgModelDestinationFile.FileName == string.Empty) {
            CommonDialogs.ShowDlgExclamation(Text, "Please specify the source and destination file names.");
            return;
        }

        // Same analyst options check as for the corpus: Yes opens Options, No continues, Cancel
        // returns.
        if (m_ast.AnalystOptions.UserName == string.Empty) {
            DialogResult dr = CommonDialogs.GetDlgYesNoCancel(
                Text,
                "You haven't set the analyst options.\nWould you like to set them now?");
            switch (dr) {
                case DialogResult.No: {
                    break;
                }

                case DialogResult.Yes: {
                    buOptions.PerformClick();
                    break;
                }

                case DialogResult.Cancel: {
                    return;
                }

                default: {
                    throw new InvalidOperationException("Unexpected value for dr = " + dr);
                }
            } // switch
        }

        #endregion

        // Called with no dataset provider and the default nesting level 0; the returned success
        // flag is not used.
        ConvertArgModel(null!, ofntxArgModelSourceFile.FileName, sfntxArgModelDestinationFile.FileName);
    }

    #endregion
    #region Convert ontology

    private void ofntxOntologySourceFile_FileNameTextChanged(object sender, EventArgs e) {
        // Sets the destination to the source name with " - converted" appended and the "llo"
        // extension.
        sfntxOntologyDestinationFile.FileName = MakeFilenameConverted(ofntxOntologySourceFile.FileName, "llo");
    }

    private void buOntologyConvert_Click(object sender, EventArgs e) {
        #region Bullet Butler

        if (ofntxOntologySourceFile.FileName == string.Empty || sfntxOntologyDestinationFile.FileName == string.Empty) {
            CommonDialogs.ShowDlgExclamation(Text, "Please specify the source and destination file names.");
            return;
        }

        // Same analyst options check and handling as the other Convert buttons.
        if (m_ast.AnalystOptions.UserName == string.Empty) {
            DialogResult dr = CommonDialogs.GetDlgYesNoCancel(
                Text,
                "You haven't set the analyst options.\nWould you like to set them now?");
            switch (dr) {
                case DialogResult.No: {
                    break;
                }

                case DialogResult.Yes: {
                    buOptions.PerformClick();
                    break;
                }

                case DialogResult.Cancel: {
                    return;
                }

                default: {
                    throw new InvalidOperationException("Unexpected value for dr = " + dr);
                }
            } // switch
        }

        // Existing destination files are overwritten only after confirmation.
        if (sfntxOntologyDestinationFile.File.Exists
            && !CommonDialogs.GetDlgConfirmation(
                Text,
                "The destination file already exists." + Environment.NewLine + "Do you want to overwrite it?")) {
            return;
        }

        #endregion

        // false is passed for auto pair-up, so the manual pair-up dialog is offered whatever the
        // setting says.
        ConvertOntology(null!,
            ofntxOntologySourceFile.FileName,
            sfntxOntologyDestinationFile.FileName,
            false);
    }

    #endregion
    #region Buttons

    private void buCopy_Click(object sender, EventArgs e) {
        // Joins every list entry, including the indentation and "***" markers, one per line.
        string strText = DataConversion.MakeList(
            lbMessages.Items.Cast<object>().Select(o => o.ToString()), Environment.NewLine);
        // Clipboard.SetText rejects an empty string, so an empty list copies nothing.
        if (strText.Length > 0) {
            Clipboard.SetText(strText);
        }
    }

    private void buClear_Click(object sender, EventArgs e) {
        // Only the displayed log is cleared; no conversion state is kept elsewhere.
        lbMessages.Items.Clear();
    }

    private void buOptions_Click(object sender, EventArgs e) {
        // The dialog starts from the current settings; Cancel leaves m_ast unchanged.
        var dlg = new DlgOptions(m_ast);
        if (dlg.ShowDialog() != DialogResult.OK) {
            return;
        }

        // The dialog's settings replace m_ast and are written to disk at once, so they persist
        // across runs.
        m_ast = dlg.Data_AppSettings;
        SaveAppSettings();
    }

    private void buAbout_Click(object sender, EventArgs e) {
        new DlgAbout().ShowDialog();
    }

    /// <summary>
    /// Exits the application through Application.Exit rather than closing this form.
    /// </summary>
    private void buExit_Click(object sender, EventArgs e) {
        Application.Exit();
    }

    #endregion
    #endregion

    #endregion


    #region Clean-up

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
        // components holds designer-created components; the base class disposes the child
        // controls.
        if (disposing && (components != null)) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #endregion


    #region Fields

    /// <summary>The application settings manager.</summary>
    private AppSettingsManager<AppSettings> m_asmanAppSettings = null!;

    /// <summary>The application settings currently in use.</summary>
    internal AppSettings m_ast = null!;

    /// <summary>The form components.</summary>
    private IContainer? components;

    #endregion

    #region Components

    /// <summary>
    /// Controls created and arranged in InitializeComponent; the three group boxes hold the corpus,
    /// argumentation model and ontology inputs.
    /// </summary>
    private ListBox lbMessages = null!;
    private Button  buClear = null!;
    private Button  buCopy = null!;
    private Label   label1 = null!;
    private GroupBox groupBox1 = null!;
    private Label    label2 = null!;
    private Button   buCorpusConvert = null!;
    private Label    label3 = null!;
    private DirectoryNameTextBox dntxCorpusDestinationDirectory = null!;
    private OpenFileNameTextBox ofntxCorpusSourceDatabase = null!;
    private GroupBox groupBox2 = null!;
    private Button   buArgModelConvert = null!;
    private OpenFileNameTextBox ofntxArgModelSourceFile = null!;
    private Label   label5 = null!;
    private Label   label4 = null!;
    private SaveFileNameTextBox sfntxArgModelDestinationFile = null!;
    private GroupBox groupBox3 = null!;
    private SaveFileNameTextBox sfntxOntologyDestinationFile = null!;
    private Button             buOntologyConvert = null!;
    private Label              label6 = null!;
    private OpenFileNameTextBox ofntxOntologySourceFile = null!;
    private Label              label7 = null!;
    private Button             buExit = null!;
    private Button             buAbout = null!;
    private Button             buOptions = null!;

    #endregion

    /// <summary>
    /// Designer layout: three group boxes stacked at y 12, 127 and 242, each with source and
    /// destination boxes and a Convert button; the message list, Copy and Clear below them;
    /// Options, About and Exit along the bottom. It also wires every Click and FileNameTextChanged
    /// handler above.
    /// </summary>
    private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WndMain));
        groupBox3 = new GroupBox();
        sfntxOntologyDestinationFile = new SaveFileNameTextBox();
        buOntologyConvert = new Button();
        label6 = new Label();
        ofntxOntologySourceFile = new OpenFileNameTextBox();
        label7 = new Label();
        groupBox2 = new GroupBox();
        buArgModelConvert = new Button();
        label5 = new Label();
        ofntxArgModelSourceFile = new OpenFileNameTextBox();
        label4 = new Label();
        groupBox1 = new GroupBox();
        ofntxCorpusSourceDatabase = new OpenFileNameTextBox();
        buCorpusConvert = new Button();
        label3 = new Label();
        label2 = new Label();
        dntxCorpusDestinationDirectory = new DirectoryNameTextBox();
        label1 = new Label();
        buClear = new Button();
        buCopy = new Button();
        lbMessages = new ListBox();
        buExit = new Button();
        buAbout = new Button();
        buOptions = new Button();
        sfntxArgModelDestinationFile = new SaveFileNameTextBox();
        groupBox3.SuspendLayout();
        groupBox2.SuspendLayout();
        groupBox1.SuspendLayout();
        SuspendLayout();
        // 
        // groupBox3
        // 
        groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupBox3.Controls.Add(sfntxOntologyDestinationFile);
        groupBox3.Controls.Add(buOntologyConvert);
        groupBox3.Controls.Add(label6);
        groupBox3.Controls.Add(ofntxOntologySourceFile);
        groupBox3.Controls.Add(label7);
        groupBox3.Location = new System.Drawing.Point(12, 242);
        groupBox3.Name = "groupBox3";
        groupBox3.Size = new System.Drawing.Size(668, 109);
        groupBox3.TabIndex = 2;
        groupBox3.TabStop = false;
        groupBox3.Text = "Convert &Ontology";
        // 
        // sfntxOntologyDestinationFile
        // 
        sfntxOntologyDestinationFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        sfntxOntologyDestinationFile.DialogDefaultExtension = "lla";
        sfntxOntologyDestinationFile.DialogFilter = "Ontologies|*.llo|All files|*.*";
        sfntxOntologyDestinationFile.File = null;
        sfntxOntologyDestinationFile.Location = new System.Drawing.Point(133, 51);
        sfntxOntologyDestinationFile.Margin = new Padding(4, 3, 4, 3);
        sfntxOntologyDestinationFile.Name = "sfntxOntologyDestinationFile";
        sfntxOntologyDestinationFile.Size = new System.Drawing.Size(528, 23);
        sfntxOntologyDestinationFile.TabIndex = 3;
        sfntxOntologyDestinationFile.TextReadOnly = false;
        // 
        // buOntologyConvert
        // 
        buOntologyConvert.Location = new System.Drawing.Point(133, 80);
        buOntologyConvert.Name = "buOntologyConvert";
        buOntologyConvert.Size = new System.Drawing.Size(75, 23);
        buOntologyConvert.TabIndex = 4;
        buOntologyConvert.Text = "Convert";
        buOntologyConvert.UseVisualStyleBackColor = true;
        buOntologyConvert.Click += buOntologyConvert_Click;
        // 
        // label6
        // 
        label6.AutoSize = true;
        label6.Location = new System.Drawing.Point(6, 54);
        label6.Name = "label6";
        label6.Size = new System.Drawing.Size(89, 15);
        label6.TabIndex = 2;
        label6.Text = "Destination file:";
        // 
        // ofntxOntologySourceFile
        // 
        ofntxOntologySourceFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        ofntxOntologySourceFile.DialogDefaultExtension = "llm";
        ofntxOntologySourceFile.DialogFilter = "Ontologies|*.llo|All files|*.*";
        ofntxOntologySourceFile.File = null;
        ofntxOntologySourceFile.Location = new System.Drawing.Point(133, 22);
        ofntxOntologySourceFile.Margin = new Padding(4, 3, 4, 3);
        ofntxOntologySourceFile.Name = "ofntxOntologySourceFile";
        ofntxOntologySourceFile.Size = new System.Drawing.Size(528, 23);
        ofntxOntologySourceFile.TabIndex = 1;
        ofntxOntologySourceFile.TextReadOnly = false;
        ofntxOntologySourceFile.FileNameTextChanged += ofntxOntologySourceFile_FileNameTextChanged;
        // 
        // label7
        // 
        label7.AutoSize = true;
        label7.Location = new System.Drawing.Point(6, 25);
        label7.Name = "label7";
        label7.Size = new System.Drawing.Size(65, 15);
        label7.TabIndex = 0;
        label7.Text = "Source file:";
        // 
        // groupBox2
        // 
        groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupBox2.Controls.Add(sfntxArgModelDestinationFile);
        groupBox2.Controls.Add(buArgModelConvert);
        groupBox2.Controls.Add(label5);
        groupBox2.Controls.Add(ofntxArgModelSourceFile);
        groupBox2.Controls.Add(label4);
        groupBox2.Location = new System.Drawing.Point(12, 127);
        groupBox2.Name = "groupBox2";
        groupBox2.Size = new System.Drawing.Size(668, 109);
        groupBox2.TabIndex = 1;
        groupBox2.TabStop = false;
        groupBox2.Text = "Convert &Argumentation Model";
        // 
        // buArgModelConvert
        // 
        buArgModelConvert.Location = new System.Drawing.Point(133, 80);
        buArgModelConvert.Name = "buArgModelConvert";
        buArgModelConvert.Size = new System.Drawing.Size(75, 23);
        buArgModelConvert.TabIndex = 4;
        buArgModelConvert.Text = "Convert";
        buArgModelConvert.UseVisualStyleBackColor = true;
        buArgModelConvert.Click += buArgModelConvert_Click;
        // 
        // label5
        // 
        label5.AutoSize = true;
        label5.Location = new System.Drawing.Point(6, 54);
        label5.Name = "label5";
        label5.Size = new System.Drawing.Size(89, 15);
        label5.TabIndex = 2;
        label5.Text = "Destination file:";
        // 
        // ofntxArgModelSourceFile
        // 
        ofntxArgModelSourceFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        ofntxArgModelSourceFile.DialogDefaultExtension = "llm";
        ofntxArgModelSourceFile.DialogFilter = "Argumentation models|*.llm|All files|*.*";
        ofntxArgModelSourceFile.File = null;
        ofntxArgModelSourceFile.Location = new System.Drawing.Point(133, 22);
        ofntxArgModelSourceFile.Margin = new Padding(4, 3, 4, 3);
        ofntxArgModelSourceFile.Name = "ofntxArgModelSourceFile";
        ofntxArgModelSourceFile.Size = new System.Drawing.Size(528, 23);
        ofntxArgModelSourceFile.TabIndex = 1;
        ofntxArgModelSourceFile.TextReadOnly = false;
        ofntxArgModelSourceFile.FileNameTextChanged += ofntxArgModelSourceFile_FileNameTextChanged;
        // 
        // label4
        // 
        label4.AutoSize = true;
        label4.Location = new System.Drawing.Point(6, 25);
        label4.Name = "label4";
        label4.Size = new System.Drawing.Size(65, 15);
        label4.TabIndex = 0;
        label4.Text = "Source file:";
        // 
        // groupBox1
        // 
        groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        groupBox1.Controls.Add(ofntxCorpusSourceDatabase);
        groupBox1.Controls.Add(buCorpusConvert);
        groupBox1.Controls.Add(label3);
        groupBox1.Controls.Add(label2);
        groupBox1.Controls.Add(dntxCorpusDestinationDirectory);
        groupBox1.Location = new System.Drawing.Point(12, 12);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new System.Drawing.Size(668, 109);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        groupBox1.Text = "Convert &Corpus";
        // 
        // ofntxCorpusSourceDatabase
        // 
        ofntxCorpusSourceDatabase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        ofntxCorpusSourceDatabase.DialogDefaultExtension = "llc";
        ofntxCorpusSourceDatabase.DialogFilter = "Corpus databases|*.llc|All files|*.*";
        ofntxCorpusSourceDatabase.File = null;
        ofntxCorpusSourceDatabase.Location = new System.Drawing.Point(133, 22);
        ofntxCorpusSourceDatabase.Margin = new Padding(4, 3, 4, 3);
        ofntxCorpusSourceDatabase.Name = "ofntxCorpusSourceDatabase";
        ofntxCorpusSourceDatabase.Size = new System.Drawing.Size(528, 23);
        ofntxCorpusSourceDatabase.TabIndex = 1;
        ofntxCorpusSourceDatabase.TextReadOnly = false;
        ofntxCorpusSourceDatabase.FileNameTextChanged += ofntxCorpusSourceDatabase_FileNameTextChanged;
        // 
        // buCorpusConvert
        // 
        buCorpusConvert.Location = new System.Drawing.Point(133, 80);
        buCorpusConvert.Name = "buCorpusConvert";
        buCorpusConvert.Size = new System.Drawing.Size(75, 23);
        buCorpusConvert.TabIndex = 4;
        buCorpusConvert.Text = "Convert";
        buCorpusConvert.UseVisualStyleBackColor = true;
        buCorpusConvert.Click += buCorpusConvert_Click;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new System.Drawing.Point(6, 54);
        label3.Name = "label3";
        label3.Size = new System.Drawing.Size(120, 15);
        label3.TabIndex = 2;
        label3.Text = "Destination directory:";
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new System.Drawing.Point(6, 25);
        label2.Name = "label2";
        label2.Size = new System.Drawing.Size(85, 15);
        label2.TabIndex = 0;
        label2.Text = "Source corpus:";
        // 
        // dntxCorpusDestinationDirectory
        // 
        dntxCorpusDestinationDirectory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        dntxCorpusDestinationDirectory.DialogDescription = "";
        dntxCorpusDestinationDirectory.Directory = null;
        dntxCorpusDestinationDirectory.Location = new System.Drawing.Point(133, 51);
        dntxCorpusDestinationDirectory.Margin = new Padding(4, 3, 4, 3);
        dntxCorpusDestinationDirectory.Name = "dntxCorpusDestinationDirectory";
        dntxCorpusDestinationDirectory.Size = new System.Drawing.Size(528, 23);
        dntxCorpusDestinationDirectory.TabIndex = 3;
        dntxCorpusDestinationDirectory.TextReadOnly = false;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(12, 359);
        label1.Name = "label1";
        label1.Size = new System.Drawing.Size(61, 15);
        label1.TabIndex = 3;
        label1.Text = "&Messages:";
        // 
        // buClear
        // 
        buClear.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buClear.Location = new System.Drawing.Point(605, 406);
        buClear.Name = "buClear";
        buClear.Size = new System.Drawing.Size(75, 23);
        buClear.TabIndex = 6;
        buClear.Text = "Clear";
        buClear.UseVisualStyleBackColor = true;
        buClear.Click += buClear_Click;
        // 
        // buCopy
        // 
        buCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buCopy.Location = new System.Drawing.Point(605, 377);
        buCopy.Name = "buCopy";
        buCopy.Size = new System.Drawing.Size(75, 23);
        buCopy.TabIndex = 5;
        buCopy.Text = "Copy";
        buCopy.UseVisualStyleBackColor = true;
        buCopy.Click += buCopy_Click;
        // 
        // lbMessages
        // 
        lbMessages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lbMessages.FormattingEnabled = true;
        lbMessages.IntegralHeight = false;
        lbMessages.ItemHeight = 15;
        lbMessages.Location = new System.Drawing.Point(12, 377);
        lbMessages.Name = "lbMessages";
        lbMessages.Size = new System.Drawing.Size(587, 120);
        lbMessages.TabIndex = 4;
        // 
        // buExit
        // 
        buExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buExit.Location = new System.Drawing.Point(605, 513);
        buExit.Name = "buExit";
        buExit.Size = new System.Drawing.Size(75, 23);
        buExit.TabIndex = 1002;
        buExit.Text = "Exit";
        buExit.UseVisualStyleBackColor = true;
        buExit.Click += buExit_Click;
        // 
        // buAbout
        // 
        buAbout.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buAbout.Location = new System.Drawing.Point(524, 513);
        buAbout.Name = "buAbout";
        buAbout.Size = new System.Drawing.Size(75, 23);
        buAbout.TabIndex = 1001;
        buAbout.Text = "About...";
        buAbout.UseVisualStyleBackColor = true;
        buAbout.Click += buAbout_Click;
        // 
        // buOptions
        // 
        buOptions.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        buOptions.Location = new System.Drawing.Point(12, 513);
        buOptions.Name = "buOptions";
        buOptions.Size = new System.Drawing.Size(75, 23);
        buOptions.TabIndex = 7;
        buOptions.Text = "&Options...";
        buOptions.UseVisualStyleBackColor = true;
        buOptions.Click += buOptions_Click;
        // 
        // sfntxArgModelDestinationFile
        // 
        sfntxArgModelDestinationFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        sfntxArgModelDestinationFile.DialogDefaultExtension = "lla";
        sfntxArgModelDestinationFile.DialogFilter = "Argumentation models|*.lla|All files|*.*";
        sfntxArgModelDestinationFile.File = null;
        sfntxArgModelDestinationFile.Location = new System.Drawing.Point(133, 51);
        sfntxArgModelDestinationFile.Margin = new Padding(4, 3, 4, 3);
        sfntxArgModelDestinationFile.Name = "sfntxArgModelDestinationFile";
        sfntxArgModelDestinationFile.Size = new System.Drawing.Size(528, 23);
        sfntxArgModelDestinationFile.TabIndex = 3;
        sfntxArgModelDestinationFile.TextReadOnly = false;
        // 
        // WndMain
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(692, 548);
        Controls.Add(buClear);
        Controls.Add(label1);
        Controls.Add(buOptions);
        Controls.Add(buCopy);
        Controls.Add(buAbout);
        Controls.Add(lbMessages);
        Controls.Add(groupBox2);
        Controls.Add(buExit);
        Controls.Add(groupBox1);
        Controls.Add(groupBox3);
        Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        MinimumSize = new System.Drawing.Size(400, 522);
        Name = "WndMain";
        Text = "(WndMain)";
        groupBox3.ResumeLayout(false);
        groupBox3.PerformLayout();
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
}
