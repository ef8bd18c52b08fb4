using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.CustomProperties.Engine;

namespace Eldevia.LogosLink.CorpusEngine.Filters
{
	/// <summary>
	/// Matches a document by the value of one option-list custom property, read from the document
	/// itself or from each of its authors or topics.
	/// </summary>
	public class OptionListCustomPropertyFilterCriterion : SimpleFilterCriterion
	{
		//#region Fields

		OptionListCustomProperty m_olcp;
		OptionListCustomPropertyCriterionOp m_ccpfcop;
		string m_strTestValue;
		Func<IEnumerable<OptionListCustomValue>, Func<OptionListCustomValue, bool>, bool> m_funcCollectiveTest;

		//#endregion


		//#region Construction

		internal OptionListCustomPropertyFilterCriterion(CompoundFilterCriterion cfcOwner, 
			OptionListCustomProperty olcp, OptionListCustomPropertyCriterionOp olcpfcop, 
			string strTestValue) : base(cfcOwner)
		{
			CustomProperty = olcp;
			Operator = olcpfcop;
			TestValue = strTestValue;
		}

		//#endregion


		//#region Methods

		public override string ToString()
		{
			return CustomProperty.Name + " " + Operator.ToString() + " " + TestValue;
		}

		//#endregion


		//#region Properties

		public OptionListCustomProperty CustomProperty
		{
			get => m_olcp;
			set
			{
				PropertyValidator.ValidatePropertyObject("CustomProperty", value, false);
				m_olcp = value;
			}
		}

		public OptionListCustomPropertyCriterionOp Operator
		{
			get => m_ccpfcop;
			set
			{
				PropertyValidator.ValidatePropertyEnum("Operator", value, false);
				m_ccpfcop = value;
			}
		}

		public string TestValue
		{
			get => m_strTestValue;
			set
			{
				// A null test value is stored without validation, since the blank operators do not
				// use it.
				if (value != null) PropertyValidator.ValidatePropertyString("TestValue", value, 0, int.MaxValue);
				m_strTestValue = value;
			}
		}

		/// <summary>
		/// IsBlank and IsNotBlank compare nothing, so they report that no test value is needed.
		/// </summary>
		public override bool IsUsingTestValue =>
			Operator != OptionListCustomPropertyCriterionOp.IsBlank
			&& Operator != OptionListCustomPropertyCriterionOp.IsNotBlank;

		/// <summary>
		/// Values owned by topics or authors are held once per topic or author, so a document can
		/// carry several of them.
		/// </summary>
		public override bool IsCollectiveProperty => 
			this.CustomProperty.OwnerType == typeof(Topic) 
			|| this.CustomProperty.OwnerType == typeof(Author);

		//#endregion


		//#region Inherited methods

		public override FilterCriterion Clone(CompoundFilterCriterion cfcOwner = null)
		{
			// The copy keeps the negation and the collective mode; with no new owner it stays
			// under the same compound criterion.
			return new OptionListCustomPropertyFilterCriterion(cfcOwner ?? OwnerCompoundFilterCriterion,
				CustomProperty, Operator, TestValue)
			{
				IsNegated = this.IsNegated,
				CollectivePropertyApplicationMode = this.CollectivePropertyApplicationMode,
			};
		}

		//#endregion


		//#region Privates

		private protected override bool CheckDocument(Document doc)
		{
			// Branch where the custom property is a collective property
			if (IsCollectiveProperty) return CheckDocumentCollective(doc);


			// The following is the branch applying for regular custom properties

			OptionListCustomValue olcv = doc.Owner.CustomPropertyManager
				.GetOptionListValues(doc)[CustomProperty.Name];

			// Equals and NotEquals compare through ContentEquals, while IsBlank and IsNotBlank
			// look only at whether Content is null and ignore TestValue.
			return Operator switch
			{
				OptionListCustomPropertyCriterionOp.Equals
					=> olcv.ContentEquals(TestValue),
				OptionListCustomPropertyCriterionOp.NotEquals
					=> !olcv.ContentEquals(TestValue),
				OptionListCustomPropertyCriterionOp.IsBlank
					=> olcv.Content == null,
				OptionListCustomPropertyCriterionOp.IsNotBlank
					=> olcv.Content != null,
				_ => throw new InvalidOperationException("Unknown option list custom property "
					+ $"operator '{Operator}'."),
			};
		}

		/// <summary>
		/// Gathers one option-list value per author or topic of the document, so a document with
		/// three authors yields three values, each tested against the criterion.
		/// </summary>
		private bool CheckDocumentCollective(Document doc)
		{
			// At this point, we know that the custom property is a collective property.
			// Collective custom properties can change the way criteria are evaluated,
			// because when the owner type is 'Author' or 'Topic', a document can have
			// multiple collective property values (as it can have multiple authors and
			// topics).

			// To handle these cases, we create a collection called 'olcvs', which will
			// represent a set of collective custom values depending on the custom property's
			// owner type, throwing an exception for any other owner type. Then, in the
			// evaluation stage, we check each item in 'olcvs' against the criterion.
			IEnumerable<OptionListCustomValue> olcvs = this.CustomProperty.OwnerType.Name switch
			{
				nameof(Author) => doc.AllAuthors.Select(
					(Author au) => doc.Owner.CustomPropertyManager
					.GetOptionListValues(au)[CustomProperty.Name]),
				nameof(Topic) => doc.AllTopics.Select(
					(Topic to) => doc.Owner.CustomPropertyManager
					.GetOptionListValues(to)[CustomProperty.Name]),
				_ => throw new InvalidOperationException("Unexpected custom property owner"
					+ $" '{CustomProperty.OwnerType.Name}'."),
			};

			// The delegate is set by UpdateFuncCollectiveTest; each operator supplies only the
			// per-value test, and the delegate decides whether any or all values must pass.
			return Operator switch
			{
				OptionListCustomPropertyCriterionOp.Equals
					=> m_funcCollectiveTest.Invoke(olcvs, (OptionListCustomValue olcv) =>
						olcv.ContentEquals(TestValue)),
				OptionListCustomPropertyCriterionOp.NotEquals
					=> m_funcCollectiveTest.Invoke(olcvs, (OptionListCustomValue olcv) =>
						!olcv.ContentEquals(TestValue)),
				OptionListCustomPropertyCriterionOp.IsBlank
					=> m_funcCollectiveTest.Invoke(olcvs, (OptionListCustomValue olcv) =>
						olcv.Content == null),
				OptionListCustomPropertyCriterionOp.IsNotBlank
					=> m_funcCollectiveTest.Invoke(olcvs, (OptionListCustomValue olcv) =>
						olcv.Content != null),
				_ => throw new InvalidOperationException("Unknown option list custom property "
					+ $"operator '{Operator}'."),
			};
		}

		private protected override void UpdateFuncCollectiveTest()
		{
			// In All mode an empty set of authors or topics fails rather than passing vacuously,
			// so a document with no authors never matches an All criterion; Any is already false
			// on an empty set.
			m_funcCollectiveTest = CollectivePropertyApplicationMode switch
			{
				CriterionCollectivePropertyApplicationMode.Any
					=> (olcvs, funcTest) => olcvs.Any(
						(OptionListCustomValue olcv) => funcTest(olcv)),
				CriterionCollectivePropertyApplicationMode.All
					=> (olcvs, funcTest) => olcvs.Any() && olcvs.All(
						(OptionListCustomValue olcv) => funcTest(olcv)),
				_ => throw new InvalidOperationException("Unknown collective property application "
					+ $"mode '{CollectivePropertyApplicationMode}'."),
			};
		}

		//#endregion
	}
}
