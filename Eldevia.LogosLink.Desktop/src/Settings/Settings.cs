/*
 * Holds user-wide application settings: the user name, identifier generation, how older-format
 * files are opened, default directories, display options and a set of nested default option
 * objects. The constructor gives each of those nested objects its own fresh instance.
 * SetDefaultIfNeeded then fills values left unset, and passes the call down to most nested objects
 * so each can fill its own.
 */
using System;
using System.Text.Json.Serialization;

namespace Eldevia.LogosLink.Desktop.Settings;

internal record Settings
{
    public Settings()
    {
        UserName = string.Empty;
        AutoGenerateIdentifiers = true;
        DefaultAnalyst = new DefaultAnalystOptions();
        DefaultDirectory = new DirectoryOptions();
        ShowRecentFilesInGroups = false;
        PageDisplay = new PageDisplayOptions();
        ContentDisplay = new ContentDisplayOptions();
        DefaultCorpus = new CorpusOptions();
        DefaultContext = new ContextOptions();
        DefaultOntology = new OntologyOptions();
        DefaultArgumentationModel = new ArgumentationModelOptions();
        DefaultQuestionSet = new QuestionSetOptions();
        DefaultAgencyModel = new AgencyModelOptions();
    }

    public string UserName { get; set; }

    public bool AutoGenerateIdentifiers { get; set; }

    /// <summary>
    /// Stored as the enum member's name rather than its number, so the JSON text shows readable
    /// values.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public OlderFormatFileOpenAction OlderFormatFileOpenAction { get; set; }

    public DefaultAnalystOptions DefaultAnalyst { get; set; }

    public DirectoryOptions DefaultDirectory { get; set; }

    public bool ShowRecentFilesInGroups { get; set; }

    public PageDisplayOptions PageDisplay { get; set; }

    public ContentDisplayOptions ContentDisplay { get; set; }

    public CorpusOptions DefaultCorpus { get; set; }

    public ContextOptions DefaultContext { get; set; }

    public OntologyOptions DefaultOntology { get; set; }

    public ArgumentationModelOptions DefaultArgumentationModel { get; set; }

    public QuestionSetOptions DefaultQuestionSet { get; set; }

    public AgencyModelOptions DefaultAgencyModel { get; set; }

    /// <summary>
    /// Fills gaps in place and leaves values already set alone. DefaultAnalyst,
    /// AutoGenerateIdentifiers and ShowRecentFilesInGroups are not touched here.
    /// </summary>
    internal void SetDefaultIfNeeded()
    {
        // Covers both a missing and a blank name; either is replaced by the operating system's
        // login name for the current user.
        if (string.IsNullOrEmpty(UserName))
            UserName = Environment.UserName;

        // The enum's zero value stands for unset, so it becomes Notify.
        if (OlderFormatFileOpenAction == default) // not set
            OlderFormatFileOpenAction = OlderFormatFileOpenAction.Notify;

        // Each nested object must be non-null at this point, or the call throws a
        // NullReferenceException.
        DefaultDirectory.SetDefaultIfNeeded();
        PageDisplay.SetDefaultIfNeeded();
        ContentDisplay.SetDefaultIfNeeded();
        DefaultCorpus.SetDefaultIfNeeded();
        DefaultContext.SetDefaultIfNeeded();
        DefaultOntology.SetDefaultIfNeeded();
        DefaultArgumentationModel.SetDefaultIfNeeded();
        DefaultQuestionSet.SetDefaultIfNeeded();
        DefaultAgencyModel.SetDefaultIfNeeded();
    }
}
