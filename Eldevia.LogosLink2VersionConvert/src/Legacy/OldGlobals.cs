namespace Eldevia.LogosLink2VersionConvert.Legacy {
	
	/// <summary>
	/// Limits and file extensions of the older data format, kept here so converted data can be
	/// checked against the old rules.
	/// </summary>
	internal static class OldGlobals {
		
		// maximum number of chars in name of an element
		public const int NameMaxLength = 255;
		
		// maximum number of chars in description of an element
		public const int DescriptionMaxLength = 1000;
		
		// max number of chars in the content of a corpus text item
		public const int ContentMaxLength = 4000;
		
		// maximum number of chars in a path expression for corpus text items and sources
		public const int PathMaxLength = 255;
		
		// topic separator in topic path
		public const string TopicSeparator = "/";
		
		// extension for corpus database (connection string)
		public const string CorpusDatabaseExtension = "llc";
		
		// extension for corpus database lock file (connection string)
		public const string CorpusDatabaseLockExtension = "llk";
		
		// extension for corpus package file (connection string)
		public const string PackageExtension = "llp";
		
		// supported text file extensions (without leading dot)
		public static readonly string[] SupportedTextFileExtensions = {
			"txt"
		};
		
		// supported source file extensions (without leading dot)
		public static readonly string[] SupportedSourceFileExtensions = {
			"pdf", "doc", "docm", "docx", "dot", "dotm", "dotx", "odt", "fodt", "htm", "html", "mhtml", "epub", "rtf", "bmp", "gif", "jpeg", "jpg", "png", "tif", "tiff", "mp3", "wav", "wma", "amr", "m4a", "mp4", "m4v", "avi", "mpg", "mpeg", "wmv", "mov"
		};

		/// <summary>
		/// Like the other extension lists here, entries have no leading dot, unlike
		/// OldOntologyExtension, so compare them against an extension with the dot removed.
		/// </summary>
		public static readonly string[] SupportedArgumentationModelFileExtensions = {
			"llm"
		};
		
	}
	
}
