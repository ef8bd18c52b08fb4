/*
 * Combines a text box and a toolbar browse button into one control that holds a directory path.
 * The path lives in a private field: ShowData pushes it into the text box, and the text box's
 * change handler writes the user's edits back into the field. A flag stops these two directions
 * from feeding each other. The browse button opens a folder dialog, seeded with the current path
 * when a DirectoryInfo can be formed from it, and stores the chosen path through DirectoryName.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Eldevia.Basics.WinForms.Controls
{
    [Description("A text box with a directory browse button.")]
    [Designer(typeof(DirectoryNameTextBoxDesigner))]
    [DefaultEvent(nameof(DirectoryNameTextChanged))]
    [DefaultProperty(nameof(DirectoryName))]
    [ToolboxItem(true)]
    public class DirectoryNameTextBox : UserControl
    {
        private const string km_strDefaultDirectoryName = "";
        private const bool km_bDefaultTextReadOnly = true;
        private const bool km_bDefaultShowPath = true;
        private const string km_strDefaultDialogDescription = "Browse for Directory";
        /// <summary>
        /// Holds the full path as last set or typed. It is never null, because the property setter
        /// stores null as empty.
        /// </summary>
        private string m_strDirectoryName;
        private bool m_bShowPath;
        /// <summary>
        /// Set only while ShowData writes the text box, so the resulting TextChanged does not
        /// overwrite the stored path with what may be only its last segment.
        /// </summary>
        private bool m_bOmitTextChangeSave;
        private IContainer components;
        private TextBox txMain;
        private Panel paDpiFix;
        private ToolStrip tsMain;
        private ToolStripButton tsbuBrowse;



        /// <summary>
        /// Created once per control and reused by every browse; DialogDescription reads and writes
        /// its Description.
        /// </summary>
        [Browsable(false)]
        public FolderBrowserDialog Dialog { get; } = new FolderBrowserDialog();



        public DirectoryNameTextBox()
        {
            // Must run first, because every property set below reads or writes the child controls.
            // ShowPath is set after TextReadOnly, so its ShowData call formats the text with the
            // final read-only state.
            InitializeComponent();
            DirectoryName = km_strDefaultDirectoryName;
            TextReadOnly = km_bDefaultTextReadOnly;
            ShowPath = km_bDefaultShowPath;
            DialogDescription = km_strDefaultDialogDescription;
        }



        [Description("Indicates that the directory name text has changed.")]
        [Browsable(true)]
        public event EventHandler DirectoryNameTextChanged;
        [Description("Indicates that directory browsing has been launched.")]
        [Browsable(true)]
        public event EventHandler BrowsePerformed;



        [Description("Gets or sets the directory name in the text box.")]
        [Browsable(true)]
        [DefaultValue(km_strDefaultDirectoryName)]
        public string DirectoryName
        {
            get
            {
                return m_strDirectoryName;
            }
            set
            {
                m_strDirectoryName = value ?? string.Empty;
                ShowData();
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DirectoryInfo Directory
        {
            get
            {
                DirectoryInfo ret = null;
                // An empty name makes the DirectoryInfo constructor throw, so the getter returns
                // null instead of raising an exception; the directory need not exist.
                try
                {
                    ret = new DirectoryInfo(DirectoryName);
                }
                catch
                {
                }
                return ret;
            }
            set
            {
                DirectoryName = (value == null ? null : value.FullName);
            }
        }
        [Description("Gets or sets whether the text box is read-only.")]
        [Browsable(true)]
        [DefaultValue(km_bDefaultTextReadOnly)]
        public bool TextReadOnly
        {
            get
            {
                return txMain.ReadOnly;
            }
            set
            {
                // The displayed text is not reformatted here; it follows the new setting on the
                // next DirectoryName or ShowPath assignment.
                txMain.ReadOnly = value;
            }
        }
        [Description("Gets or sets whether the full path of the directory should be shown in the text box.")]
        [Browsable(true)]
        [DefaultValue(km_bDefaultShowPath)]
        public bool ShowPath
        {
            get
            {
                return m_bShowPath;
            }
            set
            {
                m_bShowPath = value;
                ShowData();
            }
        }
        [Description("Gets or sets the description text to use in the associated directory dialog.")]
        [Browsable(true)]
        [DefaultValue(km_strDefaultDialogDescription)]
        public string DialogDescription
        {
            get
            {
                return Dialog.Description;
            }
            set
            {
                Dialog.Description = value ?? string.Empty;
            }
        }



        private void ShowData()
        {
            m_bOmitTextChangeSave = true;
            // The name-only form is used only when the box is read-only and ShowPath is off. For
            // C:\Data\Reports that shows Reports, while the stored path stays whole.
            if (!TextReadOnly || ShowPath)
            {
                txMain.Text = DirectoryName;
            }
            else
            {
                txMain.Text = Path.GetFileName(DirectoryName);
            }
            m_bOmitTextChangeSave = false;
        }

        private void txMain_TextChanged(object sender, EventArgs e)
        {
            if (!m_bOmitTextChangeSave)
            {
                string text = txMain.Text;
                try
                {
                    // A bare name typed by the user is read as a sibling of the current directory:
                    // with DirectoryName C:\Data\Old, typing New stores C:\Data\New. A root or
                    // text with a directory part is stored as typed. With no stored path, the
                    // typed text is also kept as is.
                    if (Path.GetDirectoryName(text) == string.Empty)
                    {
                        text = Path.Combine(Path.GetDirectoryName(DirectoryName) ?? string.Empty, text);
                    }
                }
                catch
                {
                }
                // The field is set directly, so the box keeps the text as typed and the caret stays
                // in place.
                m_strDirectoryName = text;
            }
            // Raised outside the flag check, so it also fires when ShowData rewrites the text
            // after a programmatic change.
            DirectoryNameTextChanged?.Invoke(this, EventArgs.Empty);
        }

        private void tsbuBrowse_Click(object sender, EventArgs e)
        {
            // Raised before the dialog opens, whatever the user then chooses.
            BrowsePerformed?.Invoke(this, EventArgs.Empty);

            txMain.Focus();
            DirectoryInfo directory = Directory;
            if (directory != null)
            {
                Dialog.SelectedPath = directory.FullName;
            }
            // Cancelling leaves both the stored path and the text untouched.
            if (Dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            DirectoryName = Dialog.SelectedPath;
            ShowData();
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The toolbar is docked right inside a panel that fills the control. The text box is
        /// anchored left and right, so it stretches when the control is widened.
        /// </summary>
        private void InitializeComponent()
        {
            txMain = new TextBox();
            paDpiFix = new Panel();
            tsMain = new ToolStrip();
            tsbuBrowse = new ToolStripButton();
            paDpiFix.SuspendLayout();
            tsMain.SuspendLayout();
            SuspendLayout();
            txMain.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txMain.Location = new Point(0, 0);
            txMain.Margin = new Padding(4, 3, 4, 3);
            txMain.Name = "txMain";
            txMain.Size = new Size(222, 23);
            txMain.TabIndex = 0;
            txMain.TextChanged += new EventHandler(txMain_TextChanged);
            paDpiFix.Controls.Add(tsMain);
            paDpiFix.Controls.Add(txMain);
            paDpiFix.Dock = DockStyle.Fill;
            paDpiFix.Location = new Point(0, 0);
            paDpiFix.Name = "paDpiFix";
            paDpiFix.Size = new Size(250, 23);
            paDpiFix.TabIndex = 0;
            tsMain.Dock = DockStyle.Right;
            tsMain.GripStyle = ToolStripGripStyle.Hidden;
            tsMain.Items.AddRange(new ToolStripItem[1] { tsbuBrowse });
            tsMain.Location = new Point(218, 0);
            tsMain.Name = "tsMain";
            tsMain.RenderMode = ToolStripRenderMode.System;
            tsMain.Size = new Size(32, 23);
            tsMain.TabIndex = 1;
            tsbuBrowse.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbuBrowse.Image = Properties.Resources.Pick;
            tsbuBrowse.ImageTransparentColor = Color.Magenta;
            tsbuBrowse.Name = "tsbuBrowse";
            tsbuBrowse.Size = new Size(23, 20);
            tsbuBrowse.ToolTipText = "Browse for a directory";
            tsbuBrowse.Click += new EventHandler(tsbuBrowse_Click);
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(paDpiFix);
            Margin = new Padding(4, 3, 4, 3);
            Name = "DirectoryNameTextBox";
            Size = new Size(250, 23);
            paDpiFix.ResumeLayout(performLayout: false);
            paDpiFix.PerformLayout();
            tsMain.ResumeLayout(performLayout: false);
            tsMain.PerformLayout();
            ResumeLayout(performLayout: false);
        }
    }
}
