/*
 * Shows and edits a single speaker: its name, description and linked context, plus two tabbed
 * lists of the locutions and propositions attributed to it. The constructor builds the controls
 * and forwards the two list editors' navigation and change events to the inherited raise methods.
 * SetUp must run before ShowData, because ShowData and the list callbacks read Speaker and its
 * Owner. SetUp stores the speaker, configures each editor and its columns, and then hands over to
 * the base page. Edits are committed only in the Validating handlers through UiUtils.SetProperty,
 * and a failed commit cancels validation. New list items are created through the window reached
 * from the inherited m_larm field.
 */
using System;

using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;

using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;


namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{

    /// <summary>
    /// Represents the properties of a speaker participating in an argumentation model.
    /// </summary>
    /// <remarks>
    /// The <see cref="PageSpeakerProperties"/> class is a user control that allows users to view and edit the properties of a speaker within an argumentation model. 
    /// It includes options for locutions and propositions made by the speaker, 
    /// as well as the linked context of the speaker.
    /// </remarks>
    internal class PageSpeakerProperties : PageArgumentationModelElementProperties
    {

        /// <summary>
        /// A better image list, used here to display node types.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;


        /// <summary>
        /// Constructor.
        /// </summary>
        public PageSpeakerProperties()
        {
            // This must run first, because every following statement dereferences controls that
            // InitializeComponent creates; before it they are all null.
            InitializeComponent();

            // Hands the name box to the inherited FocusOnShown property.
            FocusOnShown = txName;

            // Re-raises a navigation request from the locution list as this page's own, passing on
            // the element the list asked for together with this page's Panel.
            eledLocutions.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
            // A change reported by the list editor is passed on with its original level, so the
            // page does not widen or narrow the update.
            eledLocutions.ElementChanged += (_, e) => RaiseElementChanged(e.Level);
            // The proposition list is wired exactly like the locution list above.
            eledPropositions.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
            eledPropositions.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

            // Wraps the designer's imglsMain, which InitializeComponent assigned to both list
            // editors, so the images loaded next appear in both tabs. It is kept in a field so
            // that ProcessDpiScaling can rescale it later.
            m_bimglsMain = new BetterImageList(imglsMain);
            // Fills the wrapped list with the argumentation-model images used for element types.
            UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);

            // Applied once here and again in RefreshSettings, so the name box follows later
            // settings changes.
            UiUtils.SetPrincipalTextColour(txName);
        }


        // .-------------------------------------------------------------------------------------------------------------.
        // | SetUp                                                                                                       |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Set up the page.
        /// </summary>
        /// <param name="larm"> The <see cref="LoadedArgumentationModel"/> owning the argumentation model element. </param>
        /// <param name="sp"> The speaker whose properties are to be displayed. </param>
        internal void SetUp(LoadedArgumentationModel larm,
                            Speaker sp)
        {
            // Assigned before anything else, because the LinkedContextOps below is built from
            // Speaker. The list lambdas read Speaker at each call rather than capturing the value
            // passed in here.
            Speaker = sp;

            //  .---------------------------------------------------------------------------------------------------------.
            //  | Set up input controls                                                                                   |
            //  '---------------------------------------------------------------------------------------------------------'

            txName.SetUp(() => larm.ArgumentationModelWindow.Options.Anonymise);
            // The editor gets the context embedded in the speaker's owner, and ShowData refreshes
            // it from the same source. The designer enables multiple agents and no positions or
            // themes.
            lkcxedLinkedContext.SetUp(Speaker.Owner.EmbeddedContext,
                                      new LinkedContextElementEditor.LinkedContextOps(Speaker));

            // Passes the row source, the insert callback and the delete callback, with null for
            // the final argument. Rows are fetched through the lambda, so each ShowData sees the
            // speaker's current locutions.
            eledLocutions.SetUp(larm,
                                () => Speaker.Locutions,
                                () => AddNewLocution(),
                                xs => RaiseDeleteElementsRequested(xs),
                                null);
            // Each column takes a display selector and a second selector. Here the text shown is
            // Key while the second value is Id.
            eledLocutions.AddColumn<Locution>("Key", UiUtils.ColumnWidth_Key, loc => loc.Key, loc => loc.Id);
            // The second selector returns the numeric Index itself. For indexes 2 and 10 it yields
            // the numbers 2 and 10, not the texts "2" and "10" that are displayed.
            eledLocutions.AddColumn<Locution>("Index", 75, loc => loc.Index.ToString(), loc => loc.Index);
            // Starts at width 150 and is flagged as auto-width, so it takes the remaining space
            // instead of keeping that width.
            eledLocutions.AddColumn<Locution>("Content", 150, loc => loc.Content, bIsAutoWidth: true);

            // Configured like the locution list, but with the speaker's propositions and the
            // proposition insert callback.
            eledPropositions.SetUp(larm,
                                   () => Speaker.Propositions,
                                   () => AddNewProposition(),
                                   xs => RaiseDeleteElementsRequested(xs),
                                   null);
            // Propositions have no index, so this list gets only Key and Content columns.
            eledPropositions.AddColumn<Proposition>("Key", UiUtils.ColumnWidth_Key, prop => prop.Key, prop => prop.Id);
            eledPropositions.AddColumn<Proposition>("Content", 150, prop => prop.Content, bIsAutoWidth: true);

            //  .---------------------------------------------------------------------------------------------------------.
            //  | Call parent's method                                                                                    |
            //  '---------------------------------------------------------------------------------------------------------'

            base.SetUp(larm,
                       sp);
        }


        // .-------------------------------------------------------------------------------------------------------------.
        // | ARGUMENTATION MODEL ELEMENT                                                                                 |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// The <see cref="ArgumentationEngine.Speaker"/> whose properties are displayed in this page.
        /// </summary>
        internal Speaker Speaker
        {
            // Read by the ShowData and Validating handlers, and by the list lambdas whenever they
            // run.
            get;
            // Assigned only in SetUp, so the page shows one speaker between SetUp calls.
            private set;
        }


        /// <summary>
        /// The argumentation model element associated with this page <inheritdoc/>
        /// </summary>
        protected internal override ArgumentationModelElement ArgumentationModelElement => Speaker;


        // .-------------------------------------------------------------------------------------------------------------.
        // | DPI SCALING                                                                                                 |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Process the specified <paramref name="dpisc"/>.
        /// </summary>
        /// <param name="dpisc"> The <see cref="DpiScaler"/>. </param>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            // The base page scales its own parts first, and this page then scales the image list
            // it owns.
            base.ProcessDpiScaling(dpisc);
            // Both list editors share this list, so one scaling call covers both tabs.
            dpisc.ScaleImageList(m_bimglsMain);
        }


        // .-------------------------------------------------------------------------------------------------------------.
        // | REFRESH SETTINGS                                                                                            |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Refresh the settings-dependent appearance of the page.
        /// </summary>
        protected internal override void RefreshSettings()
        {
            // Settings may change the principal text colour, so the colour set in the constructor
            // is applied again after the base refresh.
            base.RefreshSettings();
            UiUtils.SetPrincipalTextColour(txName);
        }


        // .-------------------------------------------------------------------------------------------------------------.
        // | ShowData                                                                                                    |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Show the data of an element.
        /// </summary>
        protected internal override void ShowData()
        {
            //  .---------------------------------------------------------------------------------------------------------.
            //  | Show data of specific input controls                                                                    |
            //  '---------------------------------------------------------------------------------------------------------'

            txName.Text = Speaker.Name;
            // Called after the text is assigned, so the anonymisable box, whose SetUp received a
            // callback that reads the window's Anonymise option, redraws with the new name.
            txName.RefreshUI();
            // The description is shown as stored; it is written back only in
            // txDescription_Validating.
            txDescription.Text = Speaker.Description;
            // Refreshes from the owner's embedded context, the same source used in SetUp, so the
            // editor reflects any context changes made since then.
            lkcxedLinkedContext.RefreshSetUp(Speaker.Owner.EmbeddedContext);

            // Each list editor requeries the lambda given in SetUp, so locutions or propositions
            // added or deleted since the last call show up.
            eledLocutions.ShowData();
            eledPropositions.ShowData();

            //  .---------------------------------------------------------------------------------------------------------.
            //  | Call to parents' method                                                                                 |
            //  '---------------------------------------------------------------------------------------------------------'

            base.ShowData();
        }


        // .-------------------------------------------------------------------------------------------------------------.
        // | AUXILIARY FUNCTIONS                                                                                         |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Inserts a new <see cref="Locution"/> attributed to the displayed element.
        /// </summary>
        /// <returns> If the user accepts, the new element. </returns>
        private Locution AddNewLocution()
        {
            // Reads the inherited m_larm to reach the window that performs the insert. The editor
            // receives the result through the callback given in SetUp.
            LoadedArgumentationModel larm = m_larm;
            WndArgumentationModel wndw = larm.ArgumentationModelWindow;
            // Attributes the new locution to this speaker and passes TextRange.Empty as its text
            // range.
            return wndw.DoInsertNewLocution(Speaker, TextRange.Empty);
        }


        /// <summary>
        /// Inserts a new <see cref="Proposition"/> uttered by the displayed element.
        /// </summary>
        /// <returns> If the user accepts, the new element. </returns>
        private Proposition AddNewProposition()
        {
            // Follows the same route as AddNewLocution.
            LoadedArgumentationModel larm = m_larm;
            WndArgumentationModel wndw = larm.ArgumentationModelWindow;
            // Here the speaker is the second argument, and the first is null.
            return wndw.DoInsertNewProposition(null, Speaker);
        }


        // .-------------------------------------------------------------------------------------------------------------.
        // | UI EVENT HANDLING                                                                                           |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Processes cancel events requested by the Name input control.
        /// </summary>
        /// <param name="sender"> The input control. </param>
        /// <param name="e"> The arguments that specify the cancel event. </param>
        private void txName_Validating(Object sender,
                                       System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling a Validating event keeps focus in the name box. The name is committed
            // only when SetProperty succeeds. Success then raises an element change at Element
            // level.
            e.Cancel = !UiUtils.SetProperty(Speaker,
                                            nameof(Speaker.Name),
                                            txName.Text,
                                            "Name",
                                            txName,
                                            m_larm,
                                            RaiseElementChanged,
                                            ElementChangeEventArgs.ChangeUpdateLevel.Element
            );
        }


        /// <summary>
        /// Processes cancel events requested by the LinkedContext input control.
        /// </summary>
        /// <param name="sender"> The input control. </param>
        /// <param name="e"> The arguments that specify the cancel event. </param>
        private void lkcxedLinkedContext_Validating(Object sender,
                                                    System.ComponentModel.CancelEventArgs e)
        {
            // Wraps the speaker in a new LinkedContextOps, as SetUp does. It commits the editor's
            // value against m_larm.ArgumentationModel.EmbeddedContext, and success raises an
            // element-level change, just as a name change does.
            e.Cancel = !UiUtils.SetProperty(new LinkedContextElementEditor.LinkedContextOps(Speaker),
                                            lkcxedLinkedContext,
                                            m_larm,
                                            m_larm.ArgumentationModel.EmbeddedContext,
                                            RaiseElementChanged,
                                            ElementChangeEventArgs.ChangeUpdateLevel.Element
            );
        }


        /// <summary>
        /// Processes cancel events requested by the Description input control.
        /// </summary>
        /// <param name="sender"> The input control. </param>
        /// <param name="e"> The arguments that specify the cancel event. </param>
        private void txDescription_Validating(Object sender,
                                              System.ComponentModel.CancelEventArgs e)
        {
            // Uses the shorter SetProperty overload, with the property named by a literal string.
            // No change callback or level is passed, unlike the name and linked-context handlers.
            e.Cancel = !UiUtils.SetProperty(Speaker,
                                            "Description",
                                            txDescription.Text,
                                            "Description",
                                            txDescription,
                                            m_larm
            );
        }


        // .-------------------------------------------------------------------------------------------------------------.
        // | COMPONENT DESIGNER                                                                                          |
        // '-------------------------------------------------------------------------------------------------------------'


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Its display depends on the anonymise callback supplied in SetUp and on the RefreshUI
        /// call in ShowData.
        /// </summary>
        private AnonymisableTextBox txName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txDescription;
        /// <summary>
        /// The designer enables multiple agents here and no positions or themes.
        /// </summary>
        private LinkedContextElementEditor lkcxedLinkedContext;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabControl tabRelated;
        private System.Windows.Forms.TabPage tapLocutions;
        private System.Windows.Forms.TabPage tapPropositions;
        /// <summary>
        /// This editor and eledPropositions each fill one tab of tabRelated and share imglsMain.
        /// </summary>
        private OwnedElementListEditorAND eledLocutions;
        private OwnedElementListEditorAND eledPropositions;
        /// <summary>
        /// Holds 16-by-16 images at 8-bit depth. It is created with the components container, so
        /// Dispose releases it.
        /// </summary>
        private System.Windows.Forms.ImageList imglsMain;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> True if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless InitializeComponent has run, hence the check. Managed
            // parts, including imglsMain, are released only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base page is always disposed, whether or not disposing is true.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            txName = new AnonymisableTextBox();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            txDescription = new System.Windows.Forms.TextBox();
            lkcxedLinkedContext = new LinkedContextElementEditor();
            label7 = new System.Windows.Forms.Label();
            tabRelated = new System.Windows.Forms.TabControl();
            tapLocutions = new System.Windows.Forms.TabPage();
            eledLocutions = new OwnedElementListEditorAND();
            imglsMain = new System.Windows.Forms.ImageList(components);
            tapPropositions = new System.Windows.Forms.TabPage();
            eledPropositions = new OwnedElementListEditorAND();
            tabRelated.SuspendLayout();
            tapLocutions.SuspendLayout();
            tapPropositions.SuspendLayout();
            SuspendLayout();
            // 
            // txName
            // 
            txName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txName.Location = new System.Drawing.Point(100, 57);
            txName.Name = "txName";
            txName.Size = new System.Drawing.Size(921, 23);
            txName.TabIndex = 5;
            txName.Validating += txName_Validating;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 60);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(42, 15);
            label3.TabIndex = 4;
            label3.Text = "&Name:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(3, 118);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(70, 15);
            label5.TabIndex = 8;
            label5.Text = "&Description:";
            // 
            // txDescription
            // 
            txDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txDescription.Location = new System.Drawing.Point(100, 115);
            txDescription.Multiline = true;
            txDescription.Name = "txDescription";
            txDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txDescription.Size = new System.Drawing.Size(921, 69);
            txDescription.TabIndex = 9;
            txDescription.Validating += txDescription_Validating;
            // 
            // lkcxedLinkedContext
            // 
            lkcxedLinkedContext.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lkcxedLinkedContext.EnableAgents = LinkedContextElementEditor.EnableMode.Multiple;
            lkcxedLinkedContext.EnablePositions = LinkedContextElementEditor.EnableMode.None;
            lkcxedLinkedContext.EnableThemes = LinkedContextElementEditor.EnableMode.None;
            lkcxedLinkedContext.Location = new System.Drawing.Point(100, 86);
            lkcxedLinkedContext.Name = "lkcxedLinkedContext";
            lkcxedLinkedContext.Size = new System.Drawing.Size(921, 23);
            lkcxedLinkedContext.TabIndex = 7;
            lkcxedLinkedContext.Validating += lkcxedLinkedContext_Validating;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(3, 89);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(88, 15);
            label7.TabIndex = 6;
            label7.Text = "&Linked context:";
            // 
            // tabRelated
            // 
            tabRelated.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabRelated.Controls.Add(tapLocutions);
            tabRelated.Controls.Add(tapPropositions);
            tabRelated.Location = new System.Drawing.Point(3, 200);
            tabRelated.Name = "tabRelated";
            tabRelated.SelectedIndex = 0;
            tabRelated.Size = new System.Drawing.Size(1018, 565);
            tabRelated.TabIndex = 10;
            // 
            // tapLocutions
            // 
            tapLocutions.Controls.Add(eledLocutions);
            tapLocutions.Location = new System.Drawing.Point(4, 24);
            tapLocutions.Name = "tapLocutions";
            tapLocutions.Padding = new System.Windows.Forms.Padding(3);
            tapLocutions.Size = new System.Drawing.Size(1010, 537);
            tapLocutions.TabIndex = 0;
            tapLocutions.Text = "Locutions";
            tapLocutions.UseVisualStyleBackColor = true;
            // 
            // eledLocutions
            // 
            eledLocutions.Dock = System.Windows.Forms.DockStyle.Fill;
            eledLocutions.ImageList = imglsMain;
            eledLocutions.Location = new System.Drawing.Point(3, 3);
            eledLocutions.Name = "eledLocutions";
            eledLocutions.Size = new System.Drawing.Size(1004, 531);
            eledLocutions.TabIndex = 0;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tapPropositions
            // 
            tapPropositions.Controls.Add(eledPropositions);
            tapPropositions.Location = new System.Drawing.Point(4, 24);
            tapPropositions.Name = "tapPropositions";
            tapPropositions.Padding = new System.Windows.Forms.Padding(3);
            tapPropositions.Size = new System.Drawing.Size(1010, 537);
            tapPropositions.TabIndex = 1;
            tapPropositions.Text = "Propositions";
            tapPropositions.UseVisualStyleBackColor = true;
            // 
            // eledPropositions
            // 
            eledPropositions.Dock = System.Windows.Forms.DockStyle.Fill;
            eledPropositions.ImageList = imglsMain;
            eledPropositions.Location = new System.Drawing.Point(3, 3);
            eledPropositions.Name = "eledPropositions";
            eledPropositions.Size = new System.Drawing.Size(1004, 531);
            eledPropositions.TabIndex = 0;
            // 
            // PageSpeakerProperties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tabRelated);
            Controls.Add(lkcxedLinkedContext);
            Controls.Add(label7);
            Controls.Add(label5);
            Controls.Add(txDescription);
            Controls.Add(txName);
            Controls.Add(label3);
            Name = "PageSpeakerProperties";
            Controls.SetChildIndex(txKey, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(txName, 0);
            Controls.SetChildIndex(txDescription, 0);
            Controls.SetChildIndex(label5, 0);
            Controls.SetChildIndex(label7, 0);
            Controls.SetChildIndex(lkcxedLinkedContext, 0);
            Controls.SetChildIndex(tabRelated, 0);
            tabRelated.ResumeLayout(false);
            tapLocutions.ResumeLayout(false);
            tapPropositions.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
