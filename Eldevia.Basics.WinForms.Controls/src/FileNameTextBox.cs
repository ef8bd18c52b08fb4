using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

namespace Eldevia.Basics.WinForms.Controls
{
	/// <summary>An abstract text box with a file name browse button.</summary>
	[Description("An abstract text box with a file name browse button.")]
	[Designer(typeof(FileNameTextBoxDesigner))]
	[DefaultEvent("FileNameTextChanged")]
	[DefaultProperty("FileName")]
	[ToolboxItem(true)]
	public abstract partial class FileNameTextBox:UserControl
	{
		/// <summary>
		/// Called from this base constructor, so a subclass must have the dialog ready before its
		/// own constructor body runs, e.g. from a field initializer.
		/// </summary>
		private protected abstract BetterFileDialog DialogPrivate { get; }

		private const string km_strDefaultFileName="";							// The default file name
		private const bool km_bDefaultTextReadOnly=true;
		private const bool km_bDefaultShowPath=true;
		private const string km_strDefaultDialogTitle="Browse for File";
		private const string km_strDefaultDialogDefaultExtension="";
		private const string km_strDefaultDialogFilter="All files (*.*)|*.*";

		/// <summary>Indicates that the file name text has changed.</summary>
		[Description("Indicates that the file name text has changed.")]
		[Browsable(true)]
		public event EventHandler FileNameTextChanged;

		/// <summary>Indicates that file browsing has been launched.</summary>
		[Description("Indicates that file browsing has been launched.")]
		[Browsable(true)]
		public event EventHandler BrowsePerformed;
		


		/// <summary>Instantiates a new FileNameTextBox control.</summary>
		public FileNameTextBox() {
			// Must run first: the setters below call ShowData, which writes txMain.
			InitializeComponent();

			FileName=km_strDefaultFileName;
			TextReadOnly=km_bDefaultTextReadOnly;
			// Set after TextReadOnly; its ShowData call then shows the text according to both
			// settings.
			ShowPath=km_bDefaultShowPath;
			DialogTitle=km_strDefaultDialogTitle;
			DialogDefaultExtension=km_strDefaultDialogDefaultExtension;
			DialogFilter=km_strDefaultDialogFilter;
			DialogPrivate.ResetFilterItems();
		}



		/// <summary>Gets or sets the file name in the text box.</summary>
		[Description("Gets or sets the file name in the text box.")]
		[Browsable(true)]
		[DefaultValue(km_strDefaultFileName)]
		public string FileName {
			get => m_strFileName;
			set {
				// Null is stored as empty, so FileName is never null.
				m_strFileName=value??string.Empty;
				ShowData();
			} }

		/// <summary>Gets or sets the selected file.</summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]	// Do not save the file name, as file name validation will not pass
		public FileInfo File {
			get {
				FileInfo File=null;
				try { // Protect against invalid characters
					// Also throws on an empty name, so File is null whenever FileName is empty.
					File=new FileInfo(FileName);
				} catch {}
				return File;
			}
			// Null clears the file name.
			set => FileName=(value!=null?value.FullName:null);
		}

		/// <summary>Gets or sets whether the text box is read-only.</summary>
		[Description("Gets or sets whether the text box is read-only.")]
		[Browsable(true)]
		[DefaultValue(km_bDefaultTextReadOnly)]
		public bool TextReadOnly { get => txMain.ReadOnly; set => txMain.ReadOnly=value; }

		/// <summary>Gets or sets whether the full path of the file should be shown in the text box.</summary>
		[Description("Gets or sets whether the full path of the file should be shown in the text box.")]
		[Browsable(true)]
		[DefaultValue(km_bDefaultShowPath)]
		public bool ShowPath {
			get => m_bShowPath;
			set {
				m_bShowPath=value;
				ShowData();
			} }

		/// <summary>Gets or sets the title to use in the associated file dialog.</summary>
		[Description("Gets or sets the title to use in the associated file dialog.")]
		[Browsable(true)]
		[DefaultValue(km_strDefaultDialogTitle)]
		public string DialogTitle {
			get => DialogPrivate.Title;
			// Null is stored as empty; the same holds for the default extension and the filter.
			set => DialogPrivate.Title=value??string.Empty; }

		/// <summary>Gets or sets the default extension to use in the associated file dialog.</summary>
		[Description("Gets or sets the default extension to use in the associated file dialog.")]
		[Browsable(true)]
		[DefaultValue(km_strDefaultDialogDefaultExtension)]
		public string DialogDefaultExtension {
			get => DialogPrivate.DefaultExt;
			set => DialogPrivate.DefaultExt=value??string.Empty; }

		/// <summary>Gets the item filters for the associated file dialog.</summary>
		[Browsable(false)]
		public IEnumerable<FileDialogFilterItem>DialogFilters => DialogPrivate.Filters;

		/// <summary>Gets or sets the file filter in the associated file dialog.</summary>
		[Description("Gets or sets the file filter in the associated file dialog.")]
		[Browsable(true)]
		[DefaultValue(km_strDefaultDialogFilter)]
		public string DialogFilter {
			get => DialogPrivate.Filter;
			set => DialogPrivate.Filter=value??string.Empty; }






		/// <summary>Shows the file name text data on UI.</summary>
		private void ShowData() {
			// While set, TextChanged does not write the text back into FileName. The text shown
			// may be only the name part, which would lose the directory.
			m_bOmitTextChangeSave=true;
			if(!TextReadOnly||ShowPath) // When showing path, we need to rely on the text box contents so that the user can alter these after using the file dialog
				txMain.Text=FileName;
			else { // When not showing path, we cannot rely on the file name, so just snap it to that represented  by the file name
				// For example, "C:\data\a.txt" is shown as "a.txt".
				txMain.Text=Path.GetFileName(FileName);
			}
			m_bOmitTextChangeSave=false;
		}


		/// <summary>Handles the control's TextChanged event on the inner text box <see cref="txMain"/>.</summary>
		private void txMain_TextChanged(object sender,EventArgs e) {
			if(!m_bOmitTextChangeSave) { // Do not overwrite the field when showing path (would throw an exception)
				var strFileName=txMain.Text;
				try {
					// A bare name typed by the user keeps the current directory. For example, with
					// FileName "C:\data\a.txt", typing "b.txt" gives "C:\data\b.txt". If the path
					// cannot be parsed, the text is kept as typed.
					if(Path.GetDirectoryName(strFileName)==string.Empty)
						strFileName=Path.Combine(Path.GetDirectoryName(FileName)??string.Empty,strFileName);
				} catch {}
				m_strFileName=strFileName;
			}
			// Raised for programmatic updates as well as for user typing.
			FileNameTextChanged?.Invoke(this,EventArgs.Empty);
		}



		/// <summary>Handles the control's Click event <see cref="tsbuBrowse"/>.</summary>
		private void tsbuBrowse_Click(object sender,EventArgs e) {
			// Notify
			BrowsePerformed?.Invoke(this,EventArgs.Empty); // Allow the parent form to prepare for sure

			// Give back the focus to the text box so that the next control focus change action is triggered when a file is selected
			txMain.Focus();

			// Read the current value to initialize the dialog
			var CurrentValue=File;
			// Only when the current name parses; otherwise the dialog keeps its previous initial
			// directory and name.
			if(CurrentValue!=null) {
				DialogPrivate.InitialDirectory=CurrentValue.DirectoryName;
				DialogPrivate.InitialFileName=CurrentValue.Name;
			}

			// Show the dialog and process the return value
			if(!DialogPrivate.ShowDialog())
				return;
			FileName=DialogPrivate.SelectedFileName;
			ShowData();
		}
	}
}
