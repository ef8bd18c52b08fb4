namespace Eldevia.LogosLink.CorpusEngine;

/// <summary>
/// Represents global constants and readonly collections for the Corpus Engine.
/// </summary>
public static class CorpusGlobals
{
/// <summary>
/// Gets a list of supported file extensions for texts.
/// </summary>
public static readonly string[] SupportedTextFileExtensions = new[]
{
// text files
"txt"
};

/// <summary>
/// Gets supported file extensions for PDF files.
/// </summary>
public static readonly string[] SupportedSourceFileExtensions_PDF = new[]
{
"pdf"
};

/// <summary>
/// Gets supported file extensions for document files.
/// These are files created with text editors like Microsoft Word or LibreOffice Writer.
/// </summary>
public static readonly string[] SupportedSourceFileExtensions_Document = new[]
{
"doc", "docm", "docx", "dot", "dotm", "dotx", "epub", "fodt", "htm", "html", "mhtml", "odt", "rtf",
};

/// <summary>
/// Gets supported file extensions for XML files.
/// </summary>
public static readonly string[] SupportedSourceFileExtensions_XML = new[]
{
"xml"
};

/// <summary>
/// Gets supported file extensions for JSON files.
/// </summary>
public static readonly string[] SupportedSourceFileExtensions_JSON = new[]
{
"json", "jsn",
};

/// <summary>
/// Gets supported file extensions for image files.
/// </summary>
public static readonly string[] SupportedSourceFileExtensions_Image = new[]
{
"bmp", "gif", "jpeg", "jpg", "png", "tif", "tiff", "webp",
};

/// <summary>
/// Gets supported file extensions for audio files, e.g. recordings of interviews or speeches.
/// </summary>
public static readonly string[] SupportedSourceFileExtensions_Audio = new[]
{
"aac", "aif", "amr", "m4a", "mp3", "ogg", "wav", "wma"
};

/// <summary>
/// Gets supported file extensions for video files.
/// </summary>
public static readonly string[] SupportedSourceFileExtensions_Video = new[]
{
"avi", "m4v", "mkv", "mov", "mp4", "mpeg", "mpg", "webm", "wmv"
};

/// <summary>
/// Gets a list of supported file extensions for sources, i.e. PDF files, Document files, XML files, JSON files, Image files, Audio files, and Video files.
/// </summary>
public static readonly string[] SupportedSourceFileExtensions;

/// <summary>
/// Gets a list of supported file extensions for texts and sources.
/// </summary>
public static readonly string[] SupportedTextAndSourceFileExtensions;

/// <summary>
/// Static field initializers run in textual order before this constructor, so every category array
/// is filled before it is combined here.
/// </summary>
static CorpusGlobals()
{
// Combine lists of supported file extensions
List<string> lstExtensions = new();
// The category order set here is the order of the combined array. PDF 1, Document 13, XML 1, JSON
// 2, Image 8, Audio 8 and Video 9 give 42 entries.
lstExtensions.AddRange(SupportedSourceFileExtensions_PDF);
lstExtensions.AddRange(SupportedSourceFileExtensions_Document);
lstExtensions.AddRange(SupportedSourceFileExtensions_XML);
lstExtensions.AddRange(SupportedSourceFileExtensions_JSON);
lstExtensions.AddRange(SupportedSourceFileExtensions_Image);
lstExtensions.AddRange(SupportedSourceFileExtensions_Audio);
lstExtensions.AddRange(SupportedSourceFileExtensions_Video);
SupportedSourceFileExtensions = lstExtensions.ToArray();

// The text extension comes first, followed by the 42 source extensions, for 43 entries in all. No
// extension appears in more than one list, so the combined arrays have no duplicates.
SupportedTextAndSourceFileExtensions = [.. SupportedTextFileExtensions, .. SupportedSourceFileExtensions];
}
}
