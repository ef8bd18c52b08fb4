/*
 * Holds the settings for a corpus synchronization as a mutable record whose constructor sets every
 * default. All the boolean flags start on except AutoSourceId and DeleteNonExistentDocuments.
 */
using Eldevia.Basics.Types;
using Eldevia.LogosLink.Common.TextProcessing;



namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents options concerning corpus synchronization.
/// </summary>
public record CorpusSyncOptions{

    /// <summary>
    /// Property initializers run before this body, which then assigns the same values again, apart
    /// from TextCleaningOptions.
    /// </summary>
    public CorpusSyncOptions() {

        BaseDirectory = null;

        RecurseDirectories = true;
        AddNewDocuments = true;

        LabelWith = null;

        AutoTitle = true;
        TitleLineNumber = null;
        AutoSourceId = false;

        ExtractText = true;
        CleanUpText = true;
        // Because this runs after the initializers, a new instance gets its own
        // TextCleaningOptions object even though the property's initializer is null.
        TextCleaningOptions = new TextCleaningOptions();
        DetermineLanguage = true;

        AddEmptyFolders = true;


        DeleteNonExistentDocuments = false;

    }
        
        public string? BaseDirectory { get; set; } = null;



        public bool RecurseDirectories { get; set; } = true;

        public bool AddNewDocuments { get; set; } = true;

        public bool AddEmptyFolders { get; set; } = true;


        public Label? LabelWith{ get; set; } = null;



        public bool AutoTitle { get; set; } = true;

        public int? TitleLineNumber { get; set; } = null;

        public bool AutoSourceId { get; set; } = false;



        public bool ExtractText { get; set; } = true;

        public bool CleanUpText { get; set; } = true;

        /// <summary>
        /// Left null by the initializer, but the constructor always replaces it, so it is null only
        /// if a caller sets it so.
        /// </summary>
        public TextCleaningOptions? TextCleaningOptions { get; set; } = null;

        public bool DetermineLanguage { get; set; } = true;



        public bool DeleteNonExistentDocuments { get; set; } = false;



}
