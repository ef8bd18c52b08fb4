using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataTypes;
using FuzzyDateTime = Eldevia.Selsaria.DataTypes.FuzzyDateTime;
using ByteList = Eldevia.Selsaria.DataTypes.ByteList;

namespace Eldevia.Selsaria.ModellingEngine {
    /// <summary>
    /// This class represents a Value that is part of an object model.
    /// </summary>
    public class Value : Facet {

        /// <summary>
        /// The data, which must be interpreted as the content type of an attribute.
        /// </summary>
        protected object m_oContent;

        /// <summary>
        /// The value set that contains this instance.
        /// </summary>
        protected ValueSet m_vasetOwner;

        /// <summary>
        /// Creates a Value instance.  See ObjectModel.CreateObject() for usage.
        /// </summary>
        internal static Value Create(ValueSet vasetOwner, int iId, object oContent) {
            // the normalisation of the content should take place within the constructor.
            return new Value(vasetOwner, iId, oContent);
        }

        /// <summary>
        /// Load the Value instance into memory.
        /// </summary>
        internal static Value Load(ValueSet vasetOwner, int iId, object oContent) {
            // The constructor still validates the content; the flag is set only after it succeeds.
            Value val = new Value(vasetOwner, iId, oContent);

            // Marks the instance as coming from stored data rather than a new edit.
            val.IsLoading = true;

            return val;
        }

        /// <summary>
        /// Initialises a <c>Value</c> instance.  See ObjectModelPart() for usage.
        /// </summary>
        private Value(ValueSet vasetOwner, int iId, object oContent) :
                                                base(vasetOwner.OwnerModel, iId) {

            // The owning value set must be present and belong to the same model before its type is
            // read below.
            SemanticsChecker.ValidateModelPartProperty(vasetOwner.OwnerModel, vasetOwner, false);

            // ensure that the content is consistent with the expected value type.
            object oContentNorm = SemanticsChecker.NormaliseContentType(oContent);

            // Content is normalised before checking, so the stored form may differ from the
            // argument; null content is accepted only if IsContentOfType permits it.
            if(!SemanticsChecker.IsContentOfType(oContentNorm, vasetOwner.Type.Type,
                                                 vasetOwner.Type.IsMultilingual)) {
                throw new SemanticsException("The content for this value must "+
                    "be of type "+
                    (vasetOwner.Type.IsMultilingual ? "multilingual " : string.Empty)+
                    vasetOwner.Type.Type.FullyQualifiedName +
                    ", but the provided data does not match this type.");
            }

            // Fields are assigned only after validation, so a rejected value never reaches a
            // partly built instance.
            m_vasetOwner = vasetOwner;
            m_oContent = oContentNorm;
        }

        /// <summary>
        /// This is a term that indicates the category of this instance.
        /// </summary>
        public override string Kind {
            get {
                return "Value";
            }
        }

        /// <summary>
        /// A cryptographic characterisation of the content of this object model part,
        /// supporting data integrity and authentication.
        /// </summary>
        public override long Digest {
            get {
                // The running total multiplies by 23 and may overflow silently; the result still
                // depends on the order of the terms, so reordering them changes every digest.
                long iDigest = 17;

                iDigest = (iDigest * 23) + CryptoUtils.GetHash(Key);
                iDigest = (iDigest * 23) + CryptoUtils.GetHash(FullyQualifiedNameML);
                iDigest = (iDigest * 23) + CryptoUtils.GetHash(CommentsML);
                iDigest = (iDigest * 23) + CryptoUtils.GetHash(Owner.Key);
                iDigest = (iDigest * 23) + CryptoUtils.GetHash((int)Certainty.GetValueOrDefault());
                iDigest = (iDigest * 23) + CryptoUtils.GetHash(IsUnknown);

                // The present value represents the actual content of the instance.
                if(Content != null) {
                    // if the value is not multilingual then the content is either a
                    // string (for a text feature) or an enumerated item.  We need the string
                    // representations to be the same for internal and visible representations.
                    if(Owner.Type.Type == OwnerModel.TypeModel.
                                            SimpleDataTypes[BaseDataType.Text] &&
                                                    Owner.Type.IsMultilingual) {
                        // Multilingual text is hashed as a whole so every language contributes,
                        // not just the default string.
                        iDigest = (iDigest * 23) + CryptoUtils.GetHash(Content as
                            MultilingualString);
                    }
                    else {
                        // Undelimited formatting is used so the digest does not depend on display
                        // quoting or escaping.
                        iDigest = (iDigest * 23) + CryptoUtils.GetHash(FormatContent(false));
                    }
                }

                return iDigest;
            }
        }

        #region Content

        /// <summary>
        /// The value of this instance as stored internally.
        /// </summary>
        public object Content {
            get {
                return m_oContent;
            }
        }

        /// <summary>
        /// Boolean content of this value, if the content is in fact boolean,
        /// and if not, a casting error will occur.
        /// </summary>
        public bool ContentBoolean {
            get {
                // Each typed accessor checks the owner's declared type before casting, so a
                // mismatch is reported by that check rather than an invalid cast; null content
                // still fails when unboxed to a value type.
                this.Owner.EnsureDataType(BaseDataType.Boolean, false);

                return (bool)Content;
            }
        }

        /// <summary>
        /// Numeric content of this value, if the content is in fact numeric
        /// and if not, a casting error will occur.
        /// </summary>
        public decimal ContentNumber {
            get {
                this.Owner.EnsureDataType(BaseDataType.Number, false);

                return (decimal)Content;
            }
        }

        /// <summary>
        /// Time content of this value, if the content is in fact time
        /// and if not, a casting error will occur.
        /// </summary>
        public FuzzyDateTime ContentTime {
            get {
                this.Owner.EnsureDataType(BaseDataType.Time, false);

                return (FuzzyDateTime)Content;
            }
        }

        /// <summary>
        /// Text content of this value, as the default localised string, 
        /// regardless of whether or not the express Type for this Value
        /// is multilingual or not.
        /// </summary>
        public string ContentText {
            get {
                // Passing null allows both plain and multilingual text, as this getter handles
                // either form.
                this.Owner.EnsureDataType(BaseDataType.Text, null);

                if(!this.Owner.Type.IsMultilingual) { 
                    return (string)Content;
                }

                // Only the default localisation is returned; other languages are ignored.
                return ((MultilingualString)Content).DefaultLocalizedString.Value;
            }
        }

        /// <summary>
        /// Text content of this value, if the content is in fact text
        /// and if not, a casting error will occur.
        /// </summary>
        public MultilingualString ContentTextML {
            get {
                this.Owner.EnsureDataType(BaseDataType.Text, true);

                return (MultilingualString)Content;
            }
        }

        /// <summary>
        /// Binary content of this value, if the content is in fact binary
        /// and if not, a casting error will occur.
        /// </summary>
        public ByteList ContentData {
            get {
                this.Owner.EnsureDataType(BaseDataType.Data, false);

                return (ByteList)Content;
            }
        }

        /// <summary>
        /// Enumerated item content of this value, if the content is in fact an
        /// enumerated item, and if not, a casting error will occur.
        /// </summary>
        public EnumeratedItem ContentEnum {
            get {
                this.Owner.EnsureDataTypeEnum();

                return (EnumeratedItem)Content;
            }
        }

        /// <summary>
        /// Indicates that the value has not been defined or has an infinite and
        /// therefore unknown value, by asserting whether the content is null.
        /// </summary>
        public override bool IsUnknown {
            get {
                return (Content == null);
            }
        }
        #endregion

        #region Name

        /// <summary>
        /// The Fully Qualified Name of this Model Part, which is derived from 
        /// all of its named contexts.
        /// </summary>
        public override MultilingualString FullNameML {
            get {
                return this.Owner.FullNameML;
            }
        }

        /// <summary>
        /// The Fully Qualified Name of this Model Part, which is derived from 
        /// all of its named contexts.
        /// </summary>
        public override string FullName {
            get {
                return this.Owner.FullName;
            }
        }

        #endregion

        #region Formats

        /// <summary>
        /// Textual representation suitable for user display.
        /// </summary>
        public override string AsText {
            get {
                return FormatContent(true);
            }
        }
        #endregion

        /// <summary>
        /// The <c>ValueSet</c> that contains this <c>Value</c>.
        /// </summary>
        public ValueSet Owner {
            get {
                return m_vasetOwner;
            }
        }

        /// <summary>
        /// The <c>FacetSet</c> that contains this <c>Facet</c>.
        /// </summary>
        public override FacetSet OwnerAbstract {
            get {
                return Owner;
            }
        }

        /// <summary>
        /// Gets the type of attribute that this Value represents content for.
        /// </summary>
        internal override Feature TypeAbstract {
            get {
                return Owner.Type;
            }
        }

        #region Generic manipulations

        /// <summary>
        /// Answers whether the content of this object is equal in value to that of another.
        /// </summary>
        public bool ContentEqual(Value va) {
            // Cast to object so the null test does not call a user-defined equality operator.
            if((object)va == null) {
                return false;
            }

            // Unknown content never equals anything, not even another unknown value.
            if(IsUnknown || va.IsUnknown) {
                return false;
            }

            // compare object types.  For now, we will demand that they be the same,
            // but we will allow enumerated types to be considered equal if the derive
            // from each other.
            if(!SemanticsChecker.CanCoerceDataType(va.Owner.Type.Type, Owner.Type.Type)) {
                return false;
            }

            // compare intrinsic values.
            switch(Owner.Type.Type) {
                case SimpleDataType sdt:
                    switch(sdt.Base) {
                        case BaseDataType.Boolean:
                            return (bool)Content == (bool)va.Content;

                        case BaseDataType.Number:
                            return (decimal)Content == (decimal)va.Content;

                        case BaseDataType.Time:
                            return (FuzzyDateTime)Content == (FuzzyDateTime)va.Content;

                        case BaseDataType.Text:
                            if(Owner.Type.IsMultilingual) {
                                if(va.Owner.Type.IsMultilingual) {
                                    // Equality here uses the operator defined on
                                    // MultilingualString, whose rules are not shown.
                                    return (Content as MultilingualString) == 
                                            (va.Content as MultilingualString);
                                }

                                // relies on whether the multilingual string is parsed into
                                // separate instances, which should not arbitrarily occur.
                                return (Content as MultilingualString).DefaultLocalizedString
                                         .Value == va.Content as string;
                            }

                            // if not, only one of the content can be multilingual, so...
                            if(va.Owner.Type.IsMultilingual) {
                                // When only the other side is multilingual, only its default
                                // localisation is compared.
                                return Content as string == (va.Content as MultilingualString)
                                            .DefaultLocalizedString.Value;
                            }

                            // if neither is multilingual.
                            return Content as string == va.Content as string;

                        case BaseDataType.Data:
                            // Equality depends on whatever operator ByteList defines.
                            return (ByteList)Content == (ByteList)va.Content;

                        default:
                            throw new ArgumentException("Base");
                    }

                case EnumeratedType et:
                    // Enumerated items are compared with their equality operator, which for
                    // reference types without an override means identity.
                    return (EnumeratedItem)Content == (EnumeratedItem)va.Content;

                default:
                    throw new ArgumentException("Type");
            }
        }
        #endregion

        #region Special manipulations

        /// <summary>
        /// Remove this Value from the model.
        /// </summary>
        public void Delete() {
            Owner.DeleteValue(this);
        }

        /// <summary>
        /// Sets the content of this value to undefined, which does not prevent other
        /// content for this value being defined subsequently.
        /// </summary>
        public void SetToUnknown() {
            // Sealed-model and constant checks both run before the content is cleared, so a
            // refused change leaves it as it was.
            OwnerModel.AvoidIfSealed();
            AvoidChangeIfConstant();

            m_oContent = null;
        }

        /// <summary>
        /// Amend the data content of this instance, updating provenance details as appropriate.
        /// </summary>
        public void AmendTo(object oContent) {

            // context checks
            OwnerModel.AvoidIfSealed();
            AvoidChangeIfConstant();

            // norm check.
            object oContentNorm = SemanticsChecker.NormaliseContentType(oContent);

            if(!SemanticsChecker.IsContentOfType(oContentNorm, m_vasetOwner.Type.Type,
                                                    m_vasetOwner.Type.IsMultilingual)) {
                throw new SemanticsException("The content for this value must be of type "+
                    m_vasetOwner.Type.Type.FullyQualifiedName +
                    ", but the provided data does not match this type.");
            }

            // Assigned only after the type check passes, so a failed amendment leaves the old
            // content.
            m_oContent = oContentNorm;
        }

        /// <summary>
        /// Update the data content of this instance, updating provenance details as appropriate.
        /// </summary>
        public void UpdateTo(object oContent) {

            // context checks
            OwnerModel.AvoidIfSealed();
            // Constant attributes reject updates even when the new content matches the type.
            AvoidChangeIfConstant();

            // norm check.
            object oContentNorm = SemanticsChecker.NormaliseContentType(oContent);

            if(!SemanticsChecker.IsContentOfType(oContentNorm, m_vasetOwner.Type.Type,
                                                    m_vasetOwner.Type.IsMultilingual)) {
                throw new SemanticsException("The content for this value must "+
                    "be of type "+
                    (m_vasetOwner.Type.IsMultilingual ? "multilingual " : string.Empty)+
                    m_vasetOwner.Type.Type.FullyQualifiedName +
                    ", but the provided data does not match this type.");
            }

            m_oContent = oContentNorm;
        }

        /// <summary>
        /// The content of a constant value must never change,
        /// even via operation of the <c>AmendTo</c> method.
        /// </summary>
        private void AvoidChangeIfConstant() {
            if(m_vasetOwner.Type.IsConstant) {
                throw new SemanticsException("Changes cannot be made to values of "+
                    "constant attribute " + m_vasetOwner.Type.FullyQualifiedName + ".");
            }
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Formats a string representing the content.
        /// </summary>
        internal string FormatContent(bool bUseDelimiters) {
            // Unknown content is shown as the word rather than an empty string, which also stops
            // the casts below from failing on null.
            if(m_oContent == null) {
                return "unknown";
            }

            switch(m_vasetOwner.Type.Type) {
                case SimpleDataType sdt:
                    switch(sdt.Base) {
                        case BaseDataType.Boolean:
                            if(!(bool)m_oContent) {
                                return "false";
                            }
                            else {
                                return "true";
                            }

                        case BaseDataType.Number:
                            decimal flt = (decimal)m_oContent;
                            // The "G" format keeps the decimal's significant digits without group
                            // separators.
                            return flt.ToString("G");

                        case BaseDataType.Time:
                            FuzzyDateTime dat = (FuzzyDateTime)m_oContent;
                            return dat.AsDisplayable;

                        case BaseDataType.Text:
                            string str;

                            if(m_vasetOwner.Type.IsMultilingual) {
                                str = ((MultilingualString)m_oContent).DefaultLocalizedString.Value;
                            }
                            else {
                                str = (string)m_oContent;
                            }

                            if(bUseDelimiters) {
                                // Escaping happens before quoting so embedded quotes cannot end
                                // the delimited text early.
                                str = "\""+SemanticsChecker.EscapeString(str)+"\"";
                            }

                            return str;

                        case BaseDataType.Data:
                            // Binary content is never rendered, so all Data values format, and
                            // digest, identically here.
                            return "...";

                        default:
                            throw new ArgumentException("Base");
                    }

                case EnumeratedType et:
                    return ((EnumeratedItem)m_oContent).AbsoluteName;

                default:
                    throw new ArgumentException("Type");
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents a collection of <c>Value</c> instances.
    /// </summary>
    public class ValueCollection : InstanceModelElementCollectionBase<Value> {
    }
}
