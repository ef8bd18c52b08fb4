/*
 * Shows an instance model as a tree of its type model's classes, in one of three layouts picked
 * through InstanceModelViewOptions, and opens content tabs that list a class's objects or edit
 * objects, value sets, reference sets and the model itself. The constructor moves the items of the
 * second menu strip and toolstrip into the base window's menus and toolstrip. SetUp binds the
 * model, attaches scripting and calls LoadModel, which rebuilds the tree together with the m_metix
 * index and then reselects the element that was selected before. Menu clicks and tab requests go
 * through dialog-driven helpers that change the model, set m_bIsDirty and report any exception in
 * a dialog; the request handlers hand back the affected element through e.Return, or null or
 * nothing when the user cancels or the change fails. m_dicShownClasses pairs each listed class
 * with the wrapper that keys its object-list tab in m_dicOpenObjects, and closing or clearing tabs
 * removes those pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Eldevia.Selsaria.DataExchange;
using Eldevia.Selsaria.ModellingEngine;

using Object = Eldevia.Selsaria.ModellingEngine.Object;

namespace Eldevia.Selsaria.ModelDesigner
{
    /// <summary>
    /// Represents the window that is used to display an instance model.
    /// </summary>
    internal partial class WndInstanceModel : WndModelBase
    {
        #region Instance data members

        /// <summary>
        /// The model being shown.
        /// </summary>
        protected InstanceModel m_imo;

        /// <summary>
        /// The options currently in effect for determining what is shown
        /// and how.
        /// </summary>
        private InstanceModelViewOptions m_imovop;

        /// <summary>
        /// Keeps track of what classes have a content tab are open for the
        /// classes and what tabs show the objects for those classes.
        /// </summary>
        private Dictionary<Class, ModelElementWrapper<Class>> m_dicShownClasses;

        /// <summary>
        /// Indicates whether a double-click was registered on the
        /// tree view (this information is directly used to suppress the
        /// expansion or collapsing of a node.
        /// </summary>
        private bool m_bDoubleClickOnTreeView;

        #endregion Instance data members

        #region Construction

        /// <summary>
        /// Creates a new ‹WndInstanceModel› object, conveying options
        /// that are used by the window for displaying.
        /// </summary>
        internal WndInstanceModel()
        {
            // The moves below take items out of tsMain2, musMain2 and their drop-downs, so the
            // designer code has to create them first.
            InitializeComponent();

            // Each key is a class whose objects are listed; its value is the wrapper that keys
            // that list tab in m_dicOpenObjects. ListObjects adds both entries together, and
            // uctl_RequestPageClose and DeleteAllContentTabs remove them.
            m_dicShownClasses = new Dictionary<Class, ModelElementWrapper<Class>>();

            // Each item is taken out of miFile2 before it is added, so index 0 always holds the
            // next item and the loop ends once miFile2 is empty. The items keep
            // their designer order.
            while (miFile2.DropDownItems.Count > 0)
            {
                // Add appends, so the separator, Import Data and Export Data end up after the
                // items that miFile already holds.
                miFile.DropDownItems.Add(UIHelpers.TakeFirstItem(miFile2.DropDownItems));
            }

            // Model items go in from position 6 of miModel, and the index goes up by one per item
            // so they keep their designer order: the separator lands at 6 and Extract Type Model
            // at 7. If miModel holds fewer than 6 items, Insert throws.
            int iToolStripIndex = 6;
            while (miModel2.DropDownItems.Count > 0)
            {
                // TakeFirstItem empties miModel2 from the front, which is what lets a rising
                // insert index keep the order.
                miModel.DropDownItems.Insert(iToolStripIndex, UIHelpers.TakeFirstItem(miModel2.DropDownItems));
                iToolStripIndex++;
            }

            // View items are appended in designer order: the three show-mode items, a separator,
            // Hide Abstract, a separator and Refresh.
            while (miView2.DropDownItems.Count > 0)
            {
                miView.DropDownItems.Add(UIHelpers.TakeFirstItem(miView2.DropDownItems));
            }

            // Model element items start at position 2 of miModelElement: Add New Object at 2, the
            // separator at 3, the two qualifier lists at 4 and 5, and List Objects at 6.
            iToolStripIndex = 2;
            while (miModelElement2.DropDownItems.Count > 0)
            {
                miModelElement.DropDownItems.Insert(iToolStripIndex, UIHelpers.TakeFirstItem(miModelElement2.DropDownItems));
                iToolStripIndex++;
            }

            // The emptied second menu strip leaves the form, so that an MDI parent that merges the
            // first menu strip it finds (as Mono does) merges musMain.
            Controls.Remove(musMain2);

            // tsMain2 holds only the Add New Object button, which SetUpUI enables and disables
            // along with the matching menu item.
            UIHelpers.ExtendToolStrip(tsMain, tsMain2);

            // LoadModel reads ShowMode and HideAbstract from these options, the View menu writes
            // them, and the FormClosing handler saves them.
            m_imovop = new InstanceModelViewOptions();
        }

        /// <summary>
        /// Assigns values to certain instance fields of the object to
        /// enable the window to perform its tasks.
        /// </summary>
        /// <param name="strFilename">The name of the source file for
        /// the instance model that is going to be shown.</param>
        /// <param name="imo">An instance model to use within the window.</param>
        internal void SetUp(string strFilename, InstanceModel imo)
        {
            // m_imo has to be set before LoadModel runs, because the LoadModel_* methods and
            // SetUpUI read m_imo.TypeModel and m_imo.IsSealed.
            m_imo = imo;

            // The base SetUp gets a new child-window id from the main window, together with the
            // file name and the model.
            SetUp(UIHelpers.MainWindow.GetNextChildWindowId(), strFilename, imo);

            AttachModelToScripting();

            // LoadModel fills the tree and ends by calling SetUpUI, so the menus match the model
            // as soon as the window appears.
            LoadModel();

            // Mono does not always raise the panel's Resize when the window is first laid out, so
            // the tree is sized here and again once the window is shown.
            splMain_Panel1_Resize(this, EventArgs.Empty);
            // The resize handler matches the EventHandler signature, so the same method can serve
            // as the Shown handler.
            Shown += splMain_Panel1_Resize;

            // The window is now ready.
        }

        #endregion Construction

        #region Properties

        /// <summary>
        /// Indicates that inherited features are to be shown.
        /// </summary>
        internal override bool ShowInherited
        {
            // Returns true unconditionally, so every instance-model window reports inherited
            // features as shown.
            get { return true; }
        }

        /// <summary>
        /// Gets the instance model being shown.
        /// </summary>
        protected internal InstanceModel InstanceModel
        {
            get { return m_imo; }
        }

        /// <summary>
        /// Gets the options currently in effect for determining what
        /// is shown and how.
        /// </summary>
        internal InstanceModelViewOptions ViewOptions
        {
            get { return m_imovop; }
        }

        #endregion Properties

        #region Window management methods

        /// <summary>
        /// Picks the typed ModelElementProperties overload from the element's runtime type. Each
        /// overload wires the request handlers of its own tab type. Any other element, such as a
        /// Package or a Value, throws ArgumentOutOfRangeException, although
        /// OnModelElementProperties does handle packages.
        /// </summary>
        internal override void ShowModelElementProperties(ModelElement me)
        {
            switch (me)
            {
                case Object o:
                    ModelElementProperties(o);
                    break;

                case ValueSet vaset:
                    ModelElementProperties(vaset);
                    break;

                case ReferenceSet rfset:
                    ModelElementProperties(rfset);
                    break;

                case Class cl:
                    ModelElementProperties(cl);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(me));
            }
        }

        #endregion Window management methods

        #region Work methods

        /// <summary>
        /// Gets information about the currently selected node on the
        /// most relevant tab page (the tab page that is currently active
        /// or the tree view, as appropriate).
        /// </summary>
        /// <returns></returns>
        protected override TreeNodeInfo GetSelectedNodeInfo()
        {
            // When the tree has focus, the selected node's Tag holds the TreeNodeInfo set by
            // LoadClassNode or LoadPackageNodeWithContent. The "(none)" node carries an Actionless
            // info, not null.
            if (tvModel.Focused)
            {
                return tvModel.SelectedNode == null ? null :
                    (TreeNodeInfo) tvModel.SelectedNode.Tag;
            }

            // When the tree lacks focus, its selection is ignored and the active content tab's
            // node info is used instead. With no tab, or a tab that reports no info, the result is
            // null.
            UctlPageBase ctl = GetCurrentContentTab();
            if (ctl != null)
            {
                TreeNodeInfo tni = ctl.TreeNodeInfo;
                if (tni != null)
                {
                    return tni;
                }
            }

            return null;
        }

        /// <summary>
        /// Determines the class that is the target of the selected
        /// node (on the tab page that has the focus or from the tree
        /// view).
        /// </summary>
        /// <returns></returns>
        private Class GetSelectedClass()
        {
            TreeNodeInfo tni = GetSelectedNodeInfo();

            // The as cast yields null for package, object, actionless and other non-class nodes,
            // so callers only need to check for null.
            return tni == null ? null : tni.ModelElement as Class;
        }

        /// <summary>
        /// Determines the class that is the target of the selected
        /// node (on the tab page that has the focus or on the tree
        /// view) and determines whether objects can be listed for it.
        /// </summary>
        /// <returns>True if and only if objects can be listed.</returns>
        protected bool CanListObjects()
        {
            TreeNodeInfo tni = GetSelectedNodeInfo();

            if (tni == null)
            {
                return false;
            }

            // Only Class nodes qualify. The double-click handlers use this to decide whether a
            // double-click lists objects instead of expanding or collapsing the node.
            return tni.Kind == TreeNodeKind.Class;
        }

        /// <summary>
        /// Determines whether the selected node can be edited from the
        /// main menus or the keyboard.
        /// </summary>
        /// <returns></returns>
        protected override bool CanEditModelElement()
        {
            TreeNodeInfo tni = GetSelectedNodeInfo();

            if (tni == null)
            {
                return false;
            }

            // Compares by TreeNodeKind's numeric order, so every kind whose value is at least
            // Package passes. The result therefore depends on the declaration order of that enum.
            return tni.Kind >= TreeNodeKind.Package;
        }

        /// <summary>
        /// Determines whether the selected node can be deleted from the
        /// main menus or the keyboard.
        /// </summary>
        /// <returns></returns>
        protected override bool CanDeleteModelElement()
        {
            TreeNodeInfo tni = GetSelectedNodeInfo();

            if (tni == null)
            {
                return false;
            }

            // Also uses enum order: only kinds whose value is at least Object can be deleted, and
            // OnModelElementDelete then handles Object, ValueSet and ReferenceSet.
            return tni.Kind >= TreeNodeKind.Object;
        }

        /// <summary>
        /// Asks the system to get an instance model loaded into the tree
        /// object, using the current show mode for that purpose.
        /// </summary>
        protected override void LoadModel()
        {
            // The selection is captured before the nodes and m_metix are cleared, because it is
            // lost after that. It may come from a content tab; an object found there is not in
            // m_metix after the rebuild, so SelectTreeNode then leaves the selection empty.
            ModelElement meSelected = GetSelectedNodeInfo()?.ModelElement;

            // Layout is suspended while the tree is rebuilt and resumed after the reselection.
            tvModel.SuspendLayout();
            tvModel.Nodes.Clear();
            // m_metix is cleared together with the nodes so that it never maps an element to a
            // node that has left the tree. During a rebuild only packages and classes are indexed
            // again.
            m_metix.Clear();

            switch (m_imovop.ShowMode)
            {
                case InstanceModelShowMode.Alphabetically:
                    LoadModel_Alphabetically();
                    break;

                case InstanceModelShowMode.ByPackage:
                    LoadModel_ByPackage();
                    break;

                case InstanceModelShowMode.SpecializationStructure:
                    LoadModel_SpecializationStructure();
                    break;

                default:
                    // Reached only if ShowMode holds a value outside the three known modes.
                    throw new ArgumentOutOfRangeException(nameof(ViewOptions.ShowMode));
            }

            // Reselects before SetUpUI, so the menu states reflect the restored selection rather
            // than an empty tree.
            SelectTreeNode(meSelected);
            tvModel.ResumeLayout();

            SetUpUI();
        }

        /// <summary>
        /// Loads data for a Alphabetically-sorted view of the model.
        /// </summary>
        private void LoadModel_Alphabetically()
        {
            IEnumerable<Class> enuClasses;
            if (m_imovop.HideAbstract)
            {
                // Hide Abstract applies to this layout and to the package layout; the
                // specialization layout loads every class regardless of the flag.
                enuClasses = m_imo.TypeModel.Classes.Where(cl => !cl.IsAbstract);
            }
            else
            {
                enuClasses = m_imo.TypeModel.Classes;
            }

            // Classes become root nodes sorted by fully qualified name, so for example "A.Z" comes
            // before "B.A" whatever their simple names.
            foreach (Class cl in enuClasses.OrderBy(cl => cl.FullyQualifiedName))
            {
                LoadClassNode(cl, null);
            }
        }

        /// <summary>
        /// Loads data for a package-sorted view of the model.
        /// </summary>
        private void LoadModel_ByPackage()
        {
            // The "(none)" node for classes without a package comes first, followed by the
            // top-level packages sorted by name.
            LoadPackageNodeWithContent(null, tvModel.Nodes);

            // Owner == null picks only top-level packages; nested packages are reached through
            // SubPackages in the recursion.
            foreach (Package pkg in m_imo.TypeModel.Packages.Where(pkg => pkg.Owner == null).OrderBy(pkg => pkg.Name))
            {
                LoadPackageNodeWithContent(pkg, tvModel.Nodes);
            }
        }

        /// <summary>
        /// Loads data for an instance model that is sorted by class
        /// specialization order.
        /// </summary>
        private void LoadModel_SpecializationStructure()
        {
            // Roots are classes with no generalizations, sorted by fully qualified name. Each one
            // brings its whole specialization tree below it, and Hide Abstract is not applied
            // here.
            foreach (Class cl in m_imo.TypeModel.Classes.Where(cl => cl.Generalizations.Count == 0).OrderBy(
                cl => cl.FullyQualifiedName))
            {
                LoadClassNodeWithDescendants(cl, null);
            }
        }

        /// <summary>
        /// Selects, expands and reveals the tree node for the specified
        /// model element, if the tree holds one.
        /// </summary>
        /// <param name="me">The model element in question. Can be null.</param>
        private void SelectTreeNode(ModelElement me)
        {
            // Does nothing for null or for an element without an entry in m_metix, such as any
            // object, value or link.
            if (me == null || !m_metix.Contains(me))
            {
                return;
            }

            // The element may be indexed without a primary node, so the node is checked for null.
            TreeNode tno = m_metix[me].PrimaryNode;
            if (tno != null)
            {
                // Expand raises BeforeExpand, which cancels the expansion while the double-click
                // flag is set on a class node. Clearing the flag first lets this programmatic
                // expansion go through.
                m_bDoubleClickOnTreeView = false;
                tvModel.SelectedNode = tno;
                tvModel.SelectedNode.Expand();
                // EnsureVisible expands ancestors and scrolls as needed, so a node deep in a
                // package or specialization tree is brought into view.
                tvModel.SelectedNode.EnsureVisible();
            }
        }

        /// <summary>
        /// Loads the tree object with the node for the specified package.
        /// No package-based nodes are loaded relative to the package.
        /// </summary>
        /// <param name="pkg">The package in question. Can be null to load
        /// the “non-package” node without packages or classes.</param>
        /// <param name="tnos">The children of the node for the package.</param>
        private TreeNode LoadPackageNodeWithContent(Package pkg, TreeNodeCollection tnos)
        {
            TreeNode tno;
            IEnumerable<Class> enuPackageClasses;

            if (pkg == null)
            {
                // The placeholder node has an Actionless info, no Name and no m_metix entry, so it
                // cannot be reselected or edited. It holds the classes whose Package is null.
                tno = tnos.Add("(none)");
                tno.ImageKey = tno.SelectedImageKey = "Package";
                tno.Tag = new TreeNodeInfo(TreeNodeKind.Actionless);
                enuPackageClasses = m_imo.TypeModel.Classes.Where(cl => cl.Package == null);
            }
            else
            {
                // The text function is stored in the TreeNodeInfo and also used here once to
                // produce the node's initial text.
                TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.Package, pkg,
                    (me => UIHelpers.GetPackageAsText((Package) me)));
                tno = new TreeNode(tni.GetTextFunction(pkg));
                // Naming the node by the package key lets TreeNodeCollection find it by key.
                tno.Name = pkg.Key;
                tno.ImageKey = tno.SelectedImageKey = "Package";
                tno.Tag = tni;
                // The primary-node entry is what SelectTreeNode uses to find this package again
                // after a reload.
                m_metix.AddPrimary(pkg, tno);

                // The package node is added before the recursion, so within a package the
                // subpackages come first and then the classes.
                tnos.Add(tno);

                // Add subpackages.
                foreach (Package pkgSub in pkg.SubPackages.OrderBy(pkgSub => pkgSub.Name))
                {
                    // Add recursively.

                    LoadPackageNodeWithContent(pkgSub, tno.Nodes);
                }

                // Only the classes directly in this package; classes of subpackages are added by
                // the recursive calls.
                enuPackageClasses = pkg.Classes;
            }

            if (m_imovop.HideAbstract)
            {
                // The filter is applied after the branch so that it covers both the placeholder
                // node and real packages.
                enuPackageClasses = enuPackageClasses.Where(cl => !cl.IsAbstract);
            }

            // Add classes of the package.

            foreach (Class cl in enuPackageClasses.OrderBy(c => c.Name))
            {
                // Classes in a package are sorted by simple Name, unlike the alphabetical layout,
                // which sorts by fully qualified name.
                LoadClassNode(cl, tno);
            }

            // Return the node for the package.

            return tno;
        }

        /// <summary>
        /// Loads the tree object with the node for the specified class,
        /// which is either the root of the entire tree or is placed under
        /// the specified node.
        /// </summary>
        /// <param name="cl"></param>
        /// <param name="tnoParent"></param>
        /// <returns></returns>
        private TreeNode LoadClassNode(Class cl, TreeNode tnoParent)
        {
            // The text function formats the class through UIHelpers.GetClassAsText; the same
            // function is stored for later refreshes of the node's text.
            TreeNodeInfo tni = new TreeNodeInfo(TreeNodeKind.Class, cl,
                (me => UIHelpers.GetClassAsText((Class) me, true)));
            TreeNode tno = new TreeNode(tni.GetTextFunction(cl));
            tno.Name = cl.Key;
            tno.ImageKey = tno.SelectedImageKey = "Class";
            tno.Tag = tni;
            if (cl.IsAbstract)
            {
                // Abstract classes stay in the tree but are drawn in a separate text colour,
                // unless Hide Abstract filtered them out earlier.
                tno.ForeColor = UIHelpers.GetTextColorForAbstract();
            }

            // Each class node is indexed as the primary node of its class, which is what
            // SelectTreeNode and ShowInModelTree look up.
            m_metix.AddPrimary(cl, tno);

            // A null parent makes the node a root, which the alphabetical and specialization
            // layouts use for their top level.
            if (tnoParent == null)
            {
                tvModel.Nodes.Add(tno);
            }
            else
            {
                tnoParent.Nodes.Add(tno);
            }

            return tno;
        }

        /// <summary>
        /// Loads the tree object with the node for the specified class,
        /// which is either the root of the entire tree or is placed under
        /// the specified node, including descendants for the class.
        /// </summary>
        /// <param name="cl"></param>
        /// <param name="tnoParent"></param>
        /// <returns></returns>
        private TreeNode LoadClassNodeWithDescendants(Class cl, TreeNode tnoParent)
        {
            // The class node is placed first, so the recursive calls below can hang the
            // specialized classes under it.
            TreeNode tno = LoadClassNode(cl, tnoParent);

            // A null Specialization means the class has no specialized classes, and the recursion
            // stops at this node.
            if (cl.Specialization != null)
            {
                foreach (Class clSpecialized in cl.Specialization.SpecializedClasses.OrderBy(
                    clFind => clFind.FullyQualifiedName))
                {
                    // Recursion depth equals the depth of the specialization tree; the children of
                    // each node are sorted by fully qualified name.
                    LoadClassNodeWithDescendants(clSpecialized, tno);
                }
            }

            return tno;
        }

        /// <summary>
        /// Sets up the UI to what it should be given the current state
        /// of the class.
        /// </summary>
        protected override void SetUpUI()
        {
            // The base settings come first, and then the instance-model items are set from the
            // current selection.
            base.SetUpUI();

            Class cl = GetSelectedClass();

            // Add New Object needs an unsealed model and a selected class. Whether the class is
            // abstract is handled later, through the type-restriction flag.
            miModelElementAddNewObject.Enabled = !m_imo.IsSealed && cl != null;
            miModelElementListObjects.Enabled = cl != null;

            // The toolbar button copies the menu item's state, since its click only runs the menu
            // item's PerformClick.
            tsbuAddNewObject.Enabled = miModelElementAddNewObject.Enabled;
        }

        /// <summary>
        /// Maps an element to the tree node of its class: an object goes to its type, and a facet
        /// set goes to the type of the object that owns it. A class goes to its own node, and
        /// anything else throws.
        /// </summary>
        protected override void ShowInModelTree(ModelElement me)
        {
            switch (me)
            {
                case Object o:
                    SelectTreeNode(o.Type);
                    break;

                case FacetSet fs:
                    SelectTreeNode(fs.Owner.Type);
                    break;

                case Class cl:
                    SelectTreeNode(cl);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(me));
            }
        }

        #region Tree context menu

        private void SetUpTreeContextMenu()
        {
            // Called on every mouse down, so the menu matches the selection at that moment. No
            // selection means no context menu.
            TreeNodeInfo tni = GetSelectedNodeInfo();

            if (tni == null)
            {
                tvModel.ContextMenuStrip = null;
                return;
            }

            switch (tni.Kind)
            {
                case TreeNodeKind.Class:
                    // Only Class nodes get cxmuClass, so the cxmuClass item handlers can treat the
                    // selected element as a Class.
                    tvModel.ContextMenuStrip = cxmuClass;
                    break;

                default:

                    // Be defensive in case menus are added for other
                    // kind of node without having the time to handle
                    // the menus appropriately.
                    tvModel.ContextMenuStrip = null;
                    break;
            }
        }

        #endregion Tree context menu

        #endregion Work methods

        #region Menu functions

        #region Object manipulation menus

        /// <summary>
        /// Allows the user to add a new object while constraining the
        /// desired type of the new object.
        /// </summary>
        /// <param name="clType"></param>
        /// <param name="bTypeRestrict"></param>
        /// <returns></returns>
        private Object AddNewObject(Class clType, bool bTypeRestrict)
        {
            // The dialog gets the model, the preselected class and the flag that decides whether
            // the user may choose another type. Cancel returns null and changes nothing.
            DlgAddNewObject dlg = new DlgAddNewObject();
            dlg.SetUp(m_imo, clType, bTypeRestrict);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }

            // Add the object to the instance model.

            Object obAdded = CreateObjectImpl(dlg);
            // CreateObjectImpl has already shown the error dialog when it returns null, so this
            // only stops.
            if(obAdded == null)
            {
                return null;
            }
            // The certainty and qualifiers are written after creation, outside CreateObjectImpl's
            // try, so an exception here is not caught by its handler.
            obAdded.Certainty = dlg.Data_Certainty;
            obAdded.SubjectiveExistentialQualifier = dlg.Data_SubjectiveQualifier;
            obAdded.TemporalExistentialQualifier = dlg.Data_TemporalQualifier;
            // Opens the properties tab for the new object, which also attaches the request
            // handlers for that tab.
            ModelElementProperties(obAdded);
            return obAdded;
        }

        /// <summary>
        /// Allows the user to add a new object to the model, but
        /// constrains the type of the new model element based on
        /// another object that acts as a template.
        /// </summary>
        /// <param name="objTemplate"></param>
        /// <returns></returns>
        private Object DuplicateObject(Object objTemplate)
        {
            DlgAddNewObject dlg = new DlgAddNewObject();
            // The type is fixed to the template's type; the identifier, certainty and qualifiers
            // are filled in from the template and can be changed in the dialog.
            dlg.SetUp(m_imo, objTemplate.Type, true);
            dlg.Data_Identifier = objTemplate.Identifier;
            dlg.Data_Certainty = objTemplate.Certainty;
            dlg.Data_SubjectiveQualifier = objTemplate.SubjectiveExistentialQualifier;
            dlg.Data_TemporalQualifier = objTemplate.TemporalExistentialQualifier;
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }

            // Add the object to the instance model.

            Object objAdded = CreateObjectImpl(dlg);

            if (objAdded == null)
            {
                return null;
            }
            objAdded.Certainty = dlg.Data_Certainty;
            objAdded.SubjectiveExistentialQualifier = dlg.Data_SubjectiveQualifier;
            objAdded.TemporalExistentialQualifier = dlg.Data_TemporalQualifier;

            // Do the duplication.

            foreach (ValueSet vaset in objTemplate.ValueSets)
            {
                ValueSet vasetNew;

                // Four cases by attribute kind: temporal and subjective sets copy both qualifiers,
                // temporal ones copy the phase, subjective ones copy the perspective. A plain
                // attribute is looked up on the new object rather than added.
                if (vaset.Type.IsTemporal)
                {
                    if (vaset.Type.IsSubjective)
                    {
                        vasetNew = objAdded.AddNewValueSetWithPhaseAndPerspective(
                            vaset.Type, vaset.PhaseQualifier, vaset.PerspectiveQualifier);
                    }
                    else
                    {
                        vasetNew = objAdded.AddNewValueSetWithPhase(
                            vaset.Type, vaset.PhaseQualifier);
                    }
                }
                else
                {
                    if (vaset.Type.IsSubjective)
                    {
                        vasetNew = objAdded.AddNewValueSetWithPerspective(
                            vaset.Type, vaset.PerspectiveQualifier);
                    }
                    else
                    {
                        vasetNew = objAdded.ValueSets[vaset.Type];
                    }
                }

                // Copies only the values' contents into the new set; the certainties of the
                // template's values are not copied.
                vasetNew.SetContents(vaset.Values.Select(va => va.Content).ToArray());
            }

            foreach (Reference rf in objTemplate.References)
            {
                // When the semi-association is primary, the new object takes the primary end and
                // rf.Opposite the other end; otherwise the ends swap. The qualifiers are taken
                // from the template's reference set.
                if (rf.Owner.Type.AsPrimaryIn != null)
                {
                    objAdded.OwnerModel.AddNewLink(
                        rf.Owner.Type.Association, objAdded, rf.Opposite,
                        rf.Owner.PhaseQualifier, rf.Owner.PerspectiveQualifier);
                }
                else
                {
                    objAdded.OwnerModel.AddNewLink(
                        rf.Owner.Type.Association, rf.Opposite, objAdded,
                        rf.Owner.PhaseQualifier, rf.Owner.PerspectiveQualifier);
                }
            }

            // As in AddNewObject, the result is shown in its properties tab.
            ModelElementProperties(objAdded);

            return objAdded;
        }

        /// <summary>
        /// Creates a new model element based on the results of the
        /// dialog that has just been shown for adding a new model element.
        /// </summary>
        /// <param name="dlg">The dialog that collects information for the
        /// model element to be created.</param>
        /// <returns>The object created, or null to indicate a problem.</returns>
        private Object CreateObjectImpl(DlgAddNewObject dlg)
        {
            Object objAdded = null;
            try
            {
                // With the automatic-identifier option the model picks the identifier; otherwise
                // the typed one is passed and any rejection lands in the catch.
                if (dlg.Data_IsAutoIdentifier)
                {
                    objAdded = m_imo.AddNewObject(dlg.Data_Type);
                }
                else
                {
                    objAdded = m_imo.AddNewObject(dlg.Data_Type, dlg.Data_Identifier);
                }

                // The dirty flag is set only after AddNewObject returns, so a failed creation
                // leaves it unchanged.
                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                // The error dialog uses the dialog's caption as its title, and null tells the
                // caller that nothing was created.
                UIHelpers.ShowDlgException(dlg.Text,
                    "The object could not be created.", exc);
                return null;
            }

            return objAdded;
        }

        #endregion Object manipulation menus

        #region View manipulation menus

        private void ListObjects(Class clType)
        {
            // An existing tab is reused only when the class has a wrapper and that wrapper still
            // keys an open tab in m_dicOpenObjects; it is then activated instead of building a
            // second list.
            if (m_dicShownClasses.ContainsKey(clType) &&
                m_dicOpenObjects.ContainsKey(m_dicShownClasses[clType]))
            {
                ActivateContentTab(m_dicOpenObjects[m_dicShownClasses[clType]]);

                return;
            }

            // The wrapper, not the class, keys the list tab in m_dicOpenObjects;
            // uctl_RequestPageClose gets the class back from the wrapper through EditedEntity.
            var wrap = new ModelElementWrapper<Class>(clType);
            UctlObjectList uctl = new UctlObjectList();
            uctl.SetUp(m_imo, wrap);
            uctl.RequestPageClose += uctl_RequestPageClose;
            uctl.ModelChanged += uctl_ModelChanged;
            // Any UI change reported by the list refreshes the window's menu and toolbar states.
            uctl.UIChanged += (s, e) => { SetUpUI(); };
            uctl.NavigateToClass += uctl_NavigateToClass;
            uctl.NavigateToObject += uctl_NavigateToObject;
            uctl.RequestAddNewObject += uctl_RequestAddNewObject;
            uctl.RequestDuplicateObject += uctl_RequestDuplicateObject;
            uctl.RequestDelete += uctl_RequestDelete;
            // The tab title comes from the class, for example "Objects for Pkg.Person" for a class
            // whose fully qualified name is Pkg.Person.
            AddContentTab(new TabPageInfo(me => "Objects for " + ((Class) me).FullyQualifiedName), uctl);

            // Both maps are filled together; ListObjects's reuse check depends on finding the
            // entry in each of them.
            m_dicShownClasses.Add(clType, wrap);
            m_dicOpenObjects.Add(wrap, uctl);

            uctl.OnHostConfigured();                       // Must be last.
        }

        #endregion View manipulation menus

        #region Value set manipulation menus

        private bool AmendValueSet(ValueSet vaset)
        {
            // Amending works on the first value only; on an empty value set, ElementAt(0) throws
            // before the dialog opens.
            Value va = vaset.Values.ElementAt(0);
            // GetTypedDialog picks a dialog suited to the attribute type of the value set.
            DlgAddNewOrEditValue dlg = DlgAddNewOrEditValue.GetTypedDialog(vaset.Type);
            dlg.SetUp(vaset, va);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            // Amend the existing value.

            try
            {
                // Set to unknown is passed to AmendTo as null content.
                if(dlg.Data_SetToUnknown)
                {
                    va.AmendTo(null);
                }
                else
                {
                    va.AmendTo(dlg.Data_Content);
                }

                // The certainty is written after the content; if AmendTo throws, the certainty is
                // left as it was.
                va.Certainty = dlg.Data_Certainty;

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Amend Value Set",
                    "The value could not be set.", exc);
                return false;
            }

            return true;
        }

        private bool UpdateValueSet(ValueSet vaset)
        {
            DlgAddNewOrEditValue dlg = DlgAddNewOrEditValue.GetTypedDialog(vaset.Type);
            // The dialog is filled in from the value only when the set holds exactly one; with
            // zero or several values it opens with no value to edit.
            dlg.SetUp(vaset, vaset.Values.Count == 1 ? vaset.Values.ElementAt(0) : null);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            // Update the value set as specified.
            try
            {
                if (dlg.Data_SetToUnknown)
                {
                    // SetContents gets a one-element array either way: a null entry for unknown,
                    // otherwise the dialog content. The certainty is then written to the first
                    // value.
                    vaset.SetContents(new object[1] { null });
                }
                else
                {
                    vaset.SetContents(new object[] { dlg.Data_Content });
                }

                vaset.Values.ElementAt(0).Certainty = dlg.Data_Certainty;

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Update Value Set",
                    "The value could not be set.", exc);
                return false;
            }

            return true;
        }

        private bool SetValueSetToNull(ValueSet vaset)
        {
            // The user confirms first; OK Cancel returning false leaves the model unchanged.
            if (!UIHelpers.AskOKCancel("Set Value Set to Null", "Are you sure that you want to delete all the contents for value set " +
                vaset.FullyQualifiedName + "?"))
            {
                return false;
            }

            try
            {
                // The dirty flag is set only after SetToNull returns, and on an exception the
                // dialog reports it and false is returned.
                vaset.SetToNull();

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Set Value Set to Null",
                    "The value set could not be set to null.", exc);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The parameters come as perspective then phase, while the model's add method for both
        /// qualifiers takes phase then perspective.
        /// </summary>
        private ModelPart AddNewValueSet(Object ob, Object obPerspectiveQualifier, Object obPhaseQualifier)
        {
            DlgAddNewValueSet dlg = new DlgAddNewValueSet();
            dlg.SetUp(ob, obPerspectiveQualifier, obPhaseQualifier);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }

            // Add the value set specified.

            ValueSet vaset = null;
            try
            {
                // The dialog's qualifiers pick the model call: perspective only, phase only, or
                // both.
                if (dlg.Data_PhaseQualifier == null)
                {
                    if (dlg.Data_PerspectiveQualifier == null)
                    {
                        // Thrown inside the try so the catch below reports it in the usual dialog
                        // and returns null, as for model errors.
                        throw new ArgumentOutOfRangeException("Unexpected combination of null phase and perspective qualifiers.", (Exception) null);
                    }
                    vaset = ob.AddNewValueSetWithPerspective(dlg.Data_Attribute, dlg.Data_PerspectiveQualifier);
                }
                else if (dlg.Data_PerspectiveQualifier == null)
                {
                    vaset = ob.AddNewValueSetWithPhase(dlg.Data_Attribute, dlg.Data_PhaseQualifier);
                }
                else
                {
                    vaset = ob.AddNewValueSetWithPhaseAndPerspective(dlg.Data_Attribute, dlg.Data_PhaseQualifier, dlg.Data_PerspectiveQualifier);
                }

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Add New Value Set",
                    "The value set could not be added.", exc);
                return null;
            }

            return vaset;
        }

        #endregion Value set manipulation menus

        #region Value manipulation menus

        private ModelPart AddNewValue(ValueSet vaset, Value vaTemplate)
        {
            DlgAddNewOrEditValue dlg = DlgAddNewOrEditValue.GetTypedDialog(vaset.Type);
            // The dialog is set up for a new value; the duplicate request then passes a template
            // whose data fills the dialog in advance.
            dlg.SetUp(vaset, null);
            if (vaTemplate != null)
            {
                dlg.SetTemplate(vaTemplate);
            }
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }

            // Add the new value.

            Value vaAdded = null;
            try
            {
                if (dlg.Data_SetToUnknown)
                {
                    // An unknown value is added with AddNewUnknownValue instead of passing null
                    // content to AddNewValue.
                    vaAdded = vaset.AddNewUnknownValue();
                }
                else
                {
                    vaAdded = vaset.AddNewValue(dlg.Data_Content);
                }

                // If the value was added but setting its certainty throws, the value stays in the
                // set while the method returns null.
                vaAdded.Certainty = dlg.Data_Certainty;

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Add New Value",
                    "The value could not be added.", exc);
                return null;
            }

            return vaAdded;
        }

        private ModelPart AmendValue(Value va)
        {
            // Amending changes the value with AmendTo, and unknown is passed as null content.
            DlgAddNewOrEditValue dlg = DlgAddNewOrEditValue.GetTypedDialog(va.Owner.Type);
            dlg.SetUp(va.Owner, va);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }

            // Amend the existing value.

            try
            {
                if (dlg.Data_SetToUnknown)
                {
                    va.AmendTo(null);
                }
                else
                {
                    va.AmendTo(dlg.Data_Content);
                }

                va.Certainty = dlg.Data_Certainty;

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Amend Value",
                    "The value could not be changed.", exc);
                return null;
            }

            return va;
        }

        private ModelPart UpdateValue(Value va)
        {
            // Unlike AmendValue, updating uses UpdateTo for content and SetToUnknown for unknown.
            DlgAddNewOrEditValue dlg = DlgAddNewOrEditValue.GetTypedDialog(va.Owner.Type);
            dlg.SetUp(va.Owner, va);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }

            // Update the existing value.

            try
            {
                if (dlg.Data_SetToUnknown)
                {
                    va.SetToUnknown();
                }
                else
                {
                    va.UpdateTo(dlg.Data_Content);
                }

                va.Certainty = dlg.Data_Certainty;

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Update Value",
                    "The value could not be changed.", exc);
                return null;
            }

            return va;
        }

        private bool SetValueToUnknown(Value va)
        {
            try
            {
                // Unlike setting a value set to null, there is no confirmation before the value
                // becomes unknown.
                va.SetToUnknown();

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Set Value to Unknown",
                    "The value could not be set to unknown.", exc);
                return false;
            }

            return true;
        }

        #endregion Value manipulation menus

        #region Link manipulation menus

        /// <summary>
        /// The parameters come as perspective then phase; the model's AddNewLink call below takes
        /// phase then perspective.
        /// </summary>
        private ModelPart AddNewLink(Object ob, ReferenceSet rfset, Object obPerspectiveQualifier, Object obPhaseQualifier)
        {
            DlgAddNewLink dlg = new DlgAddNewLink();
            dlg.SetUp(ob, rfset, obPerspectiveQualifier, obPhaseQualifier);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }

            // Identify the parts of the association to use for the
            // addition of the link.

            Object ob1, ob2;

            // The semi-association chosen in the dialog decides which end the given object takes.
            // Set to unknown puts null on the opposite end instead of the chosen object.
            if (dlg.Data_SemiAssociation.AsPrimaryIn != null)
            {
                ob1 = ob;
                ob2 = (dlg.Data_SetToUnknown ? null : dlg.Data_OppositeObject);
            }
            else
            {
                ob1 = (dlg.Data_SetToUnknown ? null : dlg.Data_OppositeObject);
                ob2 = ob;
            }

            // Add the new link.

            Link linkAdded = null;
            try
            {
                // The association comes from the semi-association, and the qualifiers come from
                // the dialog, not from the arguments.
                linkAdded = m_imo.AddNewLink(dlg.Data_SemiAssociation.Association,
                    ob1, ob2, dlg.Data_PhaseQualifier, dlg.Data_PerspectiveQualifier);
                // Each end is checked before its certainty is written, since either end can be
                // missing.
                if (linkAdded.Primary != null)
                {
                    linkAdded.Primary.Certainty = dlg.Data_Certainty;
                }

                if (linkAdded.Secondary != null)
                {
                    linkAdded.Secondary.Certainty = dlg.Data_Certainty;
                }

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Add New Link",
                    "The link could not be added.", exc);
                return null;
            }

            return linkAdded;
        }

        #endregion Link manipulation menus

        /// <summary>
        /// Edits the properties for an object.
        /// </summary>
        /// <param name="obj">The object whose properties are to be changed.</param>
        protected override void ModelElementProperties(Object obj)
        {
            // The lookup expects base.ModelElementProperties to have registered a tab under obj;
            // with no entry it throws KeyNotFoundException, and a tab of another type makes the
            // cast throw.
            base.ModelElementProperties(obj);

            UctlEditObject uctl = (UctlEditObject) m_dicOpenObjects[obj];
            // Handlers are detached before they are attached, so a call for a tab that was
            // already open keeps a single subscription.
            uctl.RequestDelete -= uctl_RequestDelete;
            uctl.RequestDelete += uctl_RequestDelete;
            uctl.RequestAddNewValueSet -= uctl_RequestAddNewValueSet;
            uctl.RequestAddNewValueSet += uctl_RequestAddNewValueSet;
            uctl.RequestAddNewValue -= uctl_RequestAddNewValue;
            uctl.RequestAddNewValue += uctl_RequestAddNewValue;
            uctl.RequestAmendValueSet -= uctl_RequestAmendValueSet;
            uctl.RequestAmendValueSet += uctl_RequestAmendValueSet;
            uctl.RequestUpdateValueSet -= uctl_RequestUpdateValueSet;
            uctl.RequestUpdateValueSet += uctl_RequestUpdateValueSet;
            uctl.RequestSetValueSetToNull -= uctl_RequestSetValueSetToNull;
            uctl.RequestSetValueSetToNull += uctl_RequestSetValueSetToNull;
            uctl.RequestAddNewLink -= uctl_RequestAddNewLink;
            uctl.RequestAddNewLink += uctl_RequestAddNewLink;
            uctl.RequestDeleteLinksForReferenceSet -= uctl_RequestDeleteLinksForReferenceSet;
            uctl.RequestDeleteLinksForReferenceSet += uctl_RequestDeleteLinksForReferenceSet;
        }

        /// <summary>
        /// Edits the properties for a value set.
        /// </summary>
        /// <param name="vaset">The value set whose properties are to be changed.</param>
        protected override void ModelElementProperties(ValueSet vaset)
        {
            base.ModelElementProperties(vaset);

            // As for objects, the detach-then-attach pairs keep a single subscription per event
            // when the tab was already open.
            UctlEditValueSet uctl = (UctlEditValueSet) m_dicOpenObjects[vaset];
            uctl.RequestAddNewValue -= uctl_RequestAddNewValue;
            uctl.RequestAddNewValue += uctl_RequestAddNewValue;
            uctl.RequestDuplicateValue -= uctl_RequestDuplicateValue;
            uctl.RequestDuplicateValue += uctl_RequestDuplicateValue;
            uctl.RequestDelete -= uctl_RequestDelete;
            uctl.RequestDelete += uctl_RequestDelete;
            uctl.RequestAmendValue -= uctl_RequestAmendValue;
            uctl.RequestAmendValue += uctl_RequestAmendValue;
            uctl.RequestUpdateValue -= uctl_RequestUpdateValue;
            uctl.RequestUpdateValue += uctl_RequestUpdateValue;
            uctl.RequestSetValueToUnknown -= uctl_RequestSetValueToUnknown;
            uctl.RequestSetValueToUnknown += uctl_RequestSetValueToUnknown;
        }

        /// <summary>
        /// Edits the properties for a reference set.
        /// </summary>
        /// <param name="rfset">The reference set whose properties are to be changed.</param>
        protected override void ModelElementProperties(ReferenceSet rfset)
        {
            base.ModelElementProperties(rfset);

            // Reference set tabs bind uctl_RequestAddNewLink through its single-target overload,
            // which takes the owner and qualifiers from the reference set.
            UctlEditReferenceSet uctl = (UctlEditReferenceSet) m_dicOpenObjects[rfset];
            uctl.RequestAddNewLink -= uctl_RequestAddNewLink;
            uctl.RequestAddNewLink += uctl_RequestAddNewLink;
            uctl.RequestDelete -= uctl_RequestDelete;
            uctl.RequestDelete += uctl_RequestDelete;
        }

        /// <summary>
        /// Deletes the specified object from the model.
        /// </summary>
        /// <param name="ob"></param>
        private bool ModelElementDelete(Object ob)
        {
            // The user confirms first. After a successful delete, the object's tab is closed and
            // its bookmark removed; after a failure, neither is touched.
            if (!UIHelpers.AskOKCancel("Delete Object",
                "Are you sure that you want to delete object " + ob.FullyQualifiedName + "?"))
            {
                return false;
            }

            try
            {
                ob.Delete();

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Delete Object",
                    "Object " + ob.FullyQualifiedName + " could not be deleted.", exc);
                return false;
            }

            // The object has an entry here only if its properties tab is open, so the entry is
            // checked before the tab is closed.
            if (m_dicOpenObjects.ContainsKey(ob))
            {
                DeleteContentTab(m_dicOpenObjects[ob]);
                m_dicOpenObjects.Remove(ob);
            }

            DeleteBookmarkFor(ob);

            return true;
        }

        /// <summary>
        /// Deletes the specified value set from the model.
        /// </summary>
        /// <param name="vaset"></param>
        private bool ModelElementDelete(ValueSet vaset)
        {
            if (!UIHelpers.AskOKCancel("Delete Value Set",
                "Are you sure that you want to delete value set " + vaset.FullyQualifiedName + "?"))
            {
                return false;
            }

            try
            {
                vaset.Delete();

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Delete Value Set",
                    "Value set " + vaset.FullyQualifiedName + " could not be deleted.", exc);
                return false;
            }

            // Same order as for objects: the model change first, then the tab and the bookmark.
            if (m_dicOpenObjects.ContainsKey(vaset))
            {
                DeleteContentTab(m_dicOpenObjects[vaset]);
                m_dicOpenObjects.Remove(vaset);
            }

            DeleteBookmarkFor(vaset);

            return true;
        }

        /// <summary>
        /// Deletes the specified value from the model.
        /// </summary>
        /// <param name="va"></param>
        private bool ModelElementDelete(Value va)
        {
            if (!UIHelpers.AskOKCancel("Delete Value",
                "Are you sure that you want to delete value " + UIHelpers.GetValueAsText(va) + "?"))
            {
                return false;
            }

            try
            {
                va.Delete();

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Delete Value",
                    "Value " + UIHelpers.GetValueAsText(va) + " could not be deleted.", exc);
                return false;
            }

            // A value has no tab of its own here, so only the bookmark is removed.
            DeleteBookmarkFor(va);

            return true;
        }

        /// <summary>
        /// Deletes all the links for the specified reference set from
        /// the model the specified object.
        /// </summary>
        /// <param name="rfset"></param>
        private bool ModelElementDelete(ReferenceSet rfset)
        {
            if (!UIHelpers.AskOKCancel("Delete Links for Reference Set",
                "Are you sure that you want to delete all the links for reference set " + rfset.FullyQualifiedName + "?"))
            {
                return false;
            }

            try
            {
                // Each pass deletes the link of the current first reference. The loop ends only
                // because each deletion removes that reference from the set, so three references
                // take three passes.
                while (rfset.References.Count > 0)
                {
                    rfset.References.ElementAt(0).Link.Delete();
                }

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Delete Links for Reference Set",
                    "The links for the reference set could not be deleted.", exc);
                return false;
            }

            DeleteBookmarkFor(rfset);

            return true;
        }

        /// <summary>
        /// Deletes the specified link from the model.
        /// </summary>
        /// <param name="rf"></param>
        private bool ModelElementDelete(Reference rf)
        {
            if (!UIHelpers.AskOKCancel("Delete Link",
                "Are you sure that you want to delete link " + UIHelpers.GetReferenceAsText(rf) + "?"))
            {
                return false;
            }

            try
            {
                // The whole link is deleted, which removes both of its ends and not just this
                // reference.
                rf.Link.Delete();

                m_bIsDirty = true;
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException("Delete Link",
                    "Link " + UIHelpers.GetReferenceAsText(rf) + " could not be deleted.", exc);
                return false;
            }

            DeleteBookmarkFor(rf);

            return true;
        }

        /// <summary>
        /// Overridden to perform additional work beyond deleting the
        /// tab pages in the content area: forget about shown classes.
        /// </summary>
        internal override void DeleteAllContentTabs()
        {
            base.DeleteAllContentTabs();

            // Clearing the shown classes keeps ListObjects from finding stale pairs after every
            // tab has gone.
            m_dicShownClasses.Clear();
        }

        protected override void uctl_RequestPageClose(object sender, EventArgs e)
        {
            // After the base handling, only object-list tabs need more: their class is taken from
            // the wrapper and removed from m_dicShownClasses. Other tab types pass through the
            // switch unchanged.
            base.uctl_RequestPageClose(sender, e);

            UctlPageBase uctl = (UctlPageBase) sender;
            switch (uctl)
            {
                case UctlObjectList uctlo:
                    Class cl = ((ModelElementWrapper<Class>) uctlo.EditedEntity).ModelElement;
                    m_dicShownClasses.Remove(cl);
                    break;
            }
        }

        protected override void OnMenuViewDropDownOpening()
        {
            // CheckOnClick lets a click uncheck the active mode, so the check marks are reset from
            // m_imovop each time the menu opens.
            miViewShowAlphabetically.Checked = (m_imovop.ShowMode == InstanceModelShowMode.Alphabetically);
            miViewShowByPackage.Checked = (m_imovop.ShowMode == InstanceModelShowMode.ByPackage);
            miViewShowSpecializationStructure.Checked = (m_imovop.ShowMode == InstanceModelShowMode.SpecializationStructure);
            miViewHideAbstract.Checked = m_imovop.HideAbstract;
        }

        protected override void OnMenuModelElementDropDownOpening()
        {
            Class cl = GetSelectedClass();

            // The same rule as SetUpUI; the qualifier lists are enabled only when the type model
            // has the matching aspect, since their handlers list that aspect's class.
            miModelElementAddNewObject.Enabled = (!m_imo.IsSealed && cl != null);
            miModelElementListSubjectiveQualifiers.Enabled = m_imo.TypeModel.SubjectiveAspect != null;
            miModelElementListTemporalQualifiers.Enabled = m_imo.TypeModel.TemporalAspect != null;
            miModelElementListObjects.Enabled = cl != null;
        }

        protected override bool OnFileSave()
        {
            return Facade.FileSaveModel(this);
        }

        protected override bool OnFileSaveAs()
        {
            return Facade.FileSaveModelAs(this);
        }

        protected override bool OnFileClose()
        {
            return Facade.FileCloseModel(this);
        }

        protected override bool OnModelClone()
        {
            // Yes keeps the source model's guid, No does not, and Cancel returns false before
            // anything is cloned. Any other result throws.
            DialogResult dr = UIHelpers.AskYesNoCancel("Clone Model",
                    "Would you like to keep the guid of the source model in the cloned model?");

            bool bPreserveGuid = false;
            switch (dr)
            {
                case DialogResult.Yes:
                    bPreserveGuid = true;
                    break;

                case DialogResult.No:
                    bPreserveGuid = false;
                    break;

                case DialogResult.Cancel:
                    return false;

                default:
                    throw new ArgumentOutOfRangeException(nameof(dr));
            }

            // The clone opens through Facade.ShowModel.
            Facade.ShowModel(ModelManager.CloneModel(m_imo, bPreserveGuid));

            return true;
        }

        protected override bool OnModelStats()
        {
            // Collect runs before any count is read, so the report reflects the model at this
            // call.
            InstanceModelStats imostats = ModelManager.GetModelStats(m_imo);
            imostats.Collect();

            System.Text.StringBuilder sb =
                new System.Text.StringBuilder();

            // Each figure is written as a label, a tab and its value, with blank lines between
            // groups; ShowModelReport displays the text.
            sb.AppendLine("Stats for instance model " + m_imo.AsText);
            sb.AppendLine(string.Format("Collected on {0}",
                imostats.CollectionTime));
            sb.AppendLine();

            sb.AppendLine(string.Format("Object count:\t{0}",
                imostats.ObjectCount));
            sb.AppendLine("");
            sb.AppendLine(string.Format("Facet count:\t{0}",
                imostats.FacetCount));
            sb.AppendLine(string.Format("Value count:\t{0}",
                imostats.ValueCount));
            sb.AppendLine(string.Format("Reference count:\t{0}",
                imostats.ReferenceCount));
            sb.AppendLine("");
            sb.AppendLine(string.Format("Link count:\t{0}",
                imostats.LinkCount));
            sb.AppendLine("");
            sb.AppendLine(string.Format("Object size:\t{0}",
                imostats.ObjectSize));
            sb.AppendLine(string.Format("Instance data load:\t{0}",
                imostats.InstanceDataLoad));
            sb.AppendLine(string.Format("Instance connectedness:\t{0}",
                imostats.InstanceConnectedness));
            sb.AppendLine(string.Format("Instance density:\t{0}",
                imostats.InstanceDensity));

            ShowModelReport("Stats", sb.ToString());

            return true;
        }

        protected override bool OnModelFindRoute()
        {
            // The selected element is passed as the preselected object if it is one; otherwise
            // null is passed.
            Object ob = GetSelectedNodeInfo()?.ModelElement as Object;

            DlgFindRoutesBetweenObjects dlg = new DlgFindRoutesBetweenObjects();
            dlg.SetUp(LoadedModel, ob);
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            UIHelpers.SayStatusMessage("Finding routes between objects...");
            UIHelpers.ShowWaitCursor();

            // The search runs on LoadedModel's model cast to InstanceModel, between the dialog's
            // source and target objects, limited by the dialog's maximum hop count.
            FindRoutesBetweenObjectsResults frbores =
                (LoadedModel.Model as InstanceModel).FindRoutes(
                    dlg.Data_SourceObject, dlg.Data_TargetObject, dlg.Data_MaxHopCount);                                      // Do the work.

            UIHelpers.ShowDefaultCursor();
            UIHelpers.SayStatusMessageIdle();

            // No routes gives an information dialog; otherwise the routes are shown through
            // ShowFindRouteResults.
            if (frbores.Routes.Count == 0)
            {
                UIHelpers.ShowDlgInformation("Find Routes between Objects",
                    "There are no routes between " + dlg.Data_SourceObject.FullyQualifiedName +
                    " and " + dlg.Data_TargetObject.FullyQualifiedName + ".");
            }
            else
            {
                ShowFindRouteResults("Routes between Objects", frbores);
            }

            return true;
        }

        protected override bool OnModelCompareLexical()
        {
            DlgModelCompare<InstanceModel> dlg = new DlgModelCompare<InstanceModel>();

            dlg.SetUp(LoadedModel, "Lexical");
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            UIHelpers.SayStatusMessage("Lexically comparing models...");
            UIHelpers.ShowWaitCursor();

            InstanceModel imo1 = dlg.Data_Model1;
            InstanceModel imo2 = dlg.Data_Model2;
            // Both models are picked in the dialog, which was given the loaded model, and the wait
            // cursor is restored after the comparison.
            LexicalCompareResults lcr = ModelManager.CompareLexical(imo1, imo2);  // Do the work.

            UIHelpers.ShowDefaultCursor();
            UIHelpers.SayStatusMessageIdle();

            // Identical models give only a message; otherwise the differences are shown through
            // ShowLexicalCompareResults.
            if (lcr.AreIdentical)
            {
                UIHelpers.ShowDlgInformation("Lexical Compare Models",
                    "Models " + imo1.AsText + " and " + imo2.AsText + " are lexically identical.");
            }
            else
            {
                ShowLexicalCompareResults(lcr);
            }

            return true;
        }

        protected override bool OnModelCompareSemantic()
        {
            DlgModelCompare<InstanceModel> dlg = new DlgModelCompare<InstanceModel>();

            dlg.SetUp(LoadedModel, "Semantic");
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                return false;
            }

            UIHelpers.SayStatusMessage("Semantically comparing models...");
            UIHelpers.ShowWaitCursor();

            InstanceModel imo1 = dlg.Data_Model1;
            InstanceModel imo2 = dlg.Data_Model2;
            // Same flow as the lexical comparison, but with CompareSemantic and
            // ShowSemanticCompareResults.
            SemanticCompareResults scr = ModelManager.CompareSemantic(imo1, imo2); // Do the work.

            UIHelpers.ShowDefaultCursor();
            UIHelpers.SayStatusMessageIdle();

            if (scr.AreIdentical)
            {
                UIHelpers.ShowDlgInformation("Semantic Compare Models",
                    "Models " + imo1.AsText + " and " + imo2.AsText + " are semantically identical.");
            }
            else
            {
                ShowSemanticCompareResults(scr);
            }

            return true;
        }

        protected override bool OnModelProperties()
        {
            // The model properties tab is keyed by the InstanceModel itself, so a second request
            // activates the open tab.
            if (m_dicOpenObjects.ContainsKey(InstanceModel))
            {
                ActivateContentTab(m_dicOpenObjects[InstanceModel]);

                return true;
            }

            UctlEditInstanceModel uctl = new UctlEditInstanceModel();
            uctl.SetUp(InstanceModel);
            uctl.RequestPageClose += uctl_RequestPageClose;
            uctl.ModelChanged += uctl_ModelChanged;
            uctl.UIChanged += (s, e) => { SetUpUI(); };
            AddContentTab(new TabPageInfo("Model Properties"), uctl);
            // Registering the tab under the model is what the ContainsKey check above finds next
            // time.
            m_dicOpenObjects.Add(InstanceModel, uctl);

            return true;
        }

        protected override bool OnScriptingGenerateScripts()
        {
            // Only informs the user and returns false.
            UIHelpers.ShowDlgInformation("Generate Scripts",
                "Script generation is not implemented yet for instance models.");

            return false;
        }

        protected override bool OnModelElementDelete()
        {
            TreeNodeInfo tni = GetSelectedNodeInfo();

            // Dispatches by node kind; any other kind, such as a value, throws
            // ArgumentOutOfRangeException.
            switch (tni.Kind)
            {
                case TreeNodeKind.Object:
                    ModelElementDelete((Object) tni.ModelElement);
                    break;

                case TreeNodeKind.ValueSet:
                    ModelElementDelete((ValueSet) tni.ModelElement);
                    break;

                case TreeNodeKind.ReferenceSet:
                    ModelElementDelete((ReferenceSet) tni.ModelElement);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(
                        "Unexpected value for tni.Kind: " + tni.Kind.ToString());
            }

            // For object, value set, and reference set an open content
            // tab is presumed to have been closed. For others, no action
            // is needed here.

            return true;
        }

        protected override bool OnModelElementProperties()
        {
            TreeNodeInfo tni = GetSelectedNodeInfo();

            if (tni == null)
            {
                return false;
            }

            // Kinds not listed fall through with no action, yet the method still returns true.
            switch (tni.Kind)
            {
                case TreeNodeKind.Package:
                    ModelElementProperties((Package) tni.ModelElement);
                    break;

                case TreeNodeKind.Class:
                    ModelElementProperties((Class) tni.ModelElement);
                    break;

                case TreeNodeKind.Object:
                    ModelElementProperties((Object) tni.ModelElement);
                    break;

                case TreeNodeKind.ValueSet:
                    ModelElementProperties((ValueSet) tni.ModelElement);
                    break;

                case TreeNodeKind.ReferenceSet:
                    ModelElementProperties((ReferenceSet) tni.ModelElement);
                    break;

                // Other kinds of nodes not relevant here.
            }

            return true;
        }

        #endregion Menu functions

        #region Event handlers

        #region Window event handlers

        /// <summary>
        /// Only persists m_imovop; the close is never cancelled here.
        /// </summary>
        private void WndTypeModel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Note: The options are also saved when picked from the menu.

            m_imovop.Save();
        }

        private void WndInstanceModel_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Facade.ShowContextHelpWindow("InstanceModel");
            // Marking the event handled keeps it from going on to the parent control.
            hlpevent.Handled = true;
        }

        #endregion Window event handlers

        #region UI event handlers

        private void splMain_Panel1_Resize(object sender, EventArgs e)
        {
            // The tree fills the panel's width and its height less tsMain's height; for example, a
            // 300-pixel panel and a 25-pixel toolbar leave 275 pixels.
            tvModel.Width = splMain.Panel1.Width;
            tvModel.Height = splMain.Panel1.Height - tsMain.Height;
        }

        private void tvModel_MouseDown(object sender, MouseEventArgs e)
        {
            // The second MouseDown of a double-click has Clicks of 2. The flag stays set until the
            // next MouseDown or a SelectTreeNode call, and the BeforeExpand and BeforeCollapse
            // handlers read it.
            m_bDoubleClickOnTreeView = e.Clicks >= 2;

            // The context menu is chosen here, before the right-click opens it.
            SetUpTreeContextMenu();
        }

        private void tvModel_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every selection change refreshes the menus and the toolbar.
            SetUpUI();
        }

        private void tvModel_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            // A double-click on a class node would toggle it; cancelling the collapse leaves the
            // double-click to list the class's objects.
            if (m_bDoubleClickOnTreeView)
            {
                if (CanListObjects())
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Nodes with the FolderOpen key switch both their normal and selected images to
            // FolderClosed when they collapse.
            if (e.Node.ImageKey == "FolderOpen")
            {
                e.Node.ImageKey = e.Node.SelectedImageKey = "FolderClosed";
            }
        }

        private void tvModel_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Mirrors the collapse handler: a double-click on a class node lists objects instead
            // of expanding it.
            if (m_bDoubleClickOnTreeView)
            {
                if (CanListObjects())
                {
                    e.Cancel = true;
                    return;
                }
            }

            if (e.Node.ImageKey == "FolderClosed")
            {
                e.Node.ImageKey = e.Node.SelectedImageKey = "FolderOpen";
            }
        }

        private void tvModel_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // The menu item's PerformClick runs the same List Objects handler as the menu.
            if (CanListObjects())
            {
                miModelElementListObjects.PerformClick();
            }
        }

        #endregion UI event handlers

        private void miFileImportData_Click(object sender, EventArgs e)
        {
            // An abstract selected class is replaced by null, so the import dialog gets no
            // preselected class.
            Class cl = GetSelectedClass();
            if (cl != null && cl.IsAbstract)
            {
                cl = null;
            }

            DlgImportData dlg = new DlgImportData();
            dlg.SetUp(m_imo, cl);
            // Any result other than OK stops the import.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            TabularImportJob ij = dlg.Data_ImportJob;

            UIHelpers.SayStatusMessage("Importing data from '" + ij.SourceFilename + "'...");
            UIHelpers.ShowWaitCursor();

            int n = 0;
            try
            {
                // The finally block restores the cursor and the status bar whether the import
                // works or fails, and also after the catch returns.
                n = ij.Import();
            }
            catch (Exception exc)
            {
                UIHelpers.ShowDlgException(dlg.Text, "Data import failed.", exc);
                return;
            }
            finally
            {
                UIHelpers.ShowDefaultCursor();
                UIHelpers.SayStatusMessageIdle();
            }

            // The model is marked dirty only after a successful import; a failure returns before
            // this line.
            m_bIsDirty = true;

            // GetCountAsText picks the singular or plural noun for the count n.
            UIHelpers.ShowDlgInformation(dlg.Text, "Successfully imported " +
                UIHelpers.GetCountAsText(n, "object", "objects") +
                " into class " + ij.TargetClass.FullyQualifiedName +
                " from file '" + ij.SourceFilename + "'.");
        }

        private void miFileExportData_Click(object sender, EventArgs e)
        {
            DlgExportData dlg = new DlgExportData();
            dlg.SetUp(m_imo, GetSelectedClass());
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            TabularExportJob ej = dlg.Data_ExportJob;

            UIHelpers.SayStatusMessage("Exporting data to '" + ej.TargetFilename + "'...");
            UIHelpers.ShowWaitCursor();

            int n = 0;
            try
            {
                n = ej.Export();
            }
            catch (Exception exc)
            {
                // Export failures are shown as an exclamation with the exception message, and the
                // dirty flag is never set, since exporting does not change the model.
                UIHelpers.ShowDlgExclamation(dlg.Text, "Data export failed.\n" + exc.Message);
                return;
            }
            finally
            {
                UIHelpers.ShowDefaultCursor();
                UIHelpers.SayStatusMessageIdle();
            }

            UIHelpers.ShowDlgInformation(dlg.Text, "Successfully exported " +
                UIHelpers.GetCountAsText(n, "object", "objects") +
                " from class " + ej.SourceClass.FullyQualifiedName +
                " to file '" + ej.TargetFilename + "'.");
        }

        private void miModelExtractTypeModel_Click(object sender, EventArgs e)
        {
            // Opens the instance model's type model through Facade.ShowModel.
            Facade.ShowModel(m_imo.TypeModel);
        }

        private void miViewShowAlphabetically_Click(object sender, EventArgs e)
        {
            // Each View choice sets the option and rebuilds the tree; LoadModel keeps the current
            // selection where it can.
            m_imovop.ShowMode = InstanceModelShowMode.Alphabetically;
            LoadModel();
        }

        private void miViewShowByPackage_Click(object sender, EventArgs e)
        {
            m_imovop.ShowMode = InstanceModelShowMode.ByPackage;
            LoadModel();
        }

        private void miViewShowSpecializationStructure_Click(object sender, EventArgs e)
        {
            m_imovop.ShowMode = InstanceModelShowMode.SpecializationStructure;
            LoadModel();
        }

        private void miViewHideAbstract_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked by the time Click fires, so the item's new
            // state goes straight into the option.
            m_imovop.HideAbstract = miViewHideAbstract.Checked;
            LoadModel();
        }

        private void miViewRefresh_Click(object sender, EventArgs e)
        {
            // Refresh calls ShowData rather than LoadModel.
            ShowData();
        }

        private void miModelElementAddNewObject_Click(object sender, EventArgs e)
        {
            Class cl = GetSelectedClass();

            // From the main menu, the type is restricted only when the class is abstract; the
            // context menu and tab requests always pass true.
            AddNewObject(cl, cl.IsAbstract);
        }

        private void miModelElementListSubjectiveQualifiers_Click(object sender, EventArgs e)
        {
            // Lists the objects of the type model's subjective aspect class in an ordinary
            // object-list tab.
            ListObjects(m_imo.TypeModel.SubjectiveAspect);
        }

        private void miModelElementListTemporalQualifiers_Click(object sender, EventArgs e)
        {
            ListObjects(m_imo.TypeModel.TemporalAspect);
        }

        private void miModelElementListObjects_Click(object sender, EventArgs e)
        {
            Class cl = GetSelectedClass();

            ListObjects(cl);
        }

        private void tsbuAddNewObject_Click(object sender, EventArgs e)
        {
            // The toolbar button reuses the menu item's handler through PerformClick.
            miModelElementAddNewObject.PerformClick();
        }

        private void cxmuClass_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Class cl = GetSelectedNodeInfo().ModelElement as Class;

            // cxmuClass is set only for Class nodes, so the cast gives a class here. The item is
            // enabled only for an unsealed model and a class that is not abstract.
            miClassAddNewObject.Enabled = (!m_imo.IsSealed && !cl.IsAbstract);
        }

        private void miClassBookmark_Click(object sender, EventArgs e)
        {
            Class cl = GetSelectedNodeInfo().ModelElement as Class;

            AddBookmark(cl);
        }

        private void miClassAddNewObject_Click(object sender, EventArgs e)
        {
            Class cl = GetSelectedNodeInfo().ModelElement as Class;

            // The context menu always restricts the new object to the selected class.
            AddNewObject(cl, true);
        }

        private void miClassListObjects_Click(object sender, EventArgs e)
        {
            Class cl = GetSelectedNodeInfo().ModelElement as Class;

            ListObjects(cl);
        }

        private void miClassProperties_Click(object sender, EventArgs e)
        {
            Class cl = GetSelectedNodeInfo().ModelElement as Class;

            ModelElementProperties(cl);
        }

        #region Content tab pages event handlers

        private void uctl_RequestAddNewObject(object sender, ModelPartEventArgs e)
        {
            // Add requests from an object list restrict the new object to the list's class.
            e.Return = AddNewObject((Class) e.Target, true);
        }

        private void uctl_RequestDuplicateObject(object sender, ModelPartEventArgs e)
        {
            e.Return = DuplicateObject((Object) e.Target);
        }

        private void uctl_RequestDelete(object sender, ModelPartEventArgs e)
        {
            bool bDone;
            // Picks the delete overload from the runtime type of the target; any other type
            // throws.
            switch (e.Target)
            {
                case Object ob:
                    bDone = ModelElementDelete(ob);
                    break;

                case ValueSet vaset:
                    bDone = ModelElementDelete(vaset);
                    break;

                case Value va:
                    bDone = ModelElementDelete(va);
                    break;

                case Reference rf:
                    bDone = ModelElementDelete(rf);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(
                        "Unexpected type for mp: " + e.Target.GetType().FullName);
            }

            // The target is handed back only when the delete went through, so a cancel or failure
            // leaves e.Return unset.
            if (bDone)
            {
                e.Return = e.Target;
            }
        }

        private void uctl_RequestAmendValueSet(object sender, ModelPartEventArgs e)
        {
            ValueSet vaset = (ValueSet) e.Target;
            if (AmendValueSet(vaset))
            {
                e.Return = vaset;
            }
        }

        private void uctl_RequestUpdateValueSet(object sender, ModelPartEventArgs e)
        {
            ValueSet vaset = (ValueSet) e.Target;
            if (UpdateValueSet(vaset))
            {
                e.Return = vaset;
            }
        }

        private void uctl_RequestSetValueSetToNull(object sender, ModelPartEventArgs e)
        {
            ValueSet vaset = (ValueSet) e.Target;
            if (SetValueSetToNull(vaset))
            {
                e.Return = vaset;
            }
        }

        private void uctl_RequestAddNewValueSet(object sender, ModelPartsNEventArgs e)
        {
            // Targets holds the object, then the perspective qualifier, then the phase qualifier,
            // which is the order AddNewValueSet takes.
            e.Return = AddNewValueSet((Object) e.Targets[0],
                (Object) e.Targets[1], (Object) e.Targets[2]);
        }

        private void uctl_RequestAddNewValue(object sender, ModelPartEventArgs e)
        {
            e.Return = AddNewValue((ValueSet) e.Target, null);
        }

        private void uctl_RequestDuplicateValue(object sender, ModelPartsNEventArgs e)
        {
            // Targets[0] is the value set and Targets[1] the value whose data fills the dialog in
            // advance.
            e.Return = AddNewValue((ValueSet) e.Targets[0], (Value) e.Targets[1]);
        }

        private void uctl_RequestAmendValue(object sender, ModelPartEventArgs e)
        {
            e.Return = AmendValue((Value) e.Target);
        }

        private void uctl_RequestUpdateValue(object sender, ModelPartEventArgs e)
        {
            e.Return = UpdateValue((Value) e.Target);
        }

        private void uctl_RequestSetValueToUnknown(object sender, ModelPartEventArgs e)
        {
            Value va = (Value) e.Target;

            if (SetValueToUnknown(va))
            {
                e.Return = va;
            }
        }

        private void uctl_RequestAddNewLink(object sender, ModelPartsNEventArgs e)
        {
            // Targets holds the object, the reference set, then the perspective and the phase
            // qualifier, in AddNewLink's parameter order. Each += picks between this overload and
            // the next by the event's delegate type.
            e.Return = AddNewLink((Object) e.Targets[0],
                (ReferenceSet) e.Targets[1], (Object) e.Targets[2], (Object) e.Targets[3]);
        }

        private void uctl_RequestAddNewLink(object sender, ModelPartEventArgs e)
        {
            ReferenceSet rfset = (ReferenceSet) e.Target;
            // The owner and both qualifiers come from the reference set, so this request only
            // needs the set.
            e.Return = AddNewLink(rfset.Owner,
                rfset, rfset.PerspectiveQualifier, rfset.PhaseQualifier);
        }

        private void uctl_RequestDeleteLinksForReferenceSet(object sender, ModelPartEventArgs e)
        {
            ReferenceSet rfset = (ReferenceSet) e.Target;
            // As with other deletes, the reference set is handed back only after its links were
            // removed.
            if (ModelElementDelete(rfset))
            {
                e.Return = rfset;
            }
        }

        #endregion Content tab pages event handlers

        #endregion Event handlers
    }
}
