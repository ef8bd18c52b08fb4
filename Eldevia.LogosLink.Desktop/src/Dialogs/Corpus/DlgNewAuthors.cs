/*
 * Collects the full names of new authors from a multiline box, plus a name-parsing mode, on top of
 * the shared new-element dialog. The caller calls SetUp with the loaded corpus before showing it,
 * and reads Data_Names and Data_ParseMode once validation has passed. Validation runs the base
 * checks first, then the name lines, then the parse mode, and stops at the first failure.
 */
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;

namespace Eldevia.LogosLink.Desktop.Dialogs.Corpus
{
    /// <summary>
    /// Gets the full names of new authors, one per line, and how they are split into given and
    /// family names.
    /// </summary>
    internal class DlgNewAuthors : DlgNewCorpusElement
    {
        private Label label1;
        private TextBox txNames;
        private Label label2;
        private EnumComboBox ecbParseMode;

        public DlgNewAuthors()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because this hides the base SetUp with new rather than overriding it, a call made
        /// through a DlgNewCorpusElement reference skips filling the parse-mode list.
        /// </summary>
        internal new void SetUp(LoadedCorpus lcor)
        {
            base.SetUp(lcor);
            ecbParseMode.SetUp<FullNameParseMode>(BetterEnums.FullNameParseModeEnum);
            // The list is filled before the default is selected, so the selection refers to an
            // item already present.
            ecbParseMode.SelectedEnumItem = FullNameParseMode.Default;
        }

        /// <summary>
        /// Lines are trimmed, blank ones dropped and exact duplicates merged.
        /// </summary>
        internal IEnumerable<string> Data_Names => txNames.Text.Trim().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries).Select(str => str.Trim()).Where(str => str.Length > 0).Distinct();

        internal FullNameParseMode Data_ParseMode => (FullNameParseMode)ecbParseMode.SelectedEnumItem;

        protected override bool ValidateData()
        {
            if (!base.ValidateData())
            {
                return false;
            }
            if (!txNames.ValidateTextBoxLines("Names", false, 1, 256, 1, int.MaxValue))
            {
                return false;
            }
            if (!ecbParseMode.ValidateEnumComboBox("Name Parsing", false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Puts the cursor in the names box as soon as the dialog appears, so typing can begin at
        /// once.
        /// </summary>
        private void DlgNewAuthors_Shown(object sender, EventArgs e)
        {
            txNames.Focus();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txNames = new TextBox();
            this.label2 = new Label();
            this.ecbParseMode = new EnumComboBox();
            this.SuspendLayout();
            // 
            // buCancel
            // 
            this.buCancel.Location = new Point(297, 258);
            // 
            // buCreateAndEdit
            // 
            this.buCreateAndEdit.Location = new Point(196, 258);
            // 
            // buCreate
            // 
            this.buCreate.Location = new Point(115, 258);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(142, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Full names, one per line:";
            // 
            // txNames
            // 
            this.txNames.AcceptsReturn = true;
            this.txNames.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txNames.Location = new Point(12, 27);
            this.txNames.Multiline = true;
            this.txNames.Name = "txNames";
            this.txNames.ScrollBars = ScrollBars.Vertical;
            this.txNames.Size = new Size(360, 180);
            this.txNames.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 219);
            this.label2.Name = "label2";
            this.label2.Size = new Size(81, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Name &parsing:";
            // 
            // ecbParseMode
            // 
            this.ecbParseMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ecbParseMode.Location = new Point(115, 216);
            this.ecbParseMode.Name = "ecbParseMode";
            this.ecbParseMode.Size = new Size(257, 23);
            this.ecbParseMode.TabIndex = 3;
            // 
            // DlgNewAuthors
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(384, 293);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txNames);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ecbParseMode);
            this.Name = "DlgNewAuthors";
            this.Text = "Add New Authors";
            this.Shown += new EventHandler(this.DlgNewAuthors_Shown);
            this.Controls.SetChildIndex(this.buCreateAndEdit, 0);
            this.Controls.SetChildIndex(this.buCreate, 0);
            this.Controls.SetChildIndex(this.buCancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txNames, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.ecbParseMode, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
