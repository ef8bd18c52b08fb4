/*
 * Models one end of an association: a feature of an owning class that points at an opposite class,
 * carrying a role name, whole-part flags and an optional link to a feature it redefines. Setters
 * first reject changes on a sealed model, then validate the value and return early when nothing
 * changes. Only after that do they run namespace or redefinition checks and store the value. The
 * association and the inverse end are found through the root of the redefinition chain, so a
 * redefinition shares its original's association. Load marks the instance as loading, which lets
 * IsWhole accept stored values without its cross-checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine
{
   public class SemiAssociation : Feature                         // Class in semi-association.
   {
      #region Attributes

      protected MultilingualString m_mlstrRole;                   // Feature's role name. Defaults to empty in both languages.
      protected bool m_bIsWhole;                                  // True if target class is in whole part of whole-part association.
      protected bool m_bIsStrong;                                 // True if target class is part of strong whole-part association.

      // Cross-references.
      protected SemiAssociation m_sasoRedefinedOriginal;          // Pointer back the original feature, if this feature is a redefinition; null otherwise.
      protected SemiAssociationCollection m_sasosRedefinitions;   // Collection of other features (from this owner) that redefine this one.
      protected Class m_clOpposite;                               // Pointer to the opposite class, forming the actual association.
      /// <summary>
      /// Read only when RedefinedOriginal is null; for a redefinition, AsPrimaryIn returns the
      /// original's value instead.
      /// </summary>
      protected Association m_asoAsPrimary;                       // Pointer to the association where this feature is in Primary role.
      protected Association m_asoAsSecondary;                     // Pointer to the association where this feature is in Secondary role.

      #endregion

      #region (Non-public) Life cycle
      /// <summary>
      /// Uses the owner class's own type model as the base model, whereas Load receives the base
      /// model explicitly.
      /// </summary>
      internal static SemiAssociation Create (Class clOwner, int iId, SemiAssociation sasoRedefinedOriginal, MultilingualString mlstrName, Cardinality card, Class clOpposite)
      {
         return new SemiAssociation (clOwner, clOwner.OwnerModel, iId, sasoRedefinedOriginal, mlstrName, card, clOpposite);
      }

      /// <summary>
      /// Setting IsLoading makes the IsWhole setter store values without the redefinition and
      /// inverse checks it runs otherwise.
      /// </summary>
      internal static SemiAssociation Load (Class clOwner, TypeModel tmoBase, int iId, SemiAssociation sasoRedefinedOriginal, MultilingualString mlstrName, Cardinality card, Class clOpposite)
      {
         return new SemiAssociation (clOwner, tmoBase, iId, sasoRedefinedOriginal, mlstrName, card, clOpposite)
         {
            IsLoading = true
         };
      }

      private SemiAssociation (Class clOwner, TypeModel tmoBase, int iId, SemiAssociation sasoRedefinedOriginal, MultilingualString mlstrName, Cardinality card, Class clOpposite) :
         base (clOwner, tmoBase, iId, mlstrName, card)
      {
         // Basic checks.
         SemanticsChecker.ValidateModelPartProperty (OwnerModel, sasoRedefinedOriginal, true);
         // The two checks differ in their last argument: true for the original, which is null for
         // a feature that redefines nothing, and false for the opposite class, which every
         // semi-association is given.
         SemanticsChecker.ValidateModelPartProperty (OwnerModel, clOpposite, false);

         // Attributes.
         m_sasosRedefinitions = new SemiAssociationCollection ();
         m_sasoRedefinedOriginal = sasoRedefinedOriginal;
         m_clOpposite = clOpposite;
         // Starts with an empty role, which the RoleML and Role setters also accept, so an end may
         // stay without a role name.
         m_mlstrRole = MultilingualString.FromEmpty (m_tmoOwner);
         m_bIsWhole = false;
         m_bIsStrong = false;
      }
      #endregion

      #region Feature implementation

      public override string Kind
      {
         get { return "Semi-association"; }
      }

      public override long Digest
      {
         get
         {
            // Each property hash is folded in as hash = hash * 23 + h, starting from 17, so the
            // first step gives 391 plus the key's hash. Changing the order of these lines changes
            // the digest value.
            long hash = 17;
            hash = hash * 23 + CryptoUtils.GetHash (Key);
            hash = hash * 23 + CryptoUtils.GetHash (FullyQualifiedNameML);
            hash = hash * 23 + CryptoUtils.GetHash (DefinitionML);
            hash = hash * 23 + CryptoUtils.GetHash (CommentsML);
            hash = hash * 23 + CryptoUtils.GetHash (Cardinality);
            hash = hash * 23 + CryptoUtils.GetHash (RoleML);
            hash = hash * 23 + CryptoUtils.GetHash (IsSorted);
            // Inverse throws InvalidOperationException when the end is neither Primary nor
            // Secondary in any association, so the digest needs an attached end.
            hash = hash * 23 + CryptoUtils.GetHash (Inverse.Key);
            hash = hash * 23 + CryptoUtils.GetHash (IsConstant);
            hash = hash * 23 + CryptoUtils.GetHash (IsTemporal);
            hash = hash * 23 + CryptoUtils.GetHash (IsSubjective);
            hash = hash * 23 + CryptoUtils.GetHash (IsStrong);
            hash = hash * 23 + CryptoUtils.GetHash (IsWhole);
            // Only a redefinition adds its original's key, so a redefinition and an otherwise
            // identical original hash differently.
            if (RedefinedOriginal != null)
               hash = hash * 23 + CryptoUtils.GetHash (RedefinedOriginal.Key);
            return hash;
         }
      }

      public override string AsText
      {
         get
         {
            // Builds the qualified name, then the original's name in brackets for a redefinition,
            // then a colon, the cardinality text with the ^ marker list for sorting, and the
            // opposite class's qualified name.
            var sb = FullyQualifiedName;
            if (RedefinedOriginal != null)
               sb += " [" + RedefinedOriginal.Name + "]";

            sb += ": " + Cardinality.AsText + NotationEngine.CreateSimpleList (IsSorted, "^") + " ";
            sb += OppositeClass.FullyQualifiedName;
            // Adds the K, T and S markers for constant, temporal and subjective ends, with the
            // marker list trimmed before it is appended.
            sb = sb.AppendSpace (NotationEngine.CreateMarkerPostfixList (
                     (IsConstant, "K"),
                     (IsTemporal, "T"),
                     (IsSubjective, "S")).Trim ());

            return sb;
         }
      }

      public override string Name
      {
         get { return base.Name; }
         set
         {
            OwnerModel.AvoidIfSealed ();
            SemanticsChecker.ValidateIdentifierProperty (value, 1, 256);
            // Returning on an unchanged name means the namespace check runs only for a real
            // rename.
            if (value == base.Name)
               return;
            // A redefinition is checked against its original in the default language, using the
            // new name and the original's role, as the role is not changing.
            if (IsRedefinition)
               NamespaceChecker.ValidateSemiAssociationRedefinition (Owner, new LocalizedString (OwnerModel.DefaultLanguage, value), RedefinedOriginal.RoleML[OwnerModel.DefaultLanguage], RedefinedOriginal);
            else
               NamespaceChecker.ValidateFeature (Owner, this, new LocalizedString (OwnerModel.DefaultLanguage, value));
            base.Name = value;
         }
      }

      public override MultilingualString NameML
      {
         get { return base.NameML; }
         set
         {
            OwnerModel.AvoidIfSealed ();
            SemanticsChecker.ValidateMultiIdentifierProperty (OwnerModel, value, 1, 256);
            // Unlike Name, the redefinition check here uses all languages of the new name against
            // the original's full multilingual role.
            if (value == base.NameML)
               return;
            if (IsRedefinition)
               NamespaceChecker.ValidateSemiAssociationRedefinition (Owner, value, RedefinedOriginal.RoleML, RedefinedOriginal);
            else
               NamespaceChecker.ValidateFeature (Owner, this, value);
            base.NameML = value;
         }
      }
      #endregion Feature overwritings

      #region Public attributes

      public MultilingualString RoleML
      {
         get { return m_mlstrRole; }
         set
         {
            OwnerModel.AvoidIfSealed ();
            // A minimum length of 0 allows clearing the role; the namespace checks below run only
            // for a non-empty role.
            SemanticsChecker.ValidateMultiIdentifierProperty (OwnerModel, value, 0, 256);
            if (value == m_mlstrRole)
               return;
            if (!value.IsEmpty)
            {
               if (IsRedefinition)
                  NamespaceChecker.ValidateSemiAssociationRedefinition (Owner, RedefinedOriginal.NameML, value, RedefinedOriginal);
               else
                  NamespaceChecker.ValidateFeature (Owner, this, value);
            }

            // The reference is assigned only when no role object exists. Otherwise the existing
            // object is updated through AssignFrom, keeping the same instance that Role writes
            // into.
            if (m_mlstrRole == null)
               m_mlstrRole = value;
            else
               m_mlstrRole.AssignFrom (value);
         }
      }

      public string Role
      {
         // Reads and writes only the default-language entry of RoleML; other languages keep their
         // values.
         get { return RoleML[m_tmoOwner.DefaultLanguage].Value; }
         set
         {
            OwnerModel.AvoidIfSealed ();
            SemanticsChecker.ValidateIdentifierProperty (value, 0, 256);
            if (value == RoleML[m_tmoOwner.DefaultLanguage].Value)
               return;

            // As in RoleML, an empty string clears the default-language role without any namespace
            // check.
            if (value != string.Empty)
            {
               if (RedefinedOriginal == null)
                  NamespaceChecker.ValidateFeature (Owner, this, new LocalizedString (OwnerModel.DefaultLanguage, value));
               else
                  NamespaceChecker.ValidateSemiAssociationRedefinition (Owner, RedefinedOriginal.NameML[OwnerModel.DefaultLanguage],
                     new LocalizedString (OwnerModel.DefaultLanguage, value), RedefinedOriginal);
            }

            RoleML[m_tmoOwner.DefaultLanguage].Value = value;
         }
      }

      public bool IsWhole
      {
         get { return m_bIsWhole; }
         set
         {
            OwnerModel.AvoidIfSealed ();
            if (value == m_bIsWhole)
               return;

            // While loading, the stored flag is taken as given; the redefinition and inverse rules
            // apply only to later edits.
            if (!m_bIsLoading)
            {
               // Are we trying to violate any redefinition semantics in either direction?
               if (RedefinedOriginal != null)
                  SemanticsChecker.ValidateIsWholeRedefinition (RedefinedOriginal.IsWhole, value);

               // Redefinitions are checked with the whole-redefinition rule against the new
               // value.
               foreach (var sasoRed in Redefinitions)
                  SemanticsChecker.ValidateIsWholeRedefinition (value, sasoRed.IsWhole);

               // Both ends of one association cannot be whole: when the inverse is already whole,
               // this end is refused and the inverse has to be changed first.
               if (value && Inverse.IsWhole)
                  throw new SemanticsException ("This semi-association cannot be made whole because its inverse " + Inverse.FullyQualifiedName + " is already whole." +
                     " Change the inverse semantics first.");
            }

            m_bIsWhole = value;
         }
      }

      public bool IsStrong
      {
         get { return m_bIsStrong; }
         set
         {
            OwnerModel.AvoidIfSealed ();
            if (value == m_bIsStrong)
               return;

            // Are we trying to violate any redefinition semantics in either direction?
            if (RedefinedOriginal != null)
               SemanticsChecker.ValidateIsStrongRedefinition (RedefinedOriginal.IsStrong, value);
            // Each existing redefinition must stay compatible, with the new value passed as the
            // original side. These checks run during loading too, unlike those in IsWhole.
            foreach (var sasoRed in Redefinitions)
               SemanticsChecker.ValidateIsStrongRedefinition (value, sasoRed.IsStrong);

            m_bIsStrong = value;
         }
      }

      public SemiAssociation RedefinedOriginal
      {
         get { return m_sasoRedefinedOriginal; }
      }

      public SemiAssociationCollection Redefinitions
      {
         get { return m_sasosRedefinitions; }
      }

      public Class OppositeClass
      {
         get { return m_clOpposite; }
      }

      public SemiAssociation Inverse
      {
         get
         {
            // A redefinition has no association of its own, so it walks to its original. For
            // example, if the root original is Primary in an association, the inverse is that
            // association's Secondary, at whatever redefinition level the question is asked.
            if (RedefinedOriginal == null)
            {
               if (AsPrimaryIn != null)
                  return AsPrimaryIn.Secondary;
               else if (AsSecondaryIn != null)
                  return AsSecondaryIn.Primary;
               else
                  throw new InvalidOperationException ("Unexpected semi-association structure: neither primary nor secondary in any association.");
            }
            else
               return RedefinedOriginal.Inverse;
         }
      }

      public Association Association
      {
         get
         {
            // Resolved the same way as Inverse, but returns the association itself rather than its
            // other end.
            if (RedefinedOriginal == null)
            {
               if (AsPrimaryIn != null)
                  return AsPrimaryIn;
               else if (AsSecondaryIn != null)
                  return AsSecondaryIn;
               else
                  throw new InvalidOperationException ("Unexpected semi-association structure: neither primary nor secondary in any association.");
            }
            else
               return RedefinedOriginal.Association;
         }
      }

      public Association AsPrimaryIn
      {
         get
         {
            // Returns the root original's association, so m_asoAsPrimary on a redefinition is not
            // read here.
            if (RedefinedOriginal == null)
               return m_asoAsPrimary;
            else
               return RedefinedOriginal.AsPrimaryIn;
         }
         // Internal, so only code in this assembly sets it; it is still refused on a sealed model.
         internal set
         {
            OwnerModel.AvoidIfSealed ();
            m_asoAsPrimary = value;
         }
      }

      public Association AsSecondaryIn
      {
         get
         {
            if (RedefinedOriginal == null)
               return m_asoAsSecondary;
            else
               return RedefinedOriginal.AsSecondaryIn;
         }
         internal set
         {
            OwnerModel.AvoidIfSealed ();
            m_asoAsSecondary = value;
         }
      }

      /// <summary>
      /// Exposes the typed redefinition links through the Feature base class for code that handles
      /// any feature kind.
      /// </summary>
      public override Feature RedefinedOriginalAbstract
      {
         get { return RedefinedOriginal; }
      }

      public override IEnumerable<Feature> RedefinitionsAbstract
      {
         get { return Redefinitions; }
      }

      /// <summary>
      /// Hands removal to the owning class, passing this feature.
      /// </summary>
      public void DeleteRedefinition ()
      {
         Owner.DeleteSemiAssociationRedefinition (this);
      }

      #endregion Public attributes
   }

   /// <summary>
   /// Adds nothing to the base collection; it gives semi-associations their own typed collection.
   /// </summary>
   public class SemiAssociationCollection : TypeModelElementCollectionBase<SemiAssociation>
   {
   }
}
