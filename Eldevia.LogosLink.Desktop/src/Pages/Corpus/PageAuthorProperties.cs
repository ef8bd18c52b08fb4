/*
 * Shows one Author of a loaded corpus in editable controls and writes each edit back to it. The
 * constructor builds the controls, forwards the document list's events and loads the icons. SetUp
 * then binds the page to a corpus and author, configures each editor and calls the base page last.
 * ShowData copies the author's current values into the controls, and each control's Validating
 * handler stores its value through UiUtils.SetProperty, cancelling when that fails. SetUp must
 * come before ShowData or any handler, because each of them reads Author, which stays null until
 * SetUp assigns it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.CustomProperties.Engine;
using Eldevia.CustomProperties.UserInterface;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.Desktop.Controls;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Pages.Corpus
{
  /// <summary>
  /// Holds one author at a time. The controls are read and written only through Author, never
  /// through a cached copy of its values.
  /// </summary>
  internal class PageAuthorProperties : PageCorpusElementProperties
  {
    // * Construction

    public PageAuthorProperties()
    {
      // InitializeComponent must run first, because every control used below, imglsMain included,
      // is created there.
      InitializeComponent();

      base.FocusOnShown = txGivenName;

      // Navigation requests from the document list are forwarded along with this page's panel.
      eledDocuments.NavRequested += delegate (object _, ElementEventArgs e) { RaiseNavRequested(e.Element, base.Panel); };
      // Only the change level is forwarded here, with no panel, unlike the navigation handler
      // above.
      eledDocuments.ElementChanged += delegate (object _, ElementChangeEventArgs e)
                                      {
                                        RaiseElementChanged(e.Level);
                                      };

      // Created after InitializeComponent because it wraps imglsMain. It is readonly, so DPI
      // scaling and image loading always act on this one wrapper.
      m_bimglsMain = new BetterImageList(imglsMain, null);

      // Runs once per page instance. ProcessDpiScaling later rescales this same wrapper.
      UiUtils.LoadImageList_Corpus(m_bimglsMain);
      // Both name boxes are recoloured here at creation, and RefreshSettings does it again after a
      // settings change.
      UiUtils.SetPrincipalTextColour(txGivenName);
      UiUtils.SetPrincipalTextColour(txFamilyName);
    }

    internal void SetUp(LoadedCorpus lcor,
                        Author      au)
    {
      // Assigned before anything else: the linked-context setup reads Author.Owner, and the
      // document lambdas read Author each time they run.
      Author = au;

      // Custom properties
      if (lcor.Corpus.CustomPropertyManager.GetProperties<Author>().Count == 0)
        splDataAndCustomProperties.Panel2Collapsed = true;
      else
      {
        // The custom-properties pane shows only when the corpus defines custom properties for
        // authors. With a client width of 1018, the splitter lands at 672 (1018 × 0.66 = 671.88,
        // rounded).
        splDataAndCustomProperties.Panel2Collapsed = false;
        // The designer's splitter distance of 617 is replaced by this width-based value each time
        // SetUp runs with custom properties present.
        splDataAndCustomProperties
          .SplitterDistance = Convert.ToInt32(splDataAndCustomProperties.ClientSize.Width * 0.66);
      }

      // A lambda, so the anonymise option is read each time it is needed rather than fixed at
      // setup.
      txGivenName.SetUp(() => lcor.CorpusWindow.Options.Anonymise);
      // Each anonymisable box gets its own lambda over the same option, so all three follow it
      // together.
      txFamilyName.SetUp(() => lcor.CorpusWindow.Options.Anonymise);
      txNickname.SetUp(() => lcor.CorpusWindow.Options.Anonymise);
      // Gender and country choices come from the corpus's option lists, so both combo boxes offer
      // only what the corpus defines.
      oplcbGender.SetUp(lcor.Corpus.GendersOptionList);
      oplcbCountry.SetUp(lcor.Corpus.CountriesOptionList);
      // The editor receives the owner's embedded context now, and ShowData passes it again on each
      // refresh.
      lkcxedLinkedContext.SetUp(Author.Owner.EmbeddedContext,
                                new LinkedContextElementEditor.LinkedContextOps(Author));

      // Custom properties
      KeyedCollection<CustomProperty> cuprpCustomProperties = lcor.Corpus.CustomPropertyManager.GetProperties<Author>();

      // Values are fetched for this author only, while the property set above covers every author.
      var cuvlCustomValues = lcor.Corpus.CustomPropertyManager.GetValues<Author>(au);

      // The property set is bound once here. ShowData later reloads only the values.
      cvspaMain.SetUp(cuprpCustomProperties, cuvlCustomValues, lcor.Corpus.CorpusElements);

      // Documents
      eledDocuments.SetUp<Document>(lcor,
                                     null,
                                     () => Author.ActiveDocuments,
                                     () => m_lcor.Corpus.ActiveDocuments.Except(Author.ActiveDocuments),
                                     doc => { Author.AddDocument(doc); ShowData(); },
                                     doc => { Author.RemoveDocument(doc); ShowData(); },
                                     null
                                     );
      // The add and remove callbacks passed to SetUp each call ShowData, so changing the document
      // list refreshes every field on the page, not just the list. Only the Key column passes a
      // second selector, doc.Id. The other columns pass null there.
      eledDocuments.AddColumn<Document>("Key", UiUtils.ColumnWidth_Key, doc => doc.Key, doc => doc.Id, false);
      eledDocuments.AddColumn<Document>("SourceId", 105, doc => doc.SourceId, null, false);
      eledDocuments.AddColumn<Document>("Title", 150, doc => doc.Title, null, true);

      // Runs after this page's controls are set up.
      base.SetUp(lcor, au);
    }

    // * Attributes

    internal Author Author { get; private set; }

    /// <summary>
    /// The base page works on the element through this override, so it is null until SetUp assigns
    /// Author.
    /// </summary>
    protected internal override CorpusElement CorpusElement => Author;

    // * Methods

    internal override void ProcessDpiScaling(DpiScaler dpisc)
    {
      // The base page scales first, then this page's image wrapper.
      base.ProcessDpiScaling(dpisc);
      // Scales the wrapper that was loaded in the constructor, not the raw image list.
      dpisc.ScaleImageList(m_bimglsMain);
    }

    /// <summary>
    /// Settings refresh first runs the base handling, then recolours this page's own boxes.
    /// </summary>
    protected internal override void RefreshSettings()
    {
      base.RefreshSettings();
      // Reapplied here so a settings change recolours the two name boxes, just as the constructor
      // does on creation.
      UiUtils.SetPrincipalTextColour(txGivenName);
      UiUtils.SetPrincipalTextColour(txFamilyName);
    }

    /// <summary>
    /// Only fills controls and never writes to Author. Values flow back solely through the
    /// Validating handlers below.
    /// </summary>
    protected internal override void ShowData()
    {
      // Each anonymisable box gets RefreshUI after its text is set. The plain text boxes below are
      // only assigned Text.
      txGivenName.Text = Author.GivenName;
      txGivenName.RefreshUI();

      txFamilyName.Text = Author.FamilyName;
      txFamilyName.RefreshUI();

      txNickname.Text = Author.Nickname;
      txNickname.RefreshUI();

      // Option-list fields are shown by selecting the stored item rather than by setting text.
      oplcbGender.SelectedOptionItem = Author.Gender;
      fdtxDOB.Value = Author.DateOfBirth;
      txOrganisation.Text = Author.Organisation;
      oplcbCountry.SelectedOptionItem = Author.Country;
      txDescription.Text = Author.Description;

      // Re-run on every refresh with the owner's current embedded context.
      lkcxedLinkedContext.RefreshSetUp(Author.Owner.EmbeddedContext);

      // Custom properties
      KeyedCollection<CustomValue> cuvlCustomValues = m_lcor.Corpus.CustomPropertyManager.GetValues<Author>(Author);

      // Values are fetched again on each refresh, since custom values can change after SetUp.
      cvspaMain.ReloadValues(cuvlCustomValues);

      // The list reads Author.ActiveDocuments through the lambda given in SetUp, so it reflects
      // any add or remove made since.
      eledDocuments.ShowData();

      // The base display runs last, after all of this page's fields are filled.
      base.ShowData();
    }

    // * Controls events

    private void txGivenName_Validating(object sender, CancelEventArgs e)
    {
      // When SetProperty returns false, cancelling keeps focus in the box. Only the name fields
      // and the linked context pass RaiseElementChanged.
      e.Cancel = !UiUtils.SetProperty(Author, "GivenName", txGivenName.Text, "Given Name", txGivenName, m_lcor,
                                      RaiseElementChanged);
    }

    /// <summary>
    /// Same pattern as the given name, including the RaiseElementChanged callback.
    /// </summary>
    private void txFamilyName_Validating(object sender, CancelEventArgs e)
    {
      e.Cancel = !UiUtils.SetProperty(Author, "FamilyName", txFamilyName.Text, "Family Name", txFamilyName, m_lcor,
                                      RaiseElementChanged);
    }

    private void txNickname_Validating(object sender, CancelEventArgs e)
    {
      e.Cancel = !UiUtils.SetProperty(Author, "Nickname", txNickname.Text, "Nickname", txNickname, m_lcor,
                                      RaiseElementChanged);
    }

    /// <summary>
    /// Unlike the name fields, no change callback is passed, so a gender edit raises nothing here.
    /// </summary>
    private void oplcbGender_Validating(object sender, CancelEventArgs e)
    {
      e.Cancel = !UiUtils.SetProperty(Author, "Gender", oplcbGender.SelectedOptionItem, "Gender", oplcbGender, m_lcor);
    }

    /// <summary>
    /// Validation has two steps: the box checks its own text first, and only then is the value
    /// stored.
    /// </summary>
    private void fdtxDOB_Validating(object sender, CancelEventArgs e)
    {
      // When the box rejects its text, the handler cancels validation and returns without storing
      // a value.
      if (!fdtxDOB.ValidateFuzzyDateTimeBox("Date of Birth", true))
      {
        e.Cancel = true;
        return;
      }

      // Reached only after the box has accepted its text, so Value holds the parsed date.
      e.Cancel = !UiUtils.SetProperty(Author, "DateOfBirth", fdtxDOB.Value, "Date of Birth", fdtxDOB, m_lcor);
    }

    private void txOrganisation_Validating(object sender, CancelEventArgs e)
    {
      e.Cancel = !UiUtils.SetProperty(Author, "Organisation", txOrganisation.Text, "Organisation", txOrganisation,
                                      m_lcor);
    }

    /// <summary>
    /// Same as gender: the selected option item is stored with no change callback.
    /// </summary>
    private void oplcbCountry_Validating(object sender, CancelEventArgs e)
    {
      e.Cancel = !UiUtils.SetProperty(Author, "Country", oplcbCountry.SelectedOptionItem, "Country", oplcbCountry,
                                      m_lcor);
    }

    /// <summary>
    /// The corpus's embedded context is passed here, not the owner's context used in SetUp and
    /// ShowData.
    /// </summary>
    private void lkcxedLinkedContext_Validating(object sender, CancelEventArgs e)
    {
      // A fresh ops wrapper around Author is built for each validation.
      e.Cancel = !UiUtils.SetProperty(new LinkedContextElementEditor.LinkedContextOps(Author), lkcxedLinkedContext,
                                      m_lcor, m_lcor.Corpus.EmbeddedContext, RaiseElementChanged);
    }

    /// <summary>
    /// Description is stored as typed, with no change callback.
    /// </summary>
    private void txDescription_Validating(object sender, CancelEventArgs e)
    {
      e.Cancel = !UiUtils.SetProperty(Author, "Description", txDescription.Text, "Description", txDescription, m_lcor);
    }

    /// <summary>
    /// Custom values go through the custom property manager with the editor of the panel being
    /// validated, and null is passed where the name fields pass RaiseElementChanged.
    /// </summary>
    private void cvspaMain_Validating(object sender, CustomValuePanelCancelEventArgs e)
    {
      e.Cancel = !UiUtils.SetProperty(m_lcor.Corpus.CustomPropertyManager, Author, e.CustomValuePanel.Editor, m_lcor, null);
    }

    /// <summary>
    /// The components container owns imglsMain, which was created with it, so disposing the
    /// container releases the image list before the base page disposes.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds, sizes and places every control and wires each editor's Validating event to its
    /// handler. Layout is suspended during the build and resumed at the end, so positions are
    /// computed once.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      txGivenName = new Eldevia.LogosLink.Desktop.Controls.AnonymisableTextBox();
      label3 = new System.Windows.Forms.Label();
      label5 = new System.Windows.Forms.Label();
      txDescription = new System.Windows.Forms.TextBox();
      label2 = new System.Windows.Forms.Label();
      txFamilyName = new Eldevia.LogosLink.Desktop.Controls.AnonymisableTextBox();
      label4 = new System.Windows.Forms.Label();
      txNickname = new Eldevia.LogosLink.Desktop.Controls.AnonymisableTextBox();
      label6 = new System.Windows.Forms.Label();
      fdtxDOB = new Eldevia.Basics.WinForms.Controls.FuzzyDateTimeBox();
      label7 = new System.Windows.Forms.Label();
      label8 = new System.Windows.Forms.Label();
      txOrganisation = new System.Windows.Forms.TextBox();
      label9 = new System.Windows.Forms.Label();
      lkcxedLinkedContext = new Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor();
      label11 = new System.Windows.Forms.Label();
      oplcbGender = new Eldevia.LogosLink.Desktop.Controls.OptionListComboBox();
      oplcbCountry = new Eldevia.LogosLink.Desktop.Controls.OptionListComboBox();
      eledDocuments = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAR();
      imglsMain = new System.Windows.Forms.ImageList(components);
      tabRelated = new System.Windows.Forms.TabControl();
      tapDocuments = new System.Windows.Forms.TabPage();
      splDataAndCustomProperties = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
      grpCustomProperties = new System.Windows.Forms.GroupBox();
      cvspaMain = new Eldevia.CustomProperties.UserInterface.CustomValueSetPanel();
      tabRelated.SuspendLayout();
      tapDocuments.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(splDataAndCustomProperties)).BeginInit();
      splDataAndCustomProperties.Panel1.SuspendLayout();
      splDataAndCustomProperties.Panel2.SuspendLayout();
      splDataAndCustomProperties.SuspendLayout();
      grpCustomProperties.SuspendLayout();
      SuspendLayout();
      // 
      // txGivenName
      // 
      txGivenName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txGivenName.Location = new System.Drawing.Point(100, 57);
      txGivenName.Name = "txGivenName";
      txGivenName.Size = new System.Drawing.Size(921, 23);
      txGivenName.TabIndex = 5;
      txGivenName.Validating += new System.ComponentModel.CancelEventHandler(txGivenName_Validating);
      // 
      // label3
      // 
      label3.AutoSize = true;
      label3.Location = new System.Drawing.Point(3, 60);
      label3.Name = "label3";
      label3.Size = new System.Drawing.Size(73, 15);
      label3.TabIndex = 4;
      label3.Text = "&Given name:";
      // 
      // label5
      // 
      label5.AutoSize = true;
      label5.Location = new System.Drawing.Point(3, 332);
      label5.Name = "label5";
      label5.Size = new System.Drawing.Size(70, 15);
      label5.TabIndex = 13;
      label5.Text = "&Description:";
      // 
      // txDescription
      // 
      txDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txDescription.Location = new System.Drawing.Point(100, 329);
      txDescription.Multiline = true;
      txDescription.Name = "txDescription";
      txDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      txDescription.Size = new System.Drawing.Size(921, 69);
      txDescription.TabIndex = 14;
      txDescription.Validating += new System.ComponentModel.CancelEventHandler(txDescription_Validating);
      // 
      // label2
      // 
      label2.AutoSize = true;
      label2.Location = new System.Drawing.Point(3, 89);
      label2.Name = "label2";
      label2.Size = new System.Drawing.Size(78, 15);
      label2.TabIndex = 6;
      label2.Text = "&Family name:";
      // 
      // txFamilyName
      // 
      txFamilyName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txFamilyName.Location = new System.Drawing.Point(100, 86);
      txFamilyName.Name = "txFamilyName";
      txFamilyName.Size = new System.Drawing.Size(921, 23);
      txFamilyName.TabIndex = 7;
      txFamilyName.Validating += new System.ComponentModel.CancelEventHandler(txFamilyName_Validating);
      // 
      // label4
      // 
      label4.AutoSize = true;
      label4.Location = new System.Drawing.Point(3, 118);
      label4.Name = "label4";
      label4.Size = new System.Drawing.Size(64, 15);
      label4.TabIndex = 8;
      label4.Text = "&Nickname:";
      // 
      // txNickname
      // 
      txNickname.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txNickname.Location = new System.Drawing.Point(100, 115);
      txNickname.Name = "txNickname";
      txNickname.Size = new System.Drawing.Size(921, 23);
      txNickname.TabIndex = 9;
      txNickname.Validating += new System.ComponentModel.CancelEventHandler(txNickname_Validating);
      // 
      // label6
      // 
      label6.AutoSize = true;
      label6.Location = new System.Drawing.Point(0, 3);
      label6.Name = "label6";
      label6.Size = new System.Drawing.Size(48, 15);
      label6.TabIndex = 0;
      label6.Text = "&Gender:";
      // 
      // fdtxDOB
      // 
      fdtxDOB.Location = new System.Drawing.Point(97, 29);
      fdtxDOB.Name = "fdtxDOB";
      fdtxDOB.Size = new System.Drawing.Size(121, 23);
      fdtxDOB.TabIndex = 3;
      fdtxDOB.Validating += new System.ComponentModel.CancelEventHandler(fdtxDOB_Validating);
      // 
      // label7
      // 
      label7.AutoSize = true;
      label7.Location = new System.Drawing.Point(0, 32);
      label7.Name = "label7";
      label7.Size = new System.Drawing.Size(76, 15);
      label7.TabIndex = 2;
      label7.Text = "Date of &birth:";
      // 
      // label8
      // 
      label8.AutoSize = true;
      label8.Location = new System.Drawing.Point(0, 71);
      label8.Name = "label8";
      label8.Size = new System.Drawing.Size(78, 15);
      label8.TabIndex = 4;
      label8.Text = "&Organisation:";
      // 
      // txOrganisation
      // 
      txOrganisation.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txOrganisation.Location = new System.Drawing.Point(97, 68);
      txOrganisation.Name = "txOrganisation";
      txOrganisation.Size = new System.Drawing.Size(517, 23);
      txOrganisation.TabIndex = 5;
      txOrganisation.Validating += new System.ComponentModel.CancelEventHandler(txOrganisation_Validating);
      // 
      // label9
      // 
      label9.AutoSize = true;
      label9.Location = new System.Drawing.Point(0, 100);
      label9.Name = "label9";
      label9.Size = new System.Drawing.Size(53, 15);
      label9.TabIndex = 6;
      label9.Text = "Count&ry:";
      // 
      // lkcxedLinkedContext
      // 
      lkcxedLinkedContext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      lkcxedLinkedContext.EnableAgents = Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor.EnableMode.Multiple;
      lkcxedLinkedContext.EnablePositions = Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor.EnableMode.None;
      lkcxedLinkedContext.EnableThemes = Eldevia.LogosLink.Desktop.Controls.LinkedContextElementEditor.EnableMode.None;
      lkcxedLinkedContext.Location = new System.Drawing.Point(100, 290);
      lkcxedLinkedContext.Name = "lkcxedLinkedContext";
      lkcxedLinkedContext.Size = new System.Drawing.Size(921, 23);
      lkcxedLinkedContext.TabIndex = 12;
      lkcxedLinkedContext.Validating += new System.ComponentModel.CancelEventHandler(lkcxedLinkedContext_Validating);
      // 
      // label11
      // 
      label11.AutoSize = true;
      label11.Location = new System.Drawing.Point(3, 293);
      label11.Name = "label11";
      label11.Size = new System.Drawing.Size(88, 15);
      label11.TabIndex = 11;
      label11.Text = "&Linked context:";
      // 
      // oplcbGender
      // 
      oplcbGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      oplcbGender.FormattingEnabled = true;
      oplcbGender.Location = new System.Drawing.Point(97, 0);
      oplcbGender.Name = "oplcbGender";
      oplcbGender.SelectedEntity = null;
      oplcbGender.Size = new System.Drawing.Size(121, 23);
      oplcbGender.TabIndex = 1;
      oplcbGender.UseNone = true;
      oplcbGender.Validating += new System.ComponentModel.CancelEventHandler(oplcbGender_Validating);
      // 
      // oplcbCountry
      // 
      oplcbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      oplcbCountry.FormattingEnabled = true;
      oplcbCountry.Location = new System.Drawing.Point(97, 97);
      oplcbCountry.Name = "oplcbCountry";
      oplcbCountry.SelectedEntity = null;
      oplcbCountry.Size = new System.Drawing.Size(121, 23);
      oplcbCountry.TabIndex = 7;
      oplcbCountry.UseNone = true;
      oplcbCountry.Validating += new System.ComponentModel.CancelEventHandler(oplcbCountry_Validating);
      // 
      // eledDocuments
      // 
      eledDocuments.AutoWidthColumn = null;
      eledDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
      eledDocuments.ImageList = imglsMain;
      eledDocuments.Location = new System.Drawing.Point(3, 3);
      eledDocuments.Name = "eledDocuments";
      eledDocuments.Size = new System.Drawing.Size(1004, 314);
      eledDocuments.TabIndex = 0;
      // 
      // imglsMain
      // 
      imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      imglsMain.ImageSize = new System.Drawing.Size(16, 16);
      imglsMain.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // tabRelated
      // 
      tabRelated.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tabRelated.Controls.Add(tapDocuments);
      tabRelated.Location = new System.Drawing.Point(3, 414);
      tabRelated.Name = "tabRelated";
      tabRelated.SelectedIndex = 0;
      tabRelated.Size = new System.Drawing.Size(1018, 348);
      tabRelated.TabIndex = 15;
      // 
      // tapDocuments
      // 
      tapDocuments.Controls.Add(eledDocuments);
      tapDocuments.Location = new System.Drawing.Point(4, 24);
      tapDocuments.Name = "tapDocuments";
      tapDocuments.Padding = new System.Windows.Forms.Padding(3);
      tapDocuments.Size = new System.Drawing.Size(1010, 320);
      tapDocuments.TabIndex = 0;
      tapDocuments.Text = "Documents";
      tapDocuments.UseVisualStyleBackColor = true;
      // 
      // splDataAndCustomProperties
      // 
      splDataAndCustomProperties.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      splDataAndCustomProperties.Location = new System.Drawing.Point(3, 154);
      splDataAndCustomProperties.Name = "splDataAndCustomProperties";
      // 
      // splDataAndCustomProperties.Panel1
      // 
      splDataAndCustomProperties.Panel1.Controls.Add(label6);
      splDataAndCustomProperties.Panel1.Controls.Add(label8);
      splDataAndCustomProperties.Panel1.Controls.Add(oplcbCountry);
      splDataAndCustomProperties.Panel1.Controls.Add(label9);
      splDataAndCustomProperties.Panel1.Controls.Add(oplcbGender);
      splDataAndCustomProperties.Panel1.Controls.Add(label7);
      splDataAndCustomProperties.Panel1.Controls.Add(txOrganisation);
      splDataAndCustomProperties.Panel1.Controls.Add(fdtxDOB);
      // 
      // splDataAndCustomProperties.Panel2
      // 
      splDataAndCustomProperties.Panel2.Controls.Add(grpCustomProperties);
      splDataAndCustomProperties.Size = new System.Drawing.Size(1018, 120);
      splDataAndCustomProperties.SplitterDistance = 617;
      splDataAndCustomProperties.TabIndex = 10;
      // 
      // grpCustomProperties
      // 
      grpCustomProperties.Controls.Add(cvspaMain);
      grpCustomProperties.Dock = System.Windows.Forms.DockStyle.Fill;
      grpCustomProperties.Location = new System.Drawing.Point(0, 0);
      grpCustomProperties.Name = "grpCustomProperties";
      grpCustomProperties.Size = new System.Drawing.Size(397, 120);
      grpCustomProperties.TabIndex = 0;
      grpCustomProperties.TabStop = false;
      grpCustomProperties.Text = "Custom p&roperties";
      // 
      // cvspaMain
      // 
      cvspaMain.AutoScroll = true;
      cvspaMain.Dock = System.Windows.Forms.DockStyle.Fill;
      cvspaMain.Location = new System.Drawing.Point(3, 19);
      cvspaMain.Name = "cvspaMain";
      cvspaMain.Size = new System.Drawing.Size(391, 98);
      cvspaMain.TabIndex = 0;
      cvspaMain.Validating += new Eldevia.CustomProperties.UserInterface.CustomValuePanelCancelEventHandler(cvspaMain_Validating);
      // 
      // PageAuthorProperties
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      Controls.Add(splDataAndCustomProperties);
      Controls.Add(tabRelated);
      Controls.Add(lkcxedLinkedContext);
      Controls.Add(label11);
      Controls.Add(label5);
      Controls.Add(txDescription);
      Controls.Add(txNickname);
      Controls.Add(label4);
      Controls.Add(txFamilyName);
      Controls.Add(label2);
      Controls.Add(txGivenName);
      Controls.Add(label3);
      Name = "PageAuthorProperties";
      Controls.SetChildIndex(txKey, 0);
      Controls.SetChildIndex(label3, 0);
      Controls.SetChildIndex(txGivenName, 0);
      Controls.SetChildIndex(label2, 0);
      Controls.SetChildIndex(txFamilyName, 0);
      Controls.SetChildIndex(label4, 0);
      Controls.SetChildIndex(txNickname, 0);
      Controls.SetChildIndex(txDescription, 0);
      Controls.SetChildIndex(label5, 0);
      Controls.SetChildIndex(label11, 0);
      Controls.SetChildIndex(lkcxedLinkedContext, 0);
      Controls.SetChildIndex(tabRelated, 0);
      Controls.SetChildIndex(splDataAndCustomProperties, 0);
      tabRelated.ResumeLayout(false);
      tapDocuments.ResumeLayout(false);
      splDataAndCustomProperties.Panel1.ResumeLayout(false);
      splDataAndCustomProperties.Panel1.PerformLayout();
      splDataAndCustomProperties.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(splDataAndCustomProperties)).EndInit();
      splDataAndCustomProperties.ResumeLayout(false);
      grpCustomProperties.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    /// <summary>
    /// Container created first in InitializeComponent. It owns imglsMain and is disposed in
    /// Dispose.
    /// </summary>
    private IContainer                        components;
    private AnonymisableTextBox               txGivenName;
    private Label                             label3;
    private Label                             label5;
    private TextBox                           txDescription;
    private Label                             label2;
    private AnonymisableTextBox               txFamilyName;
    private Label                             label4;
    private AnonymisableTextBox               txNickname;
    private Label                             label6;
    private FuzzyDateTimeBox                  fdtxDOB;
    private Label                             label7;
    private Label                             label8;
    private TextBox                           txOrganisation;
    private Label                             label9;
    private LinkedContextElementEditor        lkcxedLinkedContext;
    private Label                             label11;
    private OptionListComboBox                oplcbGender;
    private OptionListComboBox                oplcbCountry;
    /// <summary>
    /// Shares imglsMain for its icons. Its add, remove and column set-up all happen in SetUp.
    /// </summary>
    private OwnedElementListEditorAR          eledDocuments;
    private readonly BetterImageList          m_bimglsMain;
    private ImageList                         imglsMain;
    private TabControl                        tabRelated;
    private TabPage                           tapDocuments;
    private BetterSplitContainer              splDataAndCustomProperties;
    private GroupBox                          grpCustomProperties;
    /// <summary>
    /// Bound to the author's custom property set once in SetUp. ShowData later reloads only its
    /// values.
    /// </summary>
    private CustomValueSetPanel               cvspaMain;
  }
}
