/*
 * Shows an EntityList with its name, its description and the questions scoped to it, and writes
 * edits back to the model. SetUp stores the list and sets up the scoped-question editor with
 * delegates: one reads the current scope, one works out which questions can still be added, and
 * two add or remove a scope and then reload the page. ShowData copies the model into the controls
 * and refreshes the editor. The Validating handlers write each field back through
 * UiUtils.SetProperty and cancel on failure. Events from the editor are raised again as this
 * page's own navigation and change events.
 */
using System.ComponentModel;

using DevExpress.XtraSplashScreen;

using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.QuestionSet
{
    /// <summary>
    /// Property page for an entity list. It edits the name and description, and which questions of
    /// the set are scoped to the list.
    /// </summary>
    internal class PageEntityListProperties: PageQuestionSetElementProperties
    {
        /// <summary>
        /// Wraps imglsMain. It is created in the constructor, filled with the question-set images
        /// and scaled in ProcessDpiScaling.
        /// </summary>
        readonly BetterImageList m_bimglsMain;

        public PageEntityListProperties()
        {
            InitializeComponent();

            // This must follow InitializeComponent, because txName is null before it runs.
            FocusOnShown = txName;

            // A navigation request from the scoped-question editor is raised again by this page
            // with its Panel attached.
            eledScopedQuestions.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);

            // Change notifications from the editor keep the level they came with when this page
            // raises them again.
            eledScopedQuestions.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

            // This wraps the designer-created imglsMain, so it must also come after
            // InitializeComponent.
            m_bimglsMain = new(imglsMain);

            UiUtils.LoadImageList_QuestionSet(m_bimglsMain);

            // The colour is applied here once and again in RefreshSettings.
            UiUtils.SetPrincipalTextColour(txName);
        }

        /// <summary>
        /// EntityList is set first because the lambdas below read it each time the editor
        /// refreshes, not just once here.
        /// </summary>
        internal void SetUp(LoadedQuestionSet lqst, EntityList enl)
        {
            EntityList = enl;

            // The available questions are all those in the set that are not already scoped here,
            // so the same question cannot be added twice.
            eledScopedQuestions.SetUp<Question>(lqst, new ItemTypeName("Scoped Question", "Scoped Questions", ""),
                () => EntityList.ScopedQuestions,
                () => m_lqst.QuestionSet.Questions.Except(EntityList.ScopedQuestions),
                qu =>
                {
                    // After the scope changes, ShowData reloads the fields and the scoped list so
                    // that the page matches the model.
                    qu.AddObjectEntityListScope(EntityList);
                    ShowData();
                },
                qu =>
                {
                    // This mirrors the add case. After the scope is removed, the
                    // available-questions delegate recomputes Except, so the question can be
                    // picked again.
                    qu.RemoveObjectEntityListScope(EntityList);
                    ShowData();
                });

            // Besides the key to display, this column is given a second selector, the question Id.
            eledScopedQuestions.AddColumn<Question>("Key", UiUtils.ColumnWidth_Key,
                qu => qu.Key, qu => qu.Id);

            eledScopedQuestions.AddColumn<Question>("Identifier", UiUtils.ColumnWidth_Identifier,
                qu => qu.Identifier);

            eledScopedQuestions.AddColumn<Question>("Code", UiUtils.ColumnWidth_Code,
                qu => qu.FullCode);

            eledScopedQuestions.AddColumn<Question>("Kind", UiUtils.ColumnWidth_Kind,
                qu => UiUtils.QuestionSetElementTypeToDisplay(qu).SingularFull);

            eledScopedQuestions.AddColumn<Question>("Wording", 150,
                qu => qu.Wording, null, true);

            // The base setup runs last, after EntityList is assigned, so the QuestionSetElement
            // override already returns the list during it.
            base.SetUp(lqst, enl);
        }

        /// <summary>
        /// Null until SetUp runs. ShowData and the Validating handlers dereference it with !, so
        /// they expect SetUp to have been called first.
        /// </summary>
        internal EntityList? EntityList { get; private set; }

        /// <summary>
        /// Gives the base page the same object that this page edits.
        /// </summary>
        protected internal override QuestionSetElement? QuestionSetElement =>
            EntityList;

        /// <summary>
        /// The base controls are scaled first, then the page's own image list.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);

            dpisc.ScaleImageList(m_bimglsMain);
        }

        /// <summary>
        /// The principal text colour is applied again because a settings refresh can change it.
        /// </summary>
        protected internal override void RefreshSettings()
        {
            base.RefreshSettings();

            UiUtils.SetPrincipalTextColour(txName);
        }

        /// <summary>
        /// This runs on first display and after every scope change made through the editor
        /// delegates.
        /// </summary>
        protected internal override void ShowData()
        {
            txName.Text = EntityList!.Name;
            txDescription.Text = EntityList.Description;

            eledScopedQuestions.ShowData();

            base.ShowData();
        }

        /// <summary>
        /// A name change raises ElementChanged at the user-interface level so that other views can
        /// update. A description change raises no such event.
        /// </summary>
        private void txName_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(EntityList!,
                "Name", txName.Text, "Name", txName, m_lqst,
                RaiseElementChanged, ElementChangeEventArgs.ChangeUpdateLevel.Element);
        }

        private void txDescription_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !UiUtils.SetProperty(EntityList!,
                "Description", txDescription.Text, "Description", txDescription, m_lqst);
        }

        /// <summary>
        /// The components container holds imglsMain, so disposing it releases the image list before
        /// the base page is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// txKey is not created here. The page only reorders it, so it must come from the base
        /// page.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txDescription = new System.Windows.Forms.TextBox();
            this.tabRelated = new System.Windows.Forms.TabControl();
            this.tapScopedQuestions = new System.Windows.Forms.TabPage();
            this.eledScopedQuestions = new Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAR();
            this.imglsMain = new System.Windows.Forms.ImageList(this.components);
            this.tabRelated.SuspendLayout();
            this.tapScopedQuestions.SuspendLayout();
            this.SuspendLayout();
            // 
            // txName
            // 
            this.txName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txName.Location = new System.Drawing.Point(100, 86);
            this.txName.Name = "txName";
            this.txName.Size = new System.Drawing.Size(921, 23);
            this.txName.TabIndex = 7;
            this.txName.Validating += new System.ComponentModel.CancelEventHandler(this.txName_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "&Name:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 15);
            this.label5.TabIndex = 8;
            this.label5.Text = "&Description:";
            // 
            // txDescription
            // 
            this.txDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.txDescription.Location = new System.Drawing.Point(100, 115);
            this.txDescription.Multiline = true;
            this.txDescription.Name = "txDescription";
            this.txDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txDescription.Size = new System.Drawing.Size(921, 69);
            this.txDescription.TabIndex = 9;
            this.txDescription.Validating += new System.ComponentModel.CancelEventHandler(this.txDescription_Validating);
            // 
            // tabRelated
            // 
            this.tabRelated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.tabRelated.Controls.Add(this.tapScopedQuestions);
            this.tabRelated.Location = new System.Drawing.Point(3, 200);
            this.tabRelated.Name = "tabRelated";
            this.tabRelated.SelectedIndex = 0;
            this.tabRelated.Size = new System.Drawing.Size(1018, 565);
            this.tabRelated.TabIndex = 10;
            // 
            // tapScopedQuestions
            // 
            this.tapScopedQuestions.Controls.Add(this.eledScopedQuestions);
            this.tapScopedQuestions.Location = new System.Drawing.Point(4, 24);
            this.tapScopedQuestions.Name = "tapScopedQuestions";
            this.tapScopedQuestions.Padding = new System.Windows.Forms.Padding(3);
            this.tapScopedQuestions.Size = new System.Drawing.Size(1010, 537);
            this.tapScopedQuestions.TabIndex = 0;
            this.tapScopedQuestions.Text = "Scoped Questions";
            this.tapScopedQuestions.UseVisualStyleBackColor = true;
            // 
            // eledScopedQuestions
            // 
            this.eledScopedQuestions.AutoWidthColumn = null;
            this.eledScopedQuestions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eledScopedQuestions.Location = new System.Drawing.Point(3, 3);
            this.eledScopedQuestions.Name = "eledScopedQuestions";
            this.eledScopedQuestions.Size = new System.Drawing.Size(1004, 531);
            this.eledScopedQuestions.TabIndex = 0;
            // 
            // imglsMain
            // 
            this.imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imglsMain.ImageSize = new System.Drawing.Size(16, 16);
            this.imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // PageEntityListProperties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabRelated);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txDescription);
            this.Controls.Add(this.txName);
            this.Controls.Add(this.label3);
            this.Name = "PageEntityListProperties";
            // 
            // (reordered)
            //
            this.Controls.SetChildIndex(this.txKey, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txName, 0);
            this.Controls.SetChildIndex(this.txDescription, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.tabRelated, 0);
            this.tabRelated.ResumeLayout(false);
            this.tapScopedQuestions.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txDescription;
        private System.Windows.Forms.TabControl tabRelated;
        private System.Windows.Forms.TabPage tapScopedQuestions;
        /// <summary>
        /// Configured in SetUp. Its columns are added there, not in the designer.
        /// </summary>
        private Eldevia.LogosLink.Desktop.Controls.OwnedElementListEditorAR eledScopedQuestions;
        /// <summary>
        /// Used only through the m_bimglsMain wrapper.
        /// </summary>
        private System.Windows.Forms.ImageList imglsMain;
    }
}
