/*
 * Handles the ontology window's tab pages, its element selection and its element deletion.
 * OpenElementPropertyPage reuses an open page whose key matches the element's Key; otherwise it
 * builds the page class for the element's runtime type, routes that page's events back into this
 * window's handlers and adds it to the first or second panel of tabMain. Analyser pages follow a
 * similar path but handle fewer events. The selection helpers pass an element to the text content
 * editor or to a diagram, but only while that view's manager reports it visible. Deletion collects
 * an element's dependents before calling Delete, then updates the diagrams, the list or tree and
 * the open pages, and marks the ontology dirty.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Desktop.Controls;
using Eldevia.LogosLink.Desktop.Controls.Diagrams.Ontology;
using Eldevia.LogosLink.Desktop.Managers;
using Eldevia.LogosLink.Desktop.Pages;
using Eldevia.LogosLink.Desktop.Pages.Ontology;
using Eldevia.LogosLink.Desktop.Pages.Ontology.Analytics;
using Eldevia.LogosLink.Desktop.Settings;
using Eldevia.LogosLink.OntologyEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop
{
    internal partial class WndOntology : WndDataset
    {
        /// <summary>
        /// IsSplit is turned on before the page is added, so the second panel exists when the page
        /// is placed there. A page for the first panel leaves the split state as it is.
        /// </summary>
        protected override void AddPage(BetterTabPageContent pa, bool bUseSecondaryPanel)
        {
            if (bUseSecondaryPanel)
            {
                tabMain.IsSplit = true;
            }
            tabMain.AddNewPage(pa, bUseSecondaryPanel ? BetterTabControl.Panel.Second : BetterTabControl.Panel.First);
        }

        /// <summary>
        /// Returns true only when a page with this key is already open and has been activated.
        /// Callers use this as a test for whether an existing page can be reused.
        /// </summary>
        protected override bool SetActivePage(string strKey)
        {
            if (Pages.ContainsKey(strKey))
            {
                tabMain.SetActivePage(strKey);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A null id is ignored without any message. An id with no matching element shows a warning
        /// and does not throw. A found element is sent to the first panel, which
        /// OpenElementPropertyPage may still swap when Ctrl is held.
        /// </summary>
        protected internal override void ShowElement(int? iElementId)
        {
            if (iElementId == null)
            {
                return;
            }
            
            OntologyElement one = LoadedOntology.Ontology.OntologyElements.GetOrDefault((int)iElementId);
            if (one == null)
            {
                CommonDialogs.ShowDlgExclamation(Title, $"No element with id {iElementId} can be found.");
                return;
            }
            
            OpenElementPropertyPage(one, BetterTabControl.Panel.First);
        }

        protected internal override void SyncElement(Element e)
        {
            SetSelectedElement((OntologyElement)e);
        }
        
        /// <summary>
        /// Returns either the already open page with the same key, activated, with epaSource
        /// ignored, or a newly built page. The reuse path returns before BeginLongOperation, so no
        /// long operation is started for it.
        /// </summary>
        private PageOntologyElementProperties OpenElementPropertyPage(OntologyElement one, BetterTabControl.Panel epaSource = BetterTabControl.Panel.First)
        {
            if (SetActivePage(one.Key))
            {
                return (PageOntologyElementProperties)tabMain.ActivePage;
            }

            BeginLongOperation("Opening properties...");
            
            BetterTabControl.Panel pa = epaSource;
            // Holding Ctrl swaps the target panel. A request for First lands in Second, and a
            // request for Second lands in First.
            if (ModifierKeys.HasFlag(Keys.Control))
            {
                pa = pa switch
                {
                    BetterTabControl.Panel.First => BetterTabControl.Panel.Second,
                    BetterTabControl.Panel.Second => BetterTabControl.Panel.First,
                    _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("panel", pa)
                };
            }

            PageOntologyElementProperties pg;
            // Each element kind has its own page class. An element type with no case here throws,
            // so any new element kind needs a matching page case.
            switch (one)
            {
                case Category one_:
                    PageCategoryProperties pgCategory = new();
                    pgCategory.SetUp(LoadedOntology, one_);
                    pg = pgCategory;
                    break;
                case Property one_:
                    PagePropertyProperties pgProperty = new();
                    pgProperty.SetUp(LoadedOntology, one_);
                    pg = pgProperty;
                    break;
                case Connection one_:
                    PageConnectionProperties pgConnection = new();
                    pgConnection.SetUp(LoadedOntology, one_);
                    pg = pgConnection;
                    break;
                case Association one_:
                    PageAssociationProperties pgAssociation = new();
                    pgAssociation.SetUp(LoadedOntology, one_);
                    pg = pgAssociation;
                    break;
                case Atom one_:
                    PageAtomProperties pgAtom = new();
                    pgAtom.SetUp(LoadedOntology, one_);
                    pg = pgAtom;
                    break;
                case Value one_:
                    PageValueProperties pgValue = new();
                    pgValue.SetUp(LoadedOntology, one_);
                    pg = pgValue;
                    break;
                case Reference one_:
                    PageReferenceProperties pgReference = new();
                    pgReference.SetUp(LoadedOntology, one_);
                    pg = pgReference;
                    break;
                case Link one_:
                    PageLinkProperties pgLink = new();
                    pgLink.SetUp(LoadedOntology, one_);
                    pg = pgLink;
                    break;
                case Denotation one_:
                    PageDenotationProperties pgDenotation = new();
                    pgDenotation.SetUp(LoadedOntology, one_);
                    pg = pgDenotation;
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology element", one);
            }
            // Navigation requests from the page come back through this same method, so the reuse
            // check and the Ctrl swap apply again. Delete requests go through the single path with
            // its own confirmation, or through the batch path with one confirmation for all
            // elements.
            pg.NavRequested += (object _, ElementAndPanelEventArgs e) => { OpenElementPropertyPage((OntologyElement)e.Element, e.Panel); };
            pg.SyncRequested += (object _, ElementEventArgs e) => { SetSelectedElement((OntologyElement)e.Element); };
            pg.DeleteElementRequested += (object _, ElementEventArgs e) => { DeleteElement((OntologyElement)e.Element, false); };
            pg.DeleteElementsRequested += (object _, ElementsEventArgs e) => { DeleteElements(e.Elements.Cast<OntologyElement>()); };
            pg.ElementChanged += (object _, ElementChangeEventArgs e) => { UpdateElementAfterChange((OntologyElement)e.Element, e.Level); };
            pg.TextRangeChanged += (object _, ElementEventArgs e) => { ShowElementInTextContent((OntologyElement)e.Element); };
            pg.ToggleElementBookmarkRequested += (object _, ElementEventArgs e) => { ToggleElementBookmark((OntologyElement)e.Element); };
            pg.AddNewElementCommentRequested += (object _, ElementEventArgs e) => { AddNewElementComment((OntologyElement)e.Element); };

            // The new page is scaled to the window's current DeviceDpi before it is added.
            DpiScaler sca = new(0, DeviceDpi);
            pg.ProcessDpiScaling(sca);
            
            if (pa == BetterTabControl.Panel.Second)
            {
                tabMain.IsSplit = true;
            }
            tabMain.AddNewPage(pg, pa);
            // Highlight formatting is applied only after the page has been added to tabMain.
            FormatTabPageForHighlights(pg);
            
            EndLongOperation();
            
            return pg;
        }

        /// <summary>
        /// Unlike property pages, no existing instance is looked for, so each call adds a new
        /// analyser page. Sync requests use SetSelectedElementAbsolute, and external navigation
        /// opens a dependent dataset window at the element's Id.
        /// </summary>
        private void AddAnalyserPage<T>() where T : PageAnalyserOntology, new()
        {
            BeginLongOperation("Opening analyser...");

            T pg = new();
            pg.SetUp(LoadedOntology);
            pg.NavRequested += (object _, ElementAndPanelEventArgs e) => { OpenElementPropertyPage((OntologyElement)e.Element, e.Panel); };
            pg.ExternalNavRequested += (object _, LoadedDatasetEventArgs e) => { ServiceFacade.OpenDependentStandAloneDatasetWindow(e.LoadedDataset, e.Element.Id); };
            pg.SyncRequested += (object _, ElementEventArgs e) => { SetSelectedElementAbsolute((OntologyElement)e.Element); };

            DpiScaler sca = new(0, DeviceDpi);
            pg.ProcessDpiScaling(sca);
            // The page goes to the secondary panel only when OpenOnSecondaryAnalytics is set and
            // the pane is already split. Otherwise it goes to the first panel.
            AddPage(pg, ServiceFacade.AppSettings.Settings.PageDisplay.OpenOnSecondaryAnalytics && IsPagePaneSplit);
            
            EndLongOperation();
        }

        /// <summary>
        /// Nothing happens when no page is open for the element's key. The page is also kept open
        /// when its Validate call returns false.
        /// </summary>
        private void CloseElementPropertyPage(OntologyElement one)
        {
            BetterTabPageContent pg = tabMain.Pages.GetValueOrDefault(one.Key);
            if (pg == null)
            {
                return;
            }
            if (!pg.Validate())
            {
                return;
            }
            
            pg.Remove();
        }

        private void ShowSelectedElementInTextContent()
        {
            ShowElementInTextContent(GetSelectedElement());
        }

        /// <summary>
        /// Does nothing while the text content view is hidden. Only a Denotation has a range to
        /// highlight; any other element, or null, clears the highlight.
        /// </summary>
        private void ShowElementInTextContent(OntologyElement one)
        {
            if (!m_txconvman.IsVisible)
            {
                return;
            }
            if (one == null)
            {
                txconedMain.HighlightNone();
                return;
            }

            if (one is Denotation)
            {
                txconedMain.HighlightSimple(GetElementSimpleRange(one));
                return;
            }
            txconedMain.HighlightNone();
        }

        /// <summary>
        /// Returns a Denotation's Range and TextRange.Empty for every other element type.
        /// </summary>
        private static TextRange GetElementSimpleRange(OntologyElement one)
        {
            return one is Denotation den ? den.Range : TextRange.Empty;
        }

        private void ShowSelectedElementInTypeDiagram()
        {
            ShowElementInTypeDiagram(GetSelectedElement());
        }

        private void ShowSelectedElementInInstanceDiagram()
        {
            ShowElementInInstanceDiagram(GetSelectedElement());
        }

        /// <summary>
        /// Selection reaches the type diagram only while its view is visible. A null element clears
        /// the diagram's selection.
        /// </summary>
        private void ShowElementInTypeDiagram(OntologyElement one)
        {
            if (!m_diagvmanType.IsVisible)
            {
                return;
            }
            if (one == null)
            {
                diagedType.SelectNone();
                return;
            }
            diagedType.SelectElement(one);
        }

        /// <summary>
        /// Same rules as the type diagram, applied to the instance diagram.
        /// </summary>
        private void ShowElementInInstanceDiagram(OntologyElement one)
        {
            if (!m_diagvmanInstance.IsVisible)
            {
                return;
            }
            if (one == null)
            {
                diagedInstance.SelectNone();
                return;
            }
            diagedInstance.SelectElement(one);
        }

        protected internal override LogosLink.TeamEngine.Team Team { get { return LoadedOntology.Ontology.EmbeddedTeam; } }

        /// <summary>
        /// The input is copied to a list once. A single element goes to DeleteElement, which shows
        /// its own confirmation.
        /// </summary>
        private bool DeleteElements(IEnumerable<OntologyElement> ones)
        {
            List<OntologyElement> ones_ = ones.ToList();
            if (ones_.Count == 1)
            {
                return DeleteElement(ones_[0], false);
            }

            ItemTypeName itn;
            // The title uses the shared type name when every element has the same runtime type.
            // For example, a Category together with an Atom falls back to "Elements", with a count
            // of two.
            if (ones.Select(one => one.GetType()).Distinct().Count() == 1)
            {
                itn = UiUtils.OntologyElementTypeToDisplay(ones.First());
            }
            else
            {
                itn = new("Element", "Elements");
            }
            if (!CommonDialogs.GetDlgConfirmation($"Delete {itn.PluralFull}",
                $"You are about to delete {DataConversion.Int32ToTextCount(ones_.Count)} {itn.PluralFull.ToLower()} plus the associated information.\nAre you sure?",
                MessageBoxDefaultButton.Button1)) { return false; }

            bool bDeleted = false;
            // Each element is deleted with bIsBatch set to true, so no further prompts appear. |=
            // lets later deletions run after one fails, and the result is true if at least one
            // deletion succeeded.
            ones_.ForEach(one => { bDeleted |= DeleteElement(one, true); });
            return bDeleted;
        }

        /// <summary>
        /// A Connection or a Reference is never deleted on its own. The request is redirected to
        /// the owning Association or Link, and the confirmation then names the owner.
        /// </summary>
        private bool DeleteElement(OntologyElement one, bool bIsBatch)
        {
            if (one is Connection con)
            {
                return DeleteElement(con.OwnerAssociation, bIsBatch);
            }
            if (one is Reference rf)
            {
                return DeleteElement(rf.OwnerLink, bIsBatch);
            }

            // Dependents are gathered before Delete so they can still be removed from the list or
            // tree and have their pages closed afterwards. Value and Denotation give null, which
            // the later steps skip with ?. or a null check. Connection and Reference never reach
            // this point, so the default case means an unhandled type.
            IEnumerable<OntologyElement> onesDependent = one switch
            {
                Category one_ => [.. one_.OwnedValues, .. one_.OwnedLinks, .. one_.OwnedLinks.Select(lk => lk.PrimaryReference), .. one_.OwnedLinks.Select(lk => lk.SecondaryReference), .. one_.OwnedProperties, .. one_.OwnedAssociations, .. one_.OwnedAssociations.Select(an => an.PrimaryConnection), .. one_.OwnedAssociations.Select(an => an.SecondaryConnection)],
                Property one_ => one_.Instances.ToList(),
                Association one_ => [.. one_.Instances, .. one_.Connections, .. one_.Connections.SelectMany(con => con.Instances)],
                Atom one_ => [.. one_.OwnedValues, .. one_.OwnedLinks, .. one_.OwnedLinks.Select(lk => lk.PrimaryReference), .. one_.OwnedLinks.Select(lk => lk.SecondaryReference)],
                Value one_ => null,
                Link one_ => one_.References.ToList(),
                Denotation one_ => null,
                _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("ontology element", one)
            };

            ItemTypeName itn = UiUtils.OntologyElementTypeToDisplay(one);
            // In batch mode, DeleteElements has already shown one confirmation covering every
            // element.
            if (!bIsBatch)
            {
                if (!CommonDialogs.GetDlgConfirmation($"Delete {itn.SingularFull}",
                    $"You are about to delete {itn.SingularFull.ToLower()} '{LoadedOntology.OntologyElementToDisplay(one)}' plus the associated information.\nAre you sure?",
                    MessageBoxDefaultButton.Button1))
                {
                    return false;
                }
            }
            
            // The element is removed from both diagram view managers before the ontology delete is
            // attempted.
            m_diagvmanType.DeleteElement(one, false);
            m_diagvmanInstance.DeleteElement(one, false);
            try
            {
                one.Delete();
            }
            catch (Exception ex)
            {
                CommonDialogs.ShowDlgException($"Delete {itn.SingularFull}", $"The {itn.SingularFull.ToLower()} could not be deleted.", ex);
                return false;
            }

            // The views are updated only after a successful delete, so the list or tree, both
            // diagrams, bookmarks and comments all reflect the removal.
            RemoveElementFromListOrTree(one, onesDependent);
            m_diagvmanType.Show();
            m_diagvmanInstance.Show();
            m_bmkvman.Show();
            m_comvman.Show();
            
            // Pages for dependents are closed before the element's own page. Any page whose
            // Validate call fails stays open.
            onesDependent?.ForEach(CloseElementPropertyPage);
            CloseElementPropertyPage(one);
            
            // Marking the ontology dirty and calling RefreshUI happen only on the success path.
            LoadedOntology.IsDirty = true;
            RefreshUI();
            return true;
        }

        /// <summary>
        /// The list or tree entries removed depend on Options.OrganiseMode. An unknown mode throws.
        /// </summary>
        private void RemoveElementFromListOrTree(OntologyElement one, IEnumerable<OntologyElement> onesDependent)
        {
            switch (Options.OrganiseMode)
            {
                case OntologyOrganiseMode.AsList:
                    // In list mode only Concept entries appear in the list. The element and its
                    // dependents, when absent (hidden by the quick-find filter), are skipped
                    // through ?.
                    if (one is Concept one_cen)
                    {
                        lvElements.FindEntity(one_cen)?.Remove();
                        onesDependent?.ForEach(oneFind => lvElements.FindEntity(oneFind)?.Remove());
                    }
                    break;
                case OntologyOrganiseMode.ByKind:
                case OntologyOrganiseMode.AsHierarchy:
                    // In the tree modes, an Association or Link with no tree item of its own is
                    // handled by recursing into its two connections or references. Any other
                    // element without an item returns at this point.
                    if (!m_tvim.ContainsItem(one))
                    {
                        switch (one)
                        {
                            case Association an:
                                RemoveElementFromListOrTree(an.PrimaryConnection, onesDependent);
                                RemoveElementFromListOrTree(an.SecondaryConnection, onesDependent);
                                break;
                            case Link lk:
                                RemoveElementFromListOrTree(lk.PrimaryReference, onesDependent);
                                RemoveElementFromListOrTree(lk.SecondaryReference, onesDependent);
                                break;
                            default:
                                return;
                        }
                    }
                    else
                    {
                        if (m_tvim.ContainsItem(one))
                        {
                            // The nodes held in Item2 are removed first, then the Item1 node.
                            m_tvim[one].Item2.ForEach(tno => tno.Remove());
                            m_tvim[one].Item1.Remove();
                        }

                        if (onesDependent != null)
                        {
                            // Dependents are recursed into with null as their dependents, so the
                            // recursion goes only one level deep.
                            onesDependent.ForEach(oneFind => { RemoveElementFromListOrTree(oneFind, null); });
                        }

                        // The mapping entry is removed last, after all its nodes and those of its
                        // dependents are gone.
                        m_tvim.RemoveItem(one);
                    }
                    break;
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("ontology organise mode", Options.OrganiseMode);
            }
        }
    }
}
