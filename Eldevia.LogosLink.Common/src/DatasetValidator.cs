using System.Collections.Generic;
using System.Linq;

namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Represents a single validation result.
	/// Contains a message describing the issue as well as the element that has the issue.
	/// </summary>
	public class DatasetValidationResult<TElement> where TElement : Element
	{
		internal DatasetValidationResult(string strMessage, TElement e)
		{
			Message = strMessage;
			Element = e;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			// A null element yields empty parentheses.
			return $"{Message} ({Element?.Key})";
		}

		/// <summary>
		/// The result message.
		/// </summary>
		public string Message { get; }

		/// <summary>
		/// The element for which the issue applies.
		/// </summary>
		public TElement Element { get; }
	}

	/// <summary>
	/// Abstract base class for a service that validates an existing LogosLink dataset.
	/// Used by the client-side revision process.
	/// </summary>
	public abstract class DatasetValidator<TDataset, TElement>(TDataset ds) where TDataset : Dataset where TElement : Element
	{
		/// <inheritdoc />
		public override string ToString()
		{
			return $"{Dataset} -- {(IsValidated ? "validated" + (IsValidatedOk ? " OK" : " NOT OK") : "pending")}";
		}

		/// <summary>
		/// Returns <c>true</c> if the validation has already been run, <c>false</c> otherwise.
		/// </summary>
		public bool IsValidated => Results != null;

		/// <summary>
		/// Returns <c>true</c> if the validation has finished without any issue, <c>false</c> otherwise.
		/// </summary>
		public bool IsValidatedOk => IsValidated && !Results!.Any();

		/// <summary>
		/// The dataset that is to be validated.
		/// </summary>
		public TDataset Dataset { get; } = ds;

		/// <summary>
		/// Gets the collection of validation results.
		/// 
		/// May be <c>null</c> if the validation has not been run yet.
		/// </summary>
		public IReadOnlyList<DatasetValidationResult<TElement>>? Results => m_dvrs;

		/// <summary>
		/// Stays null until Validate runs. This separates "not yet validated" from "validated with
		/// no issues", which is an empty list.
		/// </summary>
		private List<DatasetValidationResult<TElement>>? m_dvrs;

		/// <summary>
		/// Runs the validation process synchronously.
		/// 
		/// May be computationally expensive and time-consuming.
		/// </summary>
		public void Validate()
		{
			// A new list drops the results of any earlier run. It is assigned before DoValidate so
			// AddResult has a list to add to and IsValidated is already true while validating.
			m_dvrs = [];

			DoValidate();
		}

		/// <summary>
		/// Called by <see cref="Validate"/>.
		///
		/// Derived classes must implement the actual validation algorithm in this method.
		/// The algorithm should call <see cref="AddResult"/> for each event.
		/// </summary>
		protected abstract void DoValidate();

		/// <summary>
		/// Helper method to add an new validation result instance.
		/// </summary>
		protected void AddResult(string strMessage, TElement e)
		{
			// Only usable from within or after Validate; before that the list is null.
			m_dvrs!.Add(new(strMessage, e));
		}
	}
}
