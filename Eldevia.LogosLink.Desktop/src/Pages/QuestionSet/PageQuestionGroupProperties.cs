/*
 * Shows and edits one question group of a loaded question set: its parent, code, name and
 * description, and lists of its questions and sub-groups. SetUp binds the page to the group and
 * configures the parent picker, both list editors and their toolbar buttons. Only after that may
 * ShowData and the handlers run, since all of them read QuestionGroup. Field edits go back through
 * the Validating handlers into UiUtils.SetProperty, while adds, deletes and moves call the loaded
 * set's window or the element itself. After a question add, delete or move, or a group move, the
 * handler reloads the controls with ShowData, raises an element-changed event and marks the loaded
 * set dirty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataTypes;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Properties;

namespace Eldevia.LogosLink.Desktop.Pages.QuestionSet
{
    /// <summary>
    ///     This class represents a page that shows properties of a question group.
    /// </summary>
    internal class PageQuestionGroupProperties : PageQuestionSetElementProperties
    {
        /// <summary>
        /// Wraps imglsMain, so it can only be built in the constructor after InitializeComponent
        /// has created that list. ProcessDpiScaling scales the images through this wrapper.
        /// </summary>
        private readonly BetterImageList m_bimglsMain;
        /// <summary>
        /// Owns imglsMain, which InitializeComponent creates with this container, so disposing it
        /// in Dispose also frees the image list.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Its Validating handler writes the chosen element to the group's ParentQuestionGroup, and
        /// ShowData writes the current parent back into it.
        /// </summary>
        private Desktop.Controls.ElementPickerNav epknParentQuestionGroup;
        private Label label5;
        private TextBox txDescription;
        private TextBox txName;
        private Label label3;
        private Label label4;
        private ImageList imglsMain;
        private TabControl tabRelated;
        private TabPage tapSubGroups;
        private TabPage tapQuestions;
        /// <summary>
        /// Lists QuestionGroup.Questions; its add, delete and move actions all come from buttons
        /// added in SetUp.
        /// </summary>
        private Desktop.Controls.OwnedElementListEditor eledQuestions;
        /// <summary>
        /// Lists QuestionGroup.SubGroups and gets its add and delete callbacks from SetUp.
        /// </summary>
        private Desktop.Controls.OwnedElementListEditorAND eledSubGroups;
        private Label label6;
        /// <summary>
        /// The only code box the user edits; txFullCode is read-only and is refreshed through
        /// ShowData.
        /// </summary>
        private TextBox txCode;
        private TextBox txFullCode;
        private Label label7;
        /// <summary>
        /// Holds the separator and the two buttons that move the page's own group; the constructor
        /// merges it into the page's toolbar.
        /// </summary>
        private ToolStrip tsMain3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbuMoveUp;
        private ToolStripButton tsbuMoveDown;

        /// <summary>
        /// InitializeComponent must come first, because every event subscription and the image list
        /// wrapper below use controls it creates.
        /// </summary>
        public PageQuestionGroupProperties()
        {
            InitializeComponent();
            
            FocusOnShown = txName;
            
            // Navigation from the picker and both lists is forwarded with this page's Panel.
            epknParentQuestionGroup.NavRequested += (_, e) =>
                {
                    RaiseNavRequested(e.Element, Panel);
                };
            
            eledSubGroups.NavRequested += (_, e) =>
                {
                    RaiseNavRequested(e.Element, Panel);
                };
            // The change level reported by the list is passed on unchanged.
            eledSubGroups.ElementChanged += (_, e) =>
                {
                    RaiseElementChanged(e.Level);
                };
            
            eledQuestions.NavRequested += (_, e) =>
                {
                    RaiseNavRequested(e.Element, Panel);
                };
            eledQuestions.ElementChanged += (_, e) =>
                {
                    RaiseElementChanged(e.Level);
                };

            // By this point tsMain3 already holds its separator and both move buttons from
            // InitializeComponent.
            MergeToolStrip(tsMain3);

            // Both list editors use imglsMain, so icons loaded through this wrapper and the
            // scaling in ProcessDpiScaling apply to both lists.
            m_bimglsMain = new(imglsMain);
            UiUtils.LoadImageList_QuestionSet(m_bimglsMain);
            UiUtils.SetPrincipalTextColour(txName);
        }
        
        /// <summary>
        /// Binds the page to one group of the loaded set and configures the picker, both list
        /// editors and their columns. The call to base.SetUp comes last, after this page's own
        /// controls are ready.
        /// </summary>
        internal void SetUp(LoadedQuestionSet lqst, QuestionGroup qug)
        {
            // The parent picker below offers every group except this one and its descendants, so
            // picking a parent cannot make a group its own ancestor. That filter and the list
            // callbacks all read QuestionGroup, which is why it is assigned first.
            QuestionGroup = qug;
            
            // Parent group.
            epknParentQuestionGroup.ItemPicker.SetUp(lqst, true, (from QuestionGroup qugFilter
                in lqst.QuestionSet.QuestionGroups
                                                                where qugFilter != QuestionGroup
                                                                      && qugFilter.IsDescendantOf(QuestionGroup)
                                                                      == false
                                                                select qugFilter));
            
            // Setup list of sub-groups in the question group
            eledSubGroups.SetUp(lqst, () => QuestionGroup.SubGroups, AddNewSubGroup, RaiseDeleteElementsRequested);
            // The sub-group toolbar gets a separator and two move buttons, both enabled only for a
            // single selection.
            eledSubGroups.AddToolStripSeparator(3);
            // Both move buttons need exactly one selected sub-group, matching the single-element
            // read in MoveQuestionGroupUp and MoveQuestionGroupDown.
            eledSubGroups.AddToolStripButton(4, Resources.MoveUp, "Move the selected question group up", true,
                                               () => eledSubGroups.GetSelectedElements<QuestionGroup>().Count() == 1,
                                               MoveQuestionGroupUp);
            eledSubGroups.AddToolStripButton(5, Resources.MoveDown, "Move the selected question group down", true,
                                               () => eledSubGroups.GetSelectedElements<QuestionGroup>().Count() == 1,
                                               MoveQuestionGroupDown);
            // Only the Key column passes a second selector, returning Id; the other columns pass
            // null there.
            eledSubGroups.AddColumn<QuestionGroup>("Key", UiUtils.ColumnWidth_Key, qugSub => qugSub.Key, qugSub => qugSub.Id);
            eledSubGroups.AddColumn<QuestionGroup>("Identifier", UiUtils.ColumnWidth_Identifier, qugSub => qugSub.Identifier, null);
            // Shows FullCode, the same value ShowData puts in txFullCode, not the editable Code.
            eledSubGroups.AddColumn<QuestionGroup>("Code", UiUtils.ColumnWidth_Code, qugSub => qugSub.FullCode, null);
            eledSubGroups.AddColumn<QuestionGroup>("Name", UiUtils.ColumnWidth_Name, qugSub => qugSub.Name, null, true);
            
            // Setup list of questions in the question group
            eledQuestions.SetUp(lqst, () => QuestionGroup.Questions);
            // The question list is set up without add or delete callbacks, so those actions come
            // only from the buttons added here and their own handlers.
            eledQuestions.AddToolStripButton(0, Resources.TextQuestion_New, "Add a new text question", true,
                                               null, AddNewTextQuestion);
            eledQuestions.AddToolStripButton(1, Resources.ItemisedQuestion_New, "Add a new itemised question", true,
                                               null, AddNewItemisedQuestion);
            eledQuestions.AddToolStripButton(2, Resources.OptionListQuestion_New, "Add a new option list question", true,
                                               null, AddNewOptionListQuestion);
            eledQuestions.AddToolStripButton(3, Resources.AgentQuestion_New, "Add a new agent question", true,
                                               null, AddNewAgentQuestion);
            eledQuestions.AddToolStripSeparator(4);
            // Delete is enabled for one or more selected questions, while the move buttons below
            // need exactly one.
            eledQuestions.AddToolStripButton(6, Resources.Delete, "Delete the selected questions", true,
                                               () => eledQuestions.GetSelectedElements<Question>().Any(),
                                               DeleteQuestions);
            eledQuestions.AddToolStripSeparator(6);
            eledQuestions.AddToolStripButton(8, Resources.MoveUp, "Move the selected question up", true,
                                               () => eledQuestions.GetSelectedElements<Question>().Count() == 1,
                                               MoveQuestionUp);
            eledQuestions.AddToolStripButton(9, Resources.MoveDown, "Move the selected question down", true,
                                               () => eledQuestions.GetSelectedElements<Question>().Count() == 1,
                                               MoveQuestionDown);
            eledQuestions.AddColumn<Question>("Key", UiUtils.ColumnWidth_Key, qu => qu.Key, qu => qu.Id);
            eledQuestions.AddColumn<Question>("Identifier", UiUtils.ColumnWidth_Identifier, qu => qu.Identifier, null);
            eledQuestions.AddColumn<Question>("Code", UiUtils.ColumnWidth_Code, qu => qu.FullCode, null);
            // The Kind text is the SingularFull name that UiUtils.QuestionSetElementTypeToDisplay
            // returns for the question's type.
            eledQuestions.AddColumn<Question>("Kind", UiUtils.ColumnWidth_Kind, qu => UiUtils.QuestionSetElementTypeToDisplay(qu).SingularFull, null);
            // Wording is the one column given a literal width of 150 instead of a UiUtils width
            // constant.
            eledQuestions.AddColumn<Question>("Wording", 150, qu => qu.Wording, null, true);
            
            // Standard stuff from this level
            base.SetUp(lqst, qug);
        }
        
        /// <summary>
        /// Set in SetUp. ShowData and every handler dereference it, so SetUp must run before the
        /// page is shown or used.
        /// </summary>
        internal QuestionGroup QuestionGroup { get; private set; } = null!;

        /// <summary>
        /// The base class scales first, then the shared image list that both list editors draw
        /// their icons from.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);
            
            dpisc.ScaleImageList(m_bimglsMain);
        }

        protected internal override void RefreshSettings()
        {
            base.RefreshSettings();

            // Reapplied here so a change of settings also recolours the name box, not only
            // construction.
            UiUtils.SetPrincipalTextColour(txName);
        }

        /// <summary>
        /// Gives the base class the current group as the element this page edits.
        /// </summary>
        protected internal override QuestionSetElement? QuestionSetElement => QuestionGroup;
        
        /// <summary>
        /// Reloads every control from QuestionGroup. The handlers call it after a successful change
        /// so that FullCode and both lists show the new state.
        /// </summary>
        protected internal override void ShowData()
        {
            epknParentQuestionGroup.SelectedElement = QuestionGroup.ParentQuestionGroup;
            txCode.Text = QuestionGroup.Code;
            txFullCode.Text = QuestionGroup.FullCode;
            txName.Text = QuestionGroup.Name;
            txDescription.Text = QuestionGroup.Description;
            // QUESTIONS
            eledSubGroups.ShowData();
            eledQuestions.ShowData();
            // Base
            // Do this last since it could add stuff back in.
            base.ShowData();
        }
        
        /// <summary>
        /// Returns the inserted group, or null when none was inserted, to the sub-group editor that
        /// called it.
        /// </summary>
        private QuestionGroup? AddNewSubGroup()
        {
            // This is handed to the sub-group list editor as its add callback. Unlike the question
            // adds below, it does no reload and sets no dirty flag itself.
            return m_lqst.QuestionSetWindow.DoInsertNewQuestionGroup(QuestionGroup);
        }
        
        /// <summary>
        /// All four question adds follow this pattern: insert into QuestionGroup through the
        /// question set window, then reload, raise an All-level change and set IsDirty.
        /// </summary>
        private void AddNewTextQuestion()
        {
            // A null result means no question was inserted; returning here leaves the page and the
            // dirty flag untouched.
            if(m_lqst.QuestionSetWindow.DoInsertNewTextQuestion(QuestionGroup) == null)
                return;
            
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }

        /// <summary>
        /// Same steps as AddNewTextQuestion, for an itemised question.
        /// </summary>
        private void AddNewItemisedQuestion()
        {
            if(m_lqst.QuestionSetWindow.DoInsertNewItemisedQuestion(QuestionGroup) == null)
                return;

            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }
        
        /// <summary>
        /// Same steps as AddNewTextQuestion, for an option list question.
        /// </summary>
        private void AddNewOptionListQuestion()
        {
            if(m_lqst.QuestionSetWindow.DoInsertNewOptionListQuestion(QuestionGroup) == null)
                return;

            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }
        
        /// <summary>
        /// Same steps as AddNewTextQuestion, for an agent question.
        /// </summary>
        private void AddNewAgentQuestion()
        {
            if(m_lqst.QuestionSetWindow.DoInsertNewAgentQuestion(QuestionGroup) == null)
                return;

            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }
        
        /// <summary>
        /// Unlike the add and move handlers, this has no early return. The reload, the change event
        /// and IsDirty follow the delete request in every case.
        /// </summary>
        private void DeleteQuestions()
        {
            // The selection is read before ShowData reloads the list it comes from.
            IEnumerable<Question> apq = eledQuestions.GetSelectedElements<Question>();
            // The selected questions are passed on through the page's delete request, not removed
            // here.
            RaiseDeleteElementsRequested(apq);
            
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }

        private void MoveQuestionUp()
        {
            // The Move buttons are enabled only when exactly one question is selected, which is
            // what the null-forgiving read relies on.
            Question qu = eledQuestions.GetSelectedElement<Question>()!;
            
            // A failed move is shown to the user and returns before the reload and IsDirty, so the
            // dataset is not marked modified.
            try
            {
                qu.MoveUp();
            }
            catch(Exception ex)
            {
                CommonDialogs.ShowDlgException("Move Question Up", "The question could not be moved up.", ex);
                return;
            }
            
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }

        /// <summary>
        /// Mirrors MoveQuestionUp. A thrown exception is shown in a dialog and leaves the page
        /// unreloaded and IsDirty unchanged.
        /// </summary>
        private void MoveQuestionDown()
        {
            Question qu = eledQuestions.GetSelectedElement<Question>()!;
            
            try
            {
                qu.MoveDown();
            }
            catch(Exception ex)
            {
                CommonDialogs.ShowDlgException("Move Question Down", "The question could not be moved down.", ex);
                return;
            }
            
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }

        /// <summary>
        /// Moves the single sub-group selected in the sub-group list. tsbuMoveUp_Click instead
        /// moves the group this page shows.
        /// </summary>
        private void MoveQuestionGroupUp()
        {
            QuestionGroup qug = eledSubGroups.GetSelectedElement<QuestionGroup>()!;
            
            try
            {
                qug.MoveUp();
            }
            catch(Exception ex)
            {
                CommonDialogs.ShowDlgException("Move Question Group Up", "The question group could not be moved up.", ex);
                return;
            }
            
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }

        /// <summary>
        /// Mirrors MoveQuestionGroupUp, moving the selected sub-group down.
        /// </summary>
        private void MoveQuestionGroupDown()
        {
            QuestionGroup qug = eledSubGroups.GetSelectedElement<QuestionGroup>()!;
            
            try
            {
                qug.MoveDown();
            }
            catch(Exception ex)
            {
                CommonDialogs.ShowDlgException("Move Question Group Down", "The question group could not be moved down.", ex);
                return;
            }
            
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_lqst.IsDirty = true;
        }
        
        /// <summary>
        /// Here IsDirty is set before the reload and the change event, the reverse of the order in
        /// the list handlers. A thrown exception returns before any of the three.
        /// </summary>
        private void tsbuMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                // This moves the page's own group among its siblings, not a selected sub-group.
                QuestionGroup.MoveUp();
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Move Up", "The question group could not be moved up.", ex);
                return;
            }
            
            m_lqst.IsDirty = true;
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        }
        
        /// <summary>
        /// Mirrors tsbuMoveUp_Click, moving the page's own group down among its siblings.
        /// </summary>
        private void tsbuMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                QuestionGroup.MoveDown();
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException("Move Down", "The question group could not be moved down.", ex);
                return;
            }
            
            m_lqst.IsDirty = true;
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
        }

        /// <summary>
        /// A parent change is reported at the All level, as a code change is, while a name change
        /// uses Element.
        /// </summary>
        private void epknParentQuestionGroup_Validating(object sender, CancelEventArgs e)
        {
            // SetProperty returns false when the value is rejected. Cancelling Validating then
            // keeps focus on the picker until the choice is changed.
            e.Cancel = UiUtils.SetProperty(QuestionGroup, "ParentQuestionGroup",
                                           epknParentQuestionGroup.SelectedElement, "Parent",
                                           epknParentQuestionGroup, m_lqst, RaiseElementChanged,
                                           ElementChangeEventArgs.ChangeUpdateLevel.All)
                           == false;
        }

        /// <summary>
        /// InitializeComponent wires this handler to both txCode and txFullCode. It ignores the
        /// sender, so it always writes txCode.Text to Code.
        /// </summary>
        private void txCode_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = UiUtils.SetProperty(QuestionGroup, "Code",
                                           txCode.Text,
                                           "Code",
                                           txCode, m_lqst, RaiseElementChanged,
                                           ElementChangeEventArgs.ChangeUpdateLevel.All)
                           == false;
            // The reload runs only for an accepted code, so that txFullCode, which is never edited
            // here, shows the group's new FullCode. A rejected code skips it, because ShowData
            // would overwrite the text the user still has to correct.
            if(e.Cancel == false)
                ShowData();
        }

        /// <summary>
        /// A name change is reported only at the Element level, and there is no reload, because no
        /// other control on the page shows the name.
        /// </summary>
        private void txName_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = UiUtils.SetProperty(QuestionGroup, "Name",
                                           txName.Text,
                                           "Name",
                                           txName, m_lqst, RaiseElementChanged,
                                           ElementChangeEventArgs.ChangeUpdateLevel.Element)
                           == false;
        }

        private void txDescription_Validating(object sender, CancelEventArgs e)
        {
            // No change callback is passed, so a description edit raises no element-changed event
            // from this page.
            e.Cancel = UiUtils.SetProperty(QuestionGroup, "Description",
                                           txDescription.Text,
                                           "Description",
                                           txDescription, m_lqst, null)
                           == false;
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // With disposing true, the components container is disposed, taking imglsMain with it,
            // before the base class disposes.
            if(disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the Validating and Click handlers. Each
        /// SetChildIndex call moves one control to index 0, so tsMain3, moved last, ends up first
        /// in the Controls collection. txKey belongs to the base class.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            epknParentQuestionGroup = new Controls.ElementPickerNav();
            label5 = new Label();
            txDescription = new TextBox();
            txName = new TextBox();
            label3 = new Label();
            label4 = new Label();
            imglsMain = new ImageList(components);
            tabRelated = new TabControl();
            tapQuestions = new TabPage();
            eledQuestions = new Controls.OwnedElementListEditor();
            tapSubGroups = new TabPage();
            eledSubGroups = new Controls.OwnedElementListEditorAND();
            label6 = new Label();
            txCode = new TextBox();
            txFullCode = new TextBox();
            label7 = new Label();
            tsMain3 = new ToolStrip();
            toolStripSeparator1 = new ToolStripSeparator();
            tsbuMoveUp = new ToolStripButton();
            tsbuMoveDown = new ToolStripButton();
            tabRelated.SuspendLayout();
            tapQuestions.SuspendLayout();
            tapSubGroups.SuspendLayout();
            tsMain3.SuspendLayout();
            SuspendLayout();
            // 
            // epknParentQuestionGroup
            // 
            epknParentQuestionGroup.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            epknParentQuestionGroup.Location = new Point(100, 86);
            epknParentQuestionGroup.Name = "epknParentQuestionGroup";
            epknParentQuestionGroup.Size = new Size(921, 23);
            epknParentQuestionGroup.TabIndex = 7;
            epknParentQuestionGroup.Validating += epknParentQuestionGroup_Validating;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(3, 176);
            label5.Name = "label5";
            label5.Size = new Size(70, 15);
            label5.TabIndex = 14;
            label5.Text = "&Description:";
            // 
            // txDescription
            // 
            txDescription.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            txDescription.Location = new Point(100, 173);
            txDescription.Multiline = true;
            txDescription.Name = "txDescription";
            txDescription.ScrollBars = ScrollBars.Vertical;
            txDescription.Size = new Size(921, 69);
            txDescription.TabIndex = 15;
            txDescription.Validating += txDescription_Validating;
            // 
            // txName
            // 
            txName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            txName.Location = new Point(100, 144);
            txName.Name = "txName";
            txName.Size = new Size(921, 23);
            txName.TabIndex = 13;
            txName.Validating += txName_Validating;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(3, 147);
            label3.Name = "label3";
            label3.Size = new Size(42, 15);
            label3.TabIndex = 12;
            label3.Text = "&Name:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(3, 89);
            label4.Name = "label4";
            label4.Size = new Size(79, 15);
            label4.TabIndex = 6;
            label4.Text = "&Parent group:";
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new Size(16, 16);
            imglsMain.TransparentColor = Color.Transparent;
            // 
            // tabRelated
            // 
            tabRelated.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            tabRelated.Controls.Add(tapQuestions);
            tabRelated.Controls.Add(tapSubGroups);
            tabRelated.Location = new Point(3, 258);
            tabRelated.MinimumSize = new Size(0, 150);
            tabRelated.Name = "tabRelated";
            tabRelated.SelectedIndex = 0;
            tabRelated.Size = new Size(1018, 507);
            tabRelated.TabIndex = 16;
            // 
            // tapQuestions
            // 
            tapQuestions.Controls.Add(eledQuestions);
            tapQuestions.Location = new Point(4, 24);
            tapQuestions.Name = "tapQuestions";
            tapQuestions.Padding = new Padding(3);
            tapQuestions.Size = new Size(1010, 479);
            tapQuestions.TabIndex = 1;
            tapQuestions.Text = "Questions";
            tapQuestions.UseVisualStyleBackColor = true;
            // 
            // eledQuestions
            // 
            eledQuestions.AutoWidthColumn = null;
            eledQuestions.Dock = DockStyle.Fill;
            eledQuestions.ImageList = imglsMain;
            eledQuestions.Location = new Point(3, 3);
            eledQuestions.Name = "eledQuestions";
            eledQuestions.Size = new Size(1004, 473);
            eledQuestions.TabIndex = 0;
            // 
            // tapSubGroups
            // 
            tapSubGroups.Controls.Add(eledSubGroups);
            tapSubGroups.Location = new Point(4, 24);
            tapSubGroups.Name = "tapSubGroups";
            tapSubGroups.Padding = new Padding(3);
            tapSubGroups.Size = new Size(1010, 479);
            tapSubGroups.TabIndex = 0;
            tapSubGroups.Text = "Sub-Groups";
            tapSubGroups.UseVisualStyleBackColor = true;
            // 
            // eledSubGroups
            // 
            eledSubGroups.AutoWidthColumn = null;
            eledSubGroups.Dock = DockStyle.Fill;
            eledSubGroups.ImageList = imglsMain;
            eledSubGroups.Location = new Point(3, 3);
            eledSubGroups.Name = "eledSubGroups";
            eledSubGroups.Size = new Size(1004, 473);
            eledSubGroups.TabIndex = 0;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(3, 118);
            label6.Name = "label6";
            label6.Size = new Size(38, 15);
            label6.TabIndex = 8;
            label6.Text = "&Code:";
            // 
            // txCode
            // 
            txCode.Location = new Point(100, 115);
            txCode.Name = "txCode";
            txCode.Size = new Size(50, 23);
            txCode.TabIndex = 9;
            txCode.Validating += txCode_Validating;
            // 
            // txFullCode
            // 
            txFullCode.Location = new Point(230, 115);
            txFullCode.Name = "txFullCode";
            txFullCode.ReadOnly = true;
            txFullCode.Size = new Size(100, 23);
            txFullCode.TabIndex = 11;
            txFullCode.Validating += txCode_Validating;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(166, 118);
            label7.Name = "label7";
            label7.Size = new Size(58, 15);
            label7.TabIndex = 10;
            label7.Text = "&Full code:";
            // 
            // tsMain3
            // 
            tsMain3.GripStyle = ToolStripGripStyle.Hidden;
            tsMain3.Items.AddRange(new ToolStripItem[] { toolStripSeparator1, tsbuMoveUp, tsbuMoveDown });
            tsMain3.Location = new Point(0, 50);
            tsMain3.Name = "tsMain3";
            tsMain3.Size = new Size(1024, 25);
            tsMain3.TabIndex = 17;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // tsbuMoveUp
            // 
            tsbuMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuMoveUp.Image = Resources.MoveUp;
            tsbuMoveUp.ImageTransparentColor = Color.Magenta;
            tsbuMoveUp.Name = "tsbuMoveUp";
            tsbuMoveUp.Size = new Size(23, 22);
            tsbuMoveUp.ToolTipText = "Move this question group up";
            tsbuMoveUp.Click += tsbuMoveUp_Click;
            // 
            // tsbuMoveDown
            // 
            tsbuMoveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuMoveDown.Image = Resources.MoveDown;
            tsbuMoveDown.ImageTransparentColor = Color.Magenta;
            tsbuMoveDown.Name = "tsbuMoveDown";
            tsbuMoveDown.Size = new Size(23, 22);
            tsbuMoveDown.ToolTipText = "Move this question group down";
            tsbuMoveDown.Click += tsbuMoveDown_Click;
            // 
            // PageQuestionGroupProperties
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tsMain3);
            Controls.Add(tabRelated);
            Controls.Add(epknParentQuestionGroup);
            Controls.Add(label5);
            Controls.Add(txDescription);
            Controls.Add(txFullCode);
            Controls.Add(txCode);
            Controls.Add(label7);
            Controls.Add(label6);
            Controls.Add(txName);
            Controls.Add(label3);
            Controls.Add(label4);
            Name = "PageQuestionGroupProperties";
            Controls.SetChildIndex(this.txKey, 0);
            Controls.SetChildIndex(this.label4, 0);
            Controls.SetChildIndex(this.label3, 0);
            Controls.SetChildIndex(this.txName, 0);
            Controls.SetChildIndex(this.label6, 0);
            Controls.SetChildIndex(this.label7, 0);
            Controls.SetChildIndex(this.txCode, 0);
            Controls.SetChildIndex(this.txFullCode, 0);
            Controls.SetChildIndex(this.txDescription, 0);
            Controls.SetChildIndex(this.label5, 0);
            Controls.SetChildIndex(this.epknParentQuestionGroup, 0);
            Controls.SetChildIndex(this.tabRelated, 0);
            Controls.SetChildIndex(this.tsMain3, 0);
            tabRelated.ResumeLayout(false);
            tapQuestions.ResumeLayout(false);
            tapSubGroups.ResumeLayout(false);
            tsMain3.ResumeLayout(false);
            tsMain3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
