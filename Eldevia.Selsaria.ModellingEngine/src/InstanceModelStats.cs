using System;
using System.Linq;

using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine
{
	/// <summary>
	/// Statistics stay zero until Collect runs; they are snapshot counts and do not follow later
	/// model changes.
	/// </summary>
	public class InstanceModelStats : ModelStats
	{
		private int m_iObjectCount;
		private int m_iValueCount;
		private int m_iReferenceCount;
		private int m_iLinkCount;

		internal InstanceModelStats(InstanceModel imo)
		{
			Model = imo;
		}

		/// <summary>
		/// Number of objects in the model.
		/// </summary>
		public int ObjectCount
		{
			get
			{
				return m_iObjectCount;
			}
		}

		/// <summary>
		/// Total number of data values and references in the model.
		/// </summary>
		public int FacetCount
		{
			get
			{
				return ValueCount + ReferenceCount;
			}
		}

		/// <summary>
		/// Number of data values in the model.
		/// </summary>
		public int ValueCount
		{
			get
			{
				return m_iValueCount;
			}
		}

		/// <summary>
		/// Number of references in the model.
		/// </summary>
		public int ReferenceCount
		{
			get
			{
				return m_iReferenceCount;
			}
		}

		/// <summary>
		/// Number of links in the model.
		/// </summary>
		public int LinkCount
		{
			get
			{
				return m_iLinkCount;
			}
		}

		/// <summary>
		/// Average number of facets (both data values and references) per object.
		/// </summary>
		public double ObjectSize
		{
			get
			{
				// Every ratio divides by ObjectCount; with zero objects this gives NaN or infinity
				// instead of throwing, because the division is in double.
				return ((1.0 * FacetCount) / ObjectCount);
			}
		}

		/// <summary>
		/// Average number of data values per object.
		/// </summary>
		public double InstanceDataLoad
		{
			get
			{
				return ((1.0 * ValueCount) / ObjectCount);
			}
		}

		/// <summary>
		/// Average number of links per object.
		/// </summary>
		public double InstanceConnectedness
		{
			get
			{
				return ((1.0 * LinkCount) / ObjectCount);
			}
		}

		/// <summary>
		/// Links divided by the number of distinct unordered object pairs. Example: 5 objects give
		/// 10 pairs, and 4 links give density 0.4.
		/// </summary>
		public double InstanceDensity
		{
			get
			{
				return ((1.0 * LinkCount) / GetMaxArcCount());
			}
		}

		public override Model ModelAbstract
		{
			get { return this.Model; }
		}

		public InstanceModel Model { get; }

		public override void Collect()
		{
			base.Collect();

			m_iObjectCount = Model.Objects.Count;
			m_iValueCount = Model.Objects.SelectMany((ob) => ob.Values).Count();
			m_iReferenceCount = Model.Objects.SelectMany((ob) => ob.References).Count();
			m_iLinkCount = Model.Links.Count;
		}

		private double GetMaxArcCount()
		{
			// Computed in double so that large counts do not overflow int; 0 or 1 objects give 0,
			// which makes the density non-finite.
			return ((double) ObjectCount * (ObjectCount - 1)) / 2;
		}
	}
}
