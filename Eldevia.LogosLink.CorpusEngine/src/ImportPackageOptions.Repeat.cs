/*
 * Holds import settings. Both DestinationRootFolder and LabelWith default to null.
 */
namespace Eldevia.LogosLink.CorpusEngine
{
	public record ImportPackageOptions
	{
		public ImportPackageOptions ()
		{
			DestinationRootFolder = null;
			LabelWith = null;
		}

		public Folder DestinationRootFolder { get; set; }
		public Label LabelWith { get; set; }
	}
}
