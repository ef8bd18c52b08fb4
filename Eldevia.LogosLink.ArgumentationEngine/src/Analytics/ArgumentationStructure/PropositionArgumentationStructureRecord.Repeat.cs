using System;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure
	{
	/// <remarks>
	/// Proposition-based argumentation structure records gauge the foundation of individual propositions.
	/// </remarks>
	public record PropositionArgumentationStructureRecord
		{
		#region Declarations

		#region Private members
		private readonly double			m_dSupport;
		private readonly double			m_dAttack;
		/// <summary>
		/// Only foundation is writable, through the internal setter. Record equality and hash code
		/// include this field, so changing it alters both while the record sits in a set or is used
		/// as a dictionary key.
		/// </summary>
		private double					m_dFoundation;

		private readonly int			m_iPropositionCount;
		private readonly double			m_dContentiousnessExponent;
		#endregion

		#endregion
		#region Initializing
		internal PropositionArgumentationStructureRecord ( 
				int							iPropositionCount,
				double						dContentiousnessExponent,
				double						dSupport,
				double						dAttack,
				double						dFoundation
				)
			{
			m_iPropositionCount = iPropositionCount;
			m_dContentiousnessExponent = dContentiousnessExponent;

			m_dSupport = dSupport;
			m_dAttack = dAttack;
			// This goes through the internal setter, which only stores the value.
			Foundation = dFoundation;
			}
		#endregion
		#region Public properties

		#region Raw measures
		/// <returns>
		/// The proposition's support.
		/// </returns>
		public double Support
			{
			get
				{
				return m_dSupport;
				}
			}

		/// <returns>
		/// The proposition's attack.
		/// </returns>
		public double Attack
			{
			get
				{
				return m_dAttack;
				}
			}

		/// <returns>
		/// The proposition's cogency, which is its support minus its attack.
		/// </returns>
		public double Cogency
			{
			get
				{
				return (Support - Attack);
				}
			}

		/// <returns>
		/// The proposition's foundation.
		/// </returns>
		public double Foundation
			{
			get
				{
				return m_dFoundation;
				}

			internal set
				{
				m_dFoundation = value;
				}
			}
		#endregion

		#region Relative 
		/// <returns>
		/// The proposition's support divided by the number of propositions less one.
		/// </returns>
		public double RelativeSupport
			{
			get
				{
				// The divisor is the proposition count less one, e.g. support 3 among 7
				// propositions gives 0.5. A count of 1 divides by zero, which in double arithmetic
				// gives infinity or NaN rather than an exception.
				return ((double) Support / (m_iPropositionCount - 1));
				}
			}

		/// <returns>
		/// The proposition's attack divided by the number of propositions less one.
		/// </returns>
		public double RelativeAttack
			{
			get
				{
				return ((double) Attack / (m_iPropositionCount - 1));
				}
			}

		/// <returns>
		/// The proposition's cogency divided by the number of propositions less one.
		/// </returns>
		public double RelativeCogency
			{
			get
				{
				return ((double) Cogency / (m_iPropositionCount - 1));
				}
			}

		/// <returns>
		/// The proposition's foundation divided by the number of propositions less one.
		/// </returns>
		public double RelativeFoundation
			{
			get
				{
				return ((double) Foundation / (m_iPropositionCount - 1));
				}
			}

		/// <returns>
		/// The proposition's contentiousness, which is four times the product of its relative support 
		/// and its relative attack, raised to the contentiousness exponent.
		/// </returns>
		public double Contentiousness
			{
			get
				{
				// When both relative values lie between 0 and 1, the factor 4 scales the product
				// to peak at 1 at 0.5 and 0.5. For example, 0.25 and 0.5 give 0.5.
				double		dContentiousness = 4.0 * RelativeSupport * RelativeAttack;

				// An exponent of 2 turns 0.5 into 0.25, while 1 leaves it unchanged. A negative
				// base with a non-integer exponent gives NaN.
				return (Math.Pow (dContentiousness, m_dContentiousnessExponent));
				}
			}
		#endregion

		#endregion
		}
	}
