/*
 * Edits one Question of a loaded question set: its owner group, index, full code, wording, scope
 * settings and guidance texts. SetUp wires the owner picker and the entity list scope editor, then
 * hands over to the base SetUp. ShowData copies the question's values into the controls. Each
 * Validating handler passes one control value to UiUtils.SetProperty along with m_lqst, and
 * cancels validation when the value is refused. The move actions for the question and for its
 * scopes call the Question directly, then refresh the page and raise an All-level change. Every
 * read and write goes through the Question property, which a derived page must override.
 */
namespace Eldevia.LogosLink.Desktop.Pages.QuestionSet
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Eldevia.Basics.DataProcessing;
    using Eldevia.Basics.WinForms;
    using Eldevia.Basics.WinForms.Controls;
    using Eldevia.LogosLink.AgencyEngine;
    using Eldevia.LogosLink.Desktop.Controls;
    using Eldevia.LogosLink.Desktop.Properties;

    /// <summary>
    /// A derived page works by overriding Question. Everything here, including QuestionSetElement
    /// for the base page, resolves through that one override.
    /// </summary>
    internal class PageQuestionProperties : PageQuestionSetElementProperties
    {
        /// <summary>
        /// InitializeComponent must run first, because every line after it touches controls that
        /// InitializeComponent creates.
        /// </summary>
        public PageQuestionProperties()
        {
            this.InitializeComponent();
            FocusOnShown = txWording;
            // Navigation requests from the picker and the scope editor are passed on together with
            // this page's Panel.
            epknOwnerQuestionGroup.NavRequested += delegate (object _, ElementEventArgs e)
            {
                // The scope editor and the picker both forward the element they report, so the
                // base's NavRequested handling sees both alike.
                RaiseNavRequested(e.Element, Panel);
            };
            eledObjectEntityListScopes.NavRequested += delegate (object _, ElementEventArgs e)
            {
                RaiseNavRequested(e.Element, Panel);
            };
            // Changes made in the scope editor are passed on at the level it reports.
            eledObjectEntityListScopes.ElementChanged += delegate (object _, ElementChangeEventArgs e)
            {
                RaiseElementChanged(e.Level);
            };
            // Adds the separator and the question move buttons to the page's toolbar.
            MergeToolStrip(tsMain3);
            // Applied again in RefreshSettings so the colour follows later changes to the
            // settings.
            UiUtils.SetPrincipalTextColour(txWording);
            // Keeps a wrapper around imglsMain so that ProcessDpiScaling can rescale the scope
            // list icons.
            this.m_bimglsMain = new BetterImageList(this.imglsMain, null);
            UiUtils.LoadImageList_QuestionSet(this.m_bimglsMain);
        }

        /// <summary>
        /// This wrapper is built over imglsMain, which is owned by components. The wrapper lives as
        /// long as the page, and DPI rescaling goes through it rather than through imglsMain.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;

        /// <summary>
        /// The picker and scope editor are configured before base.SetUp is called.
        /// </summary>
        protected void SetUp(LoadedQuestionSet lqst, Question qu)
        {
            // The picker's choices come from the question groups of the set passed in, so the
            // owner can only be set to a group in that same set.
            this.epknOwnerQuestionGroup.ItemPicker.SetUp(lqst, false, lqst.QuestionSet.QuestionGroups, null);
            // These lambdas read Question and m_lqst when the editor calls them, not at this
            // point, so they see whatever question the page holds at that time. The available-list
            // lambda removes lists already in scope: with lists {A, B, C} and scopes {B} it yields
            // {A, C}. As a result, a list cannot be offered twice.
            this.eledObjectEntityListScopes.SetUp(lqst,
                new ItemTypeName("Scope", "Scopes", string.Empty), () => Question.ObjectEntityListScopes,
                () => m_lqst.QuestionSet.EntityLists.Except(Question.ObjectEntityListScopes),
                (enl) =>
                    {
                        // Refreshes the page after each add or remove so the scope list and the
                        // available lists stay in step.
                        Question.AddObjectEntityListScope(enl);
                        ShowData();
                    },
                (enl) =>
                    {
                        Question.RemoveObjectEntityListScope(enl);
                        ShowData();
                    }, null);
            // Positions 3, 4 and 5 put the separator directly before the two scope move buttons.
            this.eledObjectEntityListScopes.AddToolStripSeparator(3);
            // These buttons are enabled only when exactly one scope is selected, which the move
            // handlers rely on when they read a single selected element.
            this.eledObjectEntityListScopes.AddToolStripButton(4, Resources.MoveUp,
                "Move the selected entity list scope up", true,
                delegate { return (eledObjectEntityListScopes.GetSelectedElements<EntityList>().Count() == 1); },
                this.MoveEntityListScopeUp);
            // This mirrors the move-up button at the next position, and has the same
            // single-selection rule.
            this.eledObjectEntityListScopes.AddToolStripButton(5, Resources.MoveDown,
                "Move the selected entity list scope down", true,
                delegate { return (eledObjectEntityListScopes.GetSelectedElements<EntityList>().Count() == 1); },
                this.MoveEntityListScopeDown);
            // The Key column and the Name column are added in this order, so Key shows first.
            // Width for Key comes from the shared UiUtils setting, while Name is fixed at 150.
            this.eledObjectEntityListScopes.AddColumn<EntityList>("Key", UiUtils.ColumnWidth_Key,
                (enl) => enl.Key, (enl) => enl.Id, false);
            this.eledObjectEntityListScopes.AddColumn<EntityList>("Name", 150,
                (enl) => enl.Name, null, true);
            // The base SetUp runs last, so the editors are already configured whenever it triggers
            // any display.
            base.SetUp(lqst, qu);
        }

        /// <summary>
        /// The base getter always throws, so every derived page must override this to supply the
        /// question being edited.
        /// </summary>
        protected internal virtual Question Question
        {
            get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
        }

        /// <summary>
        /// Forwards to Question so that the base page reads and writes the same object as this
        /// page.
        /// </summary>
        protected internal override QuestionSetElement QuestionSetElement
        {
            get { return Question; }
        }

        /// <summary>
        /// The base scaling runs first, then the scope icons, so both follow the same scaler.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);
            // Rescales the scope list icons along with the rest of the page.
            dpisc.ScaleImageList(m_bimglsMain);
        }

        /// <summary>
        /// This runs after the base refresh, so the wording colour is the last setting applied to
        /// txWording.
        /// </summary>
        protected internal override void RefreshSettings()
        {
            base.RefreshSettings();
            UiUtils.SetPrincipalTextColour(txWording);
        }

        protected internal override void RefreshUI()
        {
            base.RefreshUI();
            // Each guidance box is editable only while its matching check box is ticked. Unticking
            // it keeps the stored text.
            this.txBeliefsGuidance.Enabled = this.chkAddressesBeliefs.Checked;
            this.txDesiresGuidance.Enabled = this.chkAddressesDesires.Checked;
            this.txIntentionsGuidance.Enabled = this.chkAddressesIntentions.Checked;
        }

        protected internal override void ShowData()
        {
            // The picker shows the current owner, but the owner is stored only when
            // epknOwnerQuestionGroup_Validating succeeds.
            this.epknOwnerQuestionGroup.SelectedElement = Question.OwnerQuestionGroup;
            // The index and full code are shown read-only and change only through the move buttons
            // or a change of owner.
            this.txIndex.Text = DataConversion.Int32ToText(Question.Index);
            this.txFullCode.Text = Question.FullCode;
            this.txWording.Text = Question.Wording;
            // Once the question has a response, the scope settings are locked: the scope list and
            // the three scope check boxes still show their stored values but cannot be edited.
            this.eledObjectEntityListScopes.AllowChanges = (Question.Response == null);
            this.eledObjectEntityListScopes.ShowData();
            // Disabling these boxes also stops their Validating handlers from running, because a
            // disabled control cannot take focus.
            this.chkHasSubjectSpeakerScope.Enabled = (Question.Response == null);
            this.chkHasSubjectSpeakerScope.Checked = Question.HasSubjectSpeakerScope;
            this.chkHasObjectSpeakerScope.Enabled = (Question.Response == null);
            this.chkHasObjectSpeakerScope.Checked = Question.HasObjectSpeakerScope;
            this.chkHasObjectAgentScope.Enabled = (Question.Response == null);
            this.chkHasObjectAgentScope.Checked = Question.HasObjectAgentScope;
            this.txConceptualGuidance.Text = Question.ConceptualGuidance;
            this.txResponseGuidance.Text = Question.ResponseGuidance;
            // Setting Checked here fires CheckedChanged, which calls RefreshUI, so the enabled
            // state of the guidance boxes follows the loaded values.
            this.chkAddressesBeliefs.Checked = Question.AddressesBeliefs;
            // Each guidance text is loaded whether or not its check box is ticked, so
            // hidden-by-disable text is still shown and kept.
            this.txBeliefsGuidance.Text = Question.BeliefsGuidance;
            this.chkAddressesDesires.Checked = Question.AddressesDesires;
            this.txDesiresGuidance.Text = Question.DesiresGuidance;
            this.chkAddressesIntentions.Checked = Question.AddressesIntentions;
            this.txIntentionsGuidance.Text = Question.IntentionsGuidance;
            // The base display runs after this page's fields are filled.
            base.ShowData();
        }

        /// <summary>
        /// On failure this shows the error and returns before refreshing, notifying or marking the
        /// set dirty, so a failed move leaves no trace. On success it notifies at All level because
        /// the order of the scopes has changed.
        /// </summary>
        private void MoveEntityListScopeUp()
        {
            // This reads one element, which relies on the button's enable rule of exactly one
            // selected scope.
            EntityList entls = this.eledObjectEntityListScopes.GetSelectedElement<EntityList>();

            try
            {
                Question.MoveObjectEntityListScopeUp(entls);
            }
            catch (Exception exc)
            {
                CommonDialogs.ShowDlgException(
                    "Move Entity List Scope Up", "The entity list scope could not be moved up.", exc);
                return;
            }
            // The page is refreshed first so the scope list shows the new order before listeners
            // react to the change.
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }

        private void MoveEntityListScopeDown()
        {
            // This mirrors MoveEntityListScopeUp. Only the Question call and the dialog text
            // differ.
            EntityList entls = this.eledObjectEntityListScopes.GetSelectedElement<EntityList>();

            try
            {
                Question.MoveObjectEntityListScopeDown(entls);
            }
            catch (Exception exc)
            {
                CommonDialogs.ShowDlgException(
                    "Move Entity List Scope Down", "The entity list scope could not be moved down.", exc);
                return;
            }
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }

        /// <summary>
        /// Moving the question changes its index and full code, so the page is refreshed and the
        /// change is raised at All level so that views showing sibling order update too.
        /// </summary>
        private void tsbuMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // If MoveUp throws, the dialog shows, the method returns, and nothing is marked
                // dirty or refreshed.
                Question.MoveUp();
            }
            catch (Exception exc)
            {
                CommonDialogs.ShowDlgException(
                    "Move Up", "The question could not be moved up.", exc);
                return;
            }
            // Here the set is marked dirty before the refresh, whereas the scope moves mark it
            // after raising the change.
            m_lqst.IsDirty = true;
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        }

        /// <summary>
        /// This mirrors tsbuMoveUp_Click. Only the Question call and the dialog text differ.
        /// </summary>
        private void tsbuMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                Question.MoveDown();
            }
            catch (Exception exc)
            {
                CommonDialogs.ShowDlgException(
                    "Move Down", "The question could not be moved down.", exc);
                return;
            }
            m_lqst.IsDirty = true;
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        }

        /// <summary>
        /// Setting e.Cancel when SetProperty returns false keeps focus in the picker until the
        /// value is accepted. A change of owner is raised at All level.
        /// </summary>
        private void epknOwnerQuestionGroup_Validating(object sender, CancelEventArgs e)
        {
            // A refused owner leaves the picker showing the rejected choice, and focus cannot
            // leave it until a valid group is picked or the old one restored.
            e.Cancel = !UiUtils.SetProperty(Question, "OwnerQuestionGroup", epknOwnerQuestionGroup.SelectedElement,
                "Owner", epknOwnerQuestionGroup, m_lqst,
                RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.All);
        }

        private void txWording_Validating(object sender, CancelEventArgs e)
        {
            // A wording change is raised at Element level. The handlers below pass null and raise
            // no element change.
            e.Cancel = !UiUtils.SetProperty(Question, "Wording", this.txWording.Text,
                "Wording", this.txWording, m_lqst,
                RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
        }

        private void chkHasSubjectSpeakerScope_Validating(object sender, CancelEventArgs e)
        {
            // Checked is read when the box loses focus, so only the state at that moment is
            // stored. The scope check boxes are locked by ShowData once a response exists.
            e.Cancel = !UiUtils.SetProperty(Question, "HasSubjectSpeakerScope", this.chkHasSubjectSpeakerScope.Checked,
                "Has Subject Speaker Scope", this.chkHasSubjectSpeakerScope, m_lqst, null);
        }

        private void chkHasObjectSpeakerScope_Validating(object sender, CancelEventArgs e)
        {
            // This follows the same pattern as the subject speaker box. A refusal keeps focus on
            // this check box.
            e.Cancel = !UiUtils.SetProperty(Question, "HasObjectSpeakerScope", this.chkHasObjectSpeakerScope.Checked,
                "Has Object Speaker Scope", this.chkHasObjectSpeakerScope, m_lqst, null);
        }

        private void chkHasObjectAgentScope_Validating(object sender, CancelEventArgs e)
        {
            // This follows the same pattern as the other two scope boxes. The text "Has Object
            // Agent Scope" is the label passed for this property.
            e.Cancel = !UiUtils.SetProperty(Question, "HasObjectAgentScope", this.chkHasObjectAgentScope.Checked,
                "Has Object Agent Scope", this.chkHasObjectAgentScope, m_lqst, null);
        }

        private void txConceptualGuidance_Validating(object sender, CancelEventArgs e)
        {
            // Conceptual and response guidance have no check box, so they are always editable and
            // stored on every validation.
            e.Cancel = !UiUtils.SetProperty(Question, "ConceptualGuidance", this.txConceptualGuidance.Text,
                "Conceptual Guidance", this.txConceptualGuidance, m_lqst, null);
        }

        private void txResponseGuidance_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(Question, "ResponseGuidance", this.txResponseGuidance.Text,
                "Response Guidance", this.txResponseGuidance, m_lqst, null);
        }

        /// <summary>
        /// The enabled state updates as soon as the box is ticked, but the value is stored only
        /// when Validating runs.
        /// </summary>
        private void chkAddressesBeliefs_CheckedChanged(object sender, EventArgs e)
        {
            // Because CheckedChanged also fires when ShowData loads a value that differs from the
            // current one, the guidance boxes follow loaded data as well as user clicks.
            RefreshUI();
        }

        private void chkAddressesBeliefs_Validating(object sender, CancelEventArgs e)
        {
            // A refused value cancels validation, but the guidance box's enabled state has already
            // changed through CheckedChanged.
            e.Cancel = !UiUtils.SetProperty(Question, "AddressesBeliefs", this.chkAddressesBeliefs.Checked,
                "Addresses Beliefs", this.chkAddressesBeliefs, m_lqst, null);
        }

        private void chkAddressesDesires_CheckedChanged(object sender, EventArgs e)
        {
            // This does the same as chkAddressesBeliefs_CheckedChanged, for the desires box.
            RefreshUI();
        }

        private void chkAddressesDesires_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(Question, "AddressesDesires", this.chkAddressesDesires.Checked,
                "Addresses Desires", this.chkAddressesDesires, m_lqst, null);
        }

        private void chkAddressesIntentions_CheckedChanged(object sender, EventArgs e)
        {
            // This does the same as chkAddressesBeliefs_CheckedChanged, for the intentions box.
            RefreshUI();
        }

        private void chkAddressesIntentions_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(Question, "AddressesIntentions", this.chkAddressesIntentions.Checked,
                "Addresses Intentions", this.chkAddressesIntentions, m_lqst, null);
        }

        private void txBeliefsGuidance_Validating(object sender, CancelEventArgs e)
        {
            // This stores the text even when the matching check box is unticked, as long as the
            // box was enabled when it lost focus.
            e.Cancel = !UiUtils.SetProperty(Question, "BeliefsGuidance", this.txBeliefsGuidance.Text,
                "Beliefs Guidance", this.txBeliefsGuidance, m_lqst, null);
        }

        private void txDesiresGuidance_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(Question, "DesiresGuidance", this.txDesiresGuidance.Text,
                "Desires Guidance", this.txDesiresGuidance, m_lqst, null);
        }

        private void txIntentionsGuidance_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(Question, "IntentionsGuidance", this.txIntentionsGuidance.Text,
                "Intentions Guidance", this.txIntentionsGuidance, m_lqst, null);
        }

        /// <summary>
        /// Disposing components also disposes imglsMain, which was created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never created it. In that case only
            // the base dispose runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base dispose runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: header fields at the top, then a horizontal splitter with the
        /// scopes in its upper panel and the guidance table in its lower one. tsMain3 is laid out
        /// here, and the constructor then merges it into the page toolbar. Every Validating and
        /// CheckedChanged handler is attached here, so a handler runs only for the control wired to
        /// it. The final SetChildIndex calls set the z-order, including txKey.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label4 = new System.Windows.Forms.Label();
            this.txWording = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txIndex = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.grpObjectEntityListScopes = new System.Windows.Forms.GroupBox();
            this.eledObjectEntityListScopes = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAR();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.chkHasObjectAgentScope = new System.Windows.Forms.CheckBox();
            this.chkHasSubjectSpeakerScope = new System.Windows.Forms.CheckBox();
            this.txResponseGuidance = new System.Windows.Forms.TextBox();
            this.txBeliefsGuidance = new System.Windows.Forms.TextBox();
            this.txDesiresGuidance = new System.Windows.Forms.TextBox();
            this.txIntentionsGuidance = new System.Windows.Forms.TextBox();
            this.grpGuidance = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txConceptualGuidance = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkAddressesBeliefs = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkAddressesDesires = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkAddressesIntentions = new System.Windows.Forms.CheckBox();
            this.splMain = new Eldevia.Basics.WinForms.Controls.BetterSplitContainer();
            this.paScopes = new System.Windows.Forms.Panel();
            this.chkHasObjectSpeakerScope = new System.Windows.Forms.CheckBox();
            this.tsMain3 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbuMoveUp = new System.Windows.Forms.ToolStripButton();
            this.tsbuMoveDown = new System.Windows.Forms.ToolStripButton();
            this.txFullCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.epknOwnerQuestionGroup = new Eldevia.LogosLink.Desktop.Controls.ElementPickerNav();
            this.grpObjectEntityListScopes.SuspendLayout();
            this.grpGuidance.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).BeginInit();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            this.paScopes.SuspendLayout();
            this.tsMain3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "&Owner group:";
            // 
            // txWording
            // 
            this.txWording.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.txWording.Location = new System.Drawing.Point(100, 144);
            this.txWording.Name = "txWording";
            this.txWording.Size = new System.Drawing.Size(920, 23);
            this.txWording.TabIndex = 13;
            this.txWording.Validating += txWording_Validating;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 15);
            this.label3.TabIndex = 12;
            this.label3.Text = "&Wording:";
            // 
            // txIndex
            // 
            this.txIndex.Location = new System.Drawing.Point(100, 115);
            this.txIndex.Name = "txIndex";
            this.txIndex.ReadOnly = true;
            this.txIndex.Size = new System.Drawing.Size(50, 23);
            this.txIndex.TabIndex = 9;
            this.txIndex.TextAlign = HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "&Index:";
            // 
            // grpObjectEntityListScopes
            // 
            this.grpObjectEntityListScopes.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.grpObjectEntityListScopes.Controls.Add(this.eledObjectEntityListScopes);
            this.grpObjectEntityListScopes.Location = new System.Drawing.Point(97, 28);
            this.grpObjectEntityListScopes.Name = "grpObjectEntityListScopes";
            this.grpObjectEntityListScopes.Size = new System.Drawing.Size(917, 94);
            this.grpObjectEntityListScopes.TabIndex = 3;
            this.grpObjectEntityListScopes.TabStop = false;
            this.grpObjectEntityListScopes.Text = "Object &entity list scopes";
            // 
            // eledObjectEntityListScopes
            // 
            this.eledObjectEntityListScopes.AutoWidthColumn = null;
            this.eledObjectEntityListScopes.Dock = DockStyle.Fill;
            this.eledObjectEntityListScopes.ImageList = this.imglsMain;
            this.eledObjectEntityListScopes.Location = new System.Drawing.Point(3, 19);
            this.eledObjectEntityListScopes.Name = "eledObjectEntityListScopes";
            this.eledObjectEntityListScopes.Size = new System.Drawing.Size(911, 72);
            this.eledObjectEntityListScopes.TabIndex = 0;
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = Color.Transparent;
            // 
            // chkHasObjectAgentScope
            // 
            this.chkHasObjectAgentScope.AutoSize = true;
            this.chkHasObjectAgentScope.Location = new System.Drawing.Point(409, 3);
            this.chkHasObjectAgentScope.Name = "chkHasObjectAgentScope";
            this.chkHasObjectAgentScope.Size = new System.Drawing.Size(128, 19);
            this.chkHasObjectAgentScope.TabIndex = 2;
            this.chkHasObjectAgentScope.Text = "Object &agent scope";
            this.chkHasObjectAgentScope.UseVisualStyleBackColor = true;
            this.chkHasObjectAgentScope.Validating += chkHasObjectAgentScope_Validating;
            // 
            // chkHasSubjectSpeakerScope
            // 
            this.chkHasSubjectSpeakerScope.AutoSize = true;
            this.chkHasSubjectSpeakerScope.Location = new System.Drawing.Point(97, 3);
            this.chkHasSubjectSpeakerScope.Name = "chkHasSubjectSpeakerScope";
            this.chkHasSubjectSpeakerScope.Size = new System.Drawing.Size(142, 19);
            this.chkHasSubjectSpeakerScope.TabIndex = 0;
            this.chkHasSubjectSpeakerScope.Text = "Subject spea&ker scope";
            this.chkHasSubjectSpeakerScope.UseVisualStyleBackColor = true;
            this.chkHasSubjectSpeakerScope.Validating += chkHasSubjectSpeakerScope_Validating;
            // 
            // txResponseGuidance
            // 
            this.txResponseGuidance.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.txResponseGuidance.Location = new System.Drawing.Point(91, 0);
            this.txResponseGuidance.Multiline = true;
            this.txResponseGuidance.Name = "txResponseGuidance";
            this.txResponseGuidance.ScrollBars = ScrollBars.Vertical;
            this.txResponseGuidance.Size = new System.Drawing.Size(912, 123);
            this.txResponseGuidance.TabIndex = 1;
            this.txResponseGuidance.Validating += txResponseGuidance_Validating;
            // 
            // txBeliefsGuidance
            // 
            this.txBeliefsGuidance.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.txBeliefsGuidance.Location = new System.Drawing.Point(91, 0);
            this.txBeliefsGuidance.Multiline = true;
            this.txBeliefsGuidance.Name = "txBeliefsGuidance";
            this.txBeliefsGuidance.ScrollBars = ScrollBars.Vertical;
            this.txBeliefsGuidance.Size = new System.Drawing.Size(912, 65);
            this.txBeliefsGuidance.TabIndex = 1;
            this.txBeliefsGuidance.Validating += txBeliefsGuidance_Validating;
            // 
            // txDesiresGuidance
            // 
            this.txDesiresGuidance.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.txDesiresGuidance.Location = new System.Drawing.Point(91, 0);
            this.txDesiresGuidance.Multiline = true;
            this.txDesiresGuidance.Name = "txDesiresGuidance";
            this.txDesiresGuidance.ScrollBars = ScrollBars.Vertical;
            this.txDesiresGuidance.Size = new System.Drawing.Size(912, 65);
            this.txDesiresGuidance.TabIndex = 1;
            this.txDesiresGuidance.Validating += txDesiresGuidance_Validating;
            // 
            // txIntentionsGuidance
            // 
            this.txIntentionsGuidance.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.txIntentionsGuidance.Location = new System.Drawing.Point(91, 0);
            this.txIntentionsGuidance.Multiline = true;
            this.txIntentionsGuidance.Name = "txIntentionsGuidance";
            this.txIntentionsGuidance.ScrollBars = ScrollBars.Vertical;
            this.txIntentionsGuidance.Size = new System.Drawing.Size(912, 68);
            this.txIntentionsGuidance.TabIndex = 1;
            this.txIntentionsGuidance.Validating += txIntentionsGuidance_Validating;
            // 
            // grpGuidance
            // 
            this.grpGuidance.Controls.Add(this.tableLayoutPanel2);
            this.grpGuidance.Dock = DockStyle.Fill;
            this.grpGuidance.Location = new System.Drawing.Point(0, 0);
            this.grpGuidance.Name = "grpGuidance";
            this.grpGuidance.Size = new System.Drawing.Size(1017, 453);
            this.grpGuidance.TabIndex = 0;
            this.grpGuidance.TabStop = false;
            this.grpGuidance.Text = "Guidance";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 4);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 19);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 19.990002F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 30.000002F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 16.670002F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 16.670002F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 16.670002F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1011, 431);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label11);
            this.panel5.Controls.Add(this.txConceptualGuidance);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1005, 80);
            this.panel5.TabIndex = 0;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(0, 3);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 15);
            this.label11.TabIndex = 0;
            this.label11.Text = "&Conceptual:";
            // 
            // txConceptualGuidance
            // 
            this.txConceptualGuidance.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.txConceptualGuidance.Location = new System.Drawing.Point(91, 0);
            this.txConceptualGuidance.Multiline = true;
            this.txConceptualGuidance.Name = "txConceptualGuidance";
            this.txConceptualGuidance.ScrollBars = ScrollBars.Vertical;
            this.txConceptualGuidance.Size = new System.Drawing.Size(912, 80);
            this.txConceptualGuidance.TabIndex = 1;
            this.txConceptualGuidance.Validating += txConceptualGuidance_Validating;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txResponseGuidance);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 89);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1005, 123);
            this.panel1.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(0, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "&Response:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkAddressesBeliefs);
            this.panel2.Controls.Add(this.txBeliefsGuidance);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 218);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1005, 65);
            this.panel2.TabIndex = 0;
            // 
            // chkAddressesBeliefs
            // 
            this.chkAddressesBeliefs.AutoSize = true;
            this.chkAddressesBeliefs.Location = new System.Drawing.Point(0, 3);
            this.chkAddressesBeliefs.Name = "chkAddressesBeliefs";
            this.chkAddressesBeliefs.Size = new System.Drawing.Size(63, 19);
            this.chkAddressesBeliefs.TabIndex = 0;
            this.chkAddressesBeliefs.Text = "&Beliefs:";
            this.chkAddressesBeliefs.UseVisualStyleBackColor = true;
            this.chkAddressesBeliefs.CheckedChanged += chkAddressesBeliefs_CheckedChanged;
            this.chkAddressesBeliefs.Validating += chkAddressesBeliefs_Validating;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkAddressesDesires);
            this.panel3.Controls.Add(this.txDesiresGuidance);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 289);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1005, 65);
            this.panel3.TabIndex = 0;
            // 
            // chkAddressesDesires
            // 
            this.chkAddressesDesires.AutoSize = true;
            this.chkAddressesDesires.Location = new System.Drawing.Point(0, 3);
            this.chkAddressesDesires.Name = "chkAddressesDesires";
            this.chkAddressesDesires.Size = new System.Drawing.Size(66, 19);
            this.chkAddressesDesires.TabIndex = 0;
            this.chkAddressesDesires.Text = "&Desires:";
            this.chkAddressesDesires.UseVisualStyleBackColor = true;
            this.chkAddressesDesires.CheckedChanged += chkAddressesDesires_CheckedChanged;
            this.chkAddressesDesires.Validating += chkAddressesDesires_Validating;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkAddressesIntentions);
            this.panel4.Controls.Add(this.txIntentionsGuidance);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 360);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1005, 68);
            this.panel4.TabIndex = 0;
            // 
            // chkAddressesIntentions
            // 
            this.chkAddressesIntentions.AutoSize = true;
            this.chkAddressesIntentions.Location = new System.Drawing.Point(0, 3);
            this.chkAddressesIntentions.Name = "chkAddressesIntentions";
            this.chkAddressesIntentions.Size = new System.Drawing.Size(82, 19);
            this.chkAddressesIntentions.TabIndex = 0;
            this.chkAddressesIntentions.Text = "&Intentions:";
            this.chkAddressesIntentions.UseVisualStyleBackColor = true;
            this.chkAddressesIntentions.CheckedChanged += chkAddressesIntentions_CheckedChanged;
            this.chkAddressesIntentions.Validating += chkAddressesIntentions_Validating;
            // 
            // splMain
            // 
            this.splMain.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
            this.splMain.BackColor = Color.FromArgb(228, 228, 228);
            this.splMain.Location = new System.Drawing.Point(3, 183);
            this.splMain.Name = "splMain";
            this.splMain.Orientation = Orientation.Horizontal;
            // 
            // splMain.Panel1
            // 
            this.splMain.Panel1.Controls.Add(this.paScopes);
            this.splMain.Panel1MinSize = 125;
            // 
            // splMain.Panel2
            // 
            this.splMain.Panel2.Controls.Add(this.grpGuidance);
            this.splMain.Size = new System.Drawing.Size(1017, 582);
            this.splMain.SplitterDistance = 125;
            this.splMain.TabIndex = 14;
            // 
            // paScopes
            // 
            this.paScopes.Controls.Add(this.grpObjectEntityListScopes);
            this.paScopes.Controls.Add(this.chkHasObjectSpeakerScope);
            this.paScopes.Controls.Add(this.chkHasSubjectSpeakerScope);
            this.paScopes.Controls.Add(this.chkHasObjectAgentScope);
            this.paScopes.Dock = DockStyle.Fill;
            this.paScopes.Location = new System.Drawing.Point(0, 0);
            this.paScopes.Name = "paScopes";
            this.paScopes.Size = new System.Drawing.Size(1017, 125);
            this.paScopes.TabIndex = 0;
            // 
            // chkHasObjectSpeakerScope
            // 
            this.chkHasObjectSpeakerScope.AutoSize = true;
            this.chkHasObjectSpeakerScope.Location = new System.Drawing.Point(255, 3);
            this.chkHasObjectSpeakerScope.Name = "chkHasObjectSpeakerScope";
            this.chkHasObjectSpeakerScope.Size = new System.Drawing.Size(138, 19);
            this.chkHasObjectSpeakerScope.TabIndex = 1;
            this.chkHasObjectSpeakerScope.Text = "O&bject speaker scope";
            this.chkHasObjectSpeakerScope.UseVisualStyleBackColor = true;
            this.chkHasObjectSpeakerScope.Validating += chkHasObjectSpeakerScope_Validating;
            // 
            // tsMain3
            // 
            this.tsMain3.GripStyle = ToolStripGripStyle.Hidden;
            this.tsMain3.Items.AddRange(new ToolStripItem[] { this.toolStripSeparator1, this.tsbuMoveUp, this.tsbuMoveDown });
            this.tsMain3.Location = new System.Drawing.Point(0, 50);
            this.tsMain3.Name = "tsMain3";
            this.tsMain3.Size = new System.Drawing.Size(1024, 25);
            this.tsMain3.TabIndex = 4;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbuMoveUp
            // 
            this.tsbuMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuMoveUp.Image = Properties.Resources.MoveUp;
            this.tsbuMoveUp.ImageTransparentColor = Color.Magenta;
            this.tsbuMoveUp.Name = "tsbuMoveUp";
            this.tsbuMoveUp.Size = new System.Drawing.Size(23, 22);
            this.tsbuMoveUp.ToolTipText = "Move this question up in its group";
            this.tsbuMoveUp.Click += tsbuMoveUp_Click;
            // 
            // tsbuMoveDown
            // 
            this.tsbuMoveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbuMoveDown.Image = Properties.Resources.MoveDown;
            this.tsbuMoveDown.ImageTransparentColor = Color.Magenta;
            this.tsbuMoveDown.Name = "tsbuMoveDown";
            this.tsbuMoveDown.Size = new System.Drawing.Size(23, 22);
            this.tsbuMoveDown.ToolTipText = "Move this question down in its group";
            this.tsbuMoveDown.Click += tsbuMoveDown_Click;
            // 
            // txFullCode
            // 
            this.txFullCode.Location = new System.Drawing.Point(230, 115);
            this.txFullCode.Name = "txFullCode";
            this.txFullCode.ReadOnly = true;
            this.txFullCode.Size = new System.Drawing.Size(100, 23);
            this.txFullCode.TabIndex = 11;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(166, 118);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(58, 15);
            this.label10.TabIndex = 10;
            this.label10.Text = "&Full code:";
            // 
            // epknOwnerQuestionGroup
            // 
            this.epknOwnerQuestionGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right;
            this.epknOwnerQuestionGroup.Location = new System.Drawing.Point(100, 86);
            this.epknOwnerQuestionGroup.Name = "epknOwnerQuestionGroup";
            this.epknOwnerQuestionGroup.Size = new System.Drawing.Size(921, 23);
            this.epknOwnerQuestionGroup.TabIndex = 7;
            this.epknOwnerQuestionGroup.Validating += epknOwnerQuestionGroup_Validating;
            // 
            // PageQuestionProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.epknOwnerQuestionGroup);
            this.Controls.Add(this.txFullCode);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tsMain3);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.txIndex);
            this.Controls.Add(this.txWording);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Name = "PageQuestionProperties";
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txWording, 0);
            this.Controls.SetChildIndex(this.txIndex, 0);
            this.Controls.SetChildIndex(this.splMain, 0);
            this.Controls.SetChildIndex(this.tsMain3, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.txFullCode, 0);
            this.Controls.SetChildIndex(this.epknOwnerQuestionGroup, 0);
            this.Controls.SetChildIndex(this.txKey, 0);
            this.grpObjectEntityListScopes.ResumeLayout(false);
            this.grpGuidance.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splMain)).EndInit();
            this.splMain.ResumeLayout(false);
            this.paScopes.ResumeLayout(false);
            this.paScopes.PerformLayout();
            this.tsMain3.ResumeLayout(false);
            this.tsMain3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// This container owns imglsMain, so disposing it also disposes that image list.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txWording;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txIndex;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox grpObjectEntityListScopes;
        private System.Windows.Forms.CheckBox chkHasSubjectSpeakerScope;
        private System.Windows.Forms.CheckBox chkHasObjectAgentScope;
        /// <summary>
        /// The scope list editor. It is configured in SetUp and locked by ShowData once the
        /// question has a response.
        /// </summary>
        private OwnedElementListEditorAR eledObjectEntityListScopes;
        private System.Windows.Forms.TextBox txResponseGuidance;
        private System.Windows.Forms.TextBox txBeliefsGuidance;
        private System.Windows.Forms.TextBox txDesiresGuidance;
        private System.Windows.Forms.TextBox txIntentionsGuidance;
        private System.Windows.Forms.GroupBox grpGuidance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// The raw image list used by the scope editor. Scaling goes through m_bimglsMain, which
        /// wraps it.
        /// </summary>
        private System.Windows.Forms.ImageList imglsMain;
        /// <summary>
        /// The splitter is protected, unlike the other controls, so derived pages can reach the
        /// splitter between scopes and guidance.
        /// </summary>
        protected BetterSplitContainer splMain;
        /// <summary>
        /// This strip's items are merged into the page toolbar by the constructor.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsMain3;
        private System.Windows.Forms.ToolStripButton tsbuMoveUp;
        private System.Windows.Forms.ToolStripButton tsbuMoveDown;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TextBox txFullCode;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// The owner group picker. Its selection is written back in
        /// epknOwnerQuestionGroup_Validating, and its navigation requests are forwarded with Panel.
        /// </summary>
        private ElementPickerNav epknOwnerQuestionGroup;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txConceptualGuidance;
        private System.Windows.Forms.Panel paScopes;
        private System.Windows.Forms.CheckBox chkHasObjectSpeakerScope;
        private System.Windows.Forms.CheckBox chkAddressesBeliefs;
        private System.Windows.Forms.CheckBox chkAddressesDesires;
        private System.Windows.Forms.CheckBox chkAddressesIntentions;
    }
}
