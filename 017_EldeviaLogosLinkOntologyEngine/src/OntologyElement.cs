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
      public override Ontology Owner => (Ontology)base.Owner;
   }
}
