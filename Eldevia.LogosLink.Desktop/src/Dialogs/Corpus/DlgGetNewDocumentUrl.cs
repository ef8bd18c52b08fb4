/*
 * Asks for a URL and, when OK is pressed, turns it into a local file the caller can import. The
 * URL is validated, downloaded synchronously on the UI thread and accepted only for a 200 status.
 * Its Content-Type must map to a known extension that the corpus treats as a text or source file.
 * The bytes are then written into a fresh temporary folder and recorded in Data_RemoteFileInfo
 * before the dialog closes with OK. Every failure shows a message, restores the idle prompt and
 * leaves the dialog open for another try.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Net;
	using System.Net.Http;
	using System.Windows.Forms;
	using System.Web;
	using Eldevia.Basics.DataProcessing;
	using Eldevia.Basics.WinForms;
	using Eldevia.Basics.WinForms.Controls;

	/// <summary>
	/// Represents a dialog box for selecting a new remote document to import from.
	/// </summary>
	internal partial class DlgGetNewDocumentUrl : Form
	{
		#region Fields

		/// <summary>
		/// Maps media types to extensions, ignoring case, so "Application/PDF" still yields ".pdf";
		/// several types share one extension, such as application/xml and text/xml both giving
		/// ".xml".
		/// </summary>
		private static readonly Dictionary<string, string> ms_dicFileTypes = new(StringComparer.InvariantCultureIgnoreCase)
		{
			{ @"text/plain", @".txt" },
			{ @"application/pdf", @".pdf" },
			{ @"application/msword", @".doc" },
			{ @"application/vnd.openxmlformats-officedocument.wordprocessingml.document", @".docx" },
			{ @"application/epub+zip", @".epub" },
			{ @"application/vnd.oasis.opendocument.text-flat-xml", @".fodt" },
			{ @"text/html", @".html" },
			{ @"application/vnd.oasis.opendocument.text", @".odt" },
			{ @"application/rtf", @".rtf" },
			{ @"application/xml", @".xml" },
			{ @"text/xml", @".xml" },
			{ @"application/json", @".json" },
			{ @"image/bmp", @".bmp" },
			{ @"image/gif", @".gif" },
			{ @"image/jpeg", @".jpg" },
			{ @"image/png", @".png" },
			{ @"image/tiff", @".tif" },
			{ @"audio/aac", @".aac" },
			{ @"audio/aiff", @".aif" },
			{ @"audio/x-aiff", @".aif" },
			{ @"audio/amr", @".amr" },
			{ @"audio/m4a", @".m4a" },
			{ @"audio/mp4", @".m4a" },
			{ @"audio/mpeg", @".mp3" },
			{ @"audio/ogg", @".ogg" },
			{ @"audio/wav", @".wav" },
			{ @"audio/x-ms-wma", @".wma" },
			{ @"video/x-msvideo", @".avi" },
			{ @"video/x-m4v", @".m4v" },
			{ @"video/matroska", @".mkv" },
			{ @"video/quicktime", @".mov" },
			{ @"video/mp4", @".mp4" },
			{ @"video/mpeg", @".mpg" },
			{ @"video/webm", @".webm" },
			{ @"video/x-ms-wmv", @".wmv" }
		};

		#endregion

		#region Constructors

		public DlgGetNewDocumentUrl()
		{
			InitializeComponent();

			// Replaces the designer's placeholder label text with the idle prompt and sets the
			// normal cursor.
			EndLongOperation();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Information on the downloaded remote file.
		/// </summary>
		internal DlgNewDocumentsFromWeb.RemoteFileInfo Data_RemoteFileInfo { get; private set; }

		#endregion

		#region Methods

		private void BeginLongOperation(string strMessage)
		{
			laMessage.Text = strMessage;
			Cursor = Cursors.WaitCursor;
			// Lets the new label text and wait cursor paint before the blocking download below
			// holds the UI thread.
			Application.DoEvents();
		}

		private void EndLongOperation()
		{
			laMessage.Text = "Please enter the URL of the document you want to add to the corpus.";
			Cursor = Cursors.Default;
			Application.DoEvents();
		}

		/// <summary>
		/// Returns null when the response has no Content-Type or its media type is not in the
		/// table, which the caller treats as an unknown file type.
		/// </summary>
		private static string GetExtensionFromContentType(string strContentType)
		{
			string strExtension;

			if (strContentType != null && ms_dicFileTypes.TryGetValue(strContentType, out strExtension))
				return strExtension;

			return null;
		}

		/// <summary>
		/// Keeps the last path segment of the URL, decodes escapes and makes it usable as a file
		/// name; for example "A%3AB.txt" decodes to "A:B.txt" and the colon becomes "_", giving
		/// "A_B.txt".
		/// </summary>
		private static string GetFileNameFromUrlText(string strUrlText)
		{
			string strFileName = HttpUtility.UrlDecode(Path.GetFileName(strUrlText)) ?? string.Empty;

			foreach (char ch in Path.GetInvalidFileNameChars())
				strFileName = strFileName.Replace(ch, '_');

			return strFileName;
		}

		private bool ValidateData()
		{
			// The text must be a URL between 1 and 4000 characters long; on failure the handler
			// returns at once and the dialog stays open.
			if (!urltxUrl.ValidateUrlTextBox("URL", 1, 4000))
				return false;

			return true;
		}

		#endregion

		#region Handlers

		private void buOk_Click(object sender, EventArgs e)
		{
			if (!ValidateData())
				return;

			BeginLongOperation("Downloading...");
			using (HttpClient hct = new HttpClient())
			{
				HttpResponseMessage hrm;

				try
				{
					// Result blocks until the response headers arrive; connection errors and bad
					// URLs surface here as exceptions and are reported rather than closing the
					// dialog.
					hrm = hct.GetAsync(urltxUrl.Url).Result;
				}
				catch (Exception ex)
				{
					CommonDialogs.ShowDlgException(Text, "The file could not be downloaded.", ex);
					EndLongOperation();
					return;
				}
				// The response is declared outside the try block so it can be caught above, and it
				// is disposed here instead.
				using (hrm)
				{
					// Only exactly 200 is accepted, so other success codes such as 204 are
					// rejected as well.
					if (hrm.StatusCode != HttpStatusCode.OK)
					{
						CommonDialogs.ShowDlgExclamation(Text, "The file could not be downloaded.");
						EndLongOperation();
						return;
					}

					// MediaType excludes parameters, so "text/html; charset=utf-8" is looked up as
					// "text/html" and gives ".html".
					string strExtension = GetExtensionFromContentType(hrm.Content.Headers.ContentType?.MediaType);

					if (strExtension == null)
					{
						CommonDialogs.ShowDlgExclamation(Text, "The type of file could not be determined.");
						EndLongOperation();
						return;
					}

					if ( !(Eldevia.LogosLink.CorpusEngine.Corpus.IsTextFileName("*." + strExtension) || Eldevia.LogosLink.CorpusEngine.Corpus.IsSourceFileName("*." + strExtension)) )
					{
						CommonDialogs.ShowDlgExclamation(Text, "The file is not of a supported text or source type.");
						EndLongOperation();
						return;
					}

					byte[] byaFile = hrm.Content.ReadAsByteArrayAsync().Result;

					// A new temporary subdirectory per download keeps files with the same name
					// apart. ChangeExtension replaces whatever extension the URL had with the one
					// from the Content-Type.
					string strPath = Path.ChangeExtension(Path.Combine(
						Directory.CreateTempSubdirectory().FullName,
						GetFileNameFromUrlText(urltxUrl.Text)),
						strExtension);
					File.WriteAllBytes(strPath, byaFile);

					// Set only on this success path, so callers should read it only after an OK
					// result.
					Data_RemoteFileInfo = new(urltxUrl.Text, strPath);
				}
			}

			// buOk has no DialogResult of its own, so only this line closes the dialog, after the
			// file has been written.
			DialogResult = DialogResult.OK;
		}

		#endregion
	}
}
