/*
 * Lists the file extensions accepted for each kind of corpus source, in lower case and without a
 * leading dot. It also holds one combined list of all non-text source kinds.
 */
using System.Linq;

namespace Eldevia.LogosLink.CorpusEngine
{
    public static class CorpusGlobals
    {
        #region Add Corpus Text File

        /// <summary>
        /// Plain text files are listed apart and are not part of the combined source list below.
        /// </summary>
        public static readonly string[] SupportedTextFileExtensions = new string[] { "txt" };

        #endregion

        #region Add Corpus PDF File
        public static readonly string[] SupportedSourceFileExtensions_PDF = new string[] { "pdf" };
        #endregion

        #region Add Corpus Microsoft Document File
        public static readonly string[] SupportedSourceFileExtensions_Document = new string[] { "doc", "docm", "docx", "dot", "dotm", "dotx", "epub", "fodt", "htm", "html", "mhtml", "odt", "rtf" };
        #endregion

        #region Add Corpus Image File
        public static readonly string[] SupportedSourceFileExtensions_Image = new string[] { "bmp", "gif", "jpeg", "jpg", "png", "tif", "tiff" };
        #endregion

        #region Add Corpus Audio File
        public static readonly string[] SupportedSourceFileExtensions_Audio = new string[] { "amr", "m4a", "mp3", "wav", "wma" };
        #endregion

        #region Add Corpus Video File
        public static readonly string[] SupportedSourceFileExtensions_Video = new string[] { "avi", "m4v", "mov", "mp4", "mpeg", "mpg", "wmv" };
        #endregion

        #region Add Corpus File
        /// <summary>
        /// Static initializers run in textual order, so this line must stay below the per-kind
        /// arrays. Above them, Concat would receive null and type initialization would fail. It
        /// copies the five lists into one array of 33 entries: PDF, then document, image, audio and
        /// video.
        /// </summary>
        public static readonly string[] SupportedSourceFileExtensions = SupportedSourceFileExtensions_PDF.Concat(SupportedSourceFileExtensions_Document).Concat(SupportedSourceFileExtensions_Image).Concat(SupportedSourceFileExtensions_Audio).Concat(SupportedSourceFileExtensions_Video).ToArray();
        #endregion
    }

}
