/*
 * Previews a source document file by choosing one of several child viewers from the kind derived
 * from its file name. The choices are a PDF viewer, a rich edit control, a plain text box for XML
 * and JSON, a picture box, or a button that opens the file in an external program. Setting
 * DocumentFile triggers ShowData, which hides the other children and docks the chosen one to fill
 * the control.
 */
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.CorpusEngine;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls
{
	public class SourceDocumentFileViewer : UserControl
	{
		private DocumentFile m_docfi = null;

		private IContainer components = null;
		private DevExpress.XtraPdfViewer.PdfViewer pdfvMain;
		private DevExpress.XtraRichEdit.RichEditControl recMain;
		private PictureBox picMain;
		private Button buMain;
		private RichTextBox rtfMain;
	
		public SourceDocumentFileViewer()
		{
			InitializeComponent();
		}

		internal void SetUp()
		{
			// Twenty tab stops every 25 pixels, from 25 to 500.
			rtfMain.SelectionTabs = Enumerable.Range(1, 20).Select(i => i * 25).ToArray();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal DocumentFile? DocumentFile
		{
			get
			{
				return m_docfi;
			}
			set
			{
				// An unchanged full path, including null to null, skips reloading.
				if (value?.FullPath == m_docfi?.FullPath)
					return;

				m_docfi = value;

				ShowData();
			}
		}

		private void ShowData()
		{
			if (DocumentFile == null)
			{
				pdfvMain.Visible = false;
				recMain.Visible = false;
				rtfMain.Visible = false;
				picMain.Visible = false;
				buMain.Visible = false;
				return;
			}

			var eSrcFileKind = Document.GetSourceFileKind(DocumentFile.Filename);
			switch (eSrcFileKind)
			{
				case SourceFileKind.PDF:
					recMain.Visible = false;
					rtfMain.Visible = false;
					picMain.Visible = false;
					buMain.Visible = false;

					pdfvMain.Dock = DockStyle.Fill;
					pdfvMain.Visible = true;
					pdfvMain.LoadDocument(DocumentFile.FullPath);

					break;

				case SourceFileKind.Document:
					rtfMain.Visible = false;
					pdfvMain.Visible = false;
					picMain.Visible = false;
					buMain.Visible = false;

					recMain.Dock = DockStyle.Fill;
					recMain.Visible = true;
					recMain.LoadDocument(DocumentFile.FullPath);

					break;

				case SourceFileKind.XML:
				case SourceFileKind.JSON:
					recMain.Visible = false;
					pdfvMain.Visible = false;
					picMain.Visible = false;
					buMain.Visible = false;

					rtfMain.Dock = DockStyle.Fill;
					rtfMain.Visible = true;
					// XML and JSON are shown as raw text read from disk in one piece.
					string strTxt = File.ReadAllText(DocumentFile.FullPath);
					rtfMain.Text = strTxt;

					break;

				case SourceFileKind.Image:
					recMain.Visible = false;
					rtfMain.Visible = false;
					pdfvMain.Visible = false;
					buMain.Visible = false;

					picMain.Dock = DockStyle.Fill;
					picMain.Visible = true;
					picMain.ImageLocation = DocumentFile.FullPath;

					break;

				case SourceFileKind.None:
				case SourceFileKind.Audio:
				case SourceFileKind.Video:
					pdfvMain.Visible = false;
					rtfMain.Visible = false;
					recMain.Visible = false;
					picMain.Visible = false;

					// The button is centred once from the current client size: in the default 640
					// by 480 control, a 105 by 23 button gets Left 267 and Top 228.
					buMain.Left = (ClientSize.Width - buMain.Width) / 2;
					buMain.Top = (ClientSize.Height - buMain.Height) / 2;
					buMain.Visible = true;

					break;

				default:
					// Any kind not listed above is an error.
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("source file kind", eSrcFileKind);
			}
		}

		private void buMain_Click(object sender, EventArgs e)
		{
			// The button is visible only while a file of kind None, Audio or Video is shown.
			WindowsShell.OpenFileWithApp(DocumentFile.FullPath);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer positions and sizes of the viewers matter little, as ShowData docks whichever
		/// one it shows to fill the control.
		/// </summary>
		private void InitializeComponent()
		{
			pdfvMain = new DevExpress.XtraPdfViewer.PdfViewer();
			recMain = new DevExpress.XtraRichEdit.RichEditControl();
			picMain = new PictureBox();
			buMain = new Button();
			rtfMain = new RichTextBox();
			((ISupportInitialize)picMain).BeginInit();
			SuspendLayout();
			// 
			// pdfvMain
			// 
			pdfvMain.Location = new Point(27, 22);
			pdfvMain.Name = "pdfvMain";
			pdfvMain.NavigationPaneInitialVisibility = DevExpress.XtraPdfViewer.PdfNavigationPaneVisibility.Hidden;
			pdfvMain.ReadOnly = true;
			pdfvMain.Size = new Size(150, 150);
			pdfvMain.TabIndex = 0;
			pdfvMain.Visible = false;
			// 
			// recMain
			// 
			recMain.Location = new Point(205, 22);
			recMain.Name = "recMain";
			recMain.Options.DocumentSaveOptions.CurrentFormat = DevExpress.XtraRichEdit.DocumentFormat.PlainText;
			recMain.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
			recMain.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
			recMain.ReadOnly = true;
			recMain.Size = new Size(239, 182);
			recMain.TabIndex = 1;
			recMain.Visible = false;
			// 
			// picMain
			// 
			picMain.Location = new Point(135, 242);
			picMain.Name = "picMain";
			picMain.Size = new Size(100, 82);
			picMain.SizeMode = PictureBoxSizeMode.Zoom;
			picMain.TabIndex = 2;
			picMain.TabStop = false;
			picMain.Visible = false;
			// 
			// buMain
			// 
			buMain.Anchor = AnchorStyles.None;
			buMain.Location = new Point(321, 275);
			buMain.Name = "buMain";
			buMain.Size = new Size(105, 23);
			buMain.TabIndex = 3;
			buMain.Text = "Open Externally";
			buMain.UseVisualStyleBackColor = true;
			buMain.Visible = false;
			buMain.Click += buMain_Click;
			// 
			// rtfMain
			// 
			rtfMain.BorderStyle = BorderStyle.FixedSingle;
			rtfMain.Font = new Font("Consolas", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			rtfMain.Location = new Point(479, 154);
			rtfMain.Name = "rtfMain";
			rtfMain.ReadOnly = true;
			rtfMain.ShowSelectionMargin = true;
			rtfMain.Size = new Size(138, 123);
			rtfMain.TabIndex = 4;
			rtfMain.Text = "";
			rtfMain.Visible = false;
			rtfMain.WordWrap = false;
			// 
			// SourceDocumentFileViewer
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(rtfMain);
			Controls.Add(buMain);
			Controls.Add(picMain);
			Controls.Add(recMain);
			Controls.Add(pdfvMain);
			Name = "SourceDocumentFileViewer";
			Size = new Size(640, 480);
			((ISupportInitialize)picMain).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
