namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure
	{
	/// <remarks>
	/// Context-based argumentation structure records do not gauge the foundation of individual propositions,
	/// but that of the context of each particular speaker.
	/// </remarks>
	public record ContextArgumentationStructureRecord
		{
		#region Declarations

		#region Private members
		/// <summary>
		/// These fields are readonly, so a record never changes after construction. The generated
		/// record equality compares all eight of them.
		/// </summary>
		private readonly double m_dSupport;
		private readonly double m_dAttack;
		private readonly double m_dFoundation;
		private readonly double m_dRelativeSupport;
		private readonly double m_dRelativeAttack;
		private readonly double m_dRelativeCogency;
		private readonly double m_dRelativeFoundation;
		private readonly double m_dContentiousness;
		#endregion

		#endregion
		#region Initializing
		/// <summary>
		/// All eight values are stored exactly as passed in. Nothing here checks that the relative
		/// values or the contentiousness agree with the raw support, attack and foundation.
		/// </summary>
		internal ContextArgumentationStructureRecord (
				double				dSupport,
				double				dAttack,
				double				dFoundation,
				double				dRelativeSupport,
				double				dRelativeAttack,
				double				dRelativeCogency,
				double				dRelativeFoundation,
				double				dContentiousness
				)
			{
			m_dSupport = dSupport;
			m_dAttack = dAttack;
			m_dFoundation = dFoundation;
			m_dRelativeSupport = dRelativeSupport;
			m_dRelativeAttack = dRelativeAttack;
			m_dRelativeCogency = dRelativeCogency;
			m_dRelativeFoundation = dRelativeFoundation;
			m_dContentiousness = dContentiousness;
			}
		#endregion
		#region Public properties

		#region Raw measures
		/// <returns>
		/// The context's support.
		/// </returns>
		public double Support
			{
			get
				{
				return m_dSupport;
				}
			}

		/// <returns>
		/// The context's attack.
		/// </returns>
		public double Attack
			{
			get
				{
				return m_dAttack;
				}
			}

		/// <returns>
		/// The context's cogency, which is its support minus its attack.
		/// </returns>
		public double Cogency
			{
			get
				{
				// Unlike RelativeCogency, which is passed in, this is derived on each read, e.g.
				// support 5 and attack 2 give 3.
				return (Support - Attack);
				}
			}

		/// <returns>
		/// The context's foundation.
		/// </returns>
		public double Foundation
			{
			get
				{
				return m_dFoundation;
				}
			}
		#endregion

		#region Relative 
		/// <returns>
		/// The context's relative support.
		/// </returns>
		public double RelativeSupport
			{
			get
				{
				return m_dRelativeSupport;
				}
			}

		/// <returns>
		/// The context's relative attack.
		/// </returns>
		public double RelativeAttack
			{
			get
				{
				return m_dRelativeAttack;
				}
			}

		/// <returns>
		/// The context's relative cogency.
		/// </returns>
		public double RelativeCogency
			{
			get
				{
				return m_dRelativeCogency;
				}
			}

		/// <returns>
		/// The context's relative foundation.
		/// </returns>
		public double RelativeFoundation
			{
			get
				{
				return m_dRelativeFoundation;
				}
			}

		/// <returns>
		/// The context's contentiousness.
		/// </returns>
		public double Contentiousness
			{
			get
				{
				return m_dContentiousness;
				}
			}
		#endregion

		#endregion
		}
	}
