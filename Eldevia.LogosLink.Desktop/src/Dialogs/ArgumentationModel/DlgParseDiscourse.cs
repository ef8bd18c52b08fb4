/*
 * Collects the inputs for parsing the model's text into locutions: a range of that text, a line
 * format and two options. SetUp preselects the whole text and copies the default option values.
 * The Data_ properties read the chosen values back. OK closes the dialog only once ValidateData
 * passes, and Cancel closes it through its DialogResult.
 */
namespace Eldevia.LogosLink.Desktop.Dialogs.ArgumentationModel
{
    using Eldevia.Basics.WinForms;
    using Eldevia.LogosLink.ArgumentationEngine.DiscourseParsing;
    using Eldevia.LogosLink.Common;
    using Eldevia.LogosLink.Desktop.Controls;
    using System.Windows.Forms;

    /// <summary>
    /// Gets the range of the model's text to parse into locutions, the line format of the
    /// discourse, with the tokens {StartTime}, {EndTime}, {Speaker} and {Content}, and the parse
    /// options.
    /// </summary>
    internal class DlgParseDiscourse : Form
    {
        //---------------------------------------------------------------

        private Label label1;
        private TextRangeEditor tredRange;
        private Label label2;
        private TextBox txFormat;
        private Label label3;
        private CheckBox chkCreateTransitions;
        private CheckBox chkCreatePropositionsAndAssertings;
        private Button buOk;
        private Button buCancel;

        //---------------------------------------------------------------

        public DlgParseDiscourse()
        {
            InitializeComponent();
        }

        //---------------------------------------------------------------

        /// <summary>
        /// The whole text is preselected, and the options start from their defaults.
        /// </summary>
        internal void SetUp(LoadedArgumentationModel larm)
        {
            string strText = larm.ArgumentationModel.TextContent.Text;
            // For a text of 120 characters the range starts at 0 with length 120. An empty text
            // gives TextRange.Empty instead.
            tredRange.SetUp(strText, strText.Length > 0 ? TextRange.FromStartAndLength(0, strText.Length) : TextRange.Empty);
            // The checkboxes take their initial states from a new DiscourseParseOptions, so they
            // follow that class's defaults.
            var dpop = new DiscourseParseOptions();
            chkCreateTransitions.Checked = dpop.CreateTransitions;
            chkCreatePropositionsAndAssertings.Checked = dpop.CreatePropositionsAndAssertings;
        }

        //---------------------------------------------------------------

        internal TextRange Data_Range => tredRange.Range;

        /// <summary>
        /// Surrounding whitespace is trimmed, so a format of only spaces becomes empty.
        /// </summary>
        internal string Data_Format => txFormat.Text.Trim();

        /// <summary>
        /// Each read builds a new options object from the checkbox states at that moment.
        /// </summary>
        internal DiscourseParseOptions Data_Options => new()
        {
            CreateTransitions = chkCreateTransitions.Checked,
            CreatePropositionsAndAssertings = chkCreatePropositionsAndAssertings.Checked,
        };

        //---------------------------------------------------------------

        private bool ValidateData()
        {
            if (!tredRange.ValidateTextRangeEditor("Range", false))
            {
                return false;
            }
            // The format must have at least one character and has no practical upper limit.
            if (!txFormat.ValidateTextBox("Format", 1, int.MaxValue, true))
            {
                return false;
            }
            return true;
        }

        private void buOk_Click(object sender, System.EventArgs e)
        {
            if (!ValidateData())
            {
                return;
            }
            // Setting DialogResult closes the modal dialog with OK. When validation fails, the
            // early return leaves the dialog open.
            DialogResult = DialogResult.OK;
        }

        //---------------------------------------------------------------

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tredRange = new TextRangeEditor();
            this.label2 = new Label();
            this.txFormat = new TextBox();
            this.label3 = new Label();
            this.chkCreateTransitions = new CheckBox();
            this.chkCreatePropositionsAndAssertings = new CheckBox();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Range:";
            // 
            // tredRange
            // 
            this.tredRange.Location = new System.Drawing.Point(100, 12);
            this.tredRange.Name = "tredRange";
            this.tredRange.Size = new System.Drawing.Size(195, 23);
            this.tredRange.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "&Format:";
            // 
            // txFormat
            // 
            this.txFormat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txFormat.Location = new System.Drawing.Point(100, 41);
            this.txFormat.Name = "txFormat";
            this.txFormat.Size = new System.Drawing.Size(414, 23);
            this.txFormat.TabIndex = 3;
            this.txFormat.Text = "{Speaker}: {Content}";
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label3.Location = new System.Drawing.Point(97, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(417, 30);
            this.label3.TabIndex = 4;
            this.label3.Text = "Tokens: {StartTime}, {EndTime}, {Speaker}, {Content}; put a character between two tokens.";
            // 
            // chkCreateTransitions
            // 
            this.chkCreateTransitions.AutoSize = true;
            this.chkCreateTransitions.Location = new System.Drawing.Point(100, 100);
            this.chkCreateTransitions.Name = "chkCreateTransitions";
            this.chkCreateTransitions.Size = new System.Drawing.Size(122, 19);
            this.chkCreateTransitions.TabIndex = 5;
            this.chkCreateTransitions.Text = "Create &transitions";
            this.chkCreateTransitions.UseVisualStyleBackColor = true;
            // 
            // chkCreatePropositionsAndAssertings
            // 
            this.chkCreatePropositionsAndAssertings.AutoSize = true;
            this.chkCreatePropositionsAndAssertings.Location = new System.Drawing.Point(100, 125);
            this.chkCreatePropositionsAndAssertings.Name = "chkCreatePropositionsAndAssertings";
            this.chkCreatePropositionsAndAssertings.Size = new System.Drawing.Size(230, 19);
            this.chkCreatePropositionsAndAssertings.TabIndex = 6;
            this.chkCreatePropositionsAndAssertings.Text = "Create &propositions and assertings";
            this.chkCreatePropositionsAndAssertings.UseVisualStyleBackColor = true;
            // 
            // buOk
            // 
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new System.Drawing.Point(358, 162);
            this.buOk.Name = "buOk";
            this.buOk.Size = new System.Drawing.Size(75, 23);
            this.buOk.TabIndex = 1001;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new System.EventHandler(this.buOk_Click);
            // 
            // buCancel
            // 
            this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(439, 162);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            // 
            // DlgParseDiscourse
            // 
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(526, 197);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tredRange);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txFormat);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkCreateTransitions);
            this.Controls.Add(this.chkCreatePropositionsAndAssertings);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgParseDiscourse";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parse Discourse";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //---------------------------------------------------------------
    }
}
