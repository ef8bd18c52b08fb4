/*
 * Represents a built-in data type that wraps one BaseDataType value together with a name and a
 * definition set at creation. Create takes plain strings and turns each into a multilingual string
 * for the owner model. The Name and Definition setters throw, so these values cannot be edited
 * through those properties afterwards. The key is built from the id alone, and the collection type
 * looks up an instance by its base data type.
 */
using System;
using System.Linq;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine
{
   public class SimpleDataType : DataType                      // This Type's Kind is SimpleDataType.
   {
      #region Attributes

      protected BaseDataType m_bdaty;                          // Base data type handled by the engine for this Simple Data Type.
      #endregion Attributes

      #region (Non-public) Life cycle
      internal static SimpleDataType Create (TypeModel tmoOwner, int iId, BaseDataType bdaty, string strName, string strDefinition)
      {
         return new SimpleDataType (tmoOwner, iId, bdaty, MultilingualString.FromStringAll (tmoOwner, strName), MultilingualString.FromStringAll (tmoOwner, strDefinition));
      }

      private SimpleDataType (TypeModel tmoOwner, int iId, BaseDataType bdaty, MultilingualString mlstrName, MultilingualString mlstrDefinition)
         : base (tmoOwner, null, iId, mlstrName)
      {
         // If bdat is not a valid enum value, ValidateEnumProperty will throw.
         SemanticsChecker.ValidateEnumProperty (bdaty, typeof (BaseDataType), false);

         // Not calling ValidateStringProperty on definition because default is empty but not allowed.
         SemanticsChecker.ValidateMultilingualStringProperty (mlstrDefinition, 0, 4000);

         // Assigning the definition here replaces the empty definition that the Type constructor
         // creates.
         m_bdaty = bdaty;
         m_mlstrDefinition = mlstrDefinition;
      }
      #endregion

      #region Element overwritings

      public override string Kind
      {
         get { return "Simple data type"; }
      }

      public override long Digest
      {
         get
         {
            long hash = 17;
            hash = hash * 23 + CryptoUtils.GetHash (Key);
            hash = hash * 23 + CryptoUtils.GetHash (FullyQualifiedNameML);
            hash = hash * 23 + CryptoUtils.GetHash (DefinitionML);
            hash = hash * 23 + CryptoUtils.GetHash (CommentsML);
            // Hashes the enum's integer value, so the digest depends on the numbering of
            // BaseDataType members.
            hash = hash * 23 + CryptoUtils.GetHash ((int) Base);
            return hash;
         }
      }

      // The type namespace is handled by the Model object, so we have the simple data type with id independent from the type model.
      public override string Key
      {
         // With an empty prefix, the key depends only on m_iId.
         get { return MakeKey (String.Empty, m_iId); }
      }

      public override string DependencySortKey
      {
         get { return GetKeyHash (); }
      }
      #endregion Type overwritings

      public override string AsText
      {
         get { return FullyQualifiedName; }
      }

      #region Public attributes

      public BaseDataType Base
      {
         get { return m_bdaty; }
      }

      public override string Name
      {
         get { return base.Name; }
         set { throw new SemanticsException ("Name cannot be changed for simple data types."); }
      }

      public override string Definition
      {
         get { return base.Definition; }
         set { throw new SemanticsException ("Definition cannot be changed for simple data types."); }
      }
      #endregion Public attributes

      #region Internal methods

      /// <summary>
      /// Removes only this type's own tags; no dependents are visited.
      /// </summary>
      internal override void UnTagAllAndDependents ()
      {
         UnTagAll ();
      }
      #endregion
   }

   public class SimpleDataTypeCollection : TypeModelElementCollectionBase<SimpleDataType>
   {
      #region Public attributes

      public SimpleDataType this[BaseDataType bdaty]
      {
         get
         {
            // Scans every entry in turn and returns the first match, or null when no simple data
            // type has that base.
            return m_dic.Values.FirstOrDefault (e => e.Base == bdaty);
         }
      }
      #endregion
   }
}
