/*
 * Lets the user view and edit application settings in a modal WinForms dialog whose fields sit in
 * a DevExpress accordion. The constructor builds the controls, binds each enum combo to its enum
 * type, then copies the current ServiceFacade.AppSettings values into the controls through
 * ShowData. OK runs ValidateData and sets DialogResult only when it passes, while Cancel or Escape
 * close at once. Afterwards the caller reads Data_Settings, which assembles a new Settings object
 * from the controls. Nothing in this class writes that object back to the application settings.
 */
using System.ComponentModel;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;

namespace Eldevia.LogosLink.Desktop.Dialogs
{
    /// <summary>
    /// Modal settings dialog. It loads the current application settings when constructed.
    /// Data_Settings hands back a fresh Settings object built from the controls. OK only closes the
    /// dialog once ValidateData passes; Cancel closes it without any checks.
    /// </summary>
    internal class DlgSettings : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer? components = null;
        /// <summary>
        /// Accept button for Enter. It has no DialogResult of its own and closes the form only
        /// through buOk_Click.
        /// </summary>
        private Button buOk;
        /// <summary>
        /// Carries DialogResult.Cancel and serves as the form's CancelButton, so no handler is
        /// attached to it.
        /// </summary>
        private Button buCancel;
        /// <summary>
        /// The numbered label fields only hold caption text. No code outside InitializeComponent
        /// reads or changes them.
        /// </summary>
        private Label label1;
        /// <summary>
        /// Filled by ShowData, trimmed by Data_Settings, checked first in ValidateData. ShowData
        /// makes it read-only when dataset windows are open.
        /// </summary>
        private TextBox txUserName;
        private Label label3;
        /// <summary>
        /// The three directory boxes are read through DirectoryName. ValidateData checks them in
        /// this order: datasets, import/export, packaging.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.DirectoryNameTextBox dntxDirectoryForDatasets;
        private Label label5;
        private Label label4;
        private Eldevia.Basics.WinForms.Controls.DirectoryNameTextBox dntxDirectoryForPackaging;
        private Eldevia.Basics.WinForms.Controls.DirectoryNameTextBox dntxDirectoryForImportExport;
        /// <summary>
        /// The designer starts this box checked, but ShowData overwrites that state with the stored
        /// AutoGenerateIdentifiers value.
        /// </summary>
        private CheckBox chkAutoGenerateIdentifiers;
        private CheckBox chkDefaultOntologyShowInherited;
        private CheckBox chkDefaultOntologyShowIdentifiers;
        /// <summary>
        /// Every EnumComboBox starts with SelectedEnumItem null in the designer. It holds no items
        /// until its SetUp call in the constructor.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbDefaultOntologyViewBy;
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbDefaultOntologyOrganiseMode;
        private Label label10;
        private Label label11;
        private CheckBox chkDefaultCorpusShowEmptyGroups;
        private CheckBox chkDefaultCorpusHighlightGroups;
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbDefaultCorpusViewBy;
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbDefaultCorpusOrganiseMode;
        /// <summary>
        /// Its enum type and item list come from the CorpusEngine namespace, unlike most combos
        /// here, which use UiUtils lists.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbDefaultCorpusAccessMode;
        private Label label7;
        private Label label2;
        private Label label6;
        private CheckBox chkDefaultArgumentationModelShowDiagram;
        private CheckBox chkDefaultArgumentationModelShowContent;
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbDefaultArgumentationModelViewBy;
        private Label label13;
        private CheckBox chkDefaultContextShowIdentifiers;
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbDefaultContextViewBy;
        private Label label15;
        private CheckBox chkDefaultOntologyShowContent;
        private CheckBox chkDefaultCorpusShowComments;
        private CheckBox chkDefaultCorpusShowBookmarks;
        private CheckBox chkDefaultContextShowComments;
        private CheckBox chkDefaultContextShowBookmarks;
        private CheckBox chkDefaultOntologyShowComments;
        private CheckBox chkDefaultOntologyShowBookmarks;
        private CheckBox chkDefaultArgumentationModelShowComments;
        private CheckBox chkDefaultArgumentationModelShowBookmarks;
        private CheckBox chkDefaultQuestionSetShowComments;
        private CheckBox chkDefaultQuestionSetShowBookmarks;
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbDefaultQuestionSetViewBy;
        private Label label16;
        private CheckBox chkDefaultQuestionSetShowIdentifiers;
        private CheckBox chkDefaultAgencyModelShowComments;
        private CheckBox chkDefaultAgencyModelShowBookmarks;
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbDefaultAgencyModelViewBy;
        private Label label18;
        private CheckBox chkDefaultAgencyModelShowIdentifiers;
        private CheckBox chkDefaultAgencyModelShowContent;

        /// <summary>
        /// The enum combos are set up before ShowData runs, so ShowData picks its selection from
        /// items already loaded into each combo. Keep SetUp ahead of ShowData if either is moved.
        /// </summary>
        public DlgSettings()
        {
            // Creates and lays out every control field. The SetUp calls and ShowData below
            // dereference those fields, so this must run first.
            InitializeComponent();

            // Each SetUp call pairs the combo with one enum type. Data_Settings later casts
            // SelectedEnumItem back to that same type, so the type here and the cast there must
            // match.
            this.ecbOlderFormatFileOpenAction.SetUp<OlderFormatFileOpenAction>(UiUtils.OlderFormatFileOpenActionEnum);

            // Access mode and file naming use CorpusEngine.BetterEnums item lists. Data_Settings
            // casts their selections to the CorpusEngine enum types.
            this.ecbDefaultCorpusAccessMode.SetUp<Eldevia.LogosLink.CorpusEngine.AccessMode>(Eldevia.LogosLink.CorpusEngine.BetterEnums.AccessModeEnum);
            this.ecbDefaultCorpusNameFilesAfterProperty.SetUp<Eldevia.LogosLink.CorpusEngine.NameFilesAfterProperty>(Eldevia.LogosLink.CorpusEngine.BetterEnums.NameFilesAfterPropertyEnum);
            // Corpus organise mode and view-by use UiUtils lists paired with CorpusOrganiseMode
            // and CorpusViewBy.
            this.ecbDefaultCorpusOrganiseMode.SetUp<CorpusOrganiseMode>(UiUtils.CorpusOrganiseModeEnum);
            this.ecbDefaultCorpusViewBy.SetUp<CorpusViewBy>(UiUtils.CorpusViewByEnum);

            // Contexts have only a view-by combo and no organise-mode combo.
            this.ecbDefaultContextViewBy.SetUp<ContextViewBy>(UiUtils.ContextViewByEnum);

            // Ontologies have both an organise-mode and a view-by combo, like corpora.
            this.ecbDefaultOntologyOrganiseMode.SetUp<OntologyOrganiseMode>(UiUtils.OntologyOrganiseModeEnum);
            this.ecbDefaultOntologyViewBy.SetUp<OntologyViewBy>(UiUtils.OntologyViewByEnum);

            // Argumentation models, question sets and agency models each get a single view-by
            // combo.
            this.ecbDefaultArgumentationModelViewBy.SetUp<ArgumentationModelViewBy>(UiUtils.ArgumentationModelViewByEnum);

            this.ecbDefaultQuestionSetViewBy.SetUp<QuestionSetViewBy>(UiUtils.QuestionSetViewByEnum);

            this.ecbDefaultAgencyModelViewBy.SetUp<AgencyModelViewBy>(UiUtils.AgencyModelViewByEnum);

            // Loading happens once, at construction. Settings that change later are not reflected
            // in an open dialog.
            this.ShowData();
        }

        /// <summary>
        /// The designer leaves the Analyst element collapsed. Callers use this to open it so the
        /// analyst fields are visible when the dialog appears.
        /// </summary>
        internal void ShowAnalystSection()
        {
            // acceAnalyst's ContentContainer is accordionContentContainer9, so expanding it
            // reveals the auto-create box and the three analyst text boxes. Its parent element
            // acceMain already starts expanded.
            this.acceAnalyst.Expanded = true;
        }

        /// <summary>
        /// Every read builds a new Settings object from the current control values. Nothing is
        /// cached, and nothing is written back to ServiceFacade.AppSettings here. Reading it does
        /// not run ValidateData, so it reflects validated input only after OK has closed the
        /// dialog.
        /// </summary>
        internal Settings.Settings Data_Settings
        {
            // Each options object is created new on every read, so a caller that edits the
            // returned Settings changes neither the controls nor ServiceFacade.AppSettings.
            // Directory names and colours are copied as the controls return them, without
            // trimming.
            get
            {
                // Text fields are trimmed here, so stored values carry no leading or trailing
                // blanks. For example, "  Ana " is stored as "Ana". Colours, fonts, checkboxes and
                // enum items are taken as they are.
                return new Settings.Settings
                {
                    UserName = this.txUserName.Text.Trim(),
                    AutoGenerateIdentifiers = this.chkAutoGenerateIdentifiers.Checked,
                    OlderFormatFileOpenAction = (OlderFormatFileOpenAction)this.ecbOlderFormatFileOpenAction.SelectedEnumItem,
                    DefaultAnalyst = new Settings.DefaultAnalystOptions
                    {
                        CreateAnalystIfNoMatch = this.chkCreateAnalystForNewDatasets.Checked,
                        GivenName = this.txAnalystGivenName.Text.Trim(),
                        FamilyName = this.txAnalystFamilyName.Text.Trim(),
                        Email = this.txAnalystEmail.Text.Trim()
                    },
                    DefaultDirectory = new Settings.DirectoryOptions
                    {
                        ForDatasets = this.dntxDirectoryForDatasets.DirectoryName,
                        ForImportExport = this.dntxDirectoryForImportExport.DirectoryName,
                        ForPackaging = this.dntxDirectoryForPackaging.DirectoryName
                    },
                    PageDisplay = new Settings.PageDisplayOptions
                    {
                        PrincipalTextColour = this.copPrincipalTextColour.SelectedColor,
                        OpenOnSecondaryResults = this.chkOpenOnSecondaryResults.Checked,
                        OpenOnSecondaryReports = this.chkOpenOnSecondaryReports.Checked,
                        OpenOnSecondaryAnalytics = this.chkOpenOnSecondaryAnalytics.Checked
                    },
                    ContentDisplay = new Settings.ContentDisplayOptions
                    {
                        Font = this.fntpikContentFont.SelectedFont,
                        FontColour = this.fntpikContentFont.SelectedFontColor,
                        SimpleTextHighlightColour = this.copSimpleHighlightColour.SelectedColor,
                        DoubleTextHighlightColour1 = this.copDoubleHighlightColour1.SelectedColor,
                        DoubleTextHighlightColour2 = this.copDoubleHighlightColour2.SelectedColor
                    },
                    DefaultCorpus = new Settings.CorpusOptions
                    {
                        AccessMode = (Eldevia.LogosLink.CorpusEngine.AccessMode)this.ecbDefaultCorpusAccessMode.SelectedEnumItem,
                        NameFilesAfterProperty = (Eldevia.LogosLink.CorpusEngine.NameFilesAfterProperty)this.ecbDefaultCorpusNameFilesAfterProperty.SelectedEnumItem,
                        OrganiseMode = (CorpusOrganiseMode)this.ecbDefaultCorpusOrganiseMode.SelectedEnumItem,
                        ViewBy = (CorpusViewBy)this.ecbDefaultCorpusViewBy.SelectedEnumItem,
                        Anonymise = this.chkDefaultCorpusAnonymise.Checked,
                        HighlightGroups = this.chkDefaultCorpusHighlightGroups.Checked,
                        ShowSourceIds = this.chkDefaultCorpusShowSourceIds.Checked,
                        ShowEmptyGroups = this.chkDefaultCorpusShowEmptyGroups.Checked,
                        ShowFilter = this.chkDefaultCorpusShowFilter.Checked,
                        ShowBookmarks = this.chkDefaultCorpusShowBookmarks.Checked,
                        ShowComments = this.chkDefaultCorpusShowComments.Checked
                    },
                    DefaultContext = new Settings.ContextOptions
                    {
                        ViewBy = (ContextViewBy)this.ecbDefaultContextViewBy.SelectedEnumItem,
                        ShowIdentifiers = this.chkDefaultContextShowIdentifiers.Checked,
                        ShowBookmarks = this.chkDefaultContextShowBookmarks.Checked,
                        ShowComments = this.chkDefaultContextShowComments.Checked
                    },
                    DefaultOntology = new Settings.OntologyOptions
                    {
                        OrganiseMode = (OntologyOrganiseMode)this.ecbDefaultOntologyOrganiseMode.SelectedEnumItem,
                        ViewBy = (OntologyViewBy)this.ecbDefaultOntologyViewBy.SelectedEnumItem,
                        ShowIdentifiers = this.chkDefaultOntologyShowIdentifiers.Checked,
                        ShowInherited = this.chkDefaultOntologyShowInherited.Checked,
                        ShowContent = this.chkDefaultOntologyShowContent.Checked,
                        ShowTypeDiagram = this.chkDefaultOntologyShowTypeDiagram.Checked,
                        ShowInstanceDiagram = this.chkDefaultOntologyShowInstanceDiagram.Checked,
                        ShowBookmarks = this.chkDefaultOntologyShowBookmarks.Checked,
                        ShowComments = this.chkDefaultOntologyShowComments.Checked
                    },
                    DefaultArgumentationModel = new Settings.ArgumentationModelOptions
                    {
                        ViewBy = (ArgumentationModelViewBy)this.ecbDefaultArgumentationModelViewBy.SelectedEnumItem,
                        Anonymise = this.chkDefaultArgumentationModelAnonymise.Checked,
                        ShowContent = this.chkDefaultArgumentationModelShowContent.Checked,
                        ShowDiagram = this.chkDefaultArgumentationModelShowDiagram.Checked,
                        ShowBookmarks = this.chkDefaultArgumentationModelShowBookmarks.Checked,
                        ShowComments = this.chkDefaultArgumentationModelShowComments.Checked
                    },
                    DefaultQuestionSet = new Settings.QuestionSetOptions
                    {
                        ViewBy = (QuestionSetViewBy)this.ecbDefaultQuestionSetViewBy.SelectedEnumItem,
                        ShowIdentifiers = this.chkDefaultQuestionSetShowIdentifiers.Checked,
                        ShowBookmarks = this.chkDefaultQuestionSetShowBookmarks.Checked,
                        ShowComments = this.chkDefaultQuestionSetShowComments.Checked
                    },
                    DefaultAgencyModel = new Settings.AgencyModelOptions
                    {
                        ViewBy = (AgencyModelViewBy)this.ecbDefaultAgencyModelViewBy.SelectedEnumItem,
                        Anonymise = this.chkDefaultAgencyModelAnonymise.Checked,
                        ShowIdentifiers = this.chkDefaultAgencyModelShowIdentifiers.Checked,
                        ShowContent = this.chkDefaultAgencyModelShowContent.Checked,
                        ShowBookmarks = this.chkDefaultAgencyModelShowBookmarks.Checked,
                        ShowComments = this.chkDefaultAgencyModelShowComments.Checked
                    }
                };
            }
        }

        /// <summary>
        /// Copies every value from the current application settings into the matching control. Each
        /// assignment mirrors a member set in Data_Settings, so a new setting needs a line in both
        /// places.
        /// </summary>
        private void ShowData()
        {
            // The user name becomes read-only while any dataset window is open. The check runs
            // only here, at construction.
            this.txUserName.ReadOnly = UiUtils.DatasetWindows.Count > 0;
            // The auto button is disabled together with the text box, so it cannot overwrite a
            // name that the text box itself refuses to change.
            this.tsbuAutoUserName.Enabled = !this.txUserName.ReadOnly;
            // Only reads from the settings object held by ServiceFacade.AppSettings. Every line
            // below copies a value out, and none assigns back into it.
            var settings = ServiceFacade.AppSettings.Settings;
            // ReadOnly, set just above, blocks typing only, so this programmatic assignment still
            // fills the box when dataset windows are open.
            this.txUserName.Text = settings.UserName;
            this.chkAutoGenerateIdentifiers.Checked = settings.AutoGenerateIdentifiers;
            // The stored enum value is given straight to the combo. This depends on SetUp in the
            // constructor having already loaded items of the OlderFormatFileOpenAction type.
            this.ecbOlderFormatFileOpenAction.SelectedEnumItem = settings.OlderFormatFileOpenAction;

            // The analyst names are loaded whether or not auto-create is checked. ValidateData
            // changes its check of them depending on that box.
            this.chkCreateAnalystForNewDatasets.Checked = settings.DefaultAnalyst.CreateAnalystIfNoMatch;
            this.txAnalystGivenName.Text = settings.DefaultAnalyst.GivenName;
            this.txAnalystFamilyName.Text = settings.DefaultAnalyst.FamilyName;
            this.txAnalystEmail.Text = settings.DefaultAnalyst.Email;

            // The designer sets each box's Directory property to null. ShowData fills
            // DirectoryName instead, which is also the property Data_Settings reads back.
            this.dntxDirectoryForDatasets.DirectoryName = settings.DefaultDirectory.ForDatasets;
            this.dntxDirectoryForImportExport.DirectoryName = settings.DefaultDirectory.ForImportExport;
            this.dntxDirectoryForPackaging.DirectoryName = settings.DefaultDirectory.ForPackaging;

            // Replaces the designer's SystemColors.Control placeholder with the stored principal
            // text colour.
            this.copPrincipalTextColour.SelectedColor = settings.PageDisplay.PrincipalTextColour;
            this.chkOpenOnSecondaryResults.Checked = settings.PageDisplay.OpenOnSecondaryResults;
            this.chkOpenOnSecondaryReports.Checked = settings.PageDisplay.OpenOnSecondaryReports;
            this.chkOpenOnSecondaryAnalytics.Checked = settings.PageDisplay.OpenOnSecondaryAnalytics;

            // Font and font colour go to the same picker. The SelectedFontChanged handler copies
            // that colour onto the three highlight pickers.
            this.fntpikContentFont.SelectedFont = settings.ContentDisplay.Font;
            // The font colour shares the picker with the font. Data_Settings reads both back from
            // this one control as Font and FontColour.
            this.fntpikContentFont.SelectedFontColor = settings.ContentDisplay.FontColour;
            // These assignments set SelectedColor, the value Data_Settings stores. The
            // font-changed handler touches only these pickers' ForeColor, so it never alters the
            // saved highlight colours.
            this.copSimpleHighlightColour.SelectedColor = settings.ContentDisplay.SimpleTextHighlightColour;
            this.copDoubleHighlightColour1.SelectedColor = settings.ContentDisplay.DoubleTextHighlightColour1;
            this.copDoubleHighlightColour2.SelectedColor = settings.ContentDisplay.DoubleTextHighlightColour2;

            // Each of the four corpus combos is set with a value of the enum type its SetUp call
            // used, matching the casts in Data_Settings.
            this.ecbDefaultCorpusAccessMode.SelectedEnumItem = settings.DefaultCorpus.AccessMode;
            this.ecbDefaultCorpusNameFilesAfterProperty.SelectedEnumItem = settings.DefaultCorpus.NameFilesAfterProperty;
            this.ecbDefaultCorpusOrganiseMode.SelectedEnumItem = settings.DefaultCorpus.OrganiseMode;
            this.ecbDefaultCorpusViewBy.SelectedEnumItem = settings.DefaultCorpus.ViewBy;

            // Anonymise exists only for corpora, argumentation models and agency models. Contexts,
            // ontologies and question sets have no such box.
            this.chkDefaultCorpusAnonymise.Checked = settings.DefaultCorpus.Anonymise;
            this.chkDefaultCorpusShowSourceIds.Checked = settings.DefaultCorpus.ShowSourceIds;
            this.chkDefaultCorpusHighlightGroups.Checked = settings.DefaultCorpus.HighlightGroups;
            this.chkDefaultCorpusShowEmptyGroups.Checked = settings.DefaultCorpus.ShowEmptyGroups;
            this.chkDefaultCorpusShowFilter.Checked = settings.DefaultCorpus.ShowFilter;
            this.chkDefaultCorpusShowBookmarks.Checked = settings.DefaultCorpus.ShowBookmarks;
            this.chkDefaultCorpusShowComments.Checked = settings.DefaultCorpus.ShowComments;

            // A context's view-by is its only combo. The three checkboxes below complete its
            // settings.
            this.ecbDefaultContextViewBy.SelectedEnumItem = settings.DefaultContext.ViewBy;

            this.chkDefaultContextShowIdentifiers.Checked = settings.DefaultContext.ShowIdentifiers;
            this.chkDefaultContextShowBookmarks.Checked = settings.DefaultContext.ShowBookmarks;
            this.chkDefaultContextShowComments.Checked = settings.DefaultContext.ShowComments;

            // Ontology organise mode and view-by are loaded before the seven ontology checkboxes,
            // in the same grouping Data_Settings uses.
            this.ecbDefaultOntologyOrganiseMode.SelectedEnumItem = settings.DefaultOntology.OrganiseMode;
            this.ecbDefaultOntologyViewBy.SelectedEnumItem = settings.DefaultOntology.ViewBy;

            this.chkDefaultOntologyShowIdentifiers.Checked = settings.DefaultOntology.ShowIdentifiers;
            this.chkDefaultOntologyShowInherited.Checked = settings.DefaultOntology.ShowInherited;
            this.chkDefaultOntologyShowContent.Checked = settings.DefaultOntology.ShowContent;
            // The ontology has two separate diagram flags, one for the type diagram and one for
            // the instance diagram, and each maps to its own checkbox.
            this.chkDefaultOntologyShowTypeDiagram.Checked = settings.DefaultOntology.ShowTypeDiagram;
            this.chkDefaultOntologyShowInstanceDiagram.Checked = settings.DefaultOntology.ShowInstanceDiagram;
            this.chkDefaultOntologyShowBookmarks.Checked = settings.DefaultOntology.ShowBookmarks;
            this.chkDefaultOntologyShowComments.Checked = settings.DefaultOntology.ShowComments;

            // The argumentation model has one diagram flag, ShowDiagram, in place of the
            // ontology's two.
            this.ecbDefaultArgumentationModelViewBy.SelectedEnumItem = settings.DefaultArgumentationModel.ViewBy;

            this.chkDefaultArgumentationModelAnonymise.Checked = settings.DefaultArgumentationModel.Anonymise;
            this.chkDefaultArgumentationModelShowContent.Checked = settings.DefaultArgumentationModel.ShowContent;
            this.chkDefaultArgumentationModelShowDiagram.Checked = settings.DefaultArgumentationModel.ShowDiagram;
            this.chkDefaultArgumentationModelShowBookmarks.Checked = settings.DefaultArgumentationModel.ShowBookmarks;
            this.chkDefaultArgumentationModelShowComments.Checked = settings.DefaultArgumentationModel.ShowComments;

            // Question sets have a view-by and three display flags, the same shape as contexts.
            this.ecbDefaultQuestionSetViewBy.SelectedEnumItem = settings.DefaultQuestionSet.ViewBy;

            this.chkDefaultQuestionSetShowIdentifiers.Checked = settings.DefaultQuestionSet.ShowIdentifiers;
            this.chkDefaultQuestionSetShowBookmarks.Checked = settings.DefaultQuestionSet.ShowBookmarks;
            this.chkDefaultQuestionSetShowComments.Checked = settings.DefaultQuestionSet.ShowComments;

            // The agency model section is the last one loaded. It mirrors the last block of
            // Data_Settings field for field.
            this.ecbDefaultAgencyModelViewBy.SelectedEnumItem = settings.DefaultAgencyModel.ViewBy;

            this.chkDefaultAgencyModelAnonymise.Checked = settings.DefaultAgencyModel.Anonymise;
            this.chkDefaultAgencyModelShowIdentifiers.Checked = settings.DefaultAgencyModel.ShowIdentifiers;
            this.chkDefaultAgencyModelShowContent.Checked = settings.DefaultAgencyModel.ShowContent;
            this.chkDefaultAgencyModelShowBookmarks.Checked = settings.DefaultAgencyModel.ShowBookmarks;
            this.chkDefaultAgencyModelShowComments.Checked = settings.DefaultAgencyModel.ShowComments;
        }

        /// <summary>
        /// Checks fields in display order and stops at the first one that fails, returning false.
        /// The dialog then stays open with the remaining fields unchecked.
        /// </summary>
        private bool ValidateData()
        {
            // The user name is always checked, passing 1 and 128 whether or not other options are
            // set.
            if (!this.txUserName.ValidateTextBox("User Name", 1, 128, true))
            {
                // A failed user-name check ends validation here. None of the six later fields is
                // examined on this click.
                return false;
            }

            // Checkbox state as 1 or 0. It is passed where the user-name check passes 1. With
            // auto-create checked, the three analyst fields get the same rule as the user name.
            // With it cleared, 0 is passed instead, while the 128 stays.
            var isCreateAnalyst = this.chkCreateAnalystForNewDatasets.Checked ? 1 : 0;

            // The given name, family name and email are checked in that order, each with its
            // caption text, the auto-create value and the same 128 and true arguments.
            if (!this.txAnalystGivenName.ValidateTextBox("Analyst Given Name", isCreateAnalyst, 128, true))
            {
                // A failure here, or in either analyst check below, skips the directory checks as
                // well.
                return false;
            }
            if (!this.txAnalystFamilyName.ValidateTextBox("Analyst Family Name", isCreateAnalyst, 128, true))
            {
                return false;
            }
            if (!this.txAnalystEmail.ValidateTextBox("Analyst Email", isCreateAnalyst, 128, true))
            {
                return false;
            }

            // Directory boxes go through their own validation routine. Only the caption differs
            // between the three calls.
            if (!this.dntxDirectoryForDatasets.ValidateDirectoryNameTextBox("Directory for Datasets"))
            {
                // The directory boxes are reached only once the user name and all three analyst
                // fields have passed.
                return false;
            }
            if (!this.dntxDirectoryForImportExport.ValidateDirectoryNameTextBox("Directory for Import/Export"))
            {
                return false;
            }
            if (!this.dntxDirectoryForPackaging.ValidateDirectoryNameTextBox("Directory for Packaging"))
            {
                return false;
            }

            // Seven checks passed: one user name, three analyst fields and three directories.
            // Combos, checkboxes, colours and the font are never validated.
            return true;
        }

        /// <summary>
        /// Fills the box with the Windows logon name of the current process user. The button is
        /// disabled whenever the box is read-only, so this only runs while the name may be edited.
        /// </summary>
        private void tsbuAutoUserName_Click(object sender, EventArgs e)
        {
            // The logon name goes in untrimmed. Data_Settings trims it when the settings are read.
            this.txUserName.Text = Environment.UserName;
        }

        /// <summary>
        /// Keeps the foreground of the three highlight pickers equal to the content font colour.
        /// Their sample text then shows the chosen colour against each highlight.
        /// </summary>
        private void fntpikContentFont_SelectedFontChanged(object sender, EventArgs e)
        {
            // Only ForeColor is copied here. The three SelectedColor values that Data_Settings
            // stores keep whatever highlight colours the user picked.
            this.copSimpleHighlightColour.ForeColor = this.fntpikContentFont.SelectedFontColor;
            this.copDoubleHighlightColour1.ForeColor = this.fntpikContentFont.SelectedFontColor;
            this.copDoubleHighlightColour2.ForeColor = this.fntpikContentFont.SelectedFontColor;
        }

        /// <summary>
        /// buOk has no DialogResult in the designer, so it never closes the dialog by itself.
        /// Setting DialogResult after validation is what closes the modal form. The same path runs
        /// when Enter triggers the accept button.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open and DialogResult is left unset, so the caller never
            // receives OK with invalid input.
            if (!ValidateData())
            {
                // Returning without setting DialogResult leaves the modal form open, so the user
                // can correct the field that failed and press OK again.
                return;
            }

            // On a form shown modally, assigning DialogResult closes it, and the caller receives
            // OK. The caller can then read Data_Settings from the still-existing form.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Disposes the designer container only when called from Dispose, not from a finaliser, and
        /// then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned, so this branch is skipped and disposal falls through
            // to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes the controls in its Controls collection, which include the
            // accordion and the two buttons.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The principal colour picker shows its sample as text, with DisplayMode set to Text,
        /// unlike the three highlight pickers.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.ColorPicker copPrincipalTextColour;
        private Eldevia.Basics.WinForms.Controls.ColorPicker copDoubleHighlightColour2;
        private Eldevia.Basics.WinForms.Controls.ColorPicker copDoubleHighlightColour1;
        private Eldevia.Basics.WinForms.Controls.ColorPicker copSimpleHighlightColour;
        /// <summary>
        /// A single picker supplies both the content font and its colour. Its SelectedFontChanged
        /// event drives the highlight pickers' text colour.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.FontPicker fntpikContentFont;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer11;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceContent;
        private Label label20;
        private CheckBox chkOpenOnSecondaryAnalytics;
        private CheckBox chkOpenOnSecondaryResults;
        private CheckBox chkOpenOnSecondaryReports;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accePages;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer10;
        /// <summary>
        /// No handler is attached to this box, so toggling it enables or disables nothing. Its
        /// state only changes how ValidateData checks the analyst fields.
        /// </summary>
        private CheckBox chkCreateAnalystForNewDatasets;
        private TextBox txAnalystEmail;
        private TextBox txAnalystFamilyName;
        private TextBox txAnalystGivenName;
        private Label label23;
        private Label label22;
        private Label label21;
        private Label label24;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer9;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceAnalyst;
        private Label label9;
        private CheckBox chkDefaultCorpusShowSourceIds;
        private CheckBox chkDefaultCorpusShowFilter;
        /// <summary>
        /// Hosts the single auto user-name button beside the user-name box, with its grip hidden.
        /// </summary>
        private ToolStrip tsUserName;
        private ToolStripButton tsbuAutoUserName;
        private CheckBox chkDefaultCorpusAnonymise;
        private CheckBox chkDefaultArgumentationModelAnonymise;
        private CheckBox chkDefaultAgencyModelAnonymise;
        private Label label8;
        /// <summary>
        /// The file-naming combo is 200 pixels wide, while the other enum combos are 121 or 150.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbDefaultCorpusNameFilesAfterProperty;
        /// <summary>
        /// Sits in the General container under the user name. It is the only enum combo outside the
        /// per-type option sections.
        /// </summary>
        private Eldevia.Basics.WinForms.Controls.EnumComboBox ecbOlderFormatFileOpenAction;
        private CheckBox chkDefaultOntologyShowTypeDiagram;
        private CheckBox chkDefaultOntologyShowInstanceDiagram;
        /// <summary>
        /// Holds all eleven content containers as child controls. Its top-level elements are Main,
        /// Display and Options.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControl accMain;
        /// <summary>
        /// Container bindings: 1 General, 2 Directories, 3 Corpora, 4 Contexts, 5 Ontologies, 6
        /// Argumentation models, 7 Question sets, 8 Agency models, 9 Analyst, 10 Pages, 11 Content.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer1;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer2;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer3;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer4;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer5;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer6;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer7;
        private DevExpress.XtraBars.Navigation.AccordionContentContainer accordionContentContainer8;
        /// <summary>
        /// Groups General, Analyst and Directories. Of these, only General starts expanded.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceMain;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceGeneral;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceDirectories;
        /// <summary>
        /// Groups the Pages and Content elements, whose containers hold the colour, secondary-panel
        /// and font controls.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceDisplay;
        /// <summary>
        /// Groups the six per-type default sections, from Corpora through Agency models, each bound
        /// to one container.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceOptions;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceCorpora;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceContexts;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceOntologies;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceArgumentationModels;
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceQuestionsSets;
        /// <summary>
        /// The last element in Options. It is bound to accordionContentContainer8, which holds the
        /// six agency model controls and their label.
        /// </summary>
        private DevExpress.XtraBars.Navigation.AccordionControlElement acceAgencyModels;

        /// <summary>
        /// Designer layout. buCancel carries DialogResult.Cancel and is the form's CancelButton, so
        /// Escape or Cancel close without validation. buOk is the AcceptButton but closes only
        /// through buOk_Click. The Analyst element starts collapsed, while Main, General, Display
        /// and Options start expanded.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgSettings));
            this.buOk = new Button();
            this.buCancel = new Button();
            this.chkDefaultCorpusShowComments = new CheckBox();
            this.chkDefaultCorpusShowEmptyGroups = new CheckBox();
            this.chkDefaultCorpusShowBookmarks = new CheckBox();
            this.chkDefaultCorpusHighlightGroups = new CheckBox();
            this.ecbDefaultCorpusViewBy = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.ecbDefaultCorpusOrganiseMode = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.ecbDefaultCorpusAccessMode = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.label7 = new Label();
            this.label2 = new Label();
            this.label6 = new Label();
            this.chkDefaultContextShowComments = new CheckBox();
            this.chkDefaultContextShowBookmarks = new CheckBox();
            this.ecbDefaultContextViewBy = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.label15 = new Label();
            this.chkDefaultContextShowIdentifiers = new CheckBox();
            this.chkDefaultOntologyShowComments = new CheckBox();
            this.chkDefaultOntologyShowBookmarks = new CheckBox();
            this.chkDefaultOntologyShowContent = new CheckBox();
            this.chkDefaultOntologyShowInherited = new CheckBox();
            this.chkDefaultOntologyShowIdentifiers = new CheckBox();
            this.ecbDefaultOntologyViewBy = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.ecbDefaultOntologyOrganiseMode = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.label10 = new Label();
            this.label11 = new Label();
            this.chkDefaultArgumentationModelShowComments = new CheckBox();
            this.chkDefaultArgumentationModelShowBookmarks = new CheckBox();
            this.chkDefaultArgumentationModelShowDiagram = new CheckBox();
            this.chkDefaultArgumentationModelShowContent = new CheckBox();
            this.ecbDefaultArgumentationModelViewBy = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.label13 = new Label();
            this.chkDefaultQuestionSetShowComments = new CheckBox();
            this.chkDefaultQuestionSetShowBookmarks = new CheckBox();
            this.ecbDefaultQuestionSetViewBy = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.label16 = new Label();
            this.chkDefaultQuestionSetShowIdentifiers = new CheckBox();
            this.chkDefaultAgencyModelShowContent = new CheckBox();
            this.chkDefaultAgencyModelShowComments = new CheckBox();
            this.chkDefaultAgencyModelShowBookmarks = new CheckBox();
            this.ecbDefaultAgencyModelViewBy = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.label18 = new Label();
            this.chkDefaultAgencyModelShowIdentifiers = new CheckBox();
            this.chkAutoGenerateIdentifiers = new CheckBox();
            this.txUserName = new TextBox();
            this.label1 = new Label();
            this.label5 = new Label();
            this.label3 = new Label();
            this.dntxDirectoryForImportExport = new Eldevia.Basics.WinForms.Controls.DirectoryNameTextBox();
            this.dntxDirectoryForPackaging = new Eldevia.Basics.WinForms.Controls.DirectoryNameTextBox();
            this.label4 = new Label();
            this.dntxDirectoryForDatasets = new Eldevia.Basics.WinForms.Controls.DirectoryNameTextBox();
            this.accMain = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionContentContainer1 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.tsUserName = new ToolStrip();
            this.tsbuAutoUserName = new ToolStripButton();
            this.accordionContentContainer5 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.chkDefaultOntologyShowInstanceDiagram = new CheckBox();
            this.chkDefaultOntologyShowTypeDiagram = new CheckBox();
            this.accordionContentContainer8 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.chkDefaultAgencyModelAnonymise = new CheckBox();
            this.accordionContentContainer3 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.chkDefaultCorpusAnonymise = new CheckBox();
            this.chkDefaultCorpusShowFilter = new CheckBox();
            this.chkDefaultCorpusShowSourceIds = new CheckBox();
            this.ecbDefaultCorpusNameFilesAfterProperty = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            this.label8 = new Label();
            this.accordionContentContainer4 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.accordionContentContainer6 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.chkDefaultArgumentationModelAnonymise = new CheckBox();
            this.accordionContentContainer10 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.chkOpenOnSecondaryAnalytics = new CheckBox();
            this.chkOpenOnSecondaryResults = new CheckBox();
            this.chkOpenOnSecondaryReports = new CheckBox();
            this.label26 = new Label();
            this.label20 = new Label();
            this.copPrincipalTextColour = new Eldevia.Basics.WinForms.Controls.ColorPicker();
            this.accordionContentContainer11 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.fntpikContentFont = new Eldevia.Basics.WinForms.Controls.FontPicker();
            this.label28 = new Label();
            this.label27 = new Label();
            this.label25 = new Label();
            this.copDoubleHighlightColour2 = new Eldevia.Basics.WinForms.Controls.ColorPicker();
            this.copDoubleHighlightColour1 = new Eldevia.Basics.WinForms.Controls.ColorPicker();
            this.copSimpleHighlightColour = new Eldevia.Basics.WinForms.Controls.ColorPicker();
            this.accordionContentContainer2 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.accordionContentContainer7 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.accordionContentContainer9 = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this.label24 = new Label();
            this.txAnalystEmail = new TextBox();
            this.txAnalystFamilyName = new TextBox();
            this.txAnalystGivenName = new TextBox();
            this.label23 = new Label();
            this.label22 = new Label();
            this.label21 = new Label();
            this.chkCreateAnalystForNewDatasets = new CheckBox();
            this.acceMain = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceGeneral = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceAnalyst = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceDirectories = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceDisplay = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accePages = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceContent = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceOptions = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceCorpora = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceContexts = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceOntologies = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceArgumentationModels = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceQuestionsSets = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.acceAgencyModels = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.label9 = new Label();
            this.ecbOlderFormatFileOpenAction = new Eldevia.Basics.WinForms.Controls.EnumComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.accMain)).BeginInit();
            this.accMain.SuspendLayout();
            this.accordionContentContainer1.SuspendLayout();
            this.tsUserName.SuspendLayout();
            this.accordionContentContainer5.SuspendLayout();
            this.accordionContentContainer8.SuspendLayout();
            this.accordionContentContainer3.SuspendLayout();
            this.accordionContentContainer4.SuspendLayout();
            this.accordionContentContainer6.SuspendLayout();
            this.accordionContentContainer10.SuspendLayout();
            this.accordionContentContainer11.SuspendLayout();
            this.accordionContentContainer2.SuspendLayout();
            this.accordionContentContainer7.SuspendLayout();
            this.accordionContentContainer9.SuspendLayout();
            this.SuspendLayout();
            //
            // buOk
            //
            this.buOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buOk.Location = new System.Drawing.Point(457, 361);
            this.buOk.Name = "buOk";
            this.buOk.Size = new System.Drawing.Size(75, 23);
            this.buOk.TabIndex = 1001;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            //
            // buCancel
            //
            this.buCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(538, 361);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            //
            // chkDefaultCorpusShowComments
            //
            this.chkDefaultCorpusShowComments.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultCorpusShowComments.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultCorpusShowComments.Location = new System.Drawing.Point(400, 144);
            this.chkDefaultCorpusShowComments.Name = "chkDefaultCorpusShowComments";
            this.chkDefaultCorpusShowComments.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultCorpusShowComments.TabIndex = 14;
            this.chkDefaultCorpusShowComments.Text = "Show co&mments:";
            this.chkDefaultCorpusShowComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultCorpusShowEmptyGroups
            //
            this.chkDefaultCorpusShowEmptyGroups.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultCorpusShowEmptyGroups.Location = new System.Drawing.Point(26, 169);
            this.chkDefaultCorpusShowEmptyGroups.Name = "chkDefaultCorpusShowEmptyGroups";
            this.chkDefaultCorpusShowEmptyGroups.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultCorpusShowEmptyGroups.TabIndex = 10;
            this.chkDefaultCorpusShowEmptyGroups.Text = "Show &empty groups:";
            //
            // chkDefaultCorpusShowBookmarks
            //
            this.chkDefaultCorpusShowBookmarks.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultCorpusShowBookmarks.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultCorpusShowBookmarks.Location = new System.Drawing.Point(400, 119);
            this.chkDefaultCorpusShowBookmarks.Name = "chkDefaultCorpusShowBookmarks";
            this.chkDefaultCorpusShowBookmarks.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultCorpusShowBookmarks.TabIndex = 13;
            this.chkDefaultCorpusShowBookmarks.Text = "Show &bookmarks:";
            this.chkDefaultCorpusShowBookmarks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultCorpusHighlightGroups
            //
            this.chkDefaultCorpusHighlightGroups.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultCorpusHighlightGroups.Location = new System.Drawing.Point(26, 144);
            this.chkDefaultCorpusHighlightGroups.Name = "chkDefaultCorpusHighlightGroups";
            this.chkDefaultCorpusHighlightGroups.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultCorpusHighlightGroups.TabIndex = 9;
            this.chkDefaultCorpusHighlightGroups.Text = "&Highlight groups:";
            //
            // ecbDefaultCorpusViewBy
            //
            this.ecbDefaultCorpusViewBy.BackColor = System.Drawing.SystemColors.Window;
            this.ecbDefaultCorpusViewBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbDefaultCorpusViewBy.FormattingEnabled = true;
            this.ecbDefaultCorpusViewBy.Location = new System.Drawing.Point(150, 90);
            this.ecbDefaultCorpusViewBy.Name = "ecbDefaultCorpusViewBy";
            this.ecbDefaultCorpusViewBy.SelectedEnumItem = null;
            this.ecbDefaultCorpusViewBy.Size = new System.Drawing.Size(121, 23);
            this.ecbDefaultCorpusViewBy.TabIndex = 7;
            //
            // ecbDefaultCorpusOrganiseMode
            //
            this.ecbDefaultCorpusOrganiseMode.BackColor = System.Drawing.SystemColors.Window;
            this.ecbDefaultCorpusOrganiseMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbDefaultCorpusOrganiseMode.FormattingEnabled = true;
            this.ecbDefaultCorpusOrganiseMode.Location = new System.Drawing.Point(150, 61);
            this.ecbDefaultCorpusOrganiseMode.Name = "ecbDefaultCorpusOrganiseMode";
            this.ecbDefaultCorpusOrganiseMode.SelectedEnumItem = null;
            this.ecbDefaultCorpusOrganiseMode.Size = new System.Drawing.Size(121, 23);
            this.ecbDefaultCorpusOrganiseMode.TabIndex = 5;
            //
            // ecbDefaultCorpusAccessMode
            //
            this.ecbDefaultCorpusAccessMode.BackColor = System.Drawing.SystemColors.Window;
            this.ecbDefaultCorpusAccessMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbDefaultCorpusAccessMode.FormattingEnabled = true;
            this.ecbDefaultCorpusAccessMode.Location = new System.Drawing.Point(150, 3);
            this.ecbDefaultCorpusAccessMode.Name = "ecbDefaultCorpusAccessMode";
            this.ecbDefaultCorpusAccessMode.SelectedEnumItem = null;
            this.ecbDefaultCorpusAccessMode.Size = new System.Drawing.Size(121, 23);
            this.ecbDefaultCorpusAccessMode.TabIndex = 1;
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 15);
            this.label7.TabIndex = 6;
            this.label7.Text = "View &by:";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "&Organise mode:";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(26, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "&Access mode:";
            //
            // chkDefaultContextShowComments
            //
            this.chkDefaultContextShowComments.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultContextShowComments.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultContextShowComments.Location = new System.Drawing.Point(400, 57);
            this.chkDefaultContextShowComments.Name = "chkDefaultContextShowComments";
            this.chkDefaultContextShowComments.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultContextShowComments.TabIndex = 4;
            this.chkDefaultContextShowComments.Text = "Show co&mments:";
            this.chkDefaultContextShowComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultContextShowBookmarks
            //
            this.chkDefaultContextShowBookmarks.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultContextShowBookmarks.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultContextShowBookmarks.Location = new System.Drawing.Point(400, 32);
            this.chkDefaultContextShowBookmarks.Name = "chkDefaultContextShowBookmarks";
            this.chkDefaultContextShowBookmarks.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultContextShowBookmarks.TabIndex = 3;
            this.chkDefaultContextShowBookmarks.Text = "Show &bookmarks:";
            this.chkDefaultContextShowBookmarks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ecbDefaultContextViewBy
            //
            this.ecbDefaultContextViewBy.BackColor = System.Drawing.SystemColors.Window;
            this.ecbDefaultContextViewBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbDefaultContextViewBy.FormattingEnabled = true;
            this.ecbDefaultContextViewBy.Location = new System.Drawing.Point(150, 3);
            this.ecbDefaultContextViewBy.Name = "ecbDefaultContextViewBy";
            this.ecbDefaultContextViewBy.SelectedEnumItem = null;
            this.ecbDefaultContextViewBy.Size = new System.Drawing.Size(121, 23);
            this.ecbDefaultContextViewBy.TabIndex = 1;
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(26, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 15);
            this.label15.TabIndex = 0;
            this.label15.Text = "View &by:";
            //
            // chkDefaultContextShowIdentifiers
            //
            this.chkDefaultContextShowIdentifiers.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultContextShowIdentifiers.Location = new System.Drawing.Point(26, 32);
            this.chkDefaultContextShowIdentifiers.Name = "chkDefaultContextShowIdentifiers";
            this.chkDefaultContextShowIdentifiers.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultContextShowIdentifiers.TabIndex = 2;
            this.chkDefaultContextShowIdentifiers.Text = "Show &identifiers:";
            //
            // chkDefaultOntologyShowComments
            //
            this.chkDefaultOntologyShowComments.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultOntologyShowComments.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultOntologyShowComments.Location = new System.Drawing.Point(400, 86);
            this.chkDefaultOntologyShowComments.Name = "chkDefaultOntologyShowComments";
            this.chkDefaultOntologyShowComments.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultOntologyShowComments.TabIndex = 10;
            this.chkDefaultOntologyShowComments.Text = "Show co&mments:";
            this.chkDefaultOntologyShowComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultOntologyShowBookmarks
            //
            this.chkDefaultOntologyShowBookmarks.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultOntologyShowBookmarks.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultOntologyShowBookmarks.Location = new System.Drawing.Point(400, 61);
            this.chkDefaultOntologyShowBookmarks.Name = "chkDefaultOntologyShowBookmarks";
            this.chkDefaultOntologyShowBookmarks.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultOntologyShowBookmarks.TabIndex = 9;
            this.chkDefaultOntologyShowBookmarks.Text = "Show &bookmarks:";
            this.chkDefaultOntologyShowBookmarks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultOntologyShowContent
            //
            this.chkDefaultOntologyShowContent.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultOntologyShowContent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultOntologyShowContent.Location = new System.Drawing.Point(210, 61);
            this.chkDefaultOntologyShowContent.Name = "chkDefaultOntologyShowContent";
            this.chkDefaultOntologyShowContent.Size = new System.Drawing.Size(152, 19);
            this.chkDefaultOntologyShowContent.TabIndex = 6;
            this.chkDefaultOntologyShowContent.Text = "Show &content:";
            this.chkDefaultOntologyShowContent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultOntologyShowInherited
            //
            this.chkDefaultOntologyShowInherited.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultOntologyShowInherited.Location = new System.Drawing.Point(26, 86);
            this.chkDefaultOntologyShowInherited.Name = "chkDefaultOntologyShowInherited";
            this.chkDefaultOntologyShowInherited.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultOntologyShowInherited.TabIndex = 5;
            this.chkDefaultOntologyShowInherited.Text = "Show in&herited:";
            //
            // chkDefaultOntologyShowIdentifiers
            //
            this.chkDefaultOntologyShowIdentifiers.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultOntologyShowIdentifiers.Location = new System.Drawing.Point(26, 61);
            this.chkDefaultOntologyShowIdentifiers.Name = "chkDefaultOntologyShowIdentifiers";
            this.chkDefaultOntologyShowIdentifiers.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultOntologyShowIdentifiers.TabIndex = 4;
            this.chkDefaultOntologyShowIdentifiers.Text = "Show &identifiers:";
            //
            // ecbDefaultOntologyViewBy
            //
            this.ecbDefaultOntologyViewBy.BackColor = System.Drawing.SystemColors.Window;
            this.ecbDefaultOntologyViewBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbDefaultOntologyViewBy.FormattingEnabled = true;
            this.ecbDefaultOntologyViewBy.Location = new System.Drawing.Point(150, 32);
            this.ecbDefaultOntologyViewBy.Name = "ecbDefaultOntologyViewBy";
            this.ecbDefaultOntologyViewBy.SelectedEnumItem = null;
            this.ecbDefaultOntologyViewBy.Size = new System.Drawing.Size(121, 23);
            this.ecbDefaultOntologyViewBy.TabIndex = 3;
            //
            // ecbDefaultOntologyOrganiseMode
            //
            this.ecbDefaultOntologyOrganiseMode.BackColor = System.Drawing.SystemColors.Window;
            this.ecbDefaultOntologyOrganiseMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbDefaultOntologyOrganiseMode.FormattingEnabled = true;
            this.ecbDefaultOntologyOrganiseMode.Location = new System.Drawing.Point(150, 3);
            this.ecbDefaultOntologyOrganiseMode.Name = "ecbDefaultOntologyOrganiseMode";
            this.ecbDefaultOntologyOrganiseMode.SelectedEnumItem = null;
            this.ecbDefaultOntologyOrganiseMode.Size = new System.Drawing.Size(121, 23);
            this.ecbDefaultOntologyOrganiseMode.TabIndex = 1;
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(26, 35);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(51, 15);
            this.label10.TabIndex = 2;
            this.label10.Text = "View &by:";
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 15);
            this.label11.TabIndex = 0;
            this.label11.Text = "&Organise mode:";
            //
            // chkDefaultArgumentationModelShowComments
            //
            this.chkDefaultArgumentationModelShowComments.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultArgumentationModelShowComments.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultArgumentationModelShowComments.Location = new System.Drawing.Point(400, 57);
            this.chkDefaultArgumentationModelShowComments.Name = "chkDefaultArgumentationModelShowComments";
            this.chkDefaultArgumentationModelShowComments.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultArgumentationModelShowComments.TabIndex = 6;
            this.chkDefaultArgumentationModelShowComments.Text = "Show co&mments:";
            this.chkDefaultArgumentationModelShowComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultArgumentationModelShowBookmarks
            //
            this.chkDefaultArgumentationModelShowBookmarks.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultArgumentationModelShowBookmarks.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultArgumentationModelShowBookmarks.Location = new System.Drawing.Point(400, 32);
            this.chkDefaultArgumentationModelShowBookmarks.Name = "chkDefaultArgumentationModelShowBookmarks";
            this.chkDefaultArgumentationModelShowBookmarks.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultArgumentationModelShowBookmarks.TabIndex = 5;
            this.chkDefaultArgumentationModelShowBookmarks.Text = "Show &bookmarks:";
            this.chkDefaultArgumentationModelShowBookmarks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultArgumentationModelShowDiagram
            //
            this.chkDefaultArgumentationModelShowDiagram.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultArgumentationModelShowDiagram.Location = new System.Drawing.Point(210, 57);
            this.chkDefaultArgumentationModelShowDiagram.Name = "chkDefaultArgumentationModelShowDiagram";
            this.chkDefaultArgumentationModelShowDiagram.Size = new System.Drawing.Size(152, 19);
            this.chkDefaultArgumentationModelShowDiagram.TabIndex = 4;
            this.chkDefaultArgumentationModelShowDiagram.Text = "Show diagram:";
            this.chkDefaultArgumentationModelShowDiagram.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultArgumentationModelShowContent
            //
            this.chkDefaultArgumentationModelShowContent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultArgumentationModelShowContent.Location = new System.Drawing.Point(210, 32);
            this.chkDefaultArgumentationModelShowContent.Name = "chkDefaultArgumentationModelShowContent";
            this.chkDefaultArgumentationModelShowContent.Size = new System.Drawing.Size(152, 19);
            this.chkDefaultArgumentationModelShowContent.TabIndex = 3;
            this.chkDefaultArgumentationModelShowContent.Text = "Show &content:";
            this.chkDefaultArgumentationModelShowContent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ecbDefaultArgumentationModelViewBy
            //
            this.ecbDefaultArgumentationModelViewBy.BackColor = System.Drawing.SystemColors.Window;
            this.ecbDefaultArgumentationModelViewBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbDefaultArgumentationModelViewBy.FormattingEnabled = true;
            this.ecbDefaultArgumentationModelViewBy.Location = new System.Drawing.Point(150, 3);
            this.ecbDefaultArgumentationModelViewBy.Name = "ecbDefaultArgumentationModelViewBy";
            this.ecbDefaultArgumentationModelViewBy.SelectedEnumItem = null;
            this.ecbDefaultArgumentationModelViewBy.Size = new System.Drawing.Size(121, 23);
            this.ecbDefaultArgumentationModelViewBy.TabIndex = 1;
            //
            // label13
            //
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(26, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(51, 15);
            this.label13.TabIndex = 0;
            this.label13.Text = "View &by:";
            //
            // chkDefaultQuestionSetShowComments
            //
            this.chkDefaultQuestionSetShowComments.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultQuestionSetShowComments.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultQuestionSetShowComments.Location = new System.Drawing.Point(400, 57);
            this.chkDefaultQuestionSetShowComments.Name = "chkDefaultQuestionSetShowComments";
            this.chkDefaultQuestionSetShowComments.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultQuestionSetShowComments.TabIndex = 4;
            this.chkDefaultQuestionSetShowComments.Text = "Show co&mments:";
            this.chkDefaultQuestionSetShowComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultQuestionSetShowBookmarks
            //
            this.chkDefaultQuestionSetShowBookmarks.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultQuestionSetShowBookmarks.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultQuestionSetShowBookmarks.Location = new System.Drawing.Point(400, 32);
            this.chkDefaultQuestionSetShowBookmarks.Name = "chkDefaultQuestionSetShowBookmarks";
            this.chkDefaultQuestionSetShowBookmarks.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultQuestionSetShowBookmarks.TabIndex = 3;
            this.chkDefaultQuestionSetShowBookmarks.Text = "Show &bookmarks:";
            this.chkDefaultQuestionSetShowBookmarks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ecbDefaultQuestionSetViewBy
            //
            this.ecbDefaultQuestionSetViewBy.BackColor = System.Drawing.SystemColors.Window;
            this.ecbDefaultQuestionSetViewBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbDefaultQuestionSetViewBy.FormattingEnabled = true;
            this.ecbDefaultQuestionSetViewBy.Location = new System.Drawing.Point(150, 3);
            this.ecbDefaultQuestionSetViewBy.Name = "ecbDefaultQuestionSetViewBy";
            this.ecbDefaultQuestionSetViewBy.SelectedEnumItem = null;
            this.ecbDefaultQuestionSetViewBy.Size = new System.Drawing.Size(121, 23);
            this.ecbDefaultQuestionSetViewBy.TabIndex = 1;
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(26, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 15);
            this.label16.TabIndex = 0;
            this.label16.Text = "View &by:";
            //
            // chkDefaultQuestionSetShowIdentifiers
            //
            this.chkDefaultQuestionSetShowIdentifiers.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultQuestionSetShowIdentifiers.Location = new System.Drawing.Point(26, 32);
            this.chkDefaultQuestionSetShowIdentifiers.Name = "chkDefaultQuestionSetShowIdentifiers";
            this.chkDefaultQuestionSetShowIdentifiers.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultQuestionSetShowIdentifiers.TabIndex = 2;
            this.chkDefaultQuestionSetShowIdentifiers.Text = "Show &identifiers:";
            //
            // chkDefaultAgencyModelShowContent
            //
            this.chkDefaultAgencyModelShowContent.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultAgencyModelShowContent.Location = new System.Drawing.Point(210, 32);
            this.chkDefaultAgencyModelShowContent.Name = "chkDefaultAgencyModelShowContent";
            this.chkDefaultAgencyModelShowContent.Size = new System.Drawing.Size(152, 19);
            this.chkDefaultAgencyModelShowContent.TabIndex = 4;
            this.chkDefaultAgencyModelShowContent.Text = "Show &content:";
            this.chkDefaultAgencyModelShowContent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultAgencyModelShowComments
            //
            this.chkDefaultAgencyModelShowComments.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultAgencyModelShowComments.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultAgencyModelShowComments.Location = new System.Drawing.Point(400, 57);
            this.chkDefaultAgencyModelShowComments.Name = "chkDefaultAgencyModelShowComments";
            this.chkDefaultAgencyModelShowComments.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultAgencyModelShowComments.TabIndex = 6;
            this.chkDefaultAgencyModelShowComments.Text = "Show co&mments:";
            this.chkDefaultAgencyModelShowComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultAgencyModelShowBookmarks
            //
            this.chkDefaultAgencyModelShowBookmarks.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultAgencyModelShowBookmarks.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultAgencyModelShowBookmarks.Location = new System.Drawing.Point(400, 32);
            this.chkDefaultAgencyModelShowBookmarks.Name = "chkDefaultAgencyModelShowBookmarks";
            this.chkDefaultAgencyModelShowBookmarks.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultAgencyModelShowBookmarks.TabIndex = 5;
            this.chkDefaultAgencyModelShowBookmarks.Text = "Show &bookmarks:";
            this.chkDefaultAgencyModelShowBookmarks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // ecbDefaultAgencyModelViewBy
            //
            this.ecbDefaultAgencyModelViewBy.BackColor = System.Drawing.SystemColors.Window;
            this.ecbDefaultAgencyModelViewBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbDefaultAgencyModelViewBy.FormattingEnabled = true;
            this.ecbDefaultAgencyModelViewBy.Location = new System.Drawing.Point(150, 3);
            this.ecbDefaultAgencyModelViewBy.Name = "ecbDefaultAgencyModelViewBy";
            this.ecbDefaultAgencyModelViewBy.SelectedEnumItem = null;
            this.ecbDefaultAgencyModelViewBy.Size = new System.Drawing.Size(121, 23);
            this.ecbDefaultAgencyModelViewBy.TabIndex = 1;
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(26, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(51, 15);
            this.label18.TabIndex = 0;
            this.label18.Text = "View &by:";
            //
            // chkDefaultAgencyModelShowIdentifiers
            //
            this.chkDefaultAgencyModelShowIdentifiers.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultAgencyModelShowIdentifiers.Location = new System.Drawing.Point(26, 32);
            this.chkDefaultAgencyModelShowIdentifiers.Name = "chkDefaultAgencyModelShowIdentifiers";
            this.chkDefaultAgencyModelShowIdentifiers.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultAgencyModelShowIdentifiers.TabIndex = 2;
            this.chkDefaultAgencyModelShowIdentifiers.Text = "Show &identifiers:";
            //
            // chkAutoGenerateIdentifiers
            //
            this.chkAutoGenerateIdentifiers.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutoGenerateIdentifiers.Checked = true;
            this.chkAutoGenerateIdentifiers.CheckState = CheckState.Checked;
            this.chkAutoGenerateIdentifiers.Location = new System.Drawing.Point(26, 32);
            this.chkAutoGenerateIdentifiers.Name = "chkAutoGenerateIdentifiers";
            this.chkAutoGenerateIdentifiers.Size = new System.Drawing.Size(148, 19);
            this.chkAutoGenerateIdentifiers.TabIndex = 3;
            this.chkAutoGenerateIdentifiers.Text = "Auto &identifiers:";
            //
            // txUserName
            //
            this.txUserName.Location = new System.Drawing.Point(159, 3);
            this.txUserName.Name = "txUserName";
            this.txUserName.Size = new System.Drawing.Size(150, 23);
            this.txUserName.TabIndex = 1;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&User name:";
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(26, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "&Packaging:";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "&Datasets:";
            //
            // dntxDirectoryForImportExport
            //
            this.dntxDirectoryForImportExport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.dntxDirectoryForImportExport.Directory = null;
            this.dntxDirectoryForImportExport.Location = new System.Drawing.Point(140, 32);
            this.dntxDirectoryForImportExport.Margin = new Padding(4, 3, 4, 3);
            this.dntxDirectoryForImportExport.Name = "dntxDirectoryForImportExport";
            this.dntxDirectoryForImportExport.Size = new System.Drawing.Size(438, 23);
            this.dntxDirectoryForImportExport.TabIndex = 3;
            //
            // dntxDirectoryForPackaging
            //
            this.dntxDirectoryForPackaging.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.dntxDirectoryForPackaging.Directory = null;
            this.dntxDirectoryForPackaging.Location = new System.Drawing.Point(140, 61);
            this.dntxDirectoryForPackaging.Margin = new Padding(4, 3, 4, 3);
            this.dntxDirectoryForPackaging.Name = "dntxDirectoryForPackaging";
            this.dntxDirectoryForPackaging.Size = new System.Drawing.Size(438, 23);
            this.dntxDirectoryForPackaging.TabIndex = 5;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(26, 35);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 15);
            this.label4.TabIndex = 2;
            this.label4.Text = "&Import/export:";
            //
            // dntxDirectoryForDatasets
            //
            this.dntxDirectoryForDatasets.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.dntxDirectoryForDatasets.Directory = null;
            this.dntxDirectoryForDatasets.Location = new System.Drawing.Point(140, 3);
            this.dntxDirectoryForDatasets.Margin = new Padding(4, 3, 4, 3);
            this.dntxDirectoryForDatasets.Name = "dntxDirectoryForDatasets";
            this.dntxDirectoryForDatasets.Size = new System.Drawing.Size(438, 23);
            this.dntxDirectoryForDatasets.TabIndex = 1;
            //
            // accMain
            //
            this.accMain.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.accMain.Controls.Add(this.accordionContentContainer1);
            this.accMain.Controls.Add(this.accordionContentContainer5);
            this.accMain.Controls.Add(this.accordionContentContainer8);
            this.accMain.Controls.Add(this.accordionContentContainer3);
            this.accMain.Controls.Add(this.accordionContentContainer4);
            this.accMain.Controls.Add(this.accordionContentContainer6);
            this.accMain.Controls.Add(this.accordionContentContainer10);
            this.accMain.Controls.Add(this.accordionContentContainer11);
            this.accMain.Controls.Add(this.accordionContentContainer2);
            this.accMain.Controls.Add(this.accordionContentContainer7);
            this.accMain.Controls.Add(this.accordionContentContainer9);
            this.accMain.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acceMain,
            this.acceDisplay,
            this.acceOptions});
            this.accMain.Location = new System.Drawing.Point(12, 12);
            this.accMain.Name = "accMain";
            this.accMain.ScaleImages = DevExpress.Utils.DefaultBoolean.True;
            this.accMain.Size = new System.Drawing.Size(601, 343);
            this.accMain.TabIndex = 0;
            //
            // accordionContentContainer1
            //
            this.accordionContentContainer1.Controls.Add(this.ecbOlderFormatFileOpenAction);
            this.accordionContentContainer1.Controls.Add(this.label9);
            this.accordionContentContainer1.Controls.Add(this.tsUserName);
            this.accordionContentContainer1.Controls.Add(this.chkAutoGenerateIdentifiers);
            this.accordionContentContainer1.Controls.Add(this.label1);
            this.accordionContentContainer1.Controls.Add(this.txUserName);
            this.accordionContentContainer1.Name = "accordionContentContainer1";
            this.accordionContentContainer1.Size = new System.Drawing.Size(582, 84);
            this.accordionContentContainer1.TabIndex = 0;
            //
            // tsUserName
            //
            this.tsUserName.Dock = DockStyle.None;
            this.tsUserName.GripStyle = ToolStripGripStyle.Hidden;
            this.tsUserName.Items.AddRange(new ToolStripItem[] {
            this.tsbuAutoUserName});
            this.tsUserName.Location = new System.Drawing.Point(312, 3);
            this.tsUserName.Name = "tsUserName";
            this.tsUserName.Size = new System.Drawing.Size(26, 25);
            this.tsUserName.TabIndex = 2;
            //
            // tsbuAutoUserName
            //
            this.tsbuAutoUserName.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuAutoUserName.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Auto;
            this.tsbuAutoUserName.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbuAutoUserName.Name = "tsbuAutoUserName";
            this.tsbuAutoUserName.Size = new System.Drawing.Size(23, 22);
            this.tsbuAutoUserName.ToolTipText = "Get user name from Windows";
            this.tsbuAutoUserName.Click += new System.EventHandler(this.tsbuAutoUserName_Click);
            //
            // accordionContentContainer5
            //
            this.accordionContentContainer5.Controls.Add(this.chkDefaultOntologyShowComments);
            this.accordionContentContainer5.Controls.Add(this.ecbDefaultOntologyOrganiseMode);
            this.accordionContentContainer5.Controls.Add(this.chkDefaultOntologyShowBookmarks);
            this.accordionContentContainer5.Controls.Add(this.label11);
            this.accordionContentContainer5.Controls.Add(this.chkDefaultOntologyShowInstanceDiagram);
            this.accordionContentContainer5.Controls.Add(this.chkDefaultOntologyShowTypeDiagram);
            this.accordionContentContainer5.Controls.Add(this.chkDefaultOntologyShowContent);
            this.accordionContentContainer5.Controls.Add(this.label10);
            this.accordionContentContainer5.Controls.Add(this.chkDefaultOntologyShowInherited);
            this.accordionContentContainer5.Controls.Add(this.ecbDefaultOntologyViewBy);
            this.accordionContentContainer5.Controls.Add(this.chkDefaultOntologyShowIdentifiers);
            this.accordionContentContainer5.Name = "accordionContentContainer5";
            this.accordionContentContainer5.Size = new System.Drawing.Size(582, 140);
            this.accordionContentContainer5.TabIndex = 6;
            //
            // chkDefaultOntologyShowInstanceDiagram
            //
            this.chkDefaultOntologyShowInstanceDiagram.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultOntologyShowInstanceDiagram.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultOntologyShowInstanceDiagram.Location = new System.Drawing.Point(190, 111);
            this.chkDefaultOntologyShowInstanceDiagram.Name = "chkDefaultOntologyShowInstanceDiagram";
            this.chkDefaultOntologyShowInstanceDiagram.Size = new System.Drawing.Size(172, 19);
            this.chkDefaultOntologyShowInstanceDiagram.TabIndex = 8;
            this.chkDefaultOntologyShowInstanceDiagram.Text = "Show &instance diagram:";
            this.chkDefaultOntologyShowInstanceDiagram.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultOntologyShowTypeDiagram
            //
            this.chkDefaultOntologyShowTypeDiagram.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultOntologyShowTypeDiagram.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultOntologyShowTypeDiagram.Location = new System.Drawing.Point(210, 86);
            this.chkDefaultOntologyShowTypeDiagram.Name = "chkDefaultOntologyShowTypeDiagram";
            this.chkDefaultOntologyShowTypeDiagram.Size = new System.Drawing.Size(152, 19);
            this.chkDefaultOntologyShowTypeDiagram.TabIndex = 7;
            this.chkDefaultOntologyShowTypeDiagram.Text = "Show &type diagram:";
            this.chkDefaultOntologyShowTypeDiagram.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // accordionContentContainer8
            //
            this.accordionContentContainer8.Controls.Add(this.chkDefaultAgencyModelAnonymise);
            this.accordionContentContainer8.Controls.Add(this.chkDefaultAgencyModelShowContent);
            this.accordionContentContainer8.Controls.Add(this.ecbDefaultAgencyModelViewBy);
            this.accordionContentContainer8.Controls.Add(this.chkDefaultAgencyModelShowComments);
            this.accordionContentContainer8.Controls.Add(this.chkDefaultAgencyModelShowIdentifiers);
            this.accordionContentContainer8.Controls.Add(this.chkDefaultAgencyModelShowBookmarks);
            this.accordionContentContainer8.Controls.Add(this.label18);
            this.accordionContentContainer8.Name = "accordionContentContainer8";
            this.accordionContentContainer8.Size = new System.Drawing.Size(582, 83);
            this.accordionContentContainer8.TabIndex = 9;
            //
            // chkDefaultAgencyModelAnonymise
            //
            this.chkDefaultAgencyModelAnonymise.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultAgencyModelAnonymise.Location = new System.Drawing.Point(26, 57);
            this.chkDefaultAgencyModelAnonymise.Name = "chkDefaultAgencyModelAnonymise";
            this.chkDefaultAgencyModelAnonymise.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultAgencyModelAnonymise.TabIndex = 3;
            this.chkDefaultAgencyModelAnonymise.Text = "An&onymise:";
            //
            // accordionContentContainer3
            //
            this.accordionContentContainer3.Controls.Add(this.chkDefaultCorpusAnonymise);
            this.accordionContentContainer3.Controls.Add(this.chkDefaultCorpusShowFilter);
            this.accordionContentContainer3.Controls.Add(this.chkDefaultCorpusShowSourceIds);
            this.accordionContentContainer3.Controls.Add(this.chkDefaultCorpusShowComments);
            this.accordionContentContainer3.Controls.Add(this.ecbDefaultCorpusNameFilesAfterProperty);
            this.accordionContentContainer3.Controls.Add(this.ecbDefaultCorpusAccessMode);
            this.accordionContentContainer3.Controls.Add(this.label8);
            this.accordionContentContainer3.Controls.Add(this.chkDefaultCorpusShowEmptyGroups);
            this.accordionContentContainer3.Controls.Add(this.label6);
            this.accordionContentContainer3.Controls.Add(this.chkDefaultCorpusShowBookmarks);
            this.accordionContentContainer3.Controls.Add(this.label2);
            this.accordionContentContainer3.Controls.Add(this.chkDefaultCorpusHighlightGroups);
            this.accordionContentContainer3.Controls.Add(this.label7);
            this.accordionContentContainer3.Controls.Add(this.ecbDefaultCorpusViewBy);
            this.accordionContentContainer3.Controls.Add(this.ecbDefaultCorpusOrganiseMode);
            this.accordionContentContainer3.Name = "accordionContentContainer3";
            this.accordionContentContainer3.Size = new System.Drawing.Size(582, 217);
            this.accordionContentContainer3.TabIndex = 4;
            //
            // chkDefaultCorpusAnonymise
            //
            this.chkDefaultCorpusAnonymise.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultCorpusAnonymise.Location = new System.Drawing.Point(26, 194);
            this.chkDefaultCorpusAnonymise.Name = "chkDefaultCorpusAnonymise";
            this.chkDefaultCorpusAnonymise.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultCorpusAnonymise.TabIndex = 11;
            this.chkDefaultCorpusAnonymise.Text = "An&onymise:";
            //
            // chkDefaultCorpusShowFilter
            //
            this.chkDefaultCorpusShowFilter.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.chkDefaultCorpusShowFilter.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultCorpusShowFilter.Location = new System.Drawing.Point(210, 119);
            this.chkDefaultCorpusShowFilter.Name = "chkDefaultCorpusShowFilter";
            this.chkDefaultCorpusShowFilter.Size = new System.Drawing.Size(152, 19);
            this.chkDefaultCorpusShowFilter.TabIndex = 12;
            this.chkDefaultCorpusShowFilter.Text = "Show &filter:";
            this.chkDefaultCorpusShowFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // chkDefaultCorpusShowSourceIds
            //
            this.chkDefaultCorpusShowSourceIds.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultCorpusShowSourceIds.Location = new System.Drawing.Point(26, 119);
            this.chkDefaultCorpusShowSourceIds.Name = "chkDefaultCorpusShowSourceIds";
            this.chkDefaultCorpusShowSourceIds.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultCorpusShowSourceIds.TabIndex = 8;
            this.chkDefaultCorpusShowSourceIds.Text = "Show source &ids:";
            //
            // ecbDefaultCorpusNameFilesAfterProperty
            //
            this.ecbDefaultCorpusNameFilesAfterProperty.BackColor = System.Drawing.SystemColors.Window;
            this.ecbDefaultCorpusNameFilesAfterProperty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbDefaultCorpusNameFilesAfterProperty.FormattingEnabled = true;
            this.ecbDefaultCorpusNameFilesAfterProperty.Location = new System.Drawing.Point(150, 32);
            this.ecbDefaultCorpusNameFilesAfterProperty.Name = "ecbDefaultCorpusNameFilesAfterProperty";
            this.ecbDefaultCorpusNameFilesAfterProperty.SelectedEnumItem = null;
            this.ecbDefaultCorpusNameFilesAfterProperty.Size = new System.Drawing.Size(200, 23);
            this.ecbDefaultCorpusNameFilesAfterProperty.TabIndex = 3;
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 35);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 15);
            this.label8.TabIndex = 2;
            this.label8.Text = "Name &files after:";
            //
            // accordionContentContainer4
            //
            this.accordionContentContainer4.Controls.Add(this.chkDefaultContextShowComments);
            this.accordionContentContainer4.Controls.Add(this.ecbDefaultContextViewBy);
            this.accordionContentContainer4.Controls.Add(this.chkDefaultContextShowBookmarks);
            this.accordionContentContainer4.Controls.Add(this.chkDefaultContextShowIdentifiers);
            this.accordionContentContainer4.Controls.Add(this.label15);
            this.accordionContentContainer4.Name = "accordionContentContainer4";
            this.accordionContentContainer4.Size = new System.Drawing.Size(582, 82);
            this.accordionContentContainer4.TabIndex = 5;
            //
            // accordionContentContainer6
            //
            this.accordionContentContainer6.Controls.Add(this.chkDefaultArgumentationModelAnonymise);
            this.accordionContentContainer6.Controls.Add(this.ecbDefaultArgumentationModelViewBy);
            this.accordionContentContainer6.Controls.Add(this.chkDefaultArgumentationModelShowComments);
            this.accordionContentContainer6.Controls.Add(this.label13);
            this.accordionContentContainer6.Controls.Add(this.chkDefaultArgumentationModelShowBookmarks);
            this.accordionContentContainer6.Controls.Add(this.chkDefaultArgumentationModelShowContent);
            this.accordionContentContainer6.Controls.Add(this.chkDefaultArgumentationModelShowDiagram);
            this.accordionContentContainer6.Name = "accordionContentContainer6";
            this.accordionContentContainer6.Size = new System.Drawing.Size(582, 83);
            this.accordionContentContainer6.TabIndex = 7;
            //
            // chkDefaultArgumentationModelAnonymise
            //
            this.chkDefaultArgumentationModelAnonymise.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefaultArgumentationModelAnonymise.Location = new System.Drawing.Point(26, 32);
            this.chkDefaultArgumentationModelAnonymise.Name = "chkDefaultArgumentationModelAnonymise";
            this.chkDefaultArgumentationModelAnonymise.Size = new System.Drawing.Size(139, 19);
            this.chkDefaultArgumentationModelAnonymise.TabIndex = 2;
            this.chkDefaultArgumentationModelAnonymise.Text = "An&onymise:";
            //
            // accordionContentContainer10
            //
            this.accordionContentContainer10.Controls.Add(this.chkOpenOnSecondaryAnalytics);
            this.accordionContentContainer10.Controls.Add(this.chkOpenOnSecondaryResults);
            this.accordionContentContainer10.Controls.Add(this.chkOpenOnSecondaryReports);
            this.accordionContentContainer10.Controls.Add(this.label26);
            this.accordionContentContainer10.Controls.Add(this.label20);
            this.accordionContentContainer10.Controls.Add(this.copPrincipalTextColour);
            this.accordionContentContainer10.Name = "accordionContentContainer10";
            this.accordionContentContainer10.Size = new System.Drawing.Size(582, 54);
            this.accordionContentContainer10.TabIndex = 11;
            //
            // chkOpenOnSecondaryAnalytics
            //
            this.chkOpenOnSecondaryAnalytics.AutoSize = true;
            this.chkOpenOnSecondaryAnalytics.Location = new System.Drawing.Point(328, 32);
            this.chkOpenOnSecondaryAnalytics.Name = "chkOpenOnSecondaryAnalytics";
            this.chkOpenOnSecondaryAnalytics.Size = new System.Drawing.Size(74, 19);
            this.chkOpenOnSecondaryAnalytics.TabIndex = 5;
            this.chkOpenOnSecondaryAnalytics.Text = "&Analytics";
            this.chkOpenOnSecondaryAnalytics.UseVisualStyleBackColor = true;
            //
            // chkOpenOnSecondaryResults
            //
            this.chkOpenOnSecondaryResults.AutoSize = true;
            this.chkOpenOnSecondaryResults.Location = new System.Drawing.Point(254, 32);
            this.chkOpenOnSecondaryResults.Name = "chkOpenOnSecondaryResults";
            this.chkOpenOnSecondaryResults.Size = new System.Drawing.Size(63, 19);
            this.chkOpenOnSecondaryResults.TabIndex = 4;
            this.chkOpenOnSecondaryResults.Text = "Res&ults";
            this.chkOpenOnSecondaryResults.UseVisualStyleBackColor = true;
            //
            // chkOpenOnSecondaryReports
            //
            this.chkOpenOnSecondaryReports.AutoSize = true;
            this.chkOpenOnSecondaryReports.Location = new System.Drawing.Point(177, 32);
            this.chkOpenOnSecondaryReports.Name = "chkOpenOnSecondaryReports";
            this.chkOpenOnSecondaryReports.Size = new System.Drawing.Size(66, 19);
            this.chkOpenOnSecondaryReports.TabIndex = 3;
            this.chkOpenOnSecondaryReports.Text = "&Reports";
            this.chkOpenOnSecondaryReports.UseVisualStyleBackColor = true;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(26, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(116, 15);
            this.label26.TabIndex = 0;
            this.label26.Text = "&Principal text colour:";
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(26, 33);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(145, 15);
            this.label20.TabIndex = 2;
            this.label20.Text = "Open on secondary panel:";
            //
            // copPrincipalTextColour
            //
            this.copPrincipalTextColour.BackColor = System.Drawing.SystemColors.Window;
            this.copPrincipalTextColour.DisplayMode = Eldevia.Basics.WinForms.Controls.ColorPicker.DisplayModeOptions.Text;
            this.copPrincipalTextColour.Location = new System.Drawing.Point(177, 3);
            this.copPrincipalTextColour.Name = "copPrincipalTextColour";
            this.copPrincipalTextColour.SelectedColor = System.Drawing.SystemColors.Control;
            this.copPrincipalTextColour.Size = new System.Drawing.Size(175, 23);
            this.copPrincipalTextColour.TabIndex = 1;
            this.copPrincipalTextColour.Text = "Carpe diem.";
            //
            // accordionContentContainer11
            //
            this.accordionContentContainer11.Controls.Add(this.fntpikContentFont);
            this.accordionContentContainer11.Controls.Add(this.label28);
            this.accordionContentContainer11.Controls.Add(this.label27);
            this.accordionContentContainer11.Controls.Add(this.label25);
            this.accordionContentContainer11.Controls.Add(this.copDoubleHighlightColour2);
            this.accordionContentContainer11.Controls.Add(this.copDoubleHighlightColour1);
            this.accordionContentContainer11.Controls.Add(this.copSimpleHighlightColour);
            this.accordionContentContainer11.Name = "accordionContentContainer11";
            this.accordionContentContainer11.Size = new System.Drawing.Size(582, 91);
            this.accordionContentContainer11.TabIndex = 12;
            //
            // fntpikContentFont
            //
            this.fntpikContentFont.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
            this.fntpikContentFont.Location = new System.Drawing.Point(177, 3);
            this.fntpikContentFont.Name = "fntpikContentFont";
            this.fntpikContentFont.SelectedFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.fntpikContentFont.SelectedFontColor = System.Drawing.SystemColors.Control;
            this.fntpikContentFont.Size = new System.Drawing.Size(401, 23);
            this.fntpikContentFont.TabIndex = 1;
            this.fntpikContentFont.SelectedFontChanged += new System.EventHandler(this.fntpikContentFont_SelectedFontChanged);
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(26, 64);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(136, 15);
            this.label28.TabIndex = 0;
            this.label28.Text = "&Paired highlight colours:";
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(26, 35);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(130, 15);
            this.label27.TabIndex = 0;
            this.label27.Text = "&Single highlight colour:";
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(26, 6);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(34, 15);
            this.label25.TabIndex = 0;
            this.label25.Text = "&Font:";
            //
            // copDoubleHighlightColour2
            //
            this.copDoubleHighlightColour2.Location = new System.Drawing.Point(358, 61);
            this.copDoubleHighlightColour2.Name = "copDoubleHighlightColour2";
            this.copDoubleHighlightColour2.SelectedColor = System.Drawing.SystemColors.Control;
            this.copDoubleHighlightColour2.Size = new System.Drawing.Size(175, 23);
            this.copDoubleHighlightColour2.TabIndex = 1;
            this.copDoubleHighlightColour2.Text = "Quam bene non quantum.";
            //
            // copDoubleHighlightColour1
            //
            this.copDoubleHighlightColour1.Location = new System.Drawing.Point(177, 61);
            this.copDoubleHighlightColour1.Name = "copDoubleHighlightColour1";
            this.copDoubleHighlightColour1.SelectedColor = System.Drawing.SystemColors.Control;
            this.copDoubleHighlightColour1.Size = new System.Drawing.Size(175, 23);
            this.copDoubleHighlightColour1.TabIndex = 1;
            this.copDoubleHighlightColour1.Text = "Calamus gladio fortior.";
            //
            // copSimpleHighlightColour
            //
            this.copSimpleHighlightColour.Location = new System.Drawing.Point(177, 32);
            this.copSimpleHighlightColour.Name = "copSimpleHighlightColour";
            this.copSimpleHighlightColour.SelectedColor = System.Drawing.SystemColors.Control;
            this.copSimpleHighlightColour.Size = new System.Drawing.Size(175, 23);
            this.copSimpleHighlightColour.TabIndex = 1;
            this.copSimpleHighlightColour.Text = "Sapientia potentia est.";
            //
            // accordionContentContainer2
            //
            this.accordionContentContainer2.Controls.Add(this.label5);
            this.accordionContentContainer2.Controls.Add(this.dntxDirectoryForPackaging);
            this.accordionContentContainer2.Controls.Add(this.label3);
            this.accordionContentContainer2.Controls.Add(this.dntxDirectoryForDatasets);
            this.accordionContentContainer2.Controls.Add(this.dntxDirectoryForImportExport);
            this.accordionContentContainer2.Controls.Add(this.label4);
            this.accordionContentContainer2.Name = "accordionContentContainer2";
            this.accordionContentContainer2.Size = new System.Drawing.Size(582, 93);
            this.accordionContentContainer2.TabIndex = 2;
            //
            // accordionContentContainer7
            //
            this.accordionContentContainer7.Controls.Add(this.chkDefaultQuestionSetShowComments);
            this.accordionContentContainer7.Controls.Add(this.ecbDefaultQuestionSetViewBy);
            this.accordionContentContainer7.Controls.Add(this.chkDefaultQuestionSetShowBookmarks);
            this.accordionContentContainer7.Controls.Add(this.chkDefaultQuestionSetShowIdentifiers);
            this.accordionContentContainer7.Controls.Add(this.label16);
            this.accordionContentContainer7.Name = "accordionContentContainer7";
            this.accordionContentContainer7.Size = new System.Drawing.Size(582, 82);
            this.accordionContentContainer7.TabIndex = 0;
            //
            // accordionContentContainer9
            //
            this.accordionContentContainer9.Controls.Add(this.label24);
            this.accordionContentContainer9.Controls.Add(this.txAnalystEmail);
            this.accordionContentContainer9.Controls.Add(this.txAnalystFamilyName);
            this.accordionContentContainer9.Controls.Add(this.txAnalystGivenName);
            this.accordionContentContainer9.Controls.Add(this.label23);
            this.accordionContentContainer9.Controls.Add(this.label22);
            this.accordionContentContainer9.Controls.Add(this.label21);
            this.accordionContentContainer9.Controls.Add(this.chkCreateAnalystForNewDatasets);
            this.accordionContentContainer9.Name = "accordionContentContainer9";
            this.accordionContentContainer9.Size = new System.Drawing.Size(582, 116);
            this.accordionContentContainer9.TabIndex = 1;
            //
            // label24
            //
            this.label24.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(428, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(151, 15);
            this.label24.TabIndex = 1000;
            this.label24.Text = "This analyst represents you.";
            //
            // txAnalystEmail
            //
            this.txAnalystEmail.Location = new System.Drawing.Point(140, 88);
            this.txAnalystEmail.Name = "txAnalystEmail";
            this.txAnalystEmail.Size = new System.Drawing.Size(300, 23);
            this.txAnalystEmail.TabIndex = 8;
            //
            // txAnalystFamilyName
            //
            this.txAnalystFamilyName.Location = new System.Drawing.Point(140, 59);
            this.txAnalystFamilyName.Name = "txAnalystFamilyName";
            this.txAnalystFamilyName.Size = new System.Drawing.Size(300, 23);
            this.txAnalystFamilyName.TabIndex = 6;
            //
            // txAnalystGivenName
            //
            this.txAnalystGivenName.Location = new System.Drawing.Point(140, 30);
            this.txAnalystGivenName.Name = "txAnalystGivenName";
            this.txAnalystGivenName.Size = new System.Drawing.Size(300, 23);
            this.txAnalystGivenName.TabIndex = 4;
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(26, 91);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(39, 15);
            this.label23.TabIndex = 7;
            this.label23.Text = "Email:";
            //
            // label22
            //
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(26, 62);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(78, 15);
            this.label22.TabIndex = 5;
            this.label22.Text = "Family name:";
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(26, 33);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(73, 15);
            this.label21.TabIndex = 3;
            this.label21.Text = "Given name:";
            //
            // chkCreateAnalystForNewDatasets
            //
            this.chkCreateAnalystForNewDatasets.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCreateAnalystForNewDatasets.Location = new System.Drawing.Point(26, 3);
            this.chkCreateAnalystForNewDatasets.Name = "chkCreateAnalystForNewDatasets";
            this.chkCreateAnalystForNewDatasets.Size = new System.Drawing.Size(129, 19);
            this.chkCreateAnalystForNewDatasets.TabIndex = 0;
            this.chkCreateAnalystForNewDatasets.Text = "Auto-create:";
            this.chkCreateAnalystForNewDatasets.UseVisualStyleBackColor = true;
            //
            // acceMain
            //
            this.acceMain.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acceGeneral,
            this.acceAnalyst,
            this.acceDirectories});
            this.acceMain.Expanded = true;
            this.acceMain.Name = "acceMain";
            this.acceMain.Text = "Main";
            //
            // acceGeneral
            //
            this.acceGeneral.ContentContainer = this.accordionContentContainer1;
            this.acceGeneral.Expanded = true;
            this.acceGeneral.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acceGeneral.ImageOptions.Image")));
            this.acceGeneral.Name = "acceGeneral";
            this.acceGeneral.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acceGeneral.Text = "General";
            //
            // acceAnalyst
            //
            this.acceAnalyst.ContentContainer = this.accordionContentContainer9;
            this.acceAnalyst.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acceAnalyst.ImageOptions.Image")));
            this.acceAnalyst.Name = "acceAnalyst";
            this.acceAnalyst.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acceAnalyst.Text = "Analyst";
            //
            // acceDirectories
            //
            this.acceDirectories.ContentContainer = this.accordionContentContainer2;
            this.acceDirectories.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acceDirectories.ImageOptions.Image")));
            this.acceDirectories.Name = "acceDirectories";
            this.acceDirectories.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acceDirectories.Text = "Directories";
            //
            // acceDisplay
            //
            this.acceDisplay.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accePages,
            this.acceContent});
            this.acceDisplay.Expanded = true;
            this.acceDisplay.Name = "acceDisplay";
            this.acceDisplay.Text = "Display";
            //
            // accePages
            //
            this.accePages.ContentContainer = this.accordionContentContainer10;
            this.accePages.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Indicator)});
            this.accePages.ImageOptions.Image = global::Eldevia.LogosLink.Desktop.Properties.Resources.Pages;
            this.accePages.Name = "accePages";
            this.accePages.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accePages.Text = "Pages";
            //
            // acceContent
            //
            this.acceContent.ContentContainer = this.accordionContentContainer11;
            this.acceContent.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acceContent.ImageOptions.Image")));
            this.acceContent.Name = "acceContent";
            this.acceContent.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acceContent.Text = "Content";
            //
            // acceOptions
            //
            this.acceOptions.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.acceCorpora,
            this.acceContexts,
            this.acceOntologies,
            this.acceArgumentationModels,
            this.acceQuestionsSets,
            this.acceAgencyModels});
            this.acceOptions.Expanded = true;
            this.acceOptions.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Indicator),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Image),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.Text),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(DevExpress.XtraBars.Navigation.HeaderElementType.ContextButtons)});
            this.acceOptions.Name = "acceOptions";
            this.acceOptions.Text = "Options";
            //
            // acceCorpora
            //
            this.acceCorpora.ContentContainer = this.accordionContentContainer3;
            this.acceCorpora.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acceCorpora.ImageOptions.Image")));
            this.acceCorpora.Name = "acceCorpora";
            this.acceCorpora.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acceCorpora.Text = "Corpora";
            //
            // acceContexts
            //
            this.acceContexts.ContentContainer = this.accordionContentContainer4;
            this.acceContexts.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acceContexts.ImageOptions.Image")));
            this.acceContexts.Name = "acceContexts";
            this.acceContexts.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acceContexts.Text = "Contexts";
            //
            // acceOntologies
            //
            this.acceOntologies.ContentContainer = this.accordionContentContainer5;
            this.acceOntologies.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acceOntologies.ImageOptions.Image")));
            this.acceOntologies.Name = "acceOntologies";
            this.acceOntologies.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acceOntologies.Text = "Ontologies";
            //
            // acceArgumentationModels
            //
            this.acceArgumentationModels.ContentContainer = this.accordionContentContainer6;
            this.acceArgumentationModels.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acceArgumentationModels.ImageOptions.Image")));
            this.acceArgumentationModels.Name = "acceArgumentationModels";
            this.acceArgumentationModels.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acceArgumentationModels.Text = "Argumentation models";
            //
            // acceQuestionsSets
            //
            this.acceQuestionsSets.ContentContainer = this.accordionContentContainer7;
            this.acceQuestionsSets.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acceQuestionsSets.ImageOptions.Image")));
            this.acceQuestionsSets.Name = "acceQuestionsSets";
            this.acceQuestionsSets.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acceQuestionsSets.Text = "Question sets";
            //
            // acceAgencyModels
            //
            this.acceAgencyModels.ContentContainer = this.accordionContentContainer8;
            this.acceAgencyModels.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("acceAgencyModels.ImageOptions.Image")));
            this.acceAgencyModels.Name = "acceAgencyModels";
            this.acceAgencyModels.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.acceAgencyModels.Text = "Agency models";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(26, 60);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(127, 15);
            this.label9.TabIndex = 4;
            this.label9.Text = "Open older file format:";
            //
            // ecbOlderFormatFileOpenAction
            //
            this.ecbOlderFormatFileOpenAction.BackColor = System.Drawing.SystemColors.Window;
            this.ecbOlderFormatFileOpenAction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbOlderFormatFileOpenAction.FormattingEnabled = true;
            this.ecbOlderFormatFileOpenAction.Location = new System.Drawing.Point(159, 57);
            this.ecbOlderFormatFileOpenAction.Name = "ecbOlderFormatFileOpenAction";
            this.ecbOlderFormatFileOpenAction.SelectedEnumItem = null;
            this.ecbOlderFormatFileOpenAction.Size = new System.Drawing.Size(150, 23);
            this.ecbOlderFormatFileOpenAction.TabIndex = 5;
            //
            // DlgSettings
            //
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(625, 396);
            this.Controls.Add(this.accMain);
            this.Controls.Add(this.buCancel);
            this.Controls.Add(this.buOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
            ((System.ComponentModel.ISupportInitialize)(this.accMain)).EndInit();
            this.accMain.ResumeLayout(false);
            this.accordionContentContainer1.ResumeLayout(false);
            this.accordionContentContainer1.PerformLayout();
            this.tsUserName.ResumeLayout(false);
            this.tsUserName.PerformLayout();
            this.accordionContentContainer5.ResumeLayout(false);
            this.accordionContentContainer5.PerformLayout();
            this.accordionContentContainer8.ResumeLayout(false);
            this.accordionContentContainer8.PerformLayout();
            this.accordionContentContainer3.ResumeLayout(false);
            this.accordionContentContainer3.PerformLayout();
            this.accordionContentContainer4.ResumeLayout(false);
            this.accordionContentContainer4.PerformLayout();
            this.accordionContentContainer6.ResumeLayout(false);
            this.accordionContentContainer6.PerformLayout();
            this.accordionContentContainer10.ResumeLayout(false);
            this.accordionContentContainer10.PerformLayout();
            this.accordionContentContainer11.ResumeLayout(false);
            this.accordionContentContainer11.PerformLayout();
            this.accordionContentContainer2.ResumeLayout(false);
            this.accordionContentContainer2.PerformLayout();
            this.accordionContentContainer7.ResumeLayout(false);
            this.accordionContentContainer7.PerformLayout();
            this.accordionContentContainer9.ResumeLayout(false);
            this.accordionContentContainer9.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
