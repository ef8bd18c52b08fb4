using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using System.Diagnostics;

namespace Eldevia.LogosLink.OntologyEngine
{
    /// <summary>
    /// An ontological property: the abstraction of a characteristic aspect of a category. 
    /// </summary>
    public class Property : Feature
    {
        /// <summary>
        /// The items of the collection are the instances of the property, that is, the values that belong to it. 
        /// </summary>
        public OntologyElementCollection<Value> Instances { get; } = new OntologyElementCollection<Value>();

        internal Property(Category catOwner, int iId, string strIdentifier, string strName)
            : base(catOwner, iId, strIdentifier, strName)
        {
            return;
        }

        /// <inheritdoc/>
        /// <value><see cref="OntologyElementKind.Property"/></value>
        public override OntologyElementKind ElementKind => OntologyElementKind.Property;

        /// <inheritdoc/>
        /// <value><c>PY</c></value>
        public override string TypePrefix => "PY";

        #region Process

        /// <inheritdoc/>
        protected override void DeleteImpl()
        {
            // Denotations go first, while the property is still attached to its category, so
            // anything that refers to it is removed before the property itself disappears.
            Owner.GetDenotationsOf(this).ForEach(den => den.Delete());
            // The copy made by ToList lets each value delete itself, which removes it from
            // Instances, without changing the collection being enumerated.
            Instances.ToList().ForEach(va => va.Delete());
            // Removing from the owning category comes last, after every dependent denotation and
            // value is gone.
            OwnerCategory.OwnedProperties.Remove(this);
            return;
        }

        #endregion
    }
}
