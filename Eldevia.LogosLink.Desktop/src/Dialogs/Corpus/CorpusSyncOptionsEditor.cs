/*
 * A WinForms user control edits a CorpusSyncOptions value: a base directory chosen from the
 * corpus's subdirectories, recursion, adding new documents through a nested
 * NewDocumentsOptionsEditor, adding empty folders, and deleting documents that no longer exist.
 * The constructor builds the controls, and SetUp then stores the corpus and the options, fills the
 * directory combo box, prepares the nested editor and copies the stored values into the controls.
 * Data_CorpusSyncOptions reads the controls back into a new options object. ShowDirectories and
 * ShowDeleteOptions hide whole panels, and the Resize handler stretches the panels to the
 * control's width.
 */
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    public class CorpusSyncOptionsEditor : System.Windows.Forms.UserControl
    {
        public CorpusSyncOptionsEditor()
        {
            this.InitializeComponent();
            // Set after InitializeComponent because the setters touch the panels. DefaultValue
            // only affects the designer, and the backing fields would otherwise start false.
            this.ShowDirectories = true;
            this.ShowDeleteOptions = true;
        }

        /// <summary>
        /// Turns a stored BaseDirectory string into the entry object that the combo box holds, so
        /// ShowData can select it by key.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<string, CorpusSubDirectory> m_dicCorpusSubDirectories =
            [];

        internal void SetUp(LoadedCorpus lcor, CorpusSyncOptions csop)
        {
            this.m_lcor = lcor;
            this.m_csop = csop;
            // The base entry is stored under the empty-string key with a null path, because
            // ShowData looks up a null BaseDirectory as the empty string. Add throws on a
            // duplicate key, so SetUp can run only once per instance.
            this.m_dicCorpusSubDirectories.Add(string.Empty, new CorpusSubDirectory(null!));
            LoadedCorpus? lcorLocal = this.m_lcor;
            // Without a corpus, only the base entry is offered.
            if (lcorLocal is null) { }
            else
            {
                // Paths are sorted with the default string comparer before they are added. If the
                // enumeration returned the same path twice, Add would throw here.
                lcorLocal.Corpus.EnumerateSubDirectories()
                    .OrderBy(str => str)
                    .Select(str => new CorpusSubDirectory(str))
                    .ForEach(
                        csd => this.m_dicCorpusSubDirectories.Add(csd.RelativePath, csd));
            }

            // The combo box shows each entry's Display text, so the base entry appears as
            // "(base)".
            this.ecbBaseDirectory.SetUp(this.m_dicCorpusSubDirectories.Values, csd => csd.Display);
            // A null NewDocumentsOptions is replaced by a fresh default instance for the nested
            // editor. The replacement is not written back into csop.
            this.ndopedMain.SetUp(this.m_lcor, csop.NewDocumentsOptions ?? new NewDocumentsOptions());
            this.AdjustLayout();
            // The combo box must be filled before ShowData selects an entry in it.
            this.ShowData();
            // Run explicitly because CheckedChanged does not fire when ShowData leaves the check
            // state unchanged, such as false staying false.
            this.RefreshPanelAdd();
        }

        private bool m_bShowDirectories;
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowDirectories
        {
            get => this.m_bShowDirectories;
            // This can run before SetUp, because AdjustLayout only reads panel positions and not
            // the loaded data.
            set
            {
                this.m_bShowDirectories = value;
                this.paDirectories.Visible = this.m_bShowDirectories;
                this.AdjustLayout();
            }
        }

        private bool m_bShowDeleteOptions;
        [System.ComponentModel.DefaultValue(true)]
        public bool ShowDeleteOptions
        {
            get => this.m_bShowDeleteOptions;
            set
            {
                // AdjustLayout moves only paOtherThanDirectories. paDelete is the last item in
                // that panel, so hiding it leaves its 25 pixels empty at the bottom instead of
                // pulling anything up.
                this.m_bShowDeleteOptions = value;
                this.paDelete.Visible = this.m_bShowDeleteOptions;
                this.AdjustLayout();
            }
        }

        /// <summary>
        /// Maps the base entry back to a null BaseDirectory. For example, "(base)" gives null and
        /// "docs/a" gives "docs/a". This needs an entry to be selected, so SetUp must have run
        /// first.
        /// </summary>
        internal CorpusSyncOptions Data_CorpusSyncOptions => new CorpusSyncOptions()
        {
            BaseDirectory = ((CorpusSubDirectory)this.ecbBaseDirectory.SelectedEntity!).IsBase
                ? null
                : ((CorpusSubDirectory)this.ecbBaseDirectory.SelectedEntity!).RelativePath,
            RecurseDirectories = this.chkRecurseDirectories.Checked,
            AddNewDocuments = this.chkAddNewDocuments.Checked,
            NewDocumentsOptions = this.ndopedMain.Data_NewDocumentsOptions,
            AddEmptyFolders = this.chkAddEmptyFolders.Checked,
            DeleteNonExistentDocuments = this.chkDeleteNonExistentDocuments.Checked
        };

        private void AdjustLayout()
        {
            if (this.ShowDirectories)
            {
                // Stacks the options directly below the directory panel, at 82 with the designer
                // height, or at the top when that panel is hidden.
                this.paOtherThanDirectories.Top = this.paDirectories.Bottom;
            }
            else
            {
                this.paOtherThanDirectories.Top = 0;
            }
        }

        private void ShowData()
        {
            // A BaseDirectory that is not among the enumerated subdirectories throws
            // KeyNotFoundException. SetUp must run before this.
            this.ecbBaseDirectory.SelectedEntity = this.m_dicCorpusSubDirectories[this.m_csop!.BaseDirectory ?? string.Empty];
            this.chkRecurseDirectories.Checked = this.m_csop!.RecurseDirectories;
            // If this changes the check state, CheckedChanged fires and RefreshPanelAdd runs at
            // once.
            this.chkAddNewDocuments.Checked = this.m_csop!.AddNewDocuments;
            this.chkAddEmptyFolders.Checked = this.m_csop!.AddEmptyFolders;
            this.chkDeleteNonExistentDocuments.Checked = this.m_csop!.DeleteNonExistentDocuments;
        }

        private void RefreshPanelAdd()
        {
            // A disabled nested editor is still read by Data_CorpusSyncOptions, so its values are
            // saved even when adding new documents is off.
            this.ndopedMain.Enabled = this.chkAddNewDocuments.Checked;
        }

        private void CorpusSyncOptionsEditor_Resize(object sender, System.EventArgs e)
        {
            // Outer panels are sized first, because each child's width is taken from its parent's
            // client width minus its left offset. For example, 350 minus 18 gives 332 for
            // ndopedMain.
            this.paDirectories.Width = this.ClientSize.Width - this.paOtherThanDirectories.Left;
            // The combo box sits at left 0, so with the designer width it gets 350 minus 0, which
            // is 350.
            this.ecbBaseDirectory.Width = this.paDirectories.ClientSize.Width - this.ecbBaseDirectory.Left;
            // This copies the width instead of recomputing it, which works because both panels
            // start at left 0.
            this.paOtherThanDirectories.Width = this.paDirectories.Width;
            this.ndopedMain.Width = this.paOtherThanDirectories.ClientSize.Width - this.ndopedMain.Left;
            this.paDelete.Width = this.paOtherThanDirectories.ClientSize.Width - this.paDelete.Left;
        }

        private void chkAddNewDocuments_CheckedChanged(object sender, System.EventArgs e)
        {
            this.RefreshPanelAdd();
        }

        /// <summary>
        /// The standard designer pattern: child controls are disposed by base.Dispose, and only a
        /// created components container needs disposing here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. ndopedMain is indented to x 18 under the add-new-documents
        /// checkbox, and paOtherThanDirectories starts at y 82, directly below paDirectories.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.ecbBaseDirectory = new Eldevia.Basics.WinForms.Controls.EntityComboBox();
            this.chkRecurseDirectories = new System.Windows.Forms.CheckBox();
            this.chkAddNewDocuments = new System.Windows.Forms.CheckBox();
            this.chkAddEmptyFolders = new System.Windows.Forms.CheckBox();
            this.chkDeleteNonExistentDocuments = new System.Windows.Forms.CheckBox();
            this.paDelete = new System.Windows.Forms.Panel();
            this.paDirectories = new System.Windows.Forms.Panel();
            this.paOtherThanDirectories = new System.Windows.Forms.Panel();
            this.ndopedMain = new NewDocumentsOptionsEditor();
            this.paDelete.SuspendLayout();
            this.paDirectories.SuspendLayout();
            this.paOtherThanDirectories.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Directory:";
            // 
            // ecbBaseDirectory
            // 
            this.ecbBaseDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ecbBaseDirectory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ecbBaseDirectory.FormattingEnabled = true;
            this.ecbBaseDirectory.Location = new System.Drawing.Point(0, 18);
            this.ecbBaseDirectory.Name = "ecbBaseDirectory";
            this.ecbBaseDirectory.SelectedEntity = null;
            this.ecbBaseDirectory.Size = new System.Drawing.Size(350, 23);
            this.ecbBaseDirectory.TabIndex = 1;
            // 
            // chkRecurseDirectories
            // 
            this.chkRecurseDirectories.AutoSize = true;
            this.chkRecurseDirectories.Location = new System.Drawing.Point(0, 47);
            this.chkRecurseDirectories.Name = "chkRecurseDirectories";
            this.chkRecurseDirectories.Size = new System.Drawing.Size(67, 19);
            this.chkRecurseDirectories.TabIndex = 2;
            this.chkRecurseDirectories.Text = "&Recurse";
            this.chkRecurseDirectories.UseVisualStyleBackColor = true;
            // 
            // chkAddNewDocuments
            // 
            this.chkAddNewDocuments.AutoSize = true;
            this.chkAddNewDocuments.Location = new System.Drawing.Point(0, 0);
            this.chkAddNewDocuments.Name = "chkAddNewDocuments";
            this.chkAddNewDocuments.Size = new System.Drawing.Size(136, 19);
            this.chkAddNewDocuments.TabIndex = 0;
            this.chkAddNewDocuments.Text = "Add &new documents";
            this.chkAddNewDocuments.UseVisualStyleBackColor = true;
            this.chkAddNewDocuments.CheckedChanged += new System.EventHandler(this.chkAddNewDocuments_CheckedChanged);
            // 
            // chkAddEmptyFolders
            // 
            this.chkAddEmptyFolders.AutoSize = true;
            this.chkAddEmptyFolders.Location = new System.Drawing.Point(0, 205);
            this.chkAddEmptyFolders.Name = "chkAddEmptyFolders";
            this.chkAddEmptyFolders.Size = new System.Drawing.Size(124, 19);
            this.chkAddEmptyFolders.TabIndex = 2;
            this.chkAddEmptyFolders.Text = "Add &empty folders";
            this.chkAddEmptyFolders.UseVisualStyleBackColor = true;
            // 
            // chkDeleteNonExistentDocuments
            // 
            this.chkDeleteNonExistentDocuments.AutoSize = true;
            this.chkDeleteNonExistentDocuments.Location = new System.Drawing.Point(0, 6);
            this.chkDeleteNonExistentDocuments.Name = "chkDeleteNonExistentDocuments";
            this.chkDeleteNonExistentDocuments.Size = new System.Drawing.Size(186, 19);
            this.chkDeleteNonExistentDocuments.TabIndex = 0;
            this.chkDeleteNonExistentDocuments.Text = "D&elete nonexistent documents";
            this.chkDeleteNonExistentDocuments.UseVisualStyleBackColor = true;
            // 
            // paDelete
            // 
            this.paDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paDelete.Controls.Add(this.chkDeleteNonExistentDocuments);
            this.paDelete.Location = new System.Drawing.Point(0, 224);
            this.paDelete.Name = "paDelete";
            this.paDelete.Size = new System.Drawing.Size(350, 25);
            this.paDelete.TabIndex = 3;
            // 
            // paDirectories
            // 
            this.paDirectories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paDirectories.Controls.Add(this.label1);
            this.paDirectories.Controls.Add(this.ecbBaseDirectory);
            this.paDirectories.Controls.Add(this.chkRecurseDirectories);
            this.paDirectories.Location = new System.Drawing.Point(0, 0);
            this.paDirectories.Name = "paDirectories";
            this.paDirectories.Size = new System.Drawing.Size(350, 82);
            this.paDirectories.TabIndex = 0;
            // 
            // paOtherThanDirectories
            // 
            this.paOtherThanDirectories.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.paOtherThanDirectories.Controls.Add(this.ndopedMain);
            this.paOtherThanDirectories.Controls.Add(this.chkAddNewDocuments);
            this.paOtherThanDirectories.Controls.Add(this.chkAddEmptyFolders);
            this.paOtherThanDirectories.Controls.Add(this.paDelete);
            this.paOtherThanDirectories.Location = new System.Drawing.Point(0, 82);
            this.paOtherThanDirectories.Name = "paOtherThanDirectories";
            this.paOtherThanDirectories.Size = new System.Drawing.Size(350, 249);
            this.paOtherThanDirectories.TabIndex = 1;
            // 
            // ndopedMain
            // 
            this.ndopedMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ndopedMain.Location = new System.Drawing.Point(18, 25);
            this.ndopedMain.Name = "ndopedMain";
            this.ndopedMain.Size = new System.Drawing.Size(329, 174);
            this.ndopedMain.TabIndex = 1;
            // 
            // CorpusSyncOptionsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.paOtherThanDirectories);
            this.Controls.Add(this.paDirectories);
            this.Name = "CorpusSyncOptionsEditor";
            this.Size = new System.Drawing.Size(350, 331);
            this.Resize += new System.EventHandler(this.CorpusSyncOptionsEditor_Resize);
            this.paDelete.ResumeLayout(false);
            this.paDelete.PerformLayout();
            this.paDirectories.ResumeLayout(false);
            this.paDirectories.PerformLayout();
            this.paOtherThanDirectories.ResumeLayout(false);
            this.paOtherThanDirectories.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The base entry is the only one built with a null RelativePath. Record equality compares
        /// RelativePath, so two entries with the same path are equal.
        /// </summary>
        private record CorpusSubDirectory
        {
            internal CorpusSubDirectory(string strRelativePath)
            {
                this.RelativePath = strRelativePath;
            }

            internal string RelativePath { get; }
            internal bool IsBase => this.RelativePath is null;
            /// <summary>
            /// The null-forgiving operator is safe here only because IsBase has already ruled out
            /// null.
            /// </summary>
            internal string Display => this.IsBase ? "(base)" : this.RelativePath!;
        }

        /// <summary>
        /// Both stay null until SetUp runs. ShowData and Data_CorpusSyncOptions depend on SetUp
        /// having set them.
        /// </summary>
        private LoadedCorpus? m_lcor;
        private CorpusSyncOptions? m_csop;

        /// <summary>
        /// This is never assigned in this class, so the check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        private System.Windows.Forms.Label label1;
        private Eldevia.Basics.WinForms.Controls.EntityComboBox ecbBaseDirectory;
        private System.Windows.Forms.CheckBox chkRecurseDirectories;
        private System.Windows.Forms.CheckBox chkAddNewDocuments;
        private System.Windows.Forms.CheckBox chkAddEmptyFolders;
        private System.Windows.Forms.CheckBox chkDeleteNonExistentDocuments;
        private System.Windows.Forms.Panel paDelete;
        private System.Windows.Forms.Panel paDirectories;
        private System.Windows.Forms.Panel paOtherThanDirectories;
        private NewDocumentsOptionsEditor ndopedMain;
    }
}
