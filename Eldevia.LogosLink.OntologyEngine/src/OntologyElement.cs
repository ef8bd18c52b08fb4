using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine
{
   /// <summary>
   /// Base for ontology elements; the owner is always an Ontology.
   /// </summary>
   public abstract class OntologyElement : IdentifiedElement
   {
      private protected OntologyElement(Ontology onOwner, int iId, string strIdentifier)
         : base(onOwner, iId, strIdentifier)
      { }

      public virtual OntologyElementKind ElementKind => OntologyElementKind.OntologyElement;

      /// <summary>
      /// This cast assumes the owner passed to the constructor is an Ontology.
      /// </summary>
      public new Ontology Owner => (Ontology)base.Owner;

      /// <summary>
      /// Sorts an element after the elements it depends on; one without dependencies sorts by its key.
      /// </summary>
      public virtual string DependencySortKey => Key;
   }
}
