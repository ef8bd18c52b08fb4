using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using static System.Math;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.XtraDiagram;
using Eldevia.LogosLink.CorpusEngine;
using Label = Eldevia.LogosLink.CorpusEngine.Label;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Corpus;

/// <summary>
/// Provides a <see cref="CorpusDiagramCanvas"/> optimized for showing a minimal diagram illustrating a single node and its surroundings.
/// </summary>
public class ExplorerCorpusDiagramCanvas : CorpusDiagramCanvas
{
    /// <summary>
    /// The ring radius is km_fBaseRadius × (1 + log10(n) × km_fBaseRadiusLogMultiplier), so it
    /// grows slowly with the item count n. One item gives 120, 2 give about 174 and 10 give 300.
    /// </summary>
    private const Single
        km_fBaseRadius = 120F,
        km_fBaseRadiusLogMultiplier = 1.5F,
        km_fBaseRadiusArrowMultiplier = 2.5F;
    /// <summary>
    /// Sector starts and sizes are in degrees clockwise from 12 o'clock. For each kind of focus the
    /// sectors tile the full 360° without overlap. For a document, the folder is at the top,
    /// authors follow to the right, outgoing references sit around 3 o'clock, labels fill the
    /// bottom, incoming references sit around 9 o'clock and topics close the circle. A size of 1
    /// puts a single parent at 0.5°, which is practically 12 o'clock.
    /// </summary>
    private const Int32
        km_iSectorStart_Folder_ParentFolder = 0,
        km_iSectorSize_Folder_ParentFolder = 1,
        km_iSectorStart_Folder_SubFolders = 1,
        km_iSectorSize_Folder_SubFolders = 89,
        km_iSectorStart_Folder_Documents = 90,
        km_iSectorSize_Folder_Documents = 270,
        km_iSectorStart_Label_Documents = 0,
        km_iSectorSize_Label_Documents = 360,
        km_iSectorStart_Topic_ParentTopic = 0,
        km_iSectorSize_Topic_ParentTopic = 1,
        km_iSectorStart_Topic_SubTopics = 1,
        km_iSectorSize_Topic_SubTopics = 89,
        km_iSectorStart_Topic_Documents = 90,
        km_iSectorSize_Topic_Documents = 270,
        km_iSectorStart_Author_Documents = 0,
        km_iSectorSize_Author_Documents = 360,
        km_iSectorStart_Document_Folder = 0,
        km_iSectorSize_Document_Folder = 1,
        km_iSectorStart_Document_Authors = 1,
        km_iSectorSize_Document_Authors = 74,
        km_iSectorStart_Document_OutgoingReferences = 75,
        km_iSectorSize_Document_OutgoingReferences = 30,
        km_iSectorStart_Document_Labels = 105,
        km_iSectorSize_Document_Labels = 150,
        km_iSectorStart_Document_IncomingReferences = 255,
        km_iSectorSize_Document_IncomingReferences = 30,
        km_iSectorStart_Document_Topics = 285,
        km_iSectorSize_Document_Topics = 75;

    private IContainer components;

    #region Constructors

    /// <summary>
    /// Initializes a new <see cref="ExplorerCorpusDiagramCanvas"/> instance.
    /// </summary>
    /// <remarks>
    /// $540
    /// </remarks>
    public ExplorerCorpusDiagramCanvas()
    {
    }

    #endregion //Constructors
        
    #region Methods

    /// <summary>
    /// Associates the canvas with a loaded corpus and clears all diagram items; additionally configures the canvas supplementarily for exploration.
    /// </summary>
    /// <remarks>
    /// $467
    /// </remarks>
    /// <param name="lcor">the loaded corpus </param>
    internal void SetUp(LoadedCorpus lcor)
    {
        base.SetUp(lcor);
    }

    /// <summary>
    /// Shows a list of elements.
    /// </summary>
    /// <remarks>
    /// $497
    /// </remarks>
    /// <param name="coresRaw">the elements </param>
    internal void ShowElements(IEnumerable<CorpusElement> coresRaw)
    {
        // The sequence is materialised once because its count drives the spacing, the radius and
        // the averaging below.
        List<CorpusElement> cores = coresRaw.ToList();
        if (cores.Count == 0)
        {
            //Skip
            return;
        }

        // A single element is placed at the view centre with its selection replaced, instead of on
        // a circle.
        if (cores.Count == 1)
        {
            //A single node
            ShowElement(cores[0]);
            return;
        }

        //Two or more elements,
        //Distribute them uniformly over a circle centered at the diagram: 
        PointFloat ptS =
            PointToDocument(
                new PointFloat(Width / 2, Height / 2));
        if (ServiceFacade.DiagnosticsSettings.DiagrammingOptions.ShowReferenceMarkers)
        {
            // When enabled, this marks the centre of the circle.
            ShowDiagnosticsMarker(ptS);
        }

        // Unlike the sector layout, this spreads every element over the whole circle, shown or
        // not. For 2 elements fSpace is π, and they land at 90° and 270° clockwise from 12 o'clock
        // (3 and 9 o'clock). For 4 elements the radius is about 228.
        Single
            fSpace = Convert.ToSingle(6.283185307179586 / cores.Count),
            fStart = Convert.ToSingle(-3.141592653589793 - fSpace / 2),
            fRadius = km_fBaseRadius;
        fRadius *= 1 + Convert.ToSingle(Log10(cores.Count)) * km_fBaseRadiusLogMultiplier;

        // Selection is cleared first because the loop only adds to it, so in the end exactly these
        // elements are selected.
        ClearSelection();

        PointFloat ptColor = new PointFloat();
        foreach (CorpusElement ceel in m_lcor.SortCorpusElements(cores))
        {
            switch (ceel)
            {
                case Folder:
                case Label:
                case Topic:
                case Author:
                case Document:
                    // An element that already has an image keeps its current position and is not
                    // moved onto the circle.
                    if (!m_dicElementContainers.ContainsKey(ceel))
                    {
                        PointFloat pt =
                            new PointFloat(
                                ptS.X + Convert.ToSingle(Sin(fStart) * fRadius),
                                ptS.Y + Convert.ToSingle(Cos(fStart) * fRadius));

                        ShowElementImageImpl(ceel, pt);
                    }
                    break;

                case DocumentReference:
                    if (!m_dicElementConnectors.ContainsKey(ceel))
                    {
                        ShowElementArrowImpl(ceel);
                    }
                    break;

                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", ceel);
            }

            DiagramItem item = m_dicElementContainers.TryGetValue(ceel, out DiagramContainer containerShown) ? (DiagramItem)containerShown : m_dicElementConnectors[ceel];
            SelectItem(item, ModifySelectionMode.AddToSelection);
            // This sums item centres, and the division below turns them into their centroid.
            // Pre-existing items are included, so the scroll centres on everything that ends up
            // selected.
            ptColor.X += item.X + item.Width / 2;
            ptColor.Y += item.Y + item.Height / 2;

            // The angle advances for every element, including ones already shown, so the slots
            // match the divisor of all elements.
            fStart -= fSpace;
        }
        ptColor.X /= cores.Count;
        ptColor.Y /= cores.Count;

        if (ServiceFacade.DiagnosticsSettings.DiagrammingOptions.ShowReferenceMarkers)
        {
            // When enabled, this marks the centroid that the view scrolls to.
            ShowDiagnosticsMarker(ptColor);
        }

        //Scroll the diagram so that it is centered on those displayed elements
        ScrollToPoint(ptColor, HorzAlignment.Center, VertAlignment.Center);
    }

    /// <summary>
    /// Shows an element.
    /// </summary>
    /// <remarks>
    /// $416
    /// </remarks>
    /// <param name="core">the element </param>
    /// <param name="pt">the position </param>
    /// <returns>Whether the element was shown in the process. </returns>
    internal Boolean ShowElement(CorpusElement core, PointFloat? pt = null)
    {
        // The position is in document coordinates. The default is the centre of the visible area.
        PointFloat ptS = pt ?? PointToDocument(new PointFloat(Width / 2, Height / 2));
        if (ServiceFacade.DiagnosticsSettings.DiagrammingOptions.ShowReferenceMarkers)
        {
            ShowDiagnosticsMarker(ptS);
        }

        DiagramItem item;
        switch (core)
        {
            case Folder:
            case Label:
            case Topic:
            case Author:
            case Document:
                item = ShowElementImageImpl(core, ptS);
                break;

            case DocumentReference:
                item = ShowElementArrowImpl(core);
                // A reference connector is placed by its documents, so the scroll target becomes
                // its position and any given point is ignored.
                ptS = item.Position;
                break;

            default:
                throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", core);
        }
        // This replaces the selection, so only the shown element is selected afterwards.
        SelectItem(item, ModifySelectionMode.ReplaceSelection);

        //Scroll the diagram so that it is centered on the new item
        ScrollToPoint(ptS, HorzAlignment.Center, VertAlignment.Center);

        return item != null;
    }

    /// <summary>
    /// Hides a list of elements that thereby disappear from the diagram.
    /// </summary>
    /// <remarks>
    /// $414
    /// </remarks>
    /// <param name="cores">the list of elements </param>
    internal void HideElements(IEnumerable<CorpusElement> cores)
    {
        // ToList reads the whole sequence before any element is removed from the diagram.
        cores.ToList().ForEach(HideElement);
    }

    /// <summary>
    /// Hides an element, thereby removing it from the diagram.
    /// </summary>
    /// <remarks>
    /// $326
    /// </remarks>
    /// <param name="core">the element </param>
    internal void HideElement(CorpusElement core)
    {
        DiagramItem item;
        switch (core)
        {
            case Folder:
            case Label:
            case Topic:
            case Author:
            case Document:
                if (!m_dicElementContainers.TryGetValue(core, out DiagramContainer container))
                {
                    return;
                }
                else
                {
                    // The entry is removed before the attached connectors are processed, so a
                    // recursive call that reaches this element again returns early.
                    m_dicElementContainers.Remove(core);
                    item = container;
                }
                break;

            case DocumentReference:
                if (!m_dicElementConnectors.TryGetValue(core, out DiagramConnector connector))
                {
                    return;
                }
                else
                {
                    m_dicElementConnectors.Remove(core);
                    item = connector;
                }
                break;

            default:
                throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", core);
        }

        //Detach all the connectors and remove if
        IEnumerable<DiagramConnector> connectors = item.GetAttachedConnectors().OfType<DiagramConnector>();
        foreach (DiagramConnector connector in connectors)
        {
            // Connectors that stand for corpus elements go through HideElement, so they also leave
            // the connector map. Plain links have no item info and are only removed from the
            // diagram.
            DiagramItemInfo? info = ShapeManager.GetDiagramItemInfo(connector);
            if (info != null)
            {
                HideElement((CorpusElement)info.Element);
            }
            else
            {
                Items.Remove(connector);
            }
        }

        Items.Remove(item);
    }
        
    /// <summary>
    /// Shows the parent folder.
    /// </summary>
    /// <remarks>
    /// $327
    /// </remarks>
    /// <param name="foFocus">the focussing folder</param>
    internal void ShowParentFolder(Folder foFocus)
    {
        // A folder without a parent shows nothing here.
        if (foFocus.ParentFolder != null)
        {
            ShowRelatedElements(foFocus, new[] { foFocus.ParentFolder }, km_iSectorStart_Folder_ParentFolder, km_iSectorSize_Folder_ParentFolder);
        }
    }

    /// <summary>
    /// Shows the subfolders in a semi-circle.
    /// </summary>
    /// <remarks>
    /// $333
    /// </remarks>
    /// <param name="foFocus">the focussing folder</param>
    internal void ShowSubFolders(Folder foFocus)
    {
        ShowRelatedElements(foFocus, foFocus.SubFolders, km_iSectorStart_Folder_SubFolders, km_iSectorSize_Folder_SubFolders);
    }

    #region Document Attributes

    /// <summary>
    /// Shows the folder of a document in the same corner where the document is.
    /// </summary>
    /// <remarks>
    /// $540
    /// </remarks>
    /// <param name="docFocus">the focussing document</param>
    internal void ShowRelatedFolder(Document docFocus)
    {
        ShowRelatedElements(docFocus, new[] { docFocus.Folder }, km_iSectorStart_Document_Folder, km_iSectorSize_Document_Folder);
    }

    /// <summary>
    /// Shows the labels of a document in the same corner where the document is.
    /// </summary>
    /// <remarks>
    /// $524
    /// </remarks>
    /// <param name="docFocus">the focussing document </param>
    internal void ShowRelatedLabels(Document docFocus)
    {
        ShowRelatedElements(docFocus, docFocus.ActiveLabels, km_iSectorStart_Document_Labels, km_iSectorSize_Document_Labels);
    }

    #endregion //Document Attributes

    #region Topic Relationships

    /// <summary>
    /// Shows the parent topic in the 12 o'clock corner.
    /// </summary>
    /// <remarks>
    /// $320
    /// </remarks>
    /// <param name="toFocus">the focussing topic</param>
    internal void ShowParentTopic(Topic toFocus)
    {
        // A topic without a parent shows nothing here.
        if (toFocus.ParentTopic != null)
        {
            ShowRelatedElements(toFocus, new[] { toFocus.ParentTopic }, km_iSectorStart_Topic_ParentTopic, km_iSectorSize_Topic_ParentTopic);
        }
    }

    /// <summary>
    /// Shows the subtopics in a semi-circle.
    /// </summary>
    /// <remarks>
    /// $419
    /// </remarks>
    /// <param name="toFocus">the focussing topic</param>
    internal void ShowSubTopics(Topic toFocus)
    {
        ShowRelatedElements(toFocus, toFocus.ActiveSubTopics, km_iSectorStart_Topic_SubTopics, km_iSectorSize_Topic_SubTopics);
    }

    /// <summary>
    /// Shows the related topics of a document in the same corner where the document is.
    /// </summary>
    /// <remarks>
    /// $415
    /// </remarks>
    /// <param name="docFocus">the focussing document </param>
    internal void ShowRelatedTopics(Document docFocus)
    {
        ShowRelatedElements(docFocus, docFocus.ActiveTopics, km_iSectorStart_Document_Topics, km_iSectorSize_Document_Topics);
    }

    #endregion //Topic Relationships

    #region Author Relationships

    /// <summary>
    /// Shows the related authors of a document in the same semicircle where the document is, and near it.
    /// </summary>
    /// <remarks>
    /// $419
    /// </remarks>
    /// <param name="docFocus">the focussing document </param>
    internal void ShowRelatedAuthors(Document docFocus)
    {
        ShowRelatedElements(docFocus, docFocus.ActiveAuthors, km_iSectorStart_Document_Authors, km_iSectorSize_Document_Authors);
    }

    #endregion //Author Relationships

    #region Document Relationships

    /// <summary>
    /// Shows the related documents of a folder in a circle.
    /// </summary>
    /// <remarks>
    /// $292
    /// </remarks>
    /// <param name="foFocus">the focussing folder</param>
    internal void ShowRelatedDocuments(Folder foFocus)
    {
        ShowRelatedElements(foFocus, foFocus.ActiveDocuments, km_iSectorStart_Folder_Documents, km_iSectorSize_Folder_Documents);
    }

    /// <summary>
    /// Shows the related document of a label in a circle.
    /// </summary>
    /// <remarks>
    /// $399
    /// </remarks>
    /// <param name="laFocus">the focussing label </param>
    internal void ShowRelatedDocuments(Label laFocus)
    {
        ShowRelatedElements(laFocus, laFocus.ActiveDocuments, km_iSectorStart_Label_Documents, km_iSectorSize_Label_Documents);
    }

    /// <summary>
    /// Shows the related documents of a topic in a circle.
    /// </summary>
    /// <remarks>
    /// $293
    /// </remarks>
    /// <param name="toFocus">the focussing topic</param>
    internal void ShowRelatedDocuments(Topic toFocus)
    {
        ShowRelatedElements(toFocus, toFocus.ActiveDocuments, km_iSectorStart_Topic_Documents, km_iSectorSize_Topic_Documents);
    }

    /// <summary>
    /// Shows the related documents of an author in a circle.
    /// </summary>
    /// <remarks>
    /// $395
    /// </remarks>
    /// <param name="auFocus">the focussing author </param>
    internal void ShowRelatedDocuments(Author auFocus)
    {
        ShowRelatedElements(auFocus, auFocus.ActiveDocuments, km_iSectorStart_Author_Documents, km_iSectorSize_Author_Documents);
    }

    #endregion //Document Relationships

    #region Document Reference Relationships

    /// <summary>
    /// Shows the incoming references of a document in the same semicircle where the document is, and near it.
    /// </summary>
    /// <remarks>
    /// $389
    /// </remarks>
    /// <param name="docFocus">the focussing document </param>
    internal void ShowIncomingDocumentReferences(Document docFocus)
    {
        ShowRelatedElements(docFocus, docFocus.ActiveIncomingDocumentReferences, km_iSectorStart_Document_IncomingReferences, km_iSectorSize_Document_IncomingReferences);
    }

    /// <summary>
    /// Shows the outgoing references of a document in the same semicircle where the document is, and near it.
    /// </summary>
    /// <remarks>
    /// $322
    /// </remarks>
    /// <param name="docFocus">the focussing document </param>
    internal void ShowOutgoingDocumentReferences(Document docFocus)
    {
        ShowRelatedElements(docFocus, docFocus.ActiveOutgoingDocumentReferences, km_iSectorStart_Document_OutgoingReferences, km_iSectorSize_Document_OutgoingReferences);
    }

    #endregion //Document Reference Relationships

    /// <summary>
    /// An existing image is returned as is, and the given point is ignored.
    /// </summary>
    private DiagramContainer ShowElementImageImpl(CorpusElement core, PointFloat pt)
    {
        //When the element already exists, reuse the same item
        if (m_dicElementContainers.TryGetValue(core, out DiagramContainer containerExisting))
        {
            return containerExisting;
        }

        //Add an item corresponding to the element
        DiagramContainer container =
            core switch
            {
                Folder folder => CreateAndAddFolderItem(folder),
                Label label => CreateAndAddLabelItem(label),
                Topic topic => CreateAndAddTopicItem(topic),
                Author author => CreateAndAddAuthorItem(author),
                Document document => CreateAndAddDocumentItem(document),
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", core)
            };

        //Locate it at the specified position (adjusting it so the point is at its center)
        container.Position = new PointFloat(pt.X - container.Width / 2, pt.Y - container.Height / 2);

        //Add it to the diagram
        Items.Add(container);
        return container;
    }

    /// <summary>
    /// The arrow needs both end documents, so any missing one is shown first at fDistance (300)
    /// from the other, or symmetrically around the view centre.
    /// </summary>
    private DiagramConnector ShowElementArrowImpl(CorpusElement core)
    {
        //When the element already exists, reuse the same item
        if (m_dicElementConnectors.TryGetValue(core, out DiagramConnector connectorExisting))
        {
            return connectorExisting;
        }

        //Add an item corresponding to the element
        DiagramConnector connector;
        switch (core)
        {
            case DocumentReference reference:
                const Single fDistance = 300F;
                if (!m_dicElementContainers.ContainsKey(reference.OwnerDocument))
                {
                    if (!m_dicElementContainers.ContainsKey(reference.TargetDocument))
                    {
                        //Add both documents with an appropriate distance between each of them
                        PointFloat ptO = PointToDocument(new PointFloat(Width / 2 - fDistance / 2, Height / 2));
                        ShowElementImageImpl(reference.OwnerDocument, ptO);
                        PointFloat ptT = PointToDocument(new PointFloat(Width / 2 + fDistance / 2, Height / 2));
                        ShowElementImageImpl(reference.TargetDocument, ptT);
                    }
                    else
                    {
                        //Add the owner document to the left of the target document
                        DiagramContainer containerT = m_dicElementContainers[reference.TargetDocument];
                        PointFloat ptO = new PointFloat(
                            containerT.Position.X - fDistance,
                            containerT.Position.Y);
                        ShowElementImageImpl(reference.OwnerDocument, ptO);
                    }
                }
                else
                {
                    if (!m_dicElementContainers.ContainsKey(reference.TargetDocument))
                    {
                        //Add the target document to the right of the owner document
                        DiagramContainer containerO = m_dicElementContainers[reference.OwnerDocument];
                        PointFloat ptT = new PointFloat(
                            containerO.Position.X + fDistance,
                            containerO.Position.Y);
                        ShowElementImageImpl(reference.TargetDocument, ptT);
                    }
                }
                // Both documents have images by this point, so both lookups find a container.
                connector = CreateAndAddDocumentReferenceItem(
                    reference,
                    m_dicElementContainers[reference.OwnerDocument],
                    m_dicElementContainers[reference.TargetDocument]);
                break;

            default:
                throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", core);
        }

        //Add it to the diagram
        Items.Add(connector);
        return connector;
    }

    #region Helpers

    private void ShowRelatedElements(CorpusElement coreFocus, IEnumerable<CorpusElement> coresRaw, Int32 iSectorStart, Int32 iSectorSize)
    {
        List<CorpusElement> cores = coresRaw.ToList();
        // With no related elements there is nothing to place or link.
        if (cores.Count == 0)
        {
            //Skip
            return;
        }

        // The focus element must already have an image on the diagram, since it is looked up
        // directly.
        DiagramContainer container = m_dicElementContainers[coreFocus];
        PointFloat ptC = new PointFloat(
            container.Position.X + container.Size.Width / 2,
            container.Position.Y + container.Size.Height / 2);
        if (ServiceFacade.DiagnosticsSettings.DiagrammingOptions.ShowReferenceMarkers)
        {
            // When enabled, this marks the centre of the focus image, around which related items
            // are placed.
            ShowDiagnosticsMarker(ptC);
        }

        // Angles are in radians and measured clockwise from 12 o'clock, because x uses Sin and y
        // uses Cos with y growing downwards (-π gives 12 o'clock). The divisor counts only the
        // elements without an image yet, so new images share the whole sector. fStart begins half
        // a slot past the sector start so items sit in the middle of their slots. For the document
        // labels sector (105, 150) with three new labels, fSpace is 50° and the labels land at
        // 130°, 180° and 230°. The radius grows with the full count: for 3 it is 120 × (1 + 0.477
        // × 1.5) ≈ 206.
        Single
            fSpace =
                Convert.ToSingle(
                    iSectorSize * 3.1415926535897931 / 180 /
                    cores.Where(core => !m_dicElementContainers.ContainsKey(core)).Count()),
            fStart = 
                Convert.ToSingle(
                    -3.1415926535897931 * (1 + iSectorStart / 180F) - fSpace / 2),
            fRadius =
                km_fBaseRadius * (1 + Convert.ToSingle(Log10(cores.Count)) * km_fBaseRadiusLogMultiplier);
        // Sorting fixes the order in which elements take consecutive slots around the ring.
        foreach (CorpusElement ceel in m_lcor.SortCorpusElements(cores))
        {
            DiagramItem item;
            switch (ceel)
            {
                case Folder:
                case Label:
                case Topic:
                case Author:
                case Document:
                    if (!m_dicElementContainers.TryGetValue(ceel, out DiagramContainer containerRelated))
                    {
                        PointFloat pt = new PointFloat(
                            ptC.X + Convert.ToSingle(Sin(fStart) * fRadius),
                            ptC.Y + Convert.ToSingle(Cos(fStart) * fRadius));
                        item = ShowElementImageImpl(ceel, pt);
                        // The angle advances only when a new image is placed, which matches the
                        // divisor that counts only new elements.
                        fStart -= fSpace;
                    }
                    else
                    {
                        item = containerRelated;
                    }
                    SelectItem(m_dicElementContainers[ceel], ModifySelectionMode.AddToSelection);

                    // A link is added from the focus to each related image, whether the image is
                    // new or was already there.
                    DiagramConnector connectorRelated = CreateLink(container, item);
                    Items.Add(connectorRelated);
                    break;

                case DocumentReference:
                    if (!m_dicElementConnectors.TryGetValue(ceel, out DiagramConnector connector))
                    {
                        // A reference is placed by ShowElementArrowImpl next to its documents, not
                        // at the current angle.
                        item = ShowElementArrowImpl(ceel);
                        fStart -= fSpace;
                    }
                    else
                    {
                        item = connector;
                    }
                    SelectItem(m_dicElementConnectors[ceel], ModifySelectionMode.AddToSelection);
                    break;

                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("corpus element", ceel);
            }
        }
    }

    #endregion //Helpers
    #endregion //Methods

    #region Interface

    protected override void Dispose(Boolean disposing)
    {
        //Release its resources
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        components = new Container();
    }

    #endregion //Component Designer generated code
    #endregion //Interface
}
