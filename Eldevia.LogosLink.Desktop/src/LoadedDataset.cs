using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
namespace Eldevia.LogosLink.Desktop
{
	/// <summary>
	/// This allows to handle all the dataset and window kinds via their base classes.
	/// Also, contains both a dataset and some information about it loaded into the application.
	/// </summary>
	internal abstract class LoadedDataset
	{
		protected LoadedDataset(string? strPersistencePath, IDatasetProvider dsp, bool bIsDirty, bool bIsReadOnly)
		{
			PersistencePath = strPersistencePath;
			IsDirty = bIsDirty;
			IsOwnerCorpusReadOnly = bIsReadOnly;
			Provider = dsp;
		}

		#region factory methods
		/// <summary>
		/// This is used internally only for datasets embedded into others loaded from disk,
		/// <i>but</i> from whose "parents", a circular embedding tree is attainable.
		/// </summary>
		/// <param name="ds">A dataset embedded into a parent loaded from disk which, in turn, has parent(s) embedded too.</param>
		/// <param name="bIsReadOnly">Whether the parent is embedded into something which, marked read-only, controls the access.</param>
		internal static LoadedDataset FromEmbedded(Dataset ds, bool bIsReadOnly = false)
		{
			// Only these five kinds can be wrapped as embedded; any other dataset type throws.
			return (ds is Context cx)                                  ? LoadedContext.                     FromEmbedded(cx,  bIsReadOnly) :
				    ((ds is Ontology o)                       ? LoadedOntology.                 FromEmbedded(o,   bIsReadOnly) :
				    ((ds is ArgumentationModel ar)            ? LoadedArgumentationModel.FromEmbedded(ar,  bIsReadOnly) :
				    ((ds is QuestionSet qs)                   ? LoadedQuestionSet.        FromEmbedded(qs,  bIsReadOnly) :
				    ((ds is AgencyModel aym)                  ? LoadedAgencyModel.          FromEmbedded(aym, bIsReadOnly) :
				    throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("dataset", ds)))));
		}
		#endregion

		#region ToString/GetHashCode/Equals
		public override string ToString()
		{
			return $"{Dataset.Kind} '{Dataset.Name}'" + (IsDirty ? " (dirty)" : string.Empty);
		}

		/// <summary>
		/// Hashing uses the same kind and dataset that Equals compares, so wrappers that are equal
		/// always hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			return HashCode.Combine(Dataset.Kind, Dataset);
		}

		public override bool Equals(object? obj)
		{
			return Equals(obj as LoadedDataset);
		}

		public bool Equals(LoadedDataset? lds)
		{
			if (lds is null)
				return false;

			// The runtime type check makes wrappers of different classes unequal even when they
			// hold the same dataset.
			if (lds.GetType() != GetType())
				return false;

			return (Dataset.Kind == lds.Dataset.Kind) && (Dataset == lds.Dataset);
		}

		/// <summary>
		/// Null is handled on both sides before Equals is called, so comparing a null left operand
		/// doesn't throw.
		/// </summary>
		public static bool operator ==(LoadedDataset lds1, LoadedDataset lds2)
		{
			if (lds1 is null && lds2 is null)
				return true;

			if (lds1 is null || lds2 is null)
				return false;

			return lds1.Equals(lds2);
		}

		public static bool operator !=(LoadedDataset lds1, LoadedDataset lds2) { return !(lds1 == lds2); }
		#endregion

		/// <summary>
		/// This is null for new or embedded datasets until a path is assigned.
		/// </summary>
		internal string? PersistencePath { get; set; }

		#region IsDirty(-related)
		private bool m_bIsDirty;

		internal bool IsDirty
		{
			get { return m_bIsDirty; }

			set
			{
				if (m_bIsDirty == value)
					return;

				// The flag is stored before the team check, so a LoadedTeam keeps its state but
				// never updates any window.
				m_bIsDirty = value;

				if (this is LoadedTeam) // this "dataset" isn't one
					return;

				// For sure, some windows won't do something useful when showing the IsDirty state, but that's
				// a conscious deviation from unnecessary hassles simply to avoid that as of effort for nothing.
				if (DatasetWindow != null)
				{
					DatasetWindow.ShowIsDirty();

					// Marking dirty propagates up to every owner that has an open window. Marking
					// clean propagates down to every open window whose dataset lists this one as
					// an ownership ancestor. Each assignment re-enters this setter, so propagation
					// is recursive.
					if (m_bIsDirty)
					{
						// Any owners (if existent at all) too are "dirty" when the owend stuff is marked as such:
						if (Dataset.EmbeddedOwnerInfo != null)
							foreach (EmbeddedDatasetOwnerInfo edsoi in Dataset.GetOwnershipAncestors())
							{
								WndDataset? wndParent = UiUtils.GetDatasetWindow(edsoi.OwnerDataset);
								if (wndParent != null)
								{
									wndParent.LoadedDataset.IsDirty = true; // would also mark the owned one (in the hierarchy "down below" when embedding circularities
									wndParent.ShowIsDirty();                // were impossible as of design, NOT as of the implementation!)
								}
							}
					}
					else
					{
						// As such, all the other dirty owned datasets are clean as well:
						foreach (WndDataset wnd in
							UiUtils.DatasetWindows.Where(wnd => wnd.LoadedDataset.Dataset.GetOwnershipAncestors().Any(edsoi => edsoi.OwnerDataset == Dataset)))
						{
							wnd.LoadedDataset.IsDirty = false;
							wnd.ShowIsDirty();
						}
					}
				}
			}
		}
		#endregion

		internal bool IsOwnerCorpusReadOnly { get; }

		/// <summary>
		/// Any dataset kind not listed here throws, so a new kind must be added to one of the two
		/// arms.
		/// </summary>
		internal bool UsesIdentifiers
		{
			get
			{
				return Dataset.Kind switch
				{
					DatasetKind.Context or DatasetKind.Ontology or  DatasetKind.ArgumentationModel or DatasetKind.Team => true,
					DatasetKind.QuestionSet or DatasetKind.AgencyModel or DatasetKind.Corpus                          => false,
					_ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("dataset kind", Dataset.Kind)
				};
			}
		}

		/// <summary>
		/// Embedded means the dataset has owner info, whether or not the owner has an open window.
		/// </summary>
		internal bool IsEmbedded { get { return Dataset.EmbeddedOwnerInfo != null; } }

		internal IDatasetProvider? Provider { get; }

		internal abstract Dataset Dataset { get; }

		internal abstract WndDataset? DatasetWindow { get; }

		internal abstract Func<Element, string> ElementToDisplay { get; }

		internal abstract Func<IEnumerable<Element>, IEnumerable<Element>> SortElements { get; }
	}
}
