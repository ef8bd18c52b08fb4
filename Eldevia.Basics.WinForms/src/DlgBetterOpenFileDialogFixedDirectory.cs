/*
 * Shows the files of one fixed directory in a modal form and lets the user pick one or more of
 * them, either in a list view or by typing names. SetUp must run before the form is shown. It
 * copies the title, directory and multiselect setting from the settings object, then fills the
 * filter box, then the file list, then the initial name. The list selection and the name text box
 * mirror each other, and two flags stop each update from bouncing back. View changes, refresh and
 * filter changes all rebuild the list through ShowFiles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.DataProcessing;
using Microsoft.Win32;

namespace Eldevia.Basics.WinForms;

internal class DlgBetterOpenFileDialogFixedDirectory : Form
{
    /// <summary>
    /// Settings object given to SetUp. It stays null until then, and almost every method reads it.
    /// </summary>
    private BetterOpenFileDialogFixedDirectory m_bofdfd;
    /// <summary>
    /// Set while txFilename_TextChanged rebuilds the selection. ShowFilesInTextBox and
    /// cbFilter_SelectedIndexChanged return early while it is true.
    /// </summary>
    private bool m_bUpdatingFileSelection;
    /// <summary>
    /// Set while ShowFilesInTextBox writes the text box, so txFilename_TextChanged ignores that
    /// programmatic change.
    /// </summary>
    private bool m_bUpdatingFileNames;

    internal DlgBetterOpenFileDialogFixedDirectory()
    {
        InitializeComponent();

        m_bUpdatingFileSelection = false;
        m_bUpdatingFileNames = false;
    }

    internal void SetUp(BetterOpenFileDialogFixedDirectory bofdfd)
    {
        m_bofdfd = bofdfd;

        Text = m_bofdfd.Title;
        tslaMain.Text = m_bofdfd.InitialDirectory;
        lvMain.MultiSelect = m_bofdfd.Multiselect;
        lvMain.View = View.Details;

        // Filters must exist before the list is built, because ShowFiles reads the selected
        // pattern. When at least one filter exists, the SelectedIndex change inside ShowFilters
        // already raises cbFilter_SelectedIndexChanged and builds the list once.
        ShowFilters();
        ShowFiles();

        // Set after ShowFiles, because ShowFiles clears the text box and the TextChanged handler
        // needs the list filled to select matching items.
        txFilename.Text = m_bofdfd.InitialFileName;
    }

    /// <summary>
    /// Yields bare file names, not paths, so InitialDirectory has to be joined to them to reach the
    /// files.
    /// </summary>
    internal IEnumerable<string> SelectedFileNames
    {
        get
        {
            return GetSelectedFiles();
        }
    }

    private void ShowFilters()
    {
        cbFilter.BeginUpdate();

        cbFilter.Items.Clear();

        foreach (var filterItem in m_bofdfd.Filters)
        {
            // A description "Text files" with pattern "*.txt;*.log" shows as "Text files
            // (*.txt;*.log)".
            cbFilter.Items.Add(filterItem.Description + " (" + filterItem.Pattern + ")");
        }

        cbFilter.EndUpdate();

        // With no filters the index stays -1, GetSelectedFilter returns null and ShowFiles lists
        // everything.
        if (m_bofdfd.Filters.Any())
        {
            cbFilter.SelectedIndex = 0;
        }
    }

    private void ShowFiles()
    {
        // With no filter selected every file is listed; a pattern such as "*.txt;*.log" is
        // searched once per part.
        var filterText = GetSelectedFilter()?.Pattern ?? "*.*";
        var filters = filterText.Split(';');

        // Icons are cached per ShowFiles call, so every view change reloads the list to get icons
        // of the new size.
        imglsMain.Images.Clear();

        switch (lvMain.View)
        {
            case View.LargeIcon:
                // Large icons use 64 px, tiles 48 px, and the other views 16 px.
                imglsMain.ImageSize = new Size(64, 64);
                break;
            case View.SmallIcon:
                imglsMain.ImageSize = new Size(16, 16);
                break;
            case View.List:
                imglsMain.ImageSize = new Size(16, 16);
                break;
            case View.Tile:
                imglsMain.ImageSize = new Size(48, 48);
                break;
            case View.Details:
                imglsMain.ImageSize = new Size(16, 16);
                break;
        }

        // EnumerateFiles is lazy, so the directory is read, and any error from it is thrown, only
        // when the ordering loop below runs.
        var di = new DirectoryInfo(m_bofdfd.InitialDirectory);
        IEnumerable<FileInfo> fileInfos = [];
        foreach (var filter in filters)
        {
            fileInfos = fileInfos.Concat(di.EnumerateFiles(filter, SearchOption.TopDirectoryOnly));
        }

        lvMain.BeginUpdate();

        lvMain.Items.Clear();

        foreach (var fileInfo in fileInfos.OrderBy(fi => fi.Name))
        {
            // Subitems must be added in column order (date, type, size) to land under the right
            // headers.
            var lvi = lvMain.Items.Add(fileInfo.Name);
            lvi.SubItems.Add(DataConversion.DateTimeToText(fileInfo.LastWriteTime));
            lvi.SubItems.Add(GetFileType(fileInfo));
            lvi.SubItems.Add(DataConversion.Int64ToTextDataSize(fileInfo.Length, false));
            // Get icon for file type
            lvi.ImageKey = GetFileIconName(fileInfo);

            // GetSelectedFiles reads the name back from this FileInfo.
            lvi.Tag = fileInfo;
            // Name is the key that Items.Find in txFilename_TextChanged matches against.
            lvi.Name = fileInfo.Name;
        }

        lvMain.EndUpdate();

        // Items.Clear left nothing selected, so this empties the text box unless a typed name is
        // driving the selection.
        ShowFilesInTextBox();
    }

    private void ShowFilesInTextBox()
    {
        // Skipped while the selection comes from typed text, so the user's text is not overwritten
        // mid-edit.
        if (m_bUpdatingFileSelection)
        {
            return;
        }

        var selectedFiles = GetSelectedFiles();

        // Setting the text fires txFilename_TextChanged, and this flag stops it from rebuilding
        // the selection being shown.
        m_bUpdatingFileNames = true;

        // Two selected files give "a.txt"; "b.txt", which txFilename_TextChanged splits back
        // apart.
        txFilename.Text = selectedFiles.Count() switch
        {
            0 => string.Empty,
            1 => selectedFiles.ElementAt(0),
            _ => String.Join("; ", selectedFiles.Select(str => "\"" + str + "\""))
        };

        m_bUpdatingFileNames = false;
    }

    #region Helpers

#pragma warning disable CA1416
    /// <summary>
    /// CA1416 is the platform-compatibility warning; the registry and icon APIs used here are
    /// Windows-only.
    /// </summary>
    static private string GetFileType(FileInfo fi)
    {
        var extensionKey = Registry.ClassesRoot.OpenSubKey(fi.Extension);
        // The extension's default value names a class key whose default value is the display type;
        // without either the type shown is e.g. ".xyz file".
        if (extensionKey?.GetValue(null) is string registeredExtensionKeyName)
        {
            var typeKey = Registry.ClassesRoot.OpenSubKey(registeredExtensionKeyName);
            var typeName = typeKey?.GetValue(null);

            return typeName is not null ? typeName.ToString() : fi.Extension + " file";
        }

        return fi.Extension + " file";
    }
#pragma warning restore CA1416

    /// <summary>
    /// Keys refer to images in imglsMain, which ShowFiles clears before each build. Each
    /// extension's icon is therefore extracted once per build.
    /// </summary>
    private string GetFileIconName(FileInfo fi)
    {
        // An .ico file's icon is the file itself, so each one gets its own image keyed by file
        // name; other files share one image per extension.
        if (fi.Extension.Equals(".ico", StringComparison.CurrentCultureIgnoreCase))
        {
#pragma warning disable CA1416
            var icon = Icon.ExtractAssociatedIcon(fi.FullName);
            imglsMain.Images.Add(fi.Name, icon);

            return fi.Name;
        }
        else
        {
            if (!imglsMain.Images.ContainsKey(fi.Extension))
            {
                var icon = Icon.ExtractAssociatedIcon(fi.FullName);
                imglsMain.Images.Add(fi.Extension, icon);
            }

            return fi.Extension;
        }
#pragma warning restore CA1416
    }

    /// <summary>
    /// Returns null when nothing is selected; ShowFiles then falls back to "*.*".
    /// </summary>
    private FileDialogFilterItem GetSelectedFilter()
    {
        if (cbFilter.SelectedIndex == -1)
        {
            return null;
        }

        // Combo box positions match Filters because ShowFilters adds the items in the same order.
        return m_bofdfd.Filters.ElementAt(cbFilter.SelectedIndex);
    }

    /// <summary>
    /// Evaluated lazily, so the result reflects the selection when it is enumerated, not when it
    /// was requested.
    /// </summary>
    private IEnumerable<string> GetSelectedFiles()
    {
        // Every item gets a FileInfo Tag in ShowFiles, so the cast has an object to read here.
        var selectedFiles = lvMain.SelectedItems
            .Cast<ListViewItem>()
            .Select(lvi => (lvi.Tag as FileInfo).Name);

        return selectedFiles;
    }

    #endregion

    /// <summary>
    /// Only the list is checked. Typed text counts only through the selection that
    /// txFilename_TextChanged made from it.
    /// </summary>
    private bool ValidateData()
    {
        if (!lvMain.ValidateListView("Files", true, false))
        {
            return false;
        }

        return true;
    }

    private void tsdbuChangeView_DropDownOpening(object sender, EventArgs e)
    {
        // Check marks are synced on opening because the view can change without going through
        // these items.
        tsmiChangeViewLargeIcons.Checked = lvMain.View == View.LargeIcon;
        tsmiChangeViewSmallIcons.Checked = lvMain.View == View.SmallIcon;
        tsmiChangeViewList.Checked = lvMain.View == View.List;
        tsmiChangeViewTiles.Checked = lvMain.View == View.Tile;
        tsmiChangeViewDetails.Checked = lvMain.View == View.Details;
    }

    private void tsmiChangeViewLargeIcons_Click(object sender, EventArgs e)
    {
        lvMain.View = View.LargeIcon;
        // The view is set before ShowFiles because ShowFiles picks the icon size from the current
        // view. The same order holds in each view handler below.
        ShowFiles();
    }

    private void tsmiChangeViewSmallIcons_Click(object sender, EventArgs e)
    {
        lvMain.View = View.SmallIcon;
        ShowFiles();
    }

    private void tsmiChangeViewList_Click(object sender, EventArgs e)
    {
        lvMain.View = View.List;
        ShowFiles();
    }

    private void tsmiChangeViewTiles_Click(object sender, EventArgs e)
    {
        lvMain.View = View.Tile;
        ShowFiles();
    }

    private void tsmiChangeViewDetails_Click(object sender, EventArgs e)
    {
        lvMain.View = View.Details;
        ShowFiles();
    }

    private void tsbuRefresh_Click(object sender, EventArgs e)
    {
        // Rereads the directory. The rebuilt list has no selection, so the file name text is
        // cleared as well.
        ShowFiles();
    }

    private void lvMain_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Each selection change rewrites the text box unless typed text caused it.
        ShowFilesInTextBox();
    }

    /// <summary>
    /// Double-click goes through the OK button so the same validation applies.
    /// </summary>
    private void lvMain_DoubleClick(object sender, EventArgs e)
    {
        buOK.PerformClick();
    }

    private void txFilename_TextChanged(object sender, EventArgs e)
    {
        if (m_bUpdatingFileNames)
        {
            return;
        }

        // Accepts both a single name and the quoted list ShowFilesInTextBox writes, e.g. "a.txt";
        // "b.txt" becomes a.txt and b.txt.
        var filenames = txFilename.Text
            .Split(';')
            .Select(str => str.Trim().Trim('"'));

        // Changing Selected fires lvMain_SelectedIndexChanged, and this flag stops it from
        // rewriting the text the user is typing.
        m_bUpdatingFileSelection = true;

        // The selection is rebuilt from scratch; names with no matching item are ignored.
        lvMain.SelectedItems.Clear();
        foreach (var filename in filenames)
        {
            // Find with false searches only the top-level items by their Name key, which ShowFiles
            // sets to the file name.
            var foundItems = lvMain.Items.Find(filename, false);
            if (foundItems.Length > 0)
            {
                // When MultiSelect is off, selecting a later match replaces the earlier one, so
                // the last matching name wins.
                foundItems[0].Selected = true;
            }
        }

        m_bUpdatingFileSelection = false;
    }

    private void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (m_bUpdatingFileSelection)
        {
            return;
        }
        // Rebuilding the list clears the current selection and, through ShowFilesInTextBox, the
        // file name text.
        ShowFiles();
    }

    /// <summary>
    /// OK has no DialogResult of its own, so the dialog stays open until ValidateData passes.
    /// </summary>
    private void buOK_Click(object sender, EventArgs e)
    {
        if (!ValidateData())
        {
            return;
        }

        // Setting DialogResult on a modal form closes it. Because buOK is the AcceptButton, Enter
        // runs the same validation first.
        DialogResult = DialogResult.OK;
    }

    #region Designer generated code

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button buOK;
    /// <summary>
    /// The designer gives this button DialogResult.Cancel and makes it the CancelButton, so both it
    /// and Esc close the dialog without validation.
    /// </summary>
    private System.Windows.Forms.Button buCancel;
    private System.Windows.Forms.ListView lvMain;
    private System.Windows.Forms.StatusStrip ssMain;
    private System.Windows.Forms.ToolStrip tsMain;
    private System.Windows.Forms.ToolStripMenuItem tsmiChangeViewLargeIcons;
    private System.Windows.Forms.ToolStripMenuItem tsmiChangeViewSmallIcons;
    private System.Windows.Forms.ToolStripMenuItem tsmiChangeViewList;
    private System.Windows.Forms.ToolStripMenuItem tsmiChangeViewTiles;
    private System.Windows.Forms.ToolStripMenuItem tsmiChangeViewDetails;
    private System.Windows.Forms.ToolStripDropDownButton tsdbuChangeView;
    private System.Windows.Forms.ToolStripStatusLabel tslaMain;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txFilename;
    private System.Windows.Forms.ToolStripButton tsbuRefresh;
    private System.Windows.Forms.ComboBox cbFilter;
    private System.Windows.Forms.ColumnHeader chName;
    private System.Windows.Forms.ColumnHeader chDate;
    private System.Windows.Forms.ColumnHeader chType;
    private System.Windows.Forms.ColumnHeader chSize;
    /// <summary>
    /// Serves as both LargeImageList and SmallImageList of lvMain, which is why ShowFiles resizes
    /// it for each view.
    /// </summary>
    private System.Windows.Forms.ImageList imglsMain;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components owns imglsMain, so the image list and its icons are disposed here with the
        // form.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        buOK = new Button();
        buCancel = new Button();
        lvMain = new ListView();
        chName = new ColumnHeader();
        chDate = new ColumnHeader();
        chType = new ColumnHeader();
        chSize = new ColumnHeader();
        imglsMain = new ImageList(components);
        ssMain = new StatusStrip();
        tslaMain = new ToolStripStatusLabel();
        tsMain = new ToolStrip();
        tsdbuChangeView = new ToolStripDropDownButton();
        tsmiChangeViewLargeIcons = new ToolStripMenuItem();
        tsmiChangeViewSmallIcons = new ToolStripMenuItem();
        tsmiChangeViewList = new ToolStripMenuItem();
        tsmiChangeViewTiles = new ToolStripMenuItem();
        tsmiChangeViewDetails = new ToolStripMenuItem();
        tsbuRefresh = new ToolStripButton();
        label1 = new Label();
        txFilename = new TextBox();
        cbFilter = new ComboBox();
        ssMain.SuspendLayout();
        tsMain.SuspendLayout();
        SuspendLayout();
        // 
        // buOK
        // 
        buOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buOK.Location = new Point(588, 521);
        buOK.Margin = new Padding(4, 3, 4, 3);
        buOK.Name = "buOK";
        buOK.Size = new Size(88, 27);
        buOK.TabIndex = 6;
        buOK.Text = "OK";
        buOK.UseVisualStyleBackColor = true;
        buOK.Click += buOK_Click;
        // 
        // buCancel
        // 
        buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        buCancel.DialogResult = DialogResult.Cancel;
        buCancel.Location = new Point(682, 521);
        buCancel.Margin = new Padding(4, 3, 4, 3);
        buCancel.Name = "buCancel";
        buCancel.Size = new Size(88, 27);
        buCancel.TabIndex = 7;
        buCancel.Text = "Cancel";
        buCancel.UseVisualStyleBackColor = true;
        // 
        // lvMain
        // 
        lvMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lvMain.Columns.AddRange(new ColumnHeader[] { chName, chDate, chType, chSize });
        lvMain.FullRowSelect = true;
        lvMain.HeaderStyle = ColumnHeaderStyle.Nonclickable;
        lvMain.LargeImageList = imglsMain;
        lvMain.Location = new Point(14, 58);
        lvMain.Margin = new Padding(4, 3, 4, 3);
        lvMain.Name = "lvMain";
        lvMain.Size = new Size(755, 426);
        lvMain.SmallImageList = imglsMain;
        lvMain.TabIndex = 2;
        lvMain.TileSize = new Size(250, 64);
        lvMain.UseCompatibleStateImageBehavior = false;
        lvMain.View = View.Details;
        lvMain.SelectedIndexChanged += lvMain_SelectedIndexChanged;
        lvMain.DoubleClick += lvMain_DoubleClick;
        // 
        // chName
        // 
        chName.Text = "Name";
        chName.Width = 300;
        // 
        // chDate
        // 
        chDate.Text = "Date";
        chDate.TextAlign = HorizontalAlignment.Right;
        chDate.Width = 120;
        // 
        // chType
        // 
        chType.Text = "Type";
        chType.Width = 120;
        // 
        // chSize
        // 
        chSize.Text = "Size";
        chSize.TextAlign = HorizontalAlignment.Right;
        chSize.Width = 90;
        // 
        // imglsMain
        // 
        imglsMain.ColorDepth = ColorDepth.Depth32Bit;
        imglsMain.ImageSize = new Size(32, 32);
        imglsMain.TransparentColor = Color.Transparent;
        // 
        // ssMain
        // 
        ssMain.Dock = DockStyle.Top;
        ssMain.Items.AddRange(new ToolStripItem[] { tslaMain });
        ssMain.Location = new Point(0, 0);
        ssMain.Name = "ssMain";
        ssMain.Padding = new Padding(1, 0, 16, 0);
        ssMain.Size = new Size(784, 22);
        ssMain.SizingGrip = false;
        ssMain.TabIndex = 0;
        // 
        // tslaMain
        // 
        tslaMain.Name = "tslaMain";
        tslaMain.Size = new Size(60, 17);
        tslaMain.Text = "(tslaMain)";
        // 
        // tsMain
        // 
        tsMain.GripStyle = ToolStripGripStyle.Hidden;
        tsMain.Items.AddRange(new ToolStripItem[] { tsdbuChangeView, tsbuRefresh });
        tsMain.Location = new Point(0, 22);
        tsMain.Name = "tsMain";
        tsMain.Size = new Size(784, 25);
        tsMain.TabIndex = 1;
        // 
        // tsdbuChangeView
        // 
        tsdbuChangeView.DisplayStyle = ToolStripItemDisplayStyle.Text;
        tsdbuChangeView.DropDownItems.AddRange(new ToolStripItem[] { tsmiChangeViewLargeIcons, tsmiChangeViewSmallIcons, tsmiChangeViewList, tsmiChangeViewTiles, tsmiChangeViewDetails });
        tsdbuChangeView.ImageTransparentColor = Color.Magenta;
        tsdbuChangeView.Name = "tsdbuChangeView";
        tsdbuChangeView.Size = new Size(45, 22);
        tsdbuChangeView.Text = "View";
        tsdbuChangeView.ToolTipText = "Change the file view";
        tsdbuChangeView.DropDownOpening += tsdbuChangeView_DropDownOpening;
        // 
        // tsmiChangeViewLargeIcons
        // 
        tsmiChangeViewLargeIcons.Name = "tsmiChangeViewLargeIcons";
        tsmiChangeViewLargeIcons.Size = new Size(134, 22);
        tsmiChangeViewLargeIcons.Text = "Large Icons";
        tsmiChangeViewLargeIcons.Click += tsmiChangeViewLargeIcons_Click;
        // 
        // tsmiChangeViewSmallIcons
        // 
        tsmiChangeViewSmallIcons.Name = "tsmiChangeViewSmallIcons";
        tsmiChangeViewSmallIcons.Size = new Size(134, 22);
        tsmiChangeViewSmallIcons.Text = "Small Icons";
        tsmiChangeViewSmallIcons.Click += tsmiChangeViewSmallIcons_Click;
        // 
        // tsmiChangeViewList
        // 
        tsmiChangeViewList.Name = "tsmiChangeViewList";
        tsmiChangeViewList.Size = new Size(134, 22);
        tsmiChangeViewList.Text = "List";
        tsmiChangeViewList.Click += tsmiChangeViewList_Click;
        // 
        // tsmiChangeViewTiles
        // 
        tsmiChangeViewTiles.Name = "tsmiChangeViewTiles";
        tsmiChangeViewTiles.Size = new Size(134, 22);
        tsmiChangeViewTiles.Text = "Tiles";
        tsmiChangeViewTiles.Click += tsmiChangeViewTiles_Click;
        // 
        // tsmiChangeViewDetails
        // 
        tsmiChangeViewDetails.Checked = true;
        tsmiChangeViewDetails.CheckState = CheckState.Checked;
        tsmiChangeViewDetails.Name = "tsmiChangeViewDetails";
        tsmiChangeViewDetails.Size = new Size(134, 22);
        tsmiChangeViewDetails.Text = "Details";
        tsmiChangeViewDetails.Click += tsmiChangeViewDetails_Click;
        // 
        // tsbuRefresh
        // 
        tsbuRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
        tsbuRefresh.Image = Properties.Resources.Refresh;
        tsbuRefresh.ImageTransparentColor = Color.Magenta;
        tsbuRefresh.Name = "tsbuRefresh";
        tsbuRefresh.Size = new Size(23, 22);
        tsbuRefresh.ToolTipText = "Refresh the file list";
        tsbuRefresh.Click += tsbuRefresh_Click;
        // 
        // label1
        // 
        label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        label1.AutoSize = true;
        label1.Location = new Point(14, 494);
        label1.Margin = new Padding(4, 0, 4, 0);
        label1.Name = "label1";
        label1.Size = new Size(61, 15);
        label1.TabIndex = 3;
        label1.Text = "&File name:";
        // 
        // txFilename
        // 
        txFilename.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        txFilename.Location = new Point(85, 491);
        txFilename.Margin = new Padding(4, 3, 4, 3);
        txFilename.Name = "txFilename";
        txFilename.Size = new Size(495, 23);
        txFilename.TabIndex = 4;
        txFilename.TextChanged += txFilename_TextChanged;
        // 
        // cbFilter
        // 
        cbFilter.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        cbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
        cbFilter.FormattingEnabled = true;
        cbFilter.Location = new Point(588, 491);
        cbFilter.Margin = new Padding(4, 3, 4, 3);
        cbFilter.Name = "cbFilter";
        cbFilter.Size = new Size(181, 23);
        cbFilter.TabIndex = 5;
        cbFilter.SelectedIndexChanged += cbFilter_SelectedIndexChanged;
        // 
        // DlgBetterOpenFileDialogFixedDirectory
        // 
        AcceptButton = buOK;
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = buCancel;
        ClientSize = new Size(784, 561);
        Controls.Add(cbFilter);
        Controls.Add(txFilename);
        Controls.Add(label1);
        Controls.Add(tsMain);
        Controls.Add(ssMain);
        Controls.Add(lvMain);
        Controls.Add(buOK);
        Controls.Add(buCancel);
        Margin = new Padding(4, 3, 4, 3);
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "DlgBetterOpenFileDialogFixedDirectory";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "(BetterOpenFileDialogFixedDirectory)";
        ssMain.ResumeLayout(false);
        ssMain.PerformLayout();
        tsMain.ResumeLayout(false);
        tsMain.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion
}
