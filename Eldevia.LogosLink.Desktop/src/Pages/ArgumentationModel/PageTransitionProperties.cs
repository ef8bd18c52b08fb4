/*
 * Shows and edits one Transition of a loaded argumentation model. SetUp stores the transition and
 * wires two list editors through lambdas that read the Transition property each time they run,
 * then hands over to the base SetUp. ShowData fills the initial locution, the type combo box and
 * both lists. New outgoing illocutionary forces are inserted through the model window, while
 * deletions are raised as requests. After either change the page reloads, reports a change at All
 * level and marks the model dirty. A type edit is committed when the combo box validates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Desktop.Controls;

namespace Eldevia.LogosLink.Desktop.Pages.ArgumentationModel
{
    /// <summary>
    /// Properties page for one Transition: shows its initial locution, edits its type, and manages
    /// its final locutions and outgoing illocutionary forces.
    /// </summary>
    internal class PageTransitionProperties: PageArgumentationModelElementProperties
    {
        /// <summary>
        /// Set in SetUp. The editor lambdas read it each time they run, so they always use the
        /// transition currently shown.
        /// </summary>
        internal Transition Transition { get; private set; }
        private readonly BetterImageList m_bimglsMain;

        /// <summary>
        /// Owns imglsMain, so disposing it also releases that image list.
        /// </summary>
        private IContainer components;
        private Label label2;
        private WizardEnumComboBox wecbType;
        private Label label3;
        private DisplayNav dnInitialLocution;
        private TabControl tabRelated;
        private TabPage tapFinalLocutions;
        private OwnedElementListEditorAR eledFinalLocutions;
        private TabPage tapOutgoingIllocutionaryForces;
        private OwnedElementListEditor eledOutgoingIllocutionaryForces;
        private ImageList imglsMain;

        public PageTransitionProperties()
        {
            InitializeComponent();

            // Navigation and change events from both list editors are passed on as this page's
            // own, with this page's Panel as the source of navigation.
            eledFinalLocutions.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
            eledFinalLocutions.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

            eledOutgoingIllocutionaryForces.NavRequested += (_, e) => RaiseNavRequested(e.Element, Panel);
            eledOutgoingIllocutionaryForces.ElementChanged += (_, e) => RaiseElementChanged(e.Level);

            // Both list editors share imglsMain, so the wrapper is kept in order to rescale that
            // one list when the DPI changes.
            m_bimglsMain = new BetterImageList(imglsMain, null);
            // The images are loaded into the shared list once, at construction, before any SetUp
            // call.
            UiUtils.LoadImageList_ArgumentationModel(m_bimglsMain);
        }

        internal void SetUp(LoadedArgumentationModel larm, Transition tra)
        {
            // Set first, because every editor lambda wired below reads this property.
            Transition = tra;

            // Only locutions after the initial locution qualify as final ones, less those already
            // chosen. For example, with the initial locution at Index 4 and 6 already final, the
            // choices are 5, 7 and onwards. m_larm is read when the lambda runs, not now.
            eledFinalLocutions.SetUp(larm, null,
                () => Transition.FinalLocutions,
                () => m_larm.ArgumentationModel.Locutions
                    .Where(loc => loc.Index > Transition.InitialLocution.Index)
                    .Except(Transition.FinalLocutions),
                Transition.AddFinalLocution,
                loc => Transition.RemoveFinalLocution(loc),
                null);

            // The final-locution editor gets three columns; Content is the only one of them marked
            // auto-width.
            eledFinalLocutions.AddColumn<Locution>("Key", UiUtils.ColumnWidth_Key, loc => loc.Key, loc => loc.Id,
                bIsAutoWidth: false);
            eledFinalLocutions.AddColumn<Locution>("Index", 75, loc => loc.Index.ToString(),
                loc => loc.Index, bIsAutoWidth: false);
            eledFinalLocutions.AddColumn<Locution>("Content", 150, loc => loc.Content,
                bIsAutoWidth: true);

            // Outgoing forces are listed from the transition's own collection; unlike final
            // locutions, no list of candidates is given here.
            eledOutgoingIllocutionaryForces.SetUp(larm, () => Transition.OutgoingIllocutionaryForces, null);
            // The four add buttons take positions 0 to 3, and each one calls its matching
            // AddNewOutgoing method.
            eledOutgoingIllocutionaryForces.AddToolStripButton(0,
                Properties.Resources.Arguing_New,
                "Add a new arguing", true, null, AddNewOutgoingArguing);
            eledOutgoingIllocutionaryForces.AddToolStripButton(1,
                Properties.Resources.Agreeing_New,
                "Add a new agreeing", true, null, AddNewOutgoingAgreeing);
            eledOutgoingIllocutionaryForces.AddToolStripButton(2,
                Properties.Resources.Disagreeing_New,
                "Add a new disagreeing", true, null, AddNewOutgoingDisagreeing);
            eledOutgoingIllocutionaryForces.AddToolStripButton(3,
                Properties.Resources.Restating_New,
                "Add a new restating", true, null, AddNewOutgoingRestating);
            eledOutgoingIllocutionaryForces.AddToolStripSeparator(4);
            // The Delete button is enabled only while at least one illocutionary force is
            // selected.
            eledOutgoingIllocutionaryForces.AddToolStripButton(6,
                Properties.Resources.Delete,
                "Delete the selected illocutionary forces", true,
                () => eledOutgoingIllocutionaryForces.GetSelectedElements<IllocutionaryForce>().Any(),
                DeleteOutgoingIllocutionaryForces);

            // Kind shows the full singular display name of each force's element type, and Target
            // shows its AbstractContent.
            eledOutgoingIllocutionaryForces.AddColumn<IllocutionaryForce>("Key", UiUtils.ColumnWidth_Key,
                ifo => ifo.Key, ifo => ifo.Id, bIsAutoWidth: false);
            eledOutgoingIllocutionaryForces.AddColumn<IllocutionaryForce>("Kind", UiUtils.ColumnWidth_Kind,
                ifo => UiUtils.ArgumentationModelElementTypeToDisplay(ifo).SingularFull,
                bIsAutoWidth: false);
            eledOutgoingIllocutionaryForces.AddColumn<IllocutionaryForce>("Target", 150,
                ifo => UiUtils.ArgumentationModelElementToDisplay(ifo.AbstractContent, false),
                bIsAutoWidth: true);

            // The type combo box is limited to TransitionType values before ShowData selects the
            // current one.
            wecbType.SetUp(BetterEnums.TransitionTypeEnum,
                Properties.Resources.DK_ar_TransitionType);

            // Called last, after both editors and the combo box are wired.
            base.SetUp(larm, tra);
        }

        /// <summary>
        /// Gives the base page the element it works on; this stays null until SetUp has stored the
        /// transition.
        /// </summary>
        protected internal override ArgumentationModelElement ArgumentationModelElement => Transition;

        /// <summary>
        /// The base scales its own parts first; the image list shared by both editors is then
        /// scaled once here.
        /// </summary>
        internal override void ProcessDpiScaling(DpiScaler dpisc)
        {
            base.ProcessDpiScaling(dpisc);
            dpisc.ScaleImageList(m_bimglsMain);
        }

        /// <summary>
        /// The initial locution and the type are shown first, then both editors, then the base
        /// fields.
        /// </summary>
        protected internal override void ShowData()
        {
            // The text comes from the loaded model's display form of the locution; a click on it
            // is handled by dnInitialLocution_NavRequested.
            dnInitialLocution.Text = m_larm.ArgumentationModelElementToDisplay(Transition.InitialLocution);
            wecbType.SelectedEnumItem = Transition.Type;

            // Each editor re-reads its elements through the lambdas given in SetUp, so new or
            // removed items show up here.
            eledFinalLocutions.ShowData();
            eledOutgoingIllocutionaryForces.ShowData();

            base.ShowData();
        }

        /// <summary>
        /// If nothing was inserted (null), the page is not refreshed and the model is not marked
        /// dirty. The same holds for the three methods below.
        /// </summary>
        private void AddNewOutgoingArguing()
        {
            var wind = m_larm.ArgumentationModelWindow;
            // The current transition is passed as the source of the new arguing.
            if (null == wind.DoInsertNewArguing(Transition, null)) return;
            // The page is reloaded first, then listeners are told at All level, and only then is
            // the model flagged dirty.
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_larm.IsDirty = true;
        }

        private void AddNewOutgoingAgreeing()
        {
            var wind = m_larm.ArgumentationModelWindow;
            // The same steps as AddNewOutgoingArguing, but for an agreeing.
            if (null == wind.DoInsertNewAgreeing(Transition, null)) return;
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_larm.IsDirty = true;
        }

        private void AddNewOutgoingDisagreeing()
        {
            var wind = m_larm.ArgumentationModelWindow;
            // The same steps as AddNewOutgoingArguing, but for a disagreeing.
            if (null == wind.DoInsertNewDisagreeing(Transition, null)) return;
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_larm.IsDirty = true;
        }

        private void AddNewOutgoingRestating()
        {
            var wind = m_larm.ArgumentationModelWindow;
            // The same steps as AddNewOutgoingArguing, but for a restating.
            if (null == wind.DoInsertNewRestating(Transition, null)) return;
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_larm.IsDirty = true;
        }

        /// <summary>
        /// Only reachable through the Delete button, so the selection here is never empty.
        /// </summary>
        private void DeleteOutgoingIllocutionaryForces()
        {
            // The selection is read before the delete request and the reload, both of which can
            // change what the list holds.
            var ifos = eledOutgoingIllocutionaryForces.GetSelectedElements<IllocutionaryForce>();
            RaiseDeleteElementsRequested(ifos);
            // Unlike the add methods, there is no null check here, so the page always reloads,
            // reports a change and marks the model dirty.
            ShowData();
            RaiseElementChanged(ElementChangeEventArgs.ChangeUpdateLevel.All);
            m_larm.IsDirty = true;
        }

        /// <summary>
        /// Like the list editors, this navigation uses the page's Panel as its source.
        /// </summary>
        private void dnInitialLocution_NavRequested(object sender, EventArgs e)
            => RaiseNavRequested(Transition.InitialLocution, Panel);

        /// <summary>
        /// If SetProperty returns false, the validation is cancelled and focus stays on the combo
        /// box. A type change is reported at Element level.
        /// </summary>
        private void wecbType_Validating(object sender, CancelEventArgs e)
            => e.Cancel = !UiUtils.SetProperty(Transition, "Type", wecbType.SelectedEnumItem,
                "Type", wecbType, m_larm, RaiseElementChanged,
                ElementChangeEventArgs.ChangeUpdateLevel.Element);

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class then releases whatever it owns.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and their layout. Each SetChildIndex call to 0 brings that control
        /// to the front, so tabRelated, moved last, ends up in front of the inherited txKey and the
        /// other fields.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label2 = new Label();
            wecbType = new WizardEnumComboBox();
            label3 = new Label();
            dnInitialLocution = new DisplayNav();
            tabRelated = new TabControl();
            tapFinalLocutions = new TabPage();
            eledFinalLocutions = new OwnedElementListEditorAR();
            imglsMain = new ImageList(components);
            tapOutgoingIllocutionaryForces = new TabPage();
            eledOutgoingIllocutionaryForces = new OwnedElementListEditor();
            tabRelated.SuspendLayout();
            tapFinalLocutions.SuspendLayout();
            tapOutgoingIllocutionaryForces.SuspendLayout();
            SuspendLayout();
            //
            // label2
            //
            label2.AutoSize = true;
            label2.Location = new Point(3, 60);
            label2.Name = "label2";
            label2.Size = new Size(86, 15);
            label2.TabIndex = 4;
            label2.Text = "&Initial locution:";
            //
            // wecbType
            //
            wecbType.Location = new Point(100, 86);
            wecbType.Name = "wecbType";
            wecbType.Size = new Size(150, 23);
            wecbType.TabIndex = 7;
            wecbType.Validating += wecbType_Validating;
            //
            // label3
            //
            label3.AutoSize = true;
            label3.Location = new Point(3, 89);
            label3.Name = "label3";
            label3.Size = new Size(35, 15);
            label3.TabIndex = 6;
            label3.Text = "&Type:";
            //
            // dnInitialLocution
            //
            dnInitialLocution.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dnInitialLocution.Location = new Point(100, 57);
            dnInitialLocution.Margin = new Padding(4, 3, 4, 3);
            dnInitialLocution.Name = "dnInitialLocution";
            dnInitialLocution.Size = new Size(920, 23);
            dnInitialLocution.TabIndex = 5;
            dnInitialLocution.NavRequested += dnInitialLocution_NavRequested;
            //
            // tabRelated
            //
            tabRelated.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabRelated.Controls.Add(tapFinalLocutions);
            tabRelated.Controls.Add(tapOutgoingIllocutionaryForces);
            tabRelated.Location = new Point(3, 115);
            tabRelated.MinimumSize = new Size(0, 150);
            tabRelated.Name = "tabRelated";
            tabRelated.SelectedIndex = 0;
            tabRelated.Size = new Size(1017, 650);
            tabRelated.TabIndex = 8;
            //
            // tapFinalLocutions
            //
            tapFinalLocutions.Controls.Add(eledFinalLocutions);
            tapFinalLocutions.Location = new Point(4, 24);
            tapFinalLocutions.Name = "tapFinalLocutions";
            tapFinalLocutions.Padding = new Padding(3);
            tapFinalLocutions.Size = new Size(1009, 622);
            tapFinalLocutions.TabIndex = 0;
            tapFinalLocutions.Text = "Final locutions";
            tapFinalLocutions.UseVisualStyleBackColor = true;
            //
            // eledFinalLocutions
            //
            eledFinalLocutions.AutoWidthColumn = null;
            eledFinalLocutions.Dock = DockStyle.Fill;
            eledFinalLocutions.ImageList = imglsMain;
            eledFinalLocutions.Location = new Point(3, 3);
            eledFinalLocutions.Name = "eledFinalLocutions";
            eledFinalLocutions.Size = new Size(1003, 616);
            eledFinalLocutions.TabIndex = 0;
            //
            // imglsMain
            //
            imglsMain.ColorDepth = ColorDepth.Depth8Bit;
            imglsMain.ImageSize = new Size(16, 16);
            imglsMain.TransparentColor = Color.Transparent;
            //
            // tapOutgoingIllocutionaryForces
            //
            tapOutgoingIllocutionaryForces.Controls.Add(eledOutgoingIllocutionaryForces);
            tapOutgoingIllocutionaryForces.Location = new Point(4, 24);
            tapOutgoingIllocutionaryForces.Name = "tapOutgoingIllocutionaryForces";
            tapOutgoingIllocutionaryForces.Padding = new Padding(3);
            tapOutgoingIllocutionaryForces.Size = new Size(1009, 622);
            tapOutgoingIllocutionaryForces.TabIndex = 1;
            tapOutgoingIllocutionaryForces.Text = "Outgoing illocutionary forces";
            tapOutgoingIllocutionaryForces.UseVisualStyleBackColor = true;
            //
            // eledOutgoingIllocutionaryForces
            //
            eledOutgoingIllocutionaryForces.AutoWidthColumn = null;
            eledOutgoingIllocutionaryForces.Dock = DockStyle.Fill;
            eledOutgoingIllocutionaryForces.ImageList = imglsMain;
            eledOutgoingIllocutionaryForces.Location = new Point(3, 3);
            eledOutgoingIllocutionaryForces.Name = "eledOutgoingIllocutionaryForces";
            eledOutgoingIllocutionaryForces.Size = new Size(1003, 616);
            eledOutgoingIllocutionaryForces.TabIndex = 0;
            //
            // PageTransitionProperties
            //
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabRelated);
            Controls.Add(dnInitialLocution);
            Controls.Add(label3);
            Controls.Add(wecbType);
            Controls.Add(label2);
            Name = "PageTransitionProperties";
            Controls.SetChildIndex(txKey, 0);
            Controls.SetChildIndex(label2, 0);
            Controls.SetChildIndex(wecbType, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(dnInitialLocution, 0);
            Controls.SetChildIndex(tabRelated, 0);
            tabRelated.ResumeLayout(false);
            tapFinalLocutions.ResumeLayout(false);
            tapOutgoingIllocutionaryForces.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
