using System.Collections.Generic;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.ArgumentationEngine
{
   // Public members of this class should be exposed by *all* derived classes,
   // except for the ones that involve (directly or indirectly) a constructor.
   // Such constructors are made internal.
   public class OrderedArgumentationModelElementCollection<T> : OrderedElementCollection<T> where T : ArgumentationModelElement
   {
      /// <summary>
      /// Constructors stay internal so only the engine can create these collections; the mutators
      /// below are internal too, so outside code only reads them.
      /// </summary>
      internal OrderedArgumentationModelElementCollection() : base()
      {
      }

      internal OrderedArgumentationModelElementCollection( int iCapacity ) : base( iCapacity )
      {
      }

      internal OrderedArgumentationModelElementCollection( IEnumerable<T> es ) :
         base( es )
      {
      }

      internal void Add( T e, int iIndex )
      {
         base.Add( e, iIndex );
      }

      internal void Set( T e, int iIndex )
      {
         base.Set( e, iIndex );
      }

      internal void Remove( int iId )
      {
         base.Remove( iId );
      }

      internal void Remove( T e )
      {
         base.Remove( e );
      }

      internal void Clear()
      {
         base.Clear();
      }

      /// <summary>
      /// Moves the element at iCurrentIndex to iNewIndex, shifting the order of the others.
      /// </summary>
      internal void MoveElement( int iCurrentIndex, int iNewIndex )
      {
         base.MoveElement( iCurrentIndex, iNewIndex );
      }
   }
}
