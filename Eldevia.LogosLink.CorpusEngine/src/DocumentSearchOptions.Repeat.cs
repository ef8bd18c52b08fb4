/*
 * Holds the settings for a document search. By default it searches Title and Content, ignores
 * case, matches partial words and takes diacritics into account.
 */
namespace Eldevia.LogosLink.CorpusEngine
{
	public record DocumentSearchOptions
	{

		public DocumentSearchOptions ()
		{
			Properties = DocumentSearchProperties.Title | DocumentSearchProperties.Content;
			CaseSensitive = false;
			WholeWord = false;
			IgnoreDiacritics = false;
		}

		public DocumentSearchProperties Properties { get; set; }
		public bool CaseSensitive { get; set; }
		public bool WholeWord { get; set; }
		public bool IgnoreDiacritics { get; set; }
	}
}
