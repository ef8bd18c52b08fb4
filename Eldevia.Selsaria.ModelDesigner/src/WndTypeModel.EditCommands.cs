using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Selsaria.DataExchange;
using Eldevia.Selsaria.ModellingEngine;
using Attribute = Eldevia.Selsaria.ModellingEngine.Attribute;

namespace Eldevia.Selsaria.ModelDesigner
{
  /// <summary>
  /// Main window in the model designer.
  /// </summary>
  /// <threadsafety static="true" instance="false" />
  partial class WndTypeModel: WndModelBase
  {
    /// <summary>
    /// Call the add new attribute dialog box and acts accordingly.
    /// </summary>
    /// <param name="cl">
    /// Class to whom the new attribute is going to be added.
    /// It must be editable or an exception of class 
    /// <c>System.InvalidOperationException</c> will 
    /// be thrown.
    /// </param>
    /// <param name="featTemplate">
    /// Already existing feature to be used as a template for the new
    /// attribute to be created.
    /// </param>
    /// <returns>
    /// The new attribute created is returned.  <c>Null</c> can be returned
    /// if the user presses the cancel button of the add dialog box or if something
    /// goes wrong while creating the attribute.
    /// <para />
    /// If an exception is thrown while creating the attribute, the user will
    /// see a message describing the problem.
    /// </returns>
    /// <exception cref="System.InvalidOperationException">
    /// The virtual machine (VM) is null or the class <paramref name="cl" />
    /// is not editable.  See the description of these conditions in
    /// <see cref="IsEditable" />.
    /// </exception>
    Attribute AddNewAttribute(Class cl, Feature featTemplate)
    {
      DlgCreateAttribute dlg = new DlgCreateAttribute();

      dlg.SetUp(CreateMode.AddNew, cl);

      // With no template, the dialog keeps the defaults from SetUp.
      if (featTemplate != null)
      {
        // The user wants a near copy of an existing attribute

        dlg.Data_NameML.AssignFrom(featTemplate.NameML);
        dlg.Data_Cardinality = featTemplate.Cardinality;
        dlg.Data_IsSorted = featTemplate.IsSorted;
        dlg.Data_DefinitionML.AssignFrom(featTemplate.DefinitionML);
        dlg.Data_CommentsML.AssignFrom(featTemplate.CommentsML);
        dlg.Data_IsSubjective = featTemplate.IsSubjective;
        dlg.Data_IsConstant = featTemplate.IsConstant;
        dlg.Data_IsTemporal = featTemplate.IsTemporal;

        // Type and multilingual settings exist only on attributes. A template of another feature
        // kind supplies just the common settings.
        Attribute attTemplate = featTemplate as Attribute;

        if (attTemplate != null)
        {
          dlg.Data_Type = attTemplate.Type;
          dlg.Data_IsMultilingual = attTemplate.IsMultilingual;
        }
      }

      if (dlg.ShowDialog() == DialogResult.Cancel)
      {
        return null;
      }

      Attribute att = null;

      try
      {
        att = dlg.Data_Owner.AddNewAttribute(dlg.Data_NameML, dlg.Data_Cardinality, dlg.Data_Type);
        att.IsSorted = dlg.Data_IsSorted;
        att.DefinitionML = dlg.Data_DefinitionML;
        att.CommentsML = dlg.Data_CommentsML;
        att.IsSubjective = dlg.Data_IsSubjective;
        att.IsConstant = dlg.Data_IsConstant;
        att.IsTemporal = dlg.Data_IsTemporal;

        att.IsMultilingual = dlg.Data_IsMultilingual;
        // The dirty flag is set only after every setter succeeded. An exception skips it.
        m_bIsDirty = true;
      }
      catch (Exception ex)
      {
        UIHelpers.ShowDlgException(dlg.Text, "The attribute could not be created.", ex);
        return null;
      }

      // The tree is rebuilt before the new element is selected, so a node for it exists.
      LoadModel();

      SelectTreeNode(att);

      return att;
    }

    /// <summary>
    /// Call the add new association dialog box and acts accordingly.
    /// </summary>
    /// <param name="cl">
    /// Class to whom the new association is going to be added.
    /// It must be editable or an exception of class 
    /// <c>System.InvalidOperationException</c> will 
    /// be thrown.
    /// </param>
    /// <param name="featTemplate">
    /// Already existing feature to be used as a template for the new
    /// association to be created.
    /// </param>
    /// <returns>
    /// The new association created is returned.  <c>Null</c> can be returned
    /// if the user presses the cancel button of the add dialog box or if something
    /// goes wrong while creating the association.
    /// <para />
    /// If an exception is thrown while creating the association, the user will
    /// see a message describing the problem.
    /// </returns>
    /// <exception cref="System.InvalidOperationException">
    /// The virtual machine (VM) is null or the class <paramref name="cl" />
    /// is not editable.  See the description of these conditions in
    /// <see cref="IsEditable" />.
    /// </exception>
    Association AddNewAssociation(Class cl, Feature featTemplate)
    {
      DlgAddNewAssociation dlg = new DlgAddNewAssociation();

      if (featTemplate == null)
      {
        dlg.SetUp(cl);
      }
      else
      {
        // With a template, the dialog is set up for the class that owns the template, not for cl.
        dlg.SetUp(featTemplate.Owner);

        SemiAssociation sasoTemplate = featTemplate as SemiAssociation;
        // asoTemplate is null whenever sasoTemplate is null, so it is used only inside the
        // sasoTemplate check below.
        Association asoTemplate = sasoTemplate?.Association;

        dlg.Data_PrimaryNameML.AssignFrom(featTemplate.NameML);
        dlg.Data_PrimaryDefinitionML.AssignFrom(featTemplate.DefinitionML);
        dlg.Data_PrimaryCommentsML.AssignFrom(featTemplate.CommentsML);
        dlg.Data_PrimaryCardinality = featTemplate.Cardinality;
        dlg.Data_PrimaryIsSorted = featTemplate.IsSorted;
        dlg.Data_PrimaryIsSubjective = featTemplate.IsSubjective;
        dlg.Data_PrimaryIsConstant = featTemplate.IsConstant;
        dlg.Data_PrimaryIsTemporal = featTemplate.IsTemporal;

        if (sasoTemplate != null)
        {
          dlg.Data_IsSymmetricUnary = asoTemplate.IsSymmetricUnary;
          dlg.Data_PrimaryRoleML.AssignFrom(sasoTemplate.RoleML);
          dlg.Data_OppositeClass = sasoTemplate.OppositeClass;
          dlg.Data_PrimaryIsWhole = sasoTemplate.IsWhole;
          dlg.Data_PrimaryIsStrong = sasoTemplate.IsStrong;

          // A symmetric unary association has no separate inverse end, so the secondary fields are
          // copied only for the other kind.
          if (!asoTemplate.IsSymmetricUnary)
          {
            dlg.Data_SecondaryNameML.AssignFrom(sasoTemplate.Inverse.NameML);
            dlg.Data_SecondaryCardinality = sasoTemplate.Inverse.Cardinality;
            dlg.Data_SecondaryIsSorted = sasoTemplate.Inverse.IsSorted;
            dlg.Data_SecondaryRoleML.AssignFrom(sasoTemplate.Inverse.RoleML);
            dlg.Data_SecondaryDefinitionML.AssignFrom(sasoTemplate.Inverse.DefinitionML);
            dlg.Data_SecondaryCommentsML.AssignFrom(sasoTemplate.Inverse.CommentsML);
            dlg.Data_SecondaryIsWhole = sasoTemplate.Inverse.IsWhole;
            dlg.Data_SecondaryIsStrong = sasoTemplate.Inverse.IsStrong;
            dlg.Data_SecondaryIsSubjective = sasoTemplate.Inverse.IsSubjective;
            dlg.Data_SecondaryIsConstant = sasoTemplate.Inverse.IsConstant;
            dlg.Data_SecondaryIsTemporal = sasoTemplate.Inverse.IsTemporal;
          }
        }
      }

      if (dlg.ShowDialog() == DialogResult.Cancel)
      {
        return null;
      }

      Association aso = null;

      try
      {
        // A symmetric unary association is created from the primary end alone. It has no Secondary
        // to configure, so the secondary settings are skipped.
        if (dlg.Data_IsSymmetricUnary)
        {
          aso = cl.OwnerModel.AddNewSymmetricUnaryAssociation(dlg.Data_Owner, dlg.Data_PrimaryNameML, dlg.Data_PrimaryCardinality);
        }
        else
        {
          aso = cl.OwnerModel.AddNewAssociation(dlg.Data_Owner, dlg.Data_PrimaryNameML, dlg.Data_PrimaryCardinality,
            dlg.Data_OppositeClass, dlg.Data_SecondaryNameML, dlg.Data_SecondaryCardinality);

          aso.Secondary.IsSorted = dlg.Data_SecondaryIsSorted;
          aso.Secondary.RoleML = dlg.Data_SecondaryRoleML;
          aso.Secondary.IsWhole = dlg.Data_SecondaryIsWhole;
          aso.Secondary.IsStrong = dlg.Data_SecondaryIsStrong;
          aso.Secondary.IsSubjective = dlg.Data_SecondaryIsSubjective;
          aso.Secondary.IsConstant = dlg.Data_SecondaryIsConstant;
          aso.Secondary.IsTemporal = dlg.Data_SecondaryIsTemporal;
          aso.Secondary.DefinitionML = dlg.Data_SecondaryDefinitionML;
          aso.Secondary.CommentsML = dlg.Data_SecondaryCommentsML;
        }

        // The primary-end settings are applied in both branches, after the association exists.
        aso.Primary.IsSorted = dlg.Data_PrimaryIsSorted;
        aso.Primary.RoleML = dlg.Data_PrimaryRoleML;
        aso.Primary.IsWhole = dlg.Data_PrimaryIsWhole;
        aso.Primary.IsStrong = dlg.Data_PrimaryIsStrong;
        aso.Primary.IsSubjective = dlg.Data_PrimaryIsSubjective;
        aso.Primary.IsConstant = dlg.Data_PrimaryIsConstant;
        aso.Primary.IsTemporal = dlg.Data_PrimaryIsTemporal;
        aso.Primary.DefinitionML = dlg.Data_PrimaryDefinitionML;
        aso.Primary.CommentsML = dlg.Data_PrimaryCommentsML;

        m_bIsDirty = true;
      }
      catch (Exception ex)
      {
        UIHelpers.ShowDlgException(dlg.Text, "The association could not be created.", ex);
        return null;
      }

      // Adding a non-symmetric association also gives the opposite class a feature. An open page
      // for that class is refreshed so it shows the new end.
      if (!aso.IsSymmetricUnary)
      {
        if (m_dicOpenObjects.ContainsKey(aso.Secondary.Owner))
        {
          m_dicOpenObjects[aso.Secondary.Owner].ShowData();
        }
      }

      LoadModel();

      SelectTreeNode(aso.Primary);

      return aso;
    }

    /// <summary>
    /// Call the specialize class dialog box and acts accordingly.
    /// </summary>
    /// <param name="cl">
    /// Class to be specialized.
    /// </param>
    /// <returns>
    /// The new generalization created is returned.  <c>Null</c> can be returned
    /// if the user presses the cancel button of the add dialog box or if something
    /// goes wrong while creating the generalization.
    /// <para />
    /// If an exception is thrown while creating the generalization, the user will
    /// see a message describing the problem.
    /// </returns>
    /// <exception cref="System.InvalidOperationException">
    /// The type model is null or the class <paramref name="cl" />
    /// is not editable.  See the description of these conditions in
    /// <see cref="IsEditable" />.
    /// </exception>
    Generalization SpecializeClass(Class cl)
    {
      DlgSpecializeClass dlg = new DlgSpecializeClass();

      // An empty title is passed when specializing. Editing passes its own title.
      dlg.SetUp(cl, "");

      if (dlg.ShowDialog() == DialogResult.Cancel)
      {
        return null;
      }

      Generalization gen = null;

      try
      {
        gen = cl.Specialize(dlg.Data_DiscriminantML, dlg.Data_SpecializedClasses.ToArray());
        m_bIsDirty = true;
      }
      catch (Exception ex)
      {
        UIHelpers.ShowDlgException(dlg.Text, "The class could not be specialized.", ex);
        return null;
      }

      // The generalized class and each specialized class may have open pages that show the new
      // generalization. Each open page is refreshed.
      if (m_dicOpenObjects.ContainsKey(cl))
      {
        m_dicOpenObjects[cl].ShowData();
      }

      foreach (Class cnew in gen.SpecializedClasses)
      {
        if (m_dicOpenObjects.ContainsKey(cnew))
        {
          m_dicOpenObjects[cnew].ShowData();
        }
      }

      LoadModel();

      // Selection happens after LoadModel, because the tree is rebuilt from the model.
      SelectTreeNode(cl.Specialization);

      return gen;
    }

    /// <summary>
    /// Add pieces to the type model by merging with an external model.
    /// </summary>
    void AddByMerge()
    {
      DlgModelMerge dlg = new DlgModelMerge();

      dlg.SetUp(m_tmo);

      if (dlg.ShowDialog() == DialogResult.Cancel)
      {
        return;
      }

      MergeResults res;

      try
      {
        // The source is cast to TypeModel, so a loaded model of another kind makes the cast throw.
        // That exception is reported like any merge failure.
        res = ModelManager.Merge((TypeModel)dlg.Data_SourceLoadedModel.Model, m_tmo, dlg.Data_SourceSelectedPackage);
        m_bIsDirty = true;
      }
      catch (Exception ex)
      {
        UIHelpers.ShowDlgException(dlg.Text, "The merge operation failed.", ex);
        return;
      }
      finally
      {
        // LoadModel sits in finally, so the tree is reloaded whether the merge returns or throws.
        // It then shows whatever state the target model is left in.
        LoadModel();
      }

      // A merge that returns without throwing can still report errors. In that case the messages
      // go to a results tab instead of a confirmation box.
      if (res.Success)
      {
        UIHelpers.ShowDlgInformation("Merge Model Elements",
          "Elements from model " + UIHelpers.GetLoadedModelAsText(dlg.Data_SourceLoadedModel) +
            " have been merged into " + UIHelpers.GetLoadedModelAsText(LoadedModel) + ".");
        return;
      }

      UIHelpers.ShowDlgExclamation("Merge Model Elements",
        "Merge operation finished with some errors." + "\n" +
          "Please dismiss this dialog box to see a list of messages.");

      UctlInfoMessagesResults uctl = new UctlInfoMessagesResults();

      uctl.SetUp(res, "Merge model elements");

      // The results page asks the window to close it, and the window removes the tab.
      uctl.RequestPageClose += (s, e2) => { DeleteContentTab(uctl); };
      uctl.UIChanged += (s, e2) => { SetUpUI(); };

      AddContentTab(new TabPageInfo("Merge Results"), uctl);
    }

    /// <summary>
    /// Edit the redefinition of a property.
    /// </summary>
    /// <param name="cl">
    /// Class whose complete list of properties is being edited.
    /// </param>
    /// <param name="propOriginal">
    /// Property already existing to be redefined.
    /// </param>
    /// <returns>
    /// The redefinition of the property is returned, or 
    /// <c>Null</c> can be returned
    /// if the user presses the cancel button of the add dialog box or if something
    /// goes wrong while creating or editing the redefinition.
    /// <para />
    /// If an exception is thrown while editing the redefinition, the user will
    /// see a message describing the problem.
    /// </returns>
    /// <exception cref="System.InvalidOperationException">
    /// The type model is null or the class <paramref name="cl" />
    /// is not editable.  See the description of these conditions in
    /// <see cref="IsEditable" />.
    /// </exception>
    Property RedefineProperty(Class cl, Property propOriginal)
    {
      DlgCreateProperty dlg = new DlgCreateProperty();

      dlg.SetUp(CreateMode.Redefine, cl);

      dlg.Data_NameML.AssignFrom(propOriginal.NameML);
      dlg.Data_Cardinality = propOriginal.Cardinality;

      dlg.Data_DefinitionML.AssignFrom(propOriginal.DefinitionML);
      dlg.Data_CommentsML.AssignFrom(propOriginal.CommentsML);
      dlg.Data_IsSorted = propOriginal.IsSorted;
      dlg.Data_IsSubjective = propOriginal.IsSubjective;
      dlg.Data_IsConstant = propOriginal.IsConstant;
      dlg.Data_IsTemporal = propOriginal.IsTemporal;

      if (dlg.ShowDialog() == DialogResult.Cancel)
      {
        return null;
      }

      Property prop = null;

      try
      {
        prop = cl.RedefineProperty(propOriginal, dlg.Data_NameML, dlg.Data_Cardinality);
        prop.DefinitionML = dlg.Data_DefinitionML;
        prop.CommentsML = dlg.Data_CommentsML;
        prop.IsSorted = dlg.Data_IsSorted;
        prop.IsSubjective = dlg.Data_IsSubjective;
        prop.IsConstant = dlg.Data_IsConstant;
        prop.IsTemporal = dlg.Data_IsTemporal;
        m_bIsDirty = true;
      }
      catch (Exception ex)
      {
        // If the redefinition was created but a later setter threw, it is deleted so no partly
        // configured redefinition stays in the class. prop is still null when RedefineProperty
        // itself threw, so nothing is deleted.
        prop?.Delete();

        UIHelpers.ShowDlgException(dlg.Text, "The property could not be redefined.", ex);
        return null;
      }

      LoadModel();

      SelectTreeNode(prop);

      return prop;
    }

    /// <summary>
    /// Edit the redefinition of an attribute.
    /// </summary>
    /// <param name="cl">
    /// Class whose complete list of features is being edited.
    /// </param>
    /// <param name="attOriginal">
    /// Attribute already existing to be redefined.
    /// </param>
    /// <returns>
    /// The redefinition of the attribute is returned, or 
    /// <c>Null</c> can be returned
    /// if the user presses the cancel button of the add dialog box or if something
    /// goes wrong while creating or editing the redefinition.
    /// <para />
    /// If an exception is thrown while editing the redefinition, the user will
    /// see a message describing the problem.
    /// </returns>
    Attribute RedefineAttribute(Class cl, Attribute attOriginal)
    {
      DlgCreateAttribute dlg = new DlgCreateAttribute();

      dlg.SetUp(CreateMode.Redefine, cl);

      dlg.Data_NameML.AssignFrom(attOriginal.NameML);
      dlg.Data_Cardinality = attOriginal.Cardinality;
      dlg.Data_Type = attOriginal.Type;
      dlg.Data_DefinitionML.AssignFrom(attOriginal.DefinitionML);
      dlg.Data_CommentsML.AssignFrom(attOriginal.CommentsML);
      dlg.Data_IsSorted = attOriginal.IsSorted;
      dlg.Data_IsSubjective = attOriginal.IsSubjective;
      dlg.Data_IsConstant = attOriginal.IsConstant;
      dlg.Data_IsTemporal = attOriginal.IsTemporal;
      dlg.Data_IsMultilingual = attOriginal.IsMultilingual;
      
      if (dlg.ShowDialog() == DialogResult.Cancel)
      {
        return null;
      }

      Attribute att = null;

      try
      {
        att = dlg.Data_Owner.RedefineAttribute(attOriginal, dlg.Data_NameML, dlg.Data_Cardinality, dlg.Data_Type);
        att.DefinitionML = dlg.Data_DefinitionML;
        att.CommentsML = dlg.Data_CommentsML;
        att.IsSorted = dlg.Data_IsSorted;
        att.IsSubjective = dlg.Data_IsSubjective;
        att.IsConstant = dlg.Data_IsConstant;
        att.IsTemporal = dlg.Data_IsTemporal;
        att.IsMultilingual = dlg.Data_IsMultilingual;
        m_bIsDirty = true;
      }
      catch (Exception ex)
      {
        // A partly configured redefinition is deleted when a setter after RedefineAttribute fails.
        // The null check covers a failure in RedefineAttribute itself.
        att?.Delete();

        UIHelpers.ShowDlgException(dlg.Text, "The attribute could not be redefined.", ex);
        return null;
      }

      LoadModel();

      SelectTreeNode(att);

      return att;
    }

    /// <summary>
    /// Edit the redefinition of a semi-association.
    /// </summary>
    /// <param name="cl">
    /// Class whose complete list of features is being edited.
    /// </param>
    /// <param name="sasoOriginal">
    /// Semi-association already existing to be redefined.
    /// </param>
    /// <returns>
    /// The redefinition of the semi-association is returned, or 
    /// <c>Null</c> can be returned
    /// if the user presses the cancel button of the add dialog box or if something
    /// goes wrong while creating or editing the redefinition.
    /// <para />
    /// If an exception is thrown while editing the redefinition, the user will
    /// see a message describing the problem.
    /// </returns>
    SemiAssociation RedefineSemiAssociation(Class cl, SemiAssociation sasoOriginal)
    {
      DlgRedefineSemiAssociation dlg = new DlgRedefineSemiAssociation();

      dlg.SetUp(cl, sasoOriginal);

      dlg.Data_NameML.AssignFrom(sasoOriginal.NameML);
      dlg.Data_Cardinality = sasoOriginal.Cardinality;
      dlg.Data_IsSorted = sasoOriginal.IsSorted;
      dlg.Data_RoleML.AssignFrom(sasoOriginal.RoleML);
      dlg.Data_OppositeClass = sasoOriginal.OppositeClass;
      dlg.Data_IsSubjective = sasoOriginal.IsSubjective;
      dlg.Data_IsConstant = sasoOriginal.IsConstant;
      dlg.Data_IsTemporal = sasoOriginal.IsTemporal;
      dlg.Data_IsWhole = sasoOriginal.IsWhole;
      dlg.Data_IsStrong = sasoOriginal.IsStrong;
      dlg.Data_DefinitionML.AssignFrom(sasoOriginal.DefinitionML);
      dlg.Data_CommentsML.AssignFrom(sasoOriginal.CommentsML);

      if (dlg.ShowDialog() == DialogResult.Cancel)
      {
        return null;
      }

      SemiAssociation saso = null;

      try
      {
        saso = cl.RedefineSemiAssociation(sasoOriginal, dlg.Data_NameML, dlg.Data_Cardinality, dlg.Data_OppositeClass);
        saso.IsSorted = dlg.Data_IsSorted;
        saso.RoleML = dlg.Data_RoleML;
        saso.IsSubjective = dlg.Data_IsSubjective;
        saso.IsConstant = dlg.Data_IsConstant;
        saso.IsTemporal = dlg.Data_IsTemporal;
        saso.IsWhole = dlg.Data_IsWhole;
        saso.IsStrong = dlg.Data_IsStrong;
        saso.DefinitionML = dlg.Data_DefinitionML;
        saso.CommentsML = dlg.Data_CommentsML;
        m_bIsDirty = true;
      }
      catch (Exception ex)
      {
        // Semi-associations are rolled back through DeleteRedefinition rather than Delete. That
        // undoes only the redefinition made above.
        saso?.DeleteRedefinition();

        UIHelpers.ShowDlgException(dlg.Text, "The semi-association could not be redefined.", ex);
        return null;
      }

      LoadModel();

      SelectTreeNode(saso);

      return saso;
    }

    /// <summary>
    /// Change the dominant generalization for a class.
    /// </summary>
    /// <param name="clSpecialized">
    /// Class with the dominant specialization to be changed.
    /// </param>
    /// <param name="clDominantGeneralized">
    /// Class to whom the dominant generalization of the specialized class
    /// is going to be changed.
    /// </param>
    /// <returns>
    /// <c>True</c> will be returned if the dominant generalization could be
    /// changed, else <c>False</c> will.
    /// <para />
    /// If an exception is thrown while changing the dominant generalization, the user will
    /// see a message describing the problem.
    /// </returns>
    /// <exception cref="System.InvalidOperationException">
    /// The type model is null or the class <paramref name="clSpecialized" />
    /// is not editable.  See the description of these conditions in
    /// <see cref="IsEditable" />.
    /// </exception>
    bool MakeDominantGeneralization(Class clSpecialized, Class clDominantGeneralized)
    {
      try
      {
        // The new dominant generalization is given as the Specialization of the chosen generalized
        // class.
        clSpecialized.ChangeDominantGeneralization(clDominantGeneralized.Specialization);
        m_bIsDirty = true;
      }
      catch (Exception ex)
      {
        UIHelpers.ShowDlgException("Change Dominant Generalization",
          "The dominant generalization could not be changed.", ex);
        return false;
      }

      // Only the specialized class's page is refreshed here. The generalized class is left alone.
      if (m_dicOpenObjects.ContainsKey(clSpecialized))
      {
        m_dicOpenObjects[clSpecialized].ShowData();
      }

      LoadModel();

      return true;
    }

    /// <summary>
    /// Edit an existing specialization to change its discriminant or list of specialized classes.
    /// </summary>
    /// <param name="cl">
    /// Class to be specialized.
    /// </param>
    /// <returns>
    /// <c>True</c> will be returned if the specialization could be
    /// changed, else <c>False</c> will.
    /// <para />
    /// If an exception is thrown while changing the specialization, the user will
    /// see a message describing the problem.
    /// </returns>
    /// <exception cref="System.InvalidOperationException">
    /// The type model is null or the class <paramref name="cl" />
    /// is not editable.  See the description of these conditions in
    /// <see cref="IsEditable" />.
    /// </exception>
    bool EditSpecialization(Class cl)
    {
      DlgSpecializeClass dlg = new DlgSpecializeClass();

      dlg.SetUp(cl, "Edit Specialization");

      dlg.Data_DiscriminantML.AssignFrom(cl.Specialization.DiscriminantML);
      // The dialog starts with the current discriminant and specialized classes, so cancelling
      // leaves them as they are.
      dlg.Data_SpecializedClasses = cl.Specialization.SpecializedClasses;

      if (dlg.ShowDialog() == DialogResult.Cancel)
      {
        return false;
      }

      // The current specialized classes are copied before anything changes. The loops below change
      // cl.Specialization.SpecializedClasses, and the refresh at the end still needs the old
      // membership.
      IEnumerable<Class> clPrev = new List<Class>(cl.Specialization.SpecializedClasses);

      try
      {
        cl.Specialization.DiscriminantML = dlg.Data_DiscriminantML;

        // Loop list original

        foreach (Class cnew in clPrev)
        {
          if (!dlg.Data_SpecializedClasses.Contains(cnew))
          {
            cl.Specialization.RemoveSpecializedClass(cnew);
          }
        }

        // Loop new list

        foreach (Class cnew in dlg.Data_SpecializedClasses)
        {
          // Only classes not already present are added, so a class kept from the old list is never
          // added twice.
          if (!cl.Specialization.SpecializedClasses.Contains(cnew))
          {
            cl.Specialization.AddSpecializedClass(cnew);
          }
        }

        m_bIsDirty = true;
      }
      catch (Exception ex)
      {
        UIHelpers.ShowDlgException("Edit Specialization", "The specialization could not be changed.", ex);
        return false;
      }

      if (m_dicOpenObjects.ContainsKey(cl))
      {
        m_dicOpenObjects[cl].ShowData();
      }

      // Loop list union

      foreach (Class cnew in clPrev.Union(cl.Specialization.SpecializedClasses))
      {
        if (m_dicOpenObjects.ContainsKey(cnew))
        {
          m_dicOpenObjects[cnew].ShowData();
        }
      }

      LoadModel();

      SelectTreeNode(cl.Specialization);

      return true;
    }

    #region Vital event handlers

    /// <summary>
    /// Process the event ModelElementProperties on a package.
    /// </summary>
    /// <param name="pkg">
    /// Package to be processed.
    /// </param>
    protected override void ModelElementProperties(Package pkg)
    {
      // The base call opens the page and registers it in m_dicOpenObjects. The cast relies on that
      // entry being a UctlEditPackage.
      base.ModelElementProperties(pkg);
      ((UctlEditPackage)m_dicOpenObjects[pkg]).RequestDelete += uctl_RequestDelete;
    }

    /// <summary>
    /// Process the event ModelElementProperties on an enumerated type.
    /// </summary>
    /// <param name="ety">
    /// Enumerated type to be processed.
    /// </param>
    protected override void ModelElementProperties(EnumeratedType ety)
    {
      // The base call must run first, because it creates the page that is looked up here.
      base.ModelElementProperties(ety);
      UctlEditEnumeratedType uctl = ((UctlEditEnumeratedType)m_dicOpenObjects[ety]);
      uctl.RequestDelete += uctl_RequestDelete;
      uctl.RequestAddNewEnumeratedItem += uctl_RequestAddNewEnumeratedItem;
    }

    /// <summary>
    /// Process the event ModelElementProperties on an enumerated item.
    /// </summary>
    /// <param name="eit">
    /// Enumerated item to be processed.
    /// </param>
    protected override void ModelElementProperties(EnumeratedItem eit)
    {
      base.ModelElementProperties(eit);
      ((UctlEditEnumeratedItem)m_dicOpenObjects[eit]).RequestDelete += uctl_RequestDelete;
    }

    /// <summary>
    /// Process the event ModelElementProperties on a class.
    /// </summary>
    /// <param name="cl">
    /// Class to be selected.
    /// </param>
    protected override void ModelElementProperties(Class cl)
    {
      // Every request a class page can raise is wired to this window once the base call has opened
      // the page.
      base.ModelElementProperties(cl);
      UctlEditClass uctl = (UctlEditClass)m_dicOpenObjects[cl];
      uctl.RequestDelete += uctl_RequestDelete;
      uctl.RequestAddNewProperty += uctl_RequestAddNewProperty;
      uctl.RequestAddNewAttribute += uctl_RequestAddNewAttribute;
      uctl.RequestAddNewAssociation += uctl_RequestAddNewAssociation;
      uctl.RequestCopyProperty += uctl_RequestCopyProperty;
      uctl.RequestCopyAttribute += uctl_RequestCopyAttribute;
      uctl.RequestCopyAssociation += uctl_RequestCopyAssociation;
      uctl.RequestMoveProperty += uctl_RequestMoveProperty;
      uctl.RequestMoveAttribute += uctl_RequestMoveAttribute;
      uctl.RequestMoveAssociation += uctl_RequestMoveAssociation;
      uctl.RequestImplementPropertyAsAttribute += uctl_RequestImplementPropertyAsAttribute;
      uctl.RequestImplementPropertyAsAssociation += uctl_RequestImplementPropertyAsAssociation;
      uctl.RequestRedefineProperty += uctl_RequestRedefineProperty;
      uctl.RequestRedefineAttribute += uctl_RequestRedefineAttribute;
      uctl.RequestRedefineSemiAssociation += uctl_RequestRedefineSemiAssociation;
      uctl.RequestMakeDominantGeneralization += uctl_RequestMakeDominantGeneralization;
      uctl.RequestSpecializeClass += uctl_RequestSpecializeClass;
      uctl.RequestUnSpecializeClass += uctl_RequestUnSpecializeClass;
      uctl.RequestEditSpecialization += uctl_RequestEditSpecialization;
      uctl.RequestRemoveSpecializedClass += uctl_RequestRemoveSpecializedClass;
    }

    /// <summary>
    /// Process the event ModelElementProperties on a property.
    /// </summary>
    /// <param name="prop">
    /// Property to be selected.
    /// </param>
    protected override void ModelElementProperties(Property prop)
    {
      base.ModelElementProperties(prop);
      ((UctlEditProperty)m_dicOpenObjects[prop]).RequestDelete += uctl_RequestDelete;
    }

    /// <summary>
    /// Process the event ModelElementProperties on an attribute.
    /// </summary>
    /// <param name="att">
    /// Attribute to be selected.
    /// </param>
    protected override void ModelElementProperties(Attribute att)
    {
      base.ModelElementProperties(att);
      ((UctlEditAttribute)m_dicOpenObjects[att]).RequestDelete += uctl_RequestDelete;
    }

    /// <summary>
    /// Process the event ModelElementProperties on a semi-association.
    /// </summary>
    /// <param name="saso">
    /// Semi-association to be selected.
    /// </param>
    protected override void ModelElementProperties(SemiAssociation saso)
    {
      base.ModelElementProperties(saso);
      ((UctlEditSemiAssociation)m_dicOpenObjects[saso]).RequestDelete += uctl_RequestDelete;
    }

    /// <summary>
    /// Process the event RequestDelete on a model element.
    /// </summary>
    /// <param name="pkg">
    /// Package to be deleted.
    /// </param>
    /// <returns>
    /// <c>True</c> may be returned if the model element could be deleted.
    /// <c>False</c> will be returned if the user ignores the confirmation
    /// message box or if the model element could not be deleted because
    /// of any reason.
    /// </returns>
    /// Any problems encountered while deleting the model element will be notified
    /// to the user.
    bool ModelElementDelete(Package pkg)
    {
      // Nothing is deleted unless the user confirms.
      if (!UIHelpers.AskOKCancel("Delete Package", "Are you sure that you want to delete package " + pkg.FullName + "?"))
      {
        return false;
      }

      try
      {
        pkg.Delete();
        m_bIsDirty = true;
      }
      catch (Exception ex)
      {
        UIHelpers.ShowDlgException("Delete Package",
          "Package " + pkg.FullName + " could not be deleted.", ex);
        return false;
      }

      // If the package is open, close it

      if (m_dicOpenObjects.ContainsKey(pkg))
      {
        DeleteContentTab(m_dicOpenObjects[pkg]);
        m_dicOpenObjects.Remove(pkg);
      }

      // Remove pages for all its open sub-packages

      for (int i = m_dicOpenObjects.Count - 1; i >= 0; i--)
      {
        if (m_dicOpenObjects.ElementAt(i).Key is Package)
        {
          Package pkg2 = m_dicOpenObjects.ElementAt(i).Key as Package;

          // The dictionary is walked by index from the end because entries are removed inside the
          // loop. Counting down means a removal only shifts entries that were already visited. A
          // foreach over the dictionary would throw once it was modified.
          if (pkg2.IsDescendantOf(pkg))
          {
            DeleteContentTab(m_dicOpenObjects[pkg2]);
            m_dicOpenObjects.Remove(pkg2);
          }
        }
      }

      // Remove node and all its children

      foreach (TreeNode tn in new List<TreeNode>(m_metix[pkg].AllNodes))
      {
        tn.Remove();
      }

      // The index entry for the package is dropped only after its nodes are gone, because the
      // lookup above needs it.
      m_metix.Remove(pkg);

      // The bookmark is removed last, once the package is no longer in the model or the tree.
      DeleteBookmarkFor(pkg);

      return true;
    }
    #endregion
  }
}
