/*
 * A property page of one class, with its own values, three list views and a set of toolbar
 * buttons. The constructor declares rows and lists whose getters read m_cl. It also registers two
 * show actions with AddShowAction: ShowLists and the lambda that enables the buttons. The context
 * menus and the buttons never change the model here. Instead they raise request events carrying
 * this class and the chosen element, and the host carries them out. Double-clicking a list item
 * raises the navigation event for that element's kind, and every command is disabled while the
 * model is sealed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Property page of a class: its own values, its generalizations and specialization, and its
    /// features. The commands that change the structure are requests that the host window
    /// carries out.
    /// </summary>
    internal class UctlEditClass : UctlEditPageBase
    {
        private Class m_cl;
        private ListView lvGeneralizations;
        private ListView lvSpecializedClasses;
        private ListView lvFeatures;

        internal UctlEditClass()
        {
            AddReadOnly("Full name:", () => m_cl.FullyQualifiedName);
            AddMultiText("&Name:", "NameML");
            AddLink("Package:", () => m_cl.Package, me => Navigate(NavigateToPackage, me));
            AddCheck("&Abstract", "IsAbstract");
            AddCheck("&Subjective aspect", "IsSubjectiveAspect");
            AddCheck("&Temporal aspect", "IsTemporalAspect");
            AddMultiText("&Definition:", "DefinitionML", 40);
            AddMultiText("&Comments:", "CommentsML", 40);
            // This shows an empty text when the class has no specialization.
            AddReadOnly("Discriminant:", () => m_cl.Specialization?.Discriminant ?? string.Empty);

            // Each item's Tag holds the generalized class, not the generalization object, so Make
            // Dominant passes a class.
            lvGeneralizations = AddList("Generalized classes (right-click to make one dominant):", 60, "Class", "Dominant");
            lvGeneralizations.ContextMenuStrip = MakeMenu(lvGeneralizations,
                ("Make Dominant", me => RaiseRequest(RequestMakeDominantGeneralization, m_cl, me)));
            lvSpecializedClasses = AddList("Specialized classes:", 60, "Class");
            lvSpecializedClasses.ContextMenuStrip = MakeMenu(lvSpecializedClasses,
                ("Remove from Specialization", me => RaiseRequest(RequestRemoveSpecializedClass, m_cl, me)));
            lvFeatures = AddList("Features (right-click for commands):", 140, "Feature", "Kind", "Declaration", "Owner");
            // For a semi-association, Copy and Move pass its whole association, because the
            // association events target an association. Redefine passes the semi-association
            // itself.
            lvFeatures.ContextMenuStrip = MakeMenu(lvFeatures,
                ("Copy", me => RaiseRequest(CopyRequestFor(me), m_cl, me is SemiAssociation saso ? saso.Association : me)),
                ("Move", me => RaiseRequest(MoveRequestFor(me), m_cl, me is SemiAssociation saso ? saso.Association : me)),
                ("Implement as Attribute", me => { if (me is Property) RaiseRequest(RequestImplementPropertyAsAttribute, m_cl, me); }),
                ("Implement as Association", me => { if (me is Property) RaiseRequest(RequestImplementPropertyAsAssociation, m_cl, me); }),
                ("Redefine", me => RaiseRequest(RedefineRequestFor(me), m_cl, me)),
                ("Delete", me => { if (RaiseRequestDelete(me)) ShowData(); }));
            AddShowAction(ShowLists);

            // The buttons are kept in an array so the show action can adjust them by index: 3 is
            // Specialize, 4 is Edit Specialization and 5 is Unspecialize. Reordering the array
            // changes which buttons the specialization rules affect.
            var tsbus = new[] {
                AddToolButton("Add Property", (s, e) => RaiseRequest(RequestAddNewProperty, m_cl)),
                AddToolButton("Add Attribute", (s, e) => RaiseRequest(RequestAddNewAttribute, m_cl)),
                AddToolButton("Add Association", (s, e) => RaiseRequest(RequestAddNewAssociation, m_cl)),
                AddToolButton("Specialize", (s, e) => RaiseRequest(RequestSpecializeClass, m_cl)),
                AddToolButton("Edit Specialization", (s, e) => RaiseRequest(RequestEditSpecialization, m_cl)),
                AddToolButton("Unspecialize", (s, e) => RaiseRequest(RequestUnSpecializeClass, m_cl)) };
            // Every button is first enabled only if the model is not sealed, and &= can then only
            // narrow that. Specialize needs no specialization, while Edit and Unspecialize need
            // one. In an unsealed model with a specialization, index 3 is disabled and indexes 4
            // and 5 are enabled.
            AddShowAction(() => {
                foreach (var tsbu in tsbus)
                    tsbu.Enabled = !Model.IsSealed;
                tsbus[3].Enabled &= m_cl.Specialization == null;
                tsbus[4].Enabled &= m_cl.Specialization != null;
                tsbus[5].Enabled &= m_cl.Specialization != null;
            });
        }

        internal void SetUp(Class cl)
        {
            m_cl = cl;
            SetUpElement(cl);
        }

        #region events

        internal event ModelPartEventHandler NavigateToPackage;
        internal event ModelPartEventHandler NavigateToClass;
        internal event ModelPartEventHandler NavigateToProperty;
        internal event ModelPartEventHandler NavigateToAttribute;
        internal event ModelPartEventHandler NavigateToSemiAssociation;

        // Target: this class.
        internal event ModelPartEventHandler RequestAddNewProperty;
        internal event ModelPartEventHandler RequestAddNewAttribute;
        internal event ModelPartEventHandler RequestAddNewAssociation;
        internal event ModelPartEventHandler RequestSpecializeClass;
        internal event ModelPartEventHandler RequestUnSpecializeClass;
        internal event ModelPartEventHandler RequestEditSpecialization;

        // Targets: this class, then the feature (an association for the association requests) or
        // the other class.
        internal event ModelPartsNEventHandler RequestCopyProperty;
        internal event ModelPartsNEventHandler RequestCopyAttribute;
        internal event ModelPartsNEventHandler RequestCopyAssociation;
        internal event ModelPartsNEventHandler RequestMoveProperty;
        internal event ModelPartsNEventHandler RequestMoveAttribute;
        internal event ModelPartsNEventHandler RequestMoveAssociation;
        internal event ModelPartsNEventHandler RequestImplementPropertyAsAttribute;
        internal event ModelPartsNEventHandler RequestImplementPropertyAsAssociation;
        internal event ModelPartsNEventHandler RequestRedefineProperty;
        internal event ModelPartsNEventHandler RequestRedefineAttribute;
        internal event ModelPartsNEventHandler RequestRedefineSemiAssociation;
        internal event ModelPartsNEventHandler RequestMakeDominantGeneralization;
        internal event ModelPartsNEventHandler RequestRemoveSpecializedClass;

        #endregion

        #region support

        /// <summary>
        /// The event is chosen by feature kind. Anything that is neither a Property nor an
        /// Attribute gets the association event.
        /// </summary>
        private ModelPartsNEventHandler CopyRequestFor(ModelElement me) =>
            me is Property ? RequestCopyProperty : me is Attribute ? RequestCopyAttribute : RequestCopyAssociation;

        private ModelPartsNEventHandler MoveRequestFor(ModelElement me) =>
            me is Property ? RequestMoveProperty : me is Attribute ? RequestMoveAttribute : RequestMoveAssociation;

        private ModelPartsNEventHandler RedefineRequestFor(ModelElement me) =>
            me is Property ? RequestRedefineProperty : me is Attribute ? RequestRedefineAttribute : RequestRedefineSemiAssociation;

        /// <summary>
        /// The label is placed at the current m_iTop, and m_iTop moves down 18 for it. The list
        /// view then advances m_iTop again by ref, and double-clicking navigates to the selected
        /// item's tagged element.
        /// </summary>
        private ListView AddList(string strLabel, int iHeight, params string[] astrColumns)
        {
            Controls.Add(new Label() { Text = strLabel, AutoSize = true, Location = new System.Drawing.Point(FormLayout.LabelLeft, m_iTop) });
            m_iTop += 18;
            var lv = FormLayout.AddListView(this, ref m_iTop, iHeight, astrColumns);
            lv.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lv.DoubleClick += (s, e) => NavigateTo(FormLayout.GetSelectedTag<ModelElement>(lv));
            return lv;
        }

        /// <summary>
        /// A context menu whose items act on the element selected in the list.
        /// </summary>
        private ContextMenuStrip MakeMenu(ListView lv, params (string Text, Action<ModelElement> Act)[] items)
        {
            var cms = new ContextMenuStrip();
            foreach (var item in items)
            {
                var act = item.Act;
                var mi = cms.Items.Add(item.Text);
                // The selection is read at click time, so the same menu serves every item, and a
                // click with nothing selected does nothing.
                mi.Click += (s, e) => {
                    var me = FormLayout.GetSelectedTag<ModelElement>(lv);
                    if (me != null)
                        act(me);
                };
            }
            // The enabled state is recomputed each time the menu opens. All items are disabled
            // when the model is sealed or nothing is selected.
            cms.Opening += (s, e) => {
                foreach (ToolStripItem mi in cms.Items)
                    mi.Enabled = !Model.IsSealed && lv.SelectedItems.Count > 0;
            };
            return cms;
        }

        /// <summary>
        /// Element types with no case here are ignored, so double-clicking them does nothing.
        /// </summary>
        private void NavigateTo(ModelElement me)
        {
            switch (me)
            {
                case Class cl: Navigate(NavigateToClass, cl); break;
                case Property prop: Navigate(NavigateToProperty, prop); break;
                case Attribute att: Navigate(NavigateToAttribute, att); break;
                case SemiAssociation saso: Navigate(NavigateToSemiAssociation, saso); break;
            }
        }

        /// <summary>
        /// Each list is cleared and refilled from m_cl, so repeated shows do not duplicate rows.
        /// </summary>
        private void ShowLists()
        {
            lvGeneralizations.Items.Clear();
            foreach (var gen in m_cl.Generalizations)
            {
                var lvi = lvGeneralizations.Items.Add(UIHelpers.GetModelElementAsFullText(gen.GeneralizedClass));
                // The dominant flag comes from comparing each generalization object with the
                // class's DominantGeneralization.
                lvi.SubItems.Add(UIHelpers.GetBoolAsText(gen == m_cl.DominantGeneralization));
                lvi.Tag = gen.GeneralizedClass;
            }
            lvSpecializedClasses.Items.Clear();
            if (m_cl.Specialization != null)
            {
                foreach (var cl in m_cl.Specialization.SpecializedClasses)
                    lvSpecializedClasses.Items.Add(UIHelpers.GetModelElementAsFullText(cl)).Tag = cl;
            }
            lvFeatures.Items.Clear();
            // Features are sorted by name, and each item's Tag keeps the feature that the menus
            // and double-click read.
            foreach (var feat in m_cl.AllFeatures.OrderBy(featEach => featEach.Name))
            {
                var lvi = lvFeatures.Items.Add(feat.Name);
                lvi.SubItems.Add(UIHelpers.GetModelElementKind(feat));
                lvi.SubItems.Add(UIHelpers.GetFeatureAsText(feat, true));
                lvi.SubItems.Add(feat.Owner.Name);
                lvi.Name = feat.Key;
                lvi.Tag = feat;
            }
        }

        #endregion
    }
}
