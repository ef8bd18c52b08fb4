/*
 * Base for elements owned by an instance model: the constructor checks and stores the owner, both
 * owner properties return that stored model, and dependency ordering uses the key hash.
 */
namespace Eldevia.Selsaria.ModellingEngine
{
    public abstract class InstanceModelElement : ModelElement
    {
		protected InstanceModel m_imoOwner;

		#region "Private methods"

		internal InstanceModelElement(InstanceModel imoOwner, int iId)
			: base(imoOwner, iId)
		{
			SemanticsChecker.ValidateObjectProperty(imoOwner, false);

			m_imoOwner = imoOwner;
		}
		#endregion

		#region "Public properties"

		/// <summary>
		/// Instance elements sort by their key hash rather than by any dependency order between
		/// elements.
		/// </summary>
		public override string DependencySortKey
		{
			get
			{
				return GetKeyHash();
			}
		}

		public override Model OwnerModelAbstract
		{
			get { return OwnerModel; }
		}

		public InstanceModel OwnerModel
		{
			get { return m_imoOwner; }
		}
		#endregion
	}

	public class InstanceModelElementCollection : InstanceModelElementCollectionBase<InstanceModelElement>
	{
	}

	public class InstanceModelElementCollectionBase<T> : ModelElementCollectionBase<T> where T: InstanceModelElement
	{
	}
}
