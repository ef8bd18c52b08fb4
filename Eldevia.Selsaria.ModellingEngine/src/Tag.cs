/*
 * Represents a named label that is owned by a model and can be applied to model elements. Names
 * are validated as identifiers of 1 to 256 characters, and on rename they are checked through
 * NamespaceChecker.ValidateTag. Apply and UnApply validate every element before changing the
 * tagged set, so a rejected call leaves the set as it was. Every edit first calls AvoidIfSealed on
 * the owning model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine
{
   public class Tag : ModelPart                                   // Tag itself has a unique ID in the whole model repository and is multilingual.
   {
      #region Attributes

      protected MultilingualString m_mlstrName;                   // Multilingual name, which is unique in the whole model when localized to the model's DefaultLanguage.

      // Cross-references.
      protected Model m_moOwner;                                  // Back-reference to model object where this Tag is stored.
      protected ModelElementCollection m_mesTagged;               // Model elements this Tag is applied to.
      #endregion

      #region (Non-public) Life cycle

      internal static Tag Create (Model moOwner, int iId, MultilingualString mlstrName)
      {
         return new Tag (moOwner, iId, mlstrName);
      }

      internal static Tag Load (Model moOwner, int iId, MultilingualString mlstrName)
      {
         return new Tag (moOwner, iId, mlstrName)
         {
            IsLoading = true
         };
      }

      /// <summary>
      /// Only the name format is checked on construction; ValidateTag runs in the name setters, not
      /// here.
      /// </summary>
      private Tag (Model moOwner, int iId, MultilingualString mlstrName)
         : base (iId)
      {
         // Basic check.
         SemanticsChecker.ValidateMultiIdentifierProperty (moOwner, mlstrName, 1, 256);

         m_mesTagged = new ModelElementCollection ();
         m_moOwner = moOwner;
         m_mlstrName = mlstrName;
      }
      #endregion

      #region Overrides

      public override string ToString ()
      {
         return base.ToString () + " " + Name;
      }
      #endregion

      #region ModelPart implementation

      public override long Digest
      {
         get
         {
            // Uses the same 17 and 23 scheme as the other digests, over the key and the
            // multilingual name only, so the tagged elements do not affect it.
            return ((17 * 23 + CryptoUtils.GetHash (Key)) * 23 + CryptoUtils.GetHash (NameML));
         }
      }

      public override string DependencySortKey
      {
         get { return GetKeyHash (); }
      }
      #endregion ModelPart overwritings

      #region Public attributes

      public MultilingualString NameML
      {
         get { return m_mlstrName; }
         set
         {
            OwnerModel.AvoidIfSealed ();
            SemanticsChecker.ValidateMultiIdentifierProperty (OwnerModel, value, 1, 256);
            // An unchanged name returns here, so the uniqueness check runs only for a real change.
            if (value == m_mlstrName)
               return;
            NamespaceChecker.ValidateTag (OwnerModel, this, value);
            // Copies into the existing name object instead of replacing it, keeping the instance
            // that Name edits.
            m_mlstrName.AssignFrom (value);
         }
      }

      public string Name
      {
         get
         {
            return NameML[m_moOwner.DefaultLanguage].Value;
         }
         set
         {
            OwnerModel.AvoidIfSealed ();
            SemanticsChecker.ValidateIdentifierProperty (value, 1, 256);
            // Only the default-language entry is compared and changed; the language comes from the
            // owning model.
            if (value == NameML[m_moOwner.DefaultLanguage].Value)
               return;
            NamespaceChecker.ValidateTag (OwnerModel, this, new LocalizedString (m_moOwner.DefaultLanguage, value));
            NameML[m_moOwner.DefaultLanguage].Value = value;
         }
      }

      public override string AsText
      {
         get { return Name; }
      }

      public override Model OwnerModelAbstract
      {
         get { return OwnerModel; }
      }

      public Model OwnerModel
      {
         get
         {
            return m_moOwner;
         }
      }

      public ModelElementCollection TaggedElements
      {
         get { return m_mesTagged; }
      }

      #endregion Public attributes

      #region Methods

      public void Delete ()
      {
         OwnerModel.DeleteTag (this);
      }

      public void Apply (params ModelElement[] mes)
      {
         OwnerModel.AvoidIfSealed ();
         // Every element is checked in a first pass, and Add runs only if none was rejected.
         foreach (var me in mes)
         {
            SemanticsChecker.ValidateModelPartProperty (OwnerModel, me, false);
            if (m_mesTagged.Contains (me))
               throw new SemanticsException ($"Model element {me.FullyQualifiedName} is already tagged with {Name}.");
         }

         m_mesTagged.Add (mes);
      }

      public void UnApply (params ModelElement[] mes)
      {
         OwnerModel.AvoidIfSealed ();
         foreach (var me in mes)
         {
            SemanticsChecker.ValidateModelPartProperty (OwnerModel, me, false);
            if (!m_mesTagged.Contains (me))
               throw new SemanticsException ($"Model element {me.FullyQualifiedName} is not tagged with {Name}.");
         }

         // Removal goes by each element's Key.
         foreach (var me in mes)
            m_mesTagged.Remove (me.Key);
      }

      public void UnApplyAll ()
      {
         OwnerModel.AvoidIfSealed ();
         // Clears the whole set without any per-element check.
         m_mesTagged.Clear ();
      }
      #endregion
   }

   public class TagCollection : ModelPartCollectionBase<Tag>
   {
   }
}
