/*
 * Serves as the base for types in a type model, holding a multilingual name and a multilingual
 * definition. Name and Definition read and write the default-language entry of NameML and
 * DefinitionML. Every setter first calls AvoidIfSealed, then validates the value and skips
 * unchanged values. A type's full name is its name alone, with no owner prefix.
 */
using System;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine
{
   public abstract class Type : TypeModelElement               // Type itself has id independent of its TypeModel (spanning the top Model namespace) and is unique within the TypeModel.
   {
      #region Attributes

      protected MultilingualString m_mlstrName;                // Name, in all languages. Leading and trailing whitespace stripped. Cannot be null or empty.
      protected MultilingualString m_mlstrDefinition;          // Definition, in all languages. Empty allowed, and the object is never null.
      #endregion

      #region (Non-public) Life cycle

      internal Type (TypeModel tmoOwner, TypeModel tmoBase, int iId, MultilingualString mlstrName)
         : base (tmoOwner, tmoBase, iId)
      {
         // Basic checks.
         SemanticsChecker.ValidateMultiIdentifierProperty (tmoOwner, mlstrName, 1, 256);

         m_mlstrName = mlstrName;
         // The definition starts as an empty multilingual string, so DefinitionML is never null
         // after construction and Definition can index it.
         m_mlstrDefinition = MultilingualString.FromEmpty (OwnerModel);
      }
      #endregion ~Type

      #region Public attributes

      public virtual MultilingualString NameML
      {
         get { return m_mlstrName; }
         set
         {
            OwnerModel.AvoidIfSealed ();
            SemanticsChecker.ValidateMultiIdentifierProperty (OwnerModel, value, 1, 256);
            if (value == m_mlstrName)
               return;
            // Copies into the existing name object rather than replacing the reference, keeping
            // the same instance.
            m_mlstrName.AssignFrom (value);
         }
      }

      public virtual string Name
      {
         get
         {
            return NameML[m_tmoOwner.DefaultLanguage].Value;
         }
         set
         {
            OwnerModel.AvoidIfSealed ();
            SemanticsChecker.ValidateIdentifierProperty (value, 1, 256);
            if (value == NameML[m_tmoOwner.DefaultLanguage].Value)
               return;
            NameML[m_tmoOwner.DefaultLanguage].Value = value;
         }
      }

      public virtual MultilingualString DefinitionML
      {
         get { return m_mlstrDefinition; }
         set
         {
            OwnerModel.AvoidIfSealed ();
            // Definitions may be empty and may hold up to 4000 characters.
            SemanticsChecker.ValidateMultilingualStringProperty (value, 0, 4000);
            if (value == m_mlstrDefinition)
               return;
            if (m_mlstrDefinition == null)
               m_mlstrDefinition = value;
            else
               m_mlstrDefinition.AssignFrom (value);
         }
      }

      public virtual string Definition
      {
         get
         {
            return DefinitionML[m_tmoOwner.DefaultLanguage].Value;
         }
         set
         {
            OwnerModel.AvoidIfSealed ();
            SemanticsChecker.ValidateStringProperty (value, 0, 4000);
            if (value == DefinitionML[m_tmoOwner.DefaultLanguage].Value)
               return;
            // Only the default-language entry changes; other languages keep their definitions.
            DefinitionML[m_tmoOwner.DefaultLanguage].Value = value;
         }
      }

      /// <summary>
      /// Full names equal the plain names here.
      /// </summary>
      public override MultilingualString FullNameML
      { get { return NameML; } }

      public override string FullName
      { get { return Name; } }

      #endregion Public attributes
   }
}
