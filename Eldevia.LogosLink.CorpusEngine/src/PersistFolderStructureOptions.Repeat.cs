namespace Eldevia.LogosLink.CorpusEngine
{
	// ========================================

	/// <summary>
	/// Subclasses must contain additional properties that specify certain abort behaviors.
	/// </summary>
	public record PersistFolderStructureOptions
	{
		#region Construction

		/// <summary>
		/// Both behaviors are enabled by default; callers switch them off explicitly.
		/// </summary>
		public PersistFolderStructureOptions()
		{
			CreateNewDirectories = true;
			DeleteEmptyDirectories = true;
		}

		#endregion
		#region Properties

		/// <summary>
		/// Specifies whether new directories shall be created. If the new directory naming deviates
		/// from the original one, new directories will be created either way.
		/// </summary>
		public bool CreateNewDirectories { get; set; }			
		/// <summary>
		/// Specifies whether directories from which all documents were removed shall be deleted. If the new directory naming deviates
		/// from the original one, one may assume that the old directory is unused afterwards and thus should be deleted.
		/// </summary>
		public bool DeleteEmptyDirectories { get; set; }			

		#endregion
	}
}
