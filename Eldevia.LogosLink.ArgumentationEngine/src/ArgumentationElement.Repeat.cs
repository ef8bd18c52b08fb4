/*
 * Base for model elements that argumentation relations can point at, keeping one collection of
 * incoming relations and offering views of it filtered by relation kind.
 */
using System.Linq;

using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.ArgumentationEngine

{
	public abstract class ArgumentationElement : ArgumentationModelElement

	{

		private protected ArgumentationElement(ArgumentationModel amOwner, int iId) : base(amOwner, iId)

		{
		}



		/// <summary>
		/// Each read builds a new collection from an OfType filter over
		/// IncomingArgumentationRelations, so only Inference entries appear.
		/// </summary>
		public ArgumentationModelElementCollection<Inference> IncomingInferences

			=> new ArgumentationModelElementCollection<Inference>(IncomingArgumentationRelations.OfType<Inference>());



		public ArgumentationModelElementCollection<Conflict> IncomingConflicts

			=> new ArgumentationModelElementCollection<Conflict>(IncomingArgumentationRelations.OfType<Conflict>());



		public ArgumentationModelElementCollection<Rephrase> IncomingRephrases

			=> new ArgumentationModelElementCollection<Rephrase>(IncomingArgumentationRelations.OfType<Rephrase>());



		public abstract IllocutionaryForce AbstractIncomingIllocutionaryForce { get; }



		/// <summary>
		/// Getter-only and initialized once, so each element keeps the same collection instance.
		/// </summary>
		public ArgumentationModelElementCollection<ArgumentationRelation> IncomingArgumentationRelations { get; } = new();

	}

}
