using System;
using System.Linq;

namespace Eldevia.Selsaria.ModellingEngine {
    /// <summary>
    /// This class represents an abstract model element from a Type Model.
    /// </summary>
    public abstract class TypeModelElement : ModelElement {

        /// <summary>
        /// The owner of this instance.
        /// </summary>
        protected TypeModel m_tmoOwner;

        /// <summary>
        /// The base model of this instance.
        /// </summary>
        protected TypeModel m_tmoBase;

        /// <summary>
        /// Initialises a <c>TypeModelElement</c> instance.
        /// </summary>
        internal TypeModelElement(TypeModel tmoOwner, TypeModel tmoBase, int iId) :
                                                                        base(tmoOwner, iId) {
            // The owner must be present, but the base model is stored unchecked; Key and
            // IsReusedFromBase read it, so a null base fails only when those members are used.
            SemanticsChecker.ValidateObjectProperty(tmoOwner, false);

            m_tmoOwner = tmoOwner;
            m_tmoBase = tmoBase;
        }

        /// <summary>
        /// Unique identifier for a Model Part, of the form BaseModelGuid:LocalId
        /// </summary>
        public override string Key {
            get {
                // The key is built from the base model, not the owner, so an element reused from
                // an extended model keeps the same key in every model that extends it.
                return MakeKey(m_tmoBase.Guid, m_iId);
            }
        }

        /// <summary>
        /// Indicates whether this instance has been reused from a model that the 
        /// owning model extends.
        /// </summary>
        public bool IsReusedFromBase {
            get {
                // Compares references, so this is true whenever the element was defined in a
                // different TypeModel instance from the one that owns it.
                return BaseModel != OwnerModel;
            }
        }

        /// <summary>
        /// Gets and sets textual comments about this part.
        /// </summary>
        public override string Comments {
            get {
                return base.Comments;
            }
            set {
                base.Comments = value;
            }
        }

        /// <summary>
        /// The object model that this instance belongs to.
        /// </summary>
        public override Model OwnerModelAbstract {
            get {
                return OwnerModel;
            }
        }

        /// <summary>
        /// The Type Model that this instance belongs to.
        /// </summary>
        public TypeModel OwnerModel {
            get {
                return m_tmoOwner;
            }
        }

        /// <summary>
        /// The specific Type Model in which this instance was originally defined.
        /// </summary>
        public TypeModel BaseModel {
            get {
                return m_tmoBase;
            }
        }

        /// <summary>
        /// Create a unique key based on the GUID of the base model and the ID of this part.
        /// </summary>
        internal static string MakeKey(string strBaseModelGuid, int iId) {
            // For a base GUID "g" and id 7 this gives "g:7"; Find relies on this exact format to
            // look elements up.
            return strBaseModelGuid+":"+iId;
        }
    }

    /// <summary>
    /// Serves as a base class for collections of <c>TypeModelElement</c> instances.
    /// </summary>
    public class TypeModelElementCollectionBase<T> : ModelElementCollectionBase<T> 
                                                                where T : TypeModelElement {

        /// <summary>
        /// Attempt to find an existing <c>TypeModelElement</c> identified by
        /// the specified context, returning the instance if found, and null otherwise.
        /// </summary>
        internal T Find(string strOwnerModelGuid, string strBaseModelGuid, int iId) {

            // Only the base model GUID and id form the key; the owner GUID is accepted but does
            // not affect the lookup.
            string strKey = TypeModelElement.MakeKey(strBaseModelGuid, iId);

            return this[strKey];
        }
    }

    /// <summary>
    /// Serves as a collection of <c>TypeModelElement</c> instances that are not
    /// owned by some other <c>TypeModelElement</c>.
    /// </summary>
    public class TypeModelElementCollection : TypeModelElementCollectionBase<TypeModelElement> {
    }
}
