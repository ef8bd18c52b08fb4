using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Controls;

/// <summary>
/// Displays a visual tree of the structure of a dataset.
/// </summary>
public partial class DatasetStructureViewer : UserControl
    {
    #region Public construction

    /// <summary>
    /// The DPI of the display the control is on. Mono's Windows Forms has no Control.DeviceDpi;
    /// there the control's graphics give it.
    /// </summary>
    private new int DeviceDpi
    {
        get
        {
            if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                return iDpi;

            using Graphics g = CreateGraphics();
            return Convert.ToInt32(g.DpiX);
        }
    }

    /// <summary>
    /// Default constructor.
    /// </summary>
    public DatasetStructureViewer()
        {
        // Must run first, because imglsMain is created here.
        InitializeComponent() ;

        m_bimglsMain = new BetterImageList(imglsMain , null) ;
        // Dataset and corpus images share one list, which the tree uses for its nodes.
        UiUtils.LoadImageList_Datasets(m_bimglsMain) ;
        UiUtils.LoadImageList_Corpus(m_bimglsMain) ;
        }

    #endregion
    #region Internal events

    /// <summary>
    /// Raised whenever an operation has been triggered.
    /// </summary>
    internal event EventHandler OperationTriggered ;

    #endregion
    #region Internal renderings

    /// <summary>
    /// Sets up the control.
    /// </summary>
    /// <param name="lds">The dataset to show.</param>
    internal void SetUp( LoadedDataset lds )
        {
        m_lds = lds ;

        // The tree reads each item's key, display text and type name through these selectors.
        tvMain.PrepareForEntities<TreeItem>(
            ti => ti.Key , ti => ti.Display , ti => ti.TypeName , null , null , null ) ;

        DpiScaler scaler = new DpiScaler(0, DeviceDpi);
        scaler.ScaleImageList(m_bimglsMain);

        ShowData() ;
        }

    #endregion
    #region Private state

    /// <summary>
    /// The tree image list.
    /// </summary>
    private readonly BetterImageList m_bimglsMain ;

    private LoadedDataset m_lds ;

    #endregion
    #region Private renderings

    /// <summary>
    /// Displays data in the UI.
    /// </summary>
    private void ShowData()
        {
        // The root dataset has no parent node, and SetUp must have set m_lds.
        ShowDatasetTree(null , m_lds.Dataset) ;

        // Expanded after building so the whole structure is visible at once.
        tvMain.ExpandAll() ;

        // Sets the button state for the current selection after rebuilding.
        RefreshUI() ;
        }

    /// <summary>
    /// Shows a dataset tree.
    /// </summary>
    /// <param name="tnoParent">The parent tree node.</param>
    /// <param name="ds">The dataset.</param>
    private void ShowDatasetTree( TreeNode tnoParent ,
                                  Dataset  ds )
        {
        // Embedded datasets are optional, so callers pass each embedded property unchecked, and
        // missing ones add no node.
        if (ds == null)
            return ;

        // The node is added before recursing so nested datasets attach beneath it.
        TreeNode tno = tvMain.AddEntity(new TreeItem(ds) , tnoParent) ;

        switch (ds)
            {
            case Corpus cor :
                ShowDatasetSubTree_Corpus(tno , cor) ;
                break ;

            // A context embeds nothing, but it needs its own case to avoid the default throw.
            case Context :
                break ;

            case Ontology on :
                ShowDatasetSubTree_Ontology(tno , on) ;
                break ;

            case ArgumentationModel arm :
                ShowDatasetSubTree_ArgumentationModel(tno , arm) ;
                break ;

            case QuestionSet qst :
                ShowDatasetSubTree_QuestionSet(tno , qst) ;
                break ;

            case AgencyModel ac :
                ShowDatasetSubTree_AgencyModel(tno , ac) ;
                break ;

            // A new Dataset subclass needs a case here, or building the tree throws.
            default :
                throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("dataset" , ds) ;
            }
        }

    /// <summary>
    /// Shows an ontology sub-tree.
    /// </summary>
    /// <param name="tno">The parent tree node.</param>
    /// <param name="on">The model to show.</param>
    private void ShowDatasetSubTree_Ontology( TreeNode tno , Ontology on )
        {
        ShowDatasetTree(tno , on.EmbeddedContext) ;
        }

    /// <summary>
    /// Shows an argumentation model sub-tree.
    /// </summary>
    /// <param name="tno">The parent tree node.</param>
    /// <param name="arm">The model to show.</param>
    private void ShowDatasetSubTree_ArgumentationModel( TreeNode tno ,
                                                        ArgumentationModel arm )
        {
        ShowDatasetTree(tno , arm.EmbeddedContext) ;
        ShowDatasetTree(tno , arm.EmbeddedOntology) ;
        }

    /// <summary>
    /// Shows a question set sub-tree.
    /// </summary>
    /// <param name="tno">The parent tree node.</param>
    /// <param name="qst">The question set to show.</param>
    private void ShowDatasetSubTree_QuestionSet( TreeNode    tno ,
                                                 QuestionSet qst )
        {
        ShowDatasetTree(tno , qst.EmbeddedContext) ;
        }

    /// <summary>
    /// Shows a agency model sub-tree.
    /// </summary>
    /// <param name="tno">The parent tree node.</param>
    /// <param name="aym">The model to show.</param>
    private void ShowDatasetSubTree_AgencyModel( TreeNode    tno ,
                                                 AgencyModel aym )
        {
        // The call order sets the order of the child nodes.
        ShowDatasetTree(tno , aym.EmbeddedContext) ;
        ShowDatasetTree(tno , aym.EmbeddedOntology) ;
        ShowDatasetTree(tno , aym.EmbeddedArgumentationModel) ;
        ShowDatasetTree(tno , aym.EmbeddedQuestionSet) ;
        }

    /// <summary>
    /// Shows a corpus sub-tree.
    /// </summary>
    /// <param name="tno">The parent tree node.</param>
    /// <param name="cor">The corpus to show.</param>
    private void ShowDatasetSubTree_Corpus( TreeNode tno , Corpus cor )
        {
        ShowDatasetTree(tno , cor.EmbeddedContext) ;
        ShowDatasetTree(tno , cor.EmbeddedOntology) ;
        ShowDatasetTree(tno , cor.EmbeddedQuestionSet) ;

        // Topics become element nodes with no Dataset, so they cannot be opened, though the
        // datasets they embed can.
        foreach (Topic to in cor.AllRootTopics)
            {
            TreeNode tnoChild = tvMain.AddEntity(new TreeItem(to) , tno) ;
            ShowElementTree(tnoChild , to) ;
            }
        }

    /// <summary>
    /// Shows a topic sub-tree.
    /// </summary>
    /// <param name="tno">The tree node.</param>
    /// <param name="to">The topic.</param>
    private void ShowElementTree( TreeNode tno , Topic to )
        {
        ShowDatasetTree(tno , to.EmbeddedContext) ;
        ShowDatasetTree(tno , to.EmbeddedOntology) ;
        ShowDatasetTree(tno , to.EmbeddedQuestionSet) ;

        // Recursion depth follows the topic nesting.
        foreach (Topic toSub in to.AllSubTopics)
            {
            TreeNode tnoChild = tvMain.AddEntity(new TreeItem(toSub) , tno) ;
            ShowElementTree(tnoChild , toSub) ;
            }
        }

    /// <summary>
    /// Refreshes the user interface.
    /// </summary>
    private void RefreshUI()
        {
        Dataset ds = GetSelectedDataset() ;

        // Enabled only for an embedded dataset. Topics have no Dataset, and the root is already
        // shown in this window. The root is compared by reference.
        tsbuGoTo.Enabled = ds != null && ds != m_lds.Dataset ;
        }

    /// <summary>
    /// Gets the selected dataset if any.
    /// </summary>
    /// <returns>The selected element or null if none.</returns>
    private Dataset GetSelectedDataset()
        {
        return tvMain.GetSelectedEntity<TreeItem>()?.Dataset ;
        }

    #endregion
    #region Private event handlers

    private void tvMain_AfterSelect( object sender , TreeViewEventArgs e )
        {
        RefreshUI() ;
        }

    private void tvMain_DoubleClick( object sender , EventArgs e )
        {
        // Double-click reuses the button's handler. PerformClick does nothing while the button is
        // disabled, so topics and the root are not opened this way.
        tsbuGoTo.PerformClick() ;
        }

    private void tsbuGoTo_Click( object sender , EventArgs e )
        {
        OperationTriggered?.Invoke(this , EventArgs.Empty) ;

        // Relies on the button being enabled, so the selection is an embedded dataset.
        ServiceFacade.OpenEmbeddedDatasetWindow(GetSelectedDataset() , null) ;
        }

    #endregion
    #region Private types

    /// <summary>
    /// A live tree item.
    /// </summary>
    private record TreeItem
        {
        #region Internal construction

        /// <summary>
        /// Creates a tree item representing a dataset.
        /// </summary>
        /// <param name="ds">The dataset.</param>
        internal TreeItem( Dataset ds )
            {
            // Exactly one of Dataset and Element is set, and Key, Display and TypeName branch on
            // Dataset being null. Dataset keys are GUID strings, while element keys come from
            // Element.Key.
            Dataset = ds  ;
            Element = null ;
            }

        /// <summary>
        /// Creates a tree item representing an element.
        /// </summary>
        /// <param name="e">The element.</param>
        internal TreeItem( Element e )
            {
            Dataset = null ;
            Element = e    ;
            }

        #endregion
        #region Internal renderings

        /// <summary>
        /// The dataset if this item represents one or null otherwise.
        /// </summary>
        internal Dataset Dataset { get ; }

        /// <summary>
        /// The element if this item represents one or null otherwise.
        /// </summary>
        internal Element Element { get ; }

        /// <summary>
        /// The key for the item.
        /// </summary>
        internal String Key => Dataset == null ? Element.Key : Dataset.Guid.ToString() ;

        /// <summary>
        /// The display text for the item.
        /// </summary>
        internal String Display =>
            Dataset == null ?
                UiUtils.ElementToDisplay(Element , true , true , true) :
                UiUtils.DatasetToDisplay(Dataset) ;

        /// <summary>
        /// The type name for the item.
        /// </summary>
        internal String TypeName => Dataset == null ? Element.GetType().Name : Dataset.GetType().Name ;

        #endregion
        }
       
        #endregion
    }
