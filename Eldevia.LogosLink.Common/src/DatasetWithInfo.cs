namespace Eldevia.LogosLink.Common
{
	/// <summary>
	/// Convenience wrapper of a <see cref="Dataset"/> instance and a <see cref="DatasetProviderInfo"/> info instance.
	/// </summary>
	/// <typeparam name="T">The sub-type of <see cref="Dataset"/>.</typeparam>
	public record DatasetWithInfo<T> where T : Dataset
	{
		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		public DatasetWithInfo(T ds, DatasetProviderInfo dspi, bool bIsCurrentRevision)
		{
			// Being a record, instances compare equal when all three properties are equal, using
			// the Equals of the dataset and provider info types.
			Dataset = ds;
			DatasetProviderInfo = dspi;
			IsCurrentRevision = bIsCurrentRevision;
		}

		/// <summary>
		/// Returns <c>true</c> if the dataset is the current revision, otherwise <c>false</c>.
		/// </summary>
		public bool IsCurrentRevision { get; }

		/// <summary>
		/// The dataset.
		/// </summary>
		public T Dataset { get; }

		/// <summary>
		/// The provider info of the dataset.
		/// </summary>
		public DatasetProviderInfo DatasetProviderInfo { get; }
	}
}
