using System;
using System.Linq;
using System.Collections.Generic;

using Model = Eldevia.Selsaria.ModellingEngine.Model;
using VersionInfo = Eldevia.Selsaria.ModellingEngine.VersionInfo;


namespace Eldevia.Selsaria.Scripting
{
	/// <summary>
	/// Base class for a collection with indexed access to a set of models.
	/// </summary>
	/// <typeparam name="T">The type of model stored in the collection.</typeparam>
	public abstract class ModelCollectionBase<T> : CollectionBase<T>
		where T: Model
	{
		internal ModelCollectionBase()
		{
		}

		internal ModelCollectionBase(IEnumerable<T> items) : base(items)
		{
		}

		/// <summary>
		/// The model with the given name and, optionally, version.
		/// </summary>
		public T this[string strName, VersionInfo? verq]
		{
			// Names match ignoring case under the invariant culture. When the version is null, any
			// version matches. With duplicates, the first one added wins, and a missing model
			// gives null.
			get
			{
				if (verq != null)
					return this.FirstOrDefault(mo => mo.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase) && mo.Version == verq.Value);
				else
					return this.FirstOrDefault(mo => mo.Name.Equals(strName, StringComparison.InvariantCultureIgnoreCase));
			}
		}

		/// <summary>
		/// Tells if there exists a model with the given name.
		/// </summary>
		public bool Contains(string strName)
		{
			// This matches a model of any version.
			return this[strName, (VersionInfo?) null] != null;
		}

		/// <summary>
		/// Tells if there exists a model with the given name and version.
		/// </summary>
		public bool Contains(string strName, VersionInfo? verq)
		{
			return this[strName, verq] != null;
		}
	}
}
