/*
 * Handles the type model window's delete, specialization, model-level and scripting commands, plus
 * its tree view and form events. The delete overloads share one sequence: confirm with the user,
 * delete in the model, set m_bIsDirty, refresh any open tab of the owning element with ShowData,
 * close the element's own tab and drop it from m_dicOpenObjects, remove its tree nodes through the
 * m_metix index, and delete its bookmark. A model exception is shown in a dialog and returns false
 * before any of that UI cleanup runs. Changes that reshape the tree more broadly, such as
 * specialization edits and semi-association redefinition deletes, call LoadModel instead of
 * pruning nodes. The model commands open dialogs, run ModelManager or TypeModel operations under a
 * wait cursor and status message, and show the results in report tabs or information dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Eldevia.Selsaria.ModellingEngine;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;
using System.Text;
using Eldevia.Selsaria.Scripting;

namespace Eldevia.Selsaria.ModelDesigner
{
	internal partial class WndTypeModel : WndModelBase
	{
		#region Deletion methods

		/// <summary>
		/// Returns true only when the model delete succeeded and the UI traces were removed.
		/// Returns false on cancel or on an exception, and in both cases leaves the tab, tree nodes
		/// and bookmark untouched.
		/// </summary>
		private bool ModelElementDelete(EnumeratedType ety)
		{
			if(!UIHelpers.AskOKCancel("Delete Enumerated Type","Are you sure that you want to delete enumerated type " + ety.FullName + "?"))
				return false;
			// Delete enumerated type
			try
			{
				ety.Delete();
				// Set only after Delete returns, so a delete that throws leaves the window's dirty
				// flag as it was.
				m_bIsDirty = true;
			}
			catch(Exception ex)
			{
				UIHelpers.ShowDlgException("Delete Enumerated Type","Enumerated type " + ety.FullName + " could not be deleted.",ex);
				return false;
			}
			// Close tab containing enumerated type
			if(m_dicOpenObjects.ContainsKey(ety))
			{
				// The tab is closed and its entry removed together, so m_dicOpenObjects keeps no
				// entry for an element that no longer exists.
				DeleteContentTab(m_dicOpenObjects[ety]);
				m_dicOpenObjects.Remove(ety);
			}
			// Cleanup from tree
			foreach(TreeNode tn in new List<TreeNode>(m_metix[ety].AllNodes))
				tn.Remove();
			// The loop above walks a copy of AllNodes, so removing nodes cannot disturb the
			// iteration. The index entry is then dropped so m_metix stops mapping the deleted
			// element.
			m_metix.Remove(ety);
			// Remove bookmark as needed:
			DeleteBookmarkFor(ety);
			// We are done
			return true;
		}

		/// <summary>
		/// Follows the enumerated type sequence, applied to a single enumerated item.
		/// </summary>
		private bool ModelElementDelete(EnumeratedItem eit)
		{
			if(!UIHelpers.AskOKCancel("Delete Enumerated Item","Are you sure that you want to delete enumerated item " + eit.FullName + "?"))
				return false;
			// Delete enumerated item
			try
			{
				eit.Delete();
				m_bIsDirty = true;
			}
			catch(Exception ex)
			{
				UIHelpers.ShowDlgException("Delete Enumerated Item","Enumerated item " + eit.FullName + " could not be deleted.",ex);
				return false;
			}
			// Close tab containing enumerated item
			if(m_dicOpenObjects.ContainsKey(eit))
			{
				DeleteContentTab(m_dicOpenObjects[eit]);
				m_dicOpenObjects.Remove(eit);
			}
			// Cleanup from tree
			foreach(TreeNode tn in new List<TreeNode>(m_metix[eit].AllNodes))
				tn.Remove();
			m_metix.Remove(eit);
			// Remove bookmark as needed:
			DeleteBookmarkFor(eit);
			// We are done
			return true;
		}

		/// <summary>
		/// Same confirm, delete, tab, tree and bookmark sequence as the enumerated type overload,
		/// applied to a class.
		/// </summary>
		private bool ModelElementDelete(Class cl)
		{
			if(!UIHelpers.AskOKCancel("Delete Class","Are you sure that you want to delete class " + cl.FullName + "?"))
				return false;
			// Delete class
			try
			{
				cl.Delete();
				m_bIsDirty = true;
			}
			catch(Exception ex)
			{
				UIHelpers.ShowDlgException("Delete Class","Class " + cl.FullName + " could not be deleted.",ex);
				return false;
			}
			// Close tab containing class
			if(m_dicOpenObjects.ContainsKey(cl))
			{
				DeleteContentTab(m_dicOpenObjects[cl]);
				m_dicOpenObjects.Remove(cl);
			}
			// Cleanup from tree
			foreach(TreeNode tn in new List<TreeNode>(m_metix[cl].AllNodes))
				tn.Remove();
			m_metix.Remove(cl);
            // Remove bookmark as needed:
            DeleteBookmarkFor(cl);
            // We are done
            return true;
		}

		/// <summary>
		/// dmo only changes the verb in the dialog title and question. The model call is always
		/// prop.Delete() whatever the mode.
		/// </summary>
		private bool ModelElementDelete(Property prop, DeleteMode dmo)
		{
			if(!UIHelpers.AskOKCancel(UIHelpers.GetTitleVerbForDeleteModel(dmo) + " Property",
				"Are you sure that you want to " + UIHelpers.GetTextVerbForDeleteModel(dmo) + " property " + prop.FullName + "?"))
				return false;
			// Delete property
			try
			{
				prop.Delete();
				m_bIsDirty = true;
			}
			catch(Exception ex)
			{
				UIHelpers.ShowDlgException(UIHelpers.GetTitleVerbForDeleteModel(dmo) + " Property","Property " + prop.FullName + " could not be deleted.",ex);
				return false;
			}
			// Update effects in class containing the property
			if(m_dicOpenObjects.ContainsKey(prop.Owner))
				m_dicOpenObjects[prop.Owner].ShowData();
			// Close tab containing property
			if(m_dicOpenObjects.ContainsKey(prop))
			{
				// The owner's open tab is refreshed just above, before this property's own tab is
				// closed.
				DeleteContentTab(m_dicOpenObjects[prop]);
				m_dicOpenObjects.Remove(prop);
			}
			// Cleanup from tree
			if(m_metix.Contains(prop))
			{
				// Unlike the type and class overloads, the tree lookup here is guarded with
				// Contains. A property that has no entry in m_metix is skipped instead of being
				// indexed.
				foreach(TreeNode tn in new List<TreeNode>(m_metix[prop].AllNodes))
					tn.Remove();
				m_metix.Remove(prop);
			}
            // Remove bookmark as needed:
            DeleteBookmarkFor(prop);
            // We are done
            return true;
		}

		/// <summary>
		/// Mirrors the property overload for attributes, including the dmo-dependent wording, the
		/// owner refresh and the guarded tree cleanup.
		/// </summary>
		private bool ModelElementDelete(Attribute att, DeleteMode dmo)
		{
			if(!UIHelpers.AskOKCancel(UIHelpers.GetTitleVerbForDeleteModel(dmo) + " Attribute",
				"Are you sure that you want to " + UIHelpers.GetTextVerbForDeleteModel(dmo) + " attribute " + att.FullName + "?"))
				return false;
			// Delete attribute
			try
			{
				att.Delete();
				m_bIsDirty = true;
			}
			catch(Exception ex)
			{
				UIHelpers.ShowDlgException(UIHelpers.GetTitleVerbForDeleteModel(dmo) + " Attribute","Attribute " + att.FullName + " could not be deleted.", ex);
				return false;
			}
			// Update effects in class containing the attribute
			if(m_dicOpenObjects.ContainsKey(att.Owner))
				m_dicOpenObjects[att.Owner].ShowData();
			// Close tab containing attribute
			if(m_dicOpenObjects.ContainsKey(att))
			{
				DeleteContentTab(m_dicOpenObjects[att]);
				m_dicOpenObjects.Remove(att);
			}
			// Cleanup from tree
			if(m_metix.Contains(att))
			{
				foreach(TreeNode tn in new List<TreeNode>(m_metix[att].AllNodes))
					tn.Remove();
				m_metix.Remove(att);
			}
            // Remove bookmark as needed:
            DeleteBookmarkFor(att);
            // We are done
            return true;
		}

        /// <summary>
        /// Handles both kinds of semi-association. Example: when saso.RedefinedOriginal is null, no
        /// question is asked here; the call goes to the association overload with
        /// DeleteMode.Delete, which asks its own confirmation and deletes saso.Association.
        /// </summary>
        private bool ModelElementDelete(SemiAssociation saso)
        {
            // See if the semi-association is not a redefinition
            if(saso.RedefinedOriginal == null)
            {
                ModelElementDelete(saso.Association, DeleteMode.Delete);
                return false;
            }
            // It's a redefinition from now on:
            if(!UIHelpers.AskOKCancel("Delete Semi-Association Redefinition","Are you sure that you want to delete semi-association " + saso.FullName + "?"))
                return false;
            // Delete semi-association
            try
            {
                // Only a redefinition reaches this point, and it is removed with
                // DeleteRedefinition rather than Delete.
                saso.DeleteRedefinition();
                m_bIsDirty = true;
            }
            catch(Exception ex)
            {
                UIHelpers.ShowDlgException("Delete Semi-Association Redefinition","Semi-association " + saso.FullName + " could not be deleted.",ex);
                return false;
            }
            // Update effects in class containing the semi-association
            if(m_dicOpenObjects.ContainsKey(saso.Owner))
                m_dicOpenObjects[saso.Owner].ShowData();
            // Close tab containing semi-association
            if(m_dicOpenObjects.ContainsKey(saso))
            {
                // Tree nodes are not pruned one by one here. LoadModel, called below, rebuilds the
                // tree, and it runs before the bookmark is removed.
                DeleteContentTab(m_dicOpenObjects[saso]);
                m_dicOpenObjects.Remove(saso);
            }
            // Reload, since the tree needs to reset anyway
            LoadModel();
            // Remove bookmark as needed:
            DeleteBookmarkFor(saso);
            // We are done
            return true;
        }

        /// <summary>
        /// Primary and Secondary are each handled like a property: the owner's tab is refreshed,
        /// the member's own tab is closed, and its tree nodes are removed. When IsSymmetricUnary is
        /// true, only Primary is processed. The bookmark is removed for the association itself.
        /// </summary>
        private bool ModelElementDelete(Association aso, DeleteMode dmo)
		{
			if(!UIHelpers.AskOKCancel(UIHelpers.GetTitleVerbForDeleteModel(dmo) + " Association",
				"Are you sure that you want to " + UIHelpers.GetTextVerbForDeleteModel(dmo) + " association " + aso.FullName + "?"))
				return false;
			// Delete association
			try
			{
				aso.Delete();
				m_bIsDirty = true;
			}
			catch(Exception ex)
			{
				UIHelpers.ShowDlgException(UIHelpers.GetTitleVerbForDeleteModel(dmo) + " Association","Association " + aso.FullName + " could not be deleted.", ex);
				return false;
			}
			// Update effects in class containing the primary member of the association
			if(m_dicOpenObjects.ContainsKey(aso.Primary.Owner))
				m_dicOpenObjects[aso.Primary.Owner].ShowData();
			// Close tab containing primary member of the association
			if(m_dicOpenObjects.ContainsKey(aso.Primary))
			{
				// Closing the primary's tab also removes its key, so a later open of the same
				// element creates a fresh tab.
				DeleteContentTab(m_dicOpenObjects[aso.Primary]);
				m_dicOpenObjects.Remove(aso.Primary);
			}
			// Check for symmetric unary
			if(!aso.IsSymmetricUnary)
			{
				// Update effects in class containing the secondary member of the association
				if(m_dicOpenObjects.ContainsKey(aso.Secondary.Owner))
					m_dicOpenObjects[aso.Secondary.Owner].ShowData();
				// Close tab containing secondary member of the association
				if(m_dicOpenObjects.ContainsKey(aso.Secondary))
				{
					DeleteContentTab(m_dicOpenObjects[aso.Secondary]);
					m_dicOpenObjects.Remove(aso.Secondary);
				}
			}
			// Cleanup from tree
			if(m_metix.Contains(aso.Primary))
			{
				// Copying AllNodes first keeps the loop independent of any change that removing
				// nodes makes to that collection.
				foreach(TreeNode tn in new List<TreeNode>(m_metix[aso.Primary].AllNodes))
					tn.Remove();
				m_metix.Remove(aso.Primary);
			}
			// Check for symmetric unary
			if(!aso.IsSymmetricUnary && m_metix.Contains(aso.Secondary))
			{
				foreach(TreeNode tn in new List<TreeNode>(m_metix[aso.Secondary].AllNodes))
					tn.Remove();
				m_metix.Remove(aso.Secondary);
			}
            // Remove bookmark as needed:
            DeleteBookmarkFor(aso);
            // We are done
            return true;
		}

		#endregion

		#region Class-specialization-related methods

		/// <summary>
		/// Removes the whole specialization of cl after confirmation. It then refreshes cl and
		/// every class that was specialized from it, and reloads the tree.
		/// </summary>
		private bool UnSpecializeClass(Class cl)
		{
			// Verify intent
			if(!UIHelpers.AskOKCancel("Unspecialize Class","Are you sure that you want to delete the specialization for class " + cl.FullName + "?"))
				return false;
			// Get list of existing specialized classes
			List<Class> lclSpecialized = new List<Class>(cl.Specialization.SpecializedClasses);
			// Delete specialization
			try
			{
				// The specialized classes were copied into lclSpecialized before this call, so
				// they can still be refreshed after the specialization is gone.
				cl.DeleteSpecialization();
				m_bIsDirty = true;
			}
			catch(Exception ex)
			{
				UIHelpers.ShowDlgException("Unspecialize Class","The specialization for class " + cl.FullName + " could not be deleted.",ex);
				return false;
			}
			// Update contents in this class
			if(m_dicOpenObjects.ContainsKey(cl))
				m_dicOpenObjects[cl].ShowData();
            // Update contents of classes that were specialized from this one
            foreach(Class clSpec in lclSpecialized)
            {
                // Only classes that currently have an open tab are redisplayed; the others are
                // just rebuilt in the tree by LoadModel.
                if(m_dicOpenObjects.ContainsKey(clSpec))
                    m_dicOpenObjects[clSpec].ShowData();
            }
            // Since the tree for all related classes must be reloaded, just call LoadModel
            LoadModel();
			// We are done
			return true;
		}

		/// <summary>
		/// Detaches a single class from clGeneralized's specialization. Unlike UnSpecializeClass,
		/// every other specialized class stays in place; only the two classes involved are
		/// refreshed before the full reload.
		/// </summary>
		private bool RemoveSpecializedClass(Class clGeneralized, Class clSpecialized)
		{
			// Verify intent
			if(!UIHelpers.AskOKCancel("Remove Specialized Class","Are you sure that you want to remove class " + clSpecialized.FullName
                + " as specialized from class " + clGeneralized.FullName + "?"))
				return false;
			// Remove class as specialized
			try
			{
				// If this throws, nothing is marked dirty and no tab or tree refresh happens.
				clGeneralized.Specialization.RemoveSpecializedClass(clSpecialized);
				m_bIsDirty = true;
			}
			catch(Exception ex)
			{
				UIHelpers.ShowDlgException("Remove Specialized Class","The class " + clSpecialized.FullName + " could not be removed as specialized from class " + clGeneralized.FullName + ".",ex);
				return false;
			}
			// Update contents in each class
			if(m_dicOpenObjects.ContainsKey(clGeneralized))
				m_dicOpenObjects[clGeneralized].ShowData();
			// Both sides of the removed link may have open tabs, so each is checked independently.
			if(m_dicOpenObjects.ContainsKey(clSpecialized))
				m_dicOpenObjects[clSpecialized].ShowData();
            // Since the tree for all related classes must be reloaded, just call LoadModel
            LoadModel();
            // We are done
            return true;
		}

		#endregion
		#region Model management methods

		/// <summary>
		/// Syncs the View menu check marks with m_tmovop just before the menu shows. At most one of
		/// the three show-mode items is checked.
		/// </summary>
		protected override void OnMenuViewDropDownOpening()
		{
			miViewShowAlphabetically.Checked		= (m_tmovop.ShowMode == TypeModelShowMode.Alphabetically);
			miViewShowByPackage.Checked				= (m_tmovop.ShowMode == TypeModelShowMode.ByPackage);
			miViewShowSpecializationStructure.Checked = (m_tmovop.ShowMode == TypeModelShowMode.SpecializationStructure);
			// Independent of the show mode, so it can be checked together with any of the mode
			// items.
			miViewShowInherited.Checked				= m_tmovop.ShowInherited;
		}

		/// <summary>
		/// Nothing in the model element menu is adjusted when it opens for this window.
		/// </summary>
		protected override void OnMenuModelElementDropDownOpening()
		{
		}

#pragma warning disable S4144 // We cannot avoid duplication, since different file types inherit from WndModelBase

		protected override bool OnFileSave()
		{
			// Save, save as and close are delegated to Facade with this window, and its result is
			// returned unchanged.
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

		/// <summary>
		/// Example: Yes clones with the source guid kept (true), No passes false, and Cancel
		/// returns false without cloning. Any other dialog result throws.
		/// </summary>
		protected override bool OnModelClone()
		{
			// Ask whether to preserve guid
			DialogResult dr = UIHelpers.AskYesNoCancel("Clone Model","Would you like to keep the guid of the source model in the cloned model?");
			bool bPreserveGuid = false;
			switch(dr)
			{
				case DialogResult.Yes: bPreserveGuid = true; break;
				case DialogResult.No: bPreserveGuid = false; break;
				case DialogResult.Cancel:
					return false;
				default:
					throw new ArgumentOutOfRangeException("dr");
			}
			// Clone
			Facade.ShowModel(ModelManager.CloneModel(m_tmo, bPreserveGuid));
			// Done
			return true;
		}

#pragma warning restore S4144

		protected override bool OnModelStats()
		{
			// Collect is called before any statistic is read. The report is a series of
			// tab-separated name/value lines, grouped with blank lines.
			TypeModelStats tmst = ModelManager.GetModelStats(m_tmo);
			tmst.Collect();
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("Stats for type model " + m_tmo.AsText);
			// The timestamp is formatted with string.Format's default formatting for the current
			// culture.
			sb.AppendLine(string.Format("Collected on {0}",tmst.CollectionTime));
			sb.AppendLine();
			sb.AppendLine(string.Format("Enumerated type count:\t{0}",tmst.EnumeratedTypeCount));
			sb.AppendLine(string.Format("Enumerated type avg depth:\t{0}",tmst.EnumeratedTypeAvgDepth));
			sb.AppendLine(string.Format("Enumerated type max depth:\t{0}",tmst.EnumeratedTypeMaxDepth));
			sb.AppendLine(string.Format("Enumerated item count:\t{0}",tmst.EnumeratedItemCount));
			sb.AppendLine(string.Format("Enumerated type size:\t{0}",tmst.EnumeratedTypeSize));
			sb.AppendLine();
			sb.AppendLine(string.Format("Class count:\t{0}",tmst.ClassCount));
			sb.AppendLine(string.Format("Abstract class count:\t{0}",tmst.AbstractClassCount));
			sb.AppendLine(string.Format("Abstract ratio:\t{0}",tmst.AbstractRatio));
			sb.AppendLine(string.Format("Concrete class count:\t{0}",tmst.ConcreteClassCount));
			sb.AppendLine(string.Format("Concrete ratio:\t{0}",tmst.ConcreteRatio));
			sb.AppendLine(string.Format("Class avg depth:\t{0}",tmst.ClassAvgDepth));
			sb.AppendLine(string.Format("Class max depth:\t{0}",tmst.ClassMaxDepth));
			sb.AppendLine("");
			sb.AppendLine(string.Format("Generalization count:\t{0}",tmst.GeneralizationCount));
			sb.AppendLine(string.Format("Generalization pair count:\t{0}",tmst.GeneralizationPairCount));
			sb.AppendLine(string.Format("Generalization size:\t{0}",tmst.GeneralizationSize));
			sb.AppendLine(string.Format("Generalized ratio:\t{0}",tmst.GeneralizedRatio));
			sb.AppendLine(string.Format("Specialized ratio:\t{0}",tmst.SpecializedRatio));
			sb.AppendLine("");
			sb.AppendLine(string.Format("Feature count:\t{0}",tmst.FeatureCount));
			sb.AppendLine(string.Format("Attribute count:\t{0}",tmst.AttributeCount));
			sb.AppendLine(string.Format("Semi-association count:\t{0}",tmst.SemiAssociationCount));
			sb.AppendLine("");
			sb.AppendLine(string.Format("Association count:\t{0}",tmst.AssociationCount));
			sb.AppendLine("");
			sb.AppendLine(string.Format("Class size:\t{0}",tmst.ClassSize));
			sb.AppendLine(string.Format("Type data load:\t{0}",tmst.TypeDataLoad));
			sb.AppendLine(string.Format("Type connectedness:\t{0}",tmst.TypeConnectedness));
			sb.AppendLine(string.Format("Type density:\t{0}",tmst.TypeDensity));
			// The finished text is displayed in a report titled "Stats", and the command always
			// reports success.
			ShowModelReport("Stats",sb.ToString());
			return true;
		}

		protected override bool OnModelFindRoute()
		{
			// Get selected class (if any)
			TreeNodeInfo tni = GetSelectedNodeInfo();
			// If the selected tree node is a class, it is passed to the dialog as the starting
			// class; otherwise null is passed.
			Class cl1 = (tni != null) ? tni.ModelElement as Class : null;
			// Set up dialog
			DlgFindRoutesBetweenClasses dlg = new DlgFindRoutesBetweenClasses();
			dlg.SetUp(this.LoadedModel, cl1);
			// Get options from user
			DialogResult dr = dlg.ShowDialog();
			if(dr == DialogResult.Cancel)
				return false;
			// Find routes and collect results
			UIHelpers.SayStatusMessage("Finding routes between classes...");
			UIHelpers.ShowWaitCursor();
			// The route search runs on the loaded model cast to TypeModel. It uses the source,
			// target and maximum hop count the user chose.
			FindRoutesBetweenClassesResults frbcas = (this.LoadedModel.Model as TypeModel).FindRoutes(dlg.Data_SourceClass,dlg.Data_TargetClass,dlg.Data_MaxHopCount);
			UIHelpers.ShowDefaultCursor();
			UIHelpers.SayStatusMessageIdle();
			// See if we have a report at all
			if(frbcas.Routes.Count == 0)
			{
				// A result with zero routes produces only an information dialog; one or more
				// routes are shown in a report.
				UIHelpers.ShowDlgInformation("Find Routes between Classes",
					"There are no routes between " + dlg.Data_SourceClass.FullyQualifiedName + " and " + dlg.Data_TargetClass.FullyQualifiedName + ".");
			}
			else
			{
				// Show report
				ShowFindRouteResults("Routes between Classes",frbcas);
			}
			// Done
			return true;
		}

		protected override bool OnModelCompareLexical()
		{
			// Choose models to compare
			DlgModelCompare<TypeModel> dlg = new DlgModelCompare<TypeModel>();
			// The dialog chooses the two type models to compare; "Lexical" is passed as the
			// comparison label.
			dlg.SetUp(this.LoadedModel,"Lexical");
			DialogResult dr = dlg.ShowDialog();
			if(dr == DialogResult.Cancel)
				return false;
			// Perform lexical comparison
			UIHelpers.SayStatusMessage("Lexically comparing models...");
			UIHelpers.ShowWaitCursor();
			TypeModel tmo1 = dlg.Data_Model1;
			TypeModel tmo2 = dlg.Data_Model2;
			// The comparison runs synchronously between the wait cursor and status calls, so the
			// UI is blocked until it returns.
			LexicalCompareResults lcrs = ModelManager.CompareLexical(tmo1,tmo2);
			UIHelpers.ShowDefaultCursor();
			UIHelpers.SayStatusMessageIdle();
			// Show results
			if(lcrs.AreIdentical)
			{
				// Identical models get only an information dialog; differences are shown through
				// ShowLexicalCompareResults.
				UIHelpers.ShowDlgInformation("Lexical Compare Models","Models " + tmo1.AsText + " and " + tmo2.AsText + " are lexically identical.");
			}
			else
			{
				// Show results
				ShowLexicalCompareResults(lcrs);
			}
			// Done
			return true;
		}

		/// <summary>
		/// Mirrors the lexical command, but calls CompareSemantic and shows SemanticCompareResults.
		/// </summary>
		protected override bool OnModelCompareSemantic()
		{
			// Choose models to compare
			DlgModelCompare<TypeModel> dlg = new DlgModelCompare<TypeModel>();
			dlg.SetUp(this.LoadedModel,"Semantic");
			DialogResult dr = dlg.ShowDialog();
			if(dr == DialogResult.Cancel)
				return false;
			// Perform semantic comparison
			UIHelpers.SayStatusMessage("Semantically comparing models...");
			UIHelpers.ShowWaitCursor();
			TypeModel tmo1 = dlg.Data_Model1;
			TypeModel tmo2 = dlg.Data_Model2;
			SemanticCompareResults scrs = ModelManager.CompareSemantic(tmo1,tmo2);
			UIHelpers.ShowDefaultCursor();
			UIHelpers.SayStatusMessageIdle();
			// Show results
			if(scrs.AreIdentical)
			{
				UIHelpers.ShowDlgInformation("Semantic Compare Models","Models " + tmo1.AsText + " and " + tmo2.AsText + " are semantically identical.");
			}
			else
			{
				// Show results
				ShowSemanticCompareResults(scrs);
			}
			// Done
			return true;
		}

		protected override bool OnModelProperties()
		{
			// The model properties page is keyed by this.TypeModel in m_dicOpenObjects, so a
			// second call activates the existing tab instead of opening another.
			if(m_dicOpenObjects.ContainsKey(this.TypeModel))
				ActivateContentTab(m_dicOpenObjects[this.TypeModel]);
			else
			{
				// Create and initialize page with UI control
				UctlEditTypeModel uctl = new UctlEditTypeModel();
				uctl.SetUp(this.TypeModel);
				// The page can ask to close itself, report model or UI changes, and request
				// navigation to a class; each is routed to this window's handlers.
				uctl.RequestPageClose		+= new EventHandler(uctl_RequestPageClose);
				uctl.ModelChanged			+= new EventHandler(uctl_ModelChanged);
				uctl.UIChanged				+= delegate { SetUpUI(); };
				uctl.NavigateToClass		+= new ModelPartEventHandler(uctl_NavigateToClass);
				// Add tab and activate
				AddContentTab(new TabPageInfo("Model Properties"),uctl);
				// Registered after the tab is added, so the next call finds it and reuses the tab.
				m_dicOpenObjects.Add(this.TypeModel, uctl);
			}
			return true;
		}

		/// <summary>
		/// Reads the kind of the selected node and dispatches to the matching delete overload. It
		/// relies on a node being selected. Kinds that are not listed throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		protected override bool OnModelElementDelete()
		{
			// Get selected tree node info:
			TreeNodeInfo tni = GetSelectedNodeInfo();
			// Process according to node kind:
			switch(tni.Kind)
			{
				case TreeNodeKind.Package:
					ModelElementDelete((Package)tni.ModelElement);
					break;
				case TreeNodeKind.EnumeratedType:
					ModelElementDelete((EnumeratedType)tni.ModelElement);
					break;
				case TreeNodeKind.EnumeratedItem:
					ModelElementDelete((EnumeratedItem)tni.ModelElement);
					break;
				case TreeNodeKind.Class:
					ModelElementDelete((Class)tni.ModelElement);
					break;
				case TreeNodeKind.Generalization:
					// For a generalization node, the class deleted is its GeneralizedClass.
					ModelElementDelete(((Generalization)tni.ModelElement).GeneralizedClass);
					break;
				case TreeNodeKind.Property:
					// Property and attribute deletes from this command always use
					// DeleteMode.Delete.
					ModelElementDelete((Property)tni.ModelElement,DeleteMode.Delete);
					break;
				case TreeNodeKind.Attribute:
					ModelElementDelete((Attribute)tni.ModelElement,DeleteMode.Delete);
					break;
				case TreeNodeKind.SemiAssociation:
					ModelElementDelete((SemiAssociation)tni.ModelElement);
					break;
				default:
					throw new ArgumentOutOfRangeException("Unexpected value for tni.Kind: " + tni.Kind.ToString());
			}
			return true;
		}

		/// <summary>
		/// Returns false when nothing is selected. Otherwise it opens the properties of the
		/// selected element through the matching overload and returns true.
		/// </summary>
		protected override bool OnModelElementProperties()
		{
			// Get selected object
			TreeNodeInfo tni = GetSelectedNodeInfo();
			// If no selection, do nothing
			if(tni == null)
				return false;
			// Process according to kind of node
			switch(tni.Kind)
			{
				case TreeNodeKind.Package:
					ModelElementProperties((Package)tni.ModelElement);
					break;
				case TreeNodeKind.EnumeratedType:
					// Show properties for this enumerated type
					ModelElementProperties((EnumeratedType)tni.ModelElement);
					break;
				case TreeNodeKind.EnumeratedItem:
					ModelElementProperties((EnumeratedItem)tni.ModelElement);
					break;
				case TreeNodeKind.Class:
					// Show properties for this class
					ModelElementProperties((Class)tni.ModelElement);
					break;
				case TreeNodeKind.Generalization:
					// Show properties for the generalized (super) class
					ModelElementProperties(((Generalization)tni.ModelElement).GeneralizedClass);
					break;
				case TreeNodeKind.Property:
					// Show properties for this property
					ModelElementProperties((Property)tni.ModelElement);
					break;
				case TreeNodeKind.Attribute:
					// Show properties for this attribute
					ModelElementProperties((Attribute)tni.ModelElement);
					break;
				case TreeNodeKind.SemiAssociation:
					// Show properties for this semi-association or association
					ModelElementProperties((SemiAssociation)tni.ModelElement);
					break;
				default:
					throw new ArgumentOutOfRangeException("Kind");
			}
			// We are done
			return true;
		}

		#endregion

		/// <summary>
		/// Builds one script text from the options chosen in the dialog. It starts with either a
		/// model creation script or a GenerateWith header. It then appends sections for each
		/// non-empty selection, each preceded by a new line.
		/// </summary>
		protected override bool OnScriptingGenerateScripts()
		{
			// Get pre-requisites
			DlgGenerateScriptsTypeModel dlg = new DlgGenerateScriptsTypeModel();
			dlg.SetUp(m_tmo);
			// Ask for options
			DialogResult dr = dlg.ShowDialog();
			if(dr == DialogResult.Cancel)
				return false;
			// Generate scripts
			ScriptGenerator scgenTarget = ScriptingEngine.CreateGenerator();
			StringBuilder sb = new StringBuilder();
			// Model creation
			if(dlg.Data_GenerateCreateModel)
				sb.Append(scgenTarget.GenerateCreateTypeModel(m_tmo));
			else
				sb.Append(scgenTarget.GenerateWith(m_tmo));
			// Languages
			if(!dlg.Data_GenerateCreateModel && dlg.Data_SelectedLanguages.Count() > 0)
			{
				// Languages are appended only when the script starts with GenerateWith. Inside
				// this branch the second argument, !Data_GenerateCreateModel, is therefore always
				// true.
				sb.AppendLine();
				sb.Append(scgenTarget.GenerateLanguages(dlg.Data_SelectedLanguages,!dlg.Data_GenerateCreateModel));
			}
			// Tags
			if(dlg.Data_SelectedTags.Count() > 0)
			{
				sb.AppendLine();
				sb.Append(scgenTarget.GenerateTags(dlg.Data_SelectedTags));
			}
			// Packages
			if(dlg.Data_SelectedPackages.Count() > 0)
			{
				sb.AppendLine();
				sb.Append(scgenTarget.GeneratePackages(dlg.Data_SelectedPackages));
			}
			// Enumerated Types
			if(dlg.Data_SelectedEnumeratedTypes.Count() > 0)
			{
				sb.AppendLine();
				sb.Append(scgenTarget.GenerateEnumeratedTypes(dlg.Data_SelectedEnumeratedTypes));
			}
			// Class Types
			if(dlg.Data_SelectedClasses.Count() > 0)
			{
				// For selected classes, four sections are emitted in this order from the same
				// selection: classes, generalizations, features, associations.
				sb.AppendLine();
				// Classes themselves
				sb.Append(scgenTarget.GenerateClasses(dlg.Data_SelectedClasses));
				// Generalizations
				sb.AppendLine();
				sb.Append(scgenTarget.GenerateGeneralizations(dlg.Data_SelectedClasses));
				// Features
				sb.AppendLine();
				sb.Append(scgenTarget.GenerateFeatures(dlg.Data_SelectedClasses));
				// Associations
				sb.AppendLine();
				sb.Append(scgenTarget.GenerateAssociations(dlg.Data_SelectedClasses));
			}
			// Get output
			string sScripts = sb.ToString();
			// Output?
			if(dlg.Data_OutputToNewScriptingSession)
            { 
				// The two output choices are independent: the script can go to a new scripting
				// session, to the clipboard, to both or to neither.
				Facade.ScriptingNewSession(sScripts);
            }
			if(dlg.Data_OutputToClipboard)
			{
				// Copied as plain text.
				Clipboard.SetText(sScripts,TextDataFormat.Text);
			}
            // Done
            return true;
		}

		#region Event handlers

		/// <summary>
		/// Saves the view options in m_tmovop when the window closes.
		/// </summary>
		private void WndTypeModel_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Save view options
            m_tmovop.Save();
        }

		/// <summary>
		/// Opens the context help for the type model and marks the request handled.
		/// </summary>
		private void WndTypeModel_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Facade.ShowContextHelpWindow("TypeModel");
			hlpevent.Handled = true;
		}

		/// <summary>
		/// Keeps the tree filling the left panel. Its height leaves room for tsMain's height within
		/// that panel.
		/// </summary>
		private void splMain_Panel1_Resize(object sender, EventArgs e)
		{
			// Compensate for resize
			tvModel.Width	= splMain.Panel1.Width;
			tvModel.Height	= splMain.Panel1.Height - tsMain.Height;
		}

		#region tvModel event handling

		private void tvModel_MouseDown(object sender, MouseEventArgs e)
		{
			// Records whether the current press is a double click. The collapse and expand
			// handlers read this flag to decide whether to toggle the node.
			m_bDoubleClickOnTreeView = (e.Clicks >= 2);
			SetUpTreeContextMenu();
		}

		private void tvModel_AfterSelect(object sender, TreeViewEventArgs e)
		{
			SetUpUI();
		}

		/// <summary>
		/// Example: when a node is double-clicked and CanEditModelElement is true, the collapse is
		/// cancelled, so the double click opens properties instead of folding the node.
		/// </summary>
		private void tvModel_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			// Check for double click
			if(m_bDoubleClickOnTreeView && CanEditModelElement())
			{
				e.Cancel = true;
				return;
			}
			// Always revert to closed folder when collapsing
			if(e.Node.ImageKey == "FolderOpen")
				e.Node.ImageKey = e.Node.SelectedImageKey = "FolderClosed";
		}

		/// <summary>
		/// Same double-click guard as BeforeCollapse. Otherwise the folder icon switches to its
		/// open image and the selected image follows it.
		/// </summary>
		private void tvModel_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			// Check for double click
			if(m_bDoubleClickOnTreeView && CanEditModelElement())
			{
				e.Cancel = true;
				return;
			}
			// Always revert to open folder when expanding
			if(e.Node.ImageKey == "FolderClosed")
				e.Node.ImageKey = e.Node.SelectedImageKey = "FolderOpen";
		}

		/// <summary>
		/// A double click opens the properties of the selected element only when
		/// CanEditModelElement allows it.
		/// </summary>
		private void tvModel_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// Edit properties of selected element
			if(CanEditModelElement())
				OnModelElementProperties();
		}

		#endregion

		#endregion
	}
}
