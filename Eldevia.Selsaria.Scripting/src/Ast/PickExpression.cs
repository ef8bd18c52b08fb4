namespace Eldevia.Selsaria.Scripting.Ast
{
	/// <summary>
	/// Represents the Pick expression that retrieves a value in a table or return <c>null</c> if not found.
	/// </summary>
	internal class PickExpression : SimpleExpression
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PickExpression"/> class.
		/// </summary>
		/// <param name="ran">The <see cref="StreamRange"/> of the subtree.</param>
		/// <param name="exModelGuid">The guid of the model where to pick an id.</param>
		/// <param name="iqId">The optional id to pick.</param>
		internal PickExpression(StreamRange ran, Expression exModelGuid, int? iqId) : base(ran)
		{
			this.ModelGuid = exModelGuid;
			this.Id = iqId;
		}
		/// <summary>
		/// When either part is null it prints as empty, so a guid with no id gives "g:".
		/// </summary>
		internal override string Text { get { return this.ModelGuid?.ToString() + ":" + this.Id.ToString(); } }

		/// <summary>
		/// The guid of the model where to pick an id.
		/// </summary>
		internal Expression ModelGuid { get; }

		/// <summary>
		/// The optional id to pick.
		/// </summary>
		internal int? Id { get; }
	}
}
