/*
 * Pairs a text box holding a cardinality as text with an "Is sorted" check box, so one control
 * edits both settings of a collection. The Cardinality property parses the text on every read and
 * formats the value back into it on every write; nothing is cached between the two. The companion
 * designer lets the control be moved but not resized, and adds a baseline snap line so it lines up
 * with labels beside it.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

using Eldevia.Selsaria.ModellingEngine;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
    /// <summary>
    /// The Designer attribute gives the forms designer the selection rules and snap lines of
    /// CardinalityBoxDesigner below.
    /// </summary>
    [Designer(typeof(CardinalityBoxDesigner))]
    internal class CardinalityBox : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txCardinality;
        private System.Windows.Forms.CheckBox chkIsSorted;

        public CardinalityBox()
        {
            InitializeComponent();
        }

        [Description("Get or set the cardinality of the collection.")]
        public Cardinality Cardinality
        {
            get
            {
                // Cardinality.Empty is what comes back when parsing fails, because any exception
                // from FromText is caught and dropped; read Text to tell typed-but-invalid input
                // from an empty value.
                Cardinality result = Cardinality.Empty;
                try
                {
                    result = Cardinality.FromText(txCardinality.Text);
                }
                catch
                {
                }

                return result;
            }
            set
            {
                // Writing replaces the text box contents with the value's AsText form.
                txCardinality.Text = value.AsText;
            }
        }

        [DefaultValue(false)]
        [Description("Get or set whether the collection is sorted.")]
        public bool IsSorted
        {
            get
            {
                return chkIsSorted.Checked;
            }
            set
            {
                chkIsSorted.Checked = value;
            }
        }

        /// <summary>
        /// Only the getter is overridden, so reading Text returns the raw, unparsed contents of the
        /// inner text box.
        /// </summary>
        [Description("Get the text in the cardinality textbox.")]
        public override string Text
        {
            get
            {
                return txCardinality.Text;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txCardinality = new System.Windows.Forms.TextBox();
            this.chkIsSorted = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txCardinality
            // 
            this.txCardinality.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txCardinality.Location = new System.Drawing.Point(0, 0);
            this.txCardinality.Name = "txCardinality";
            this.txCardinality.Size = new System.Drawing.Size(35, 20);
            this.txCardinality.TabIndex = 0;
            // 
            // chkIsSorted
            // 
            this.chkIsSorted.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.chkIsSorted.AutoSize = true;
            this.chkIsSorted.Location = new System.Drawing.Point(40, 3);
            this.chkIsSorted.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkIsSorted.Name = "chkIsSorted";
            this.chkIsSorted.Size = new System.Drawing.Size(66, 17);
            this.chkIsSorted.TabIndex = 1;
            this.chkIsSorted.Text = "Is sorted";
            this.chkIsSorted.UseVisualStyleBackColor = true;
            // 
            // CardinalityBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkIsSorted);
            this.Controls.Add(this.txCardinality);
            this.Name = "CardinalityBox";
            this.Size = new System.Drawing.Size(105, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Returns only Moveable and Visible, so the designer shows no resize handles and the control
    /// keeps its 105 by 20 layout.
    /// </summary>
    internal class CardinalityBoxDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules
        {
            get
            {
                return SelectionRules.Moveable | SelectionRules.Visible;
            }
        }

        public override System.Collections.IList SnapLines
        {
            get
            {
                System.Collections.IList baseSnapLines = base.SnapLines;
                // The snap line sits 15 pixels below the top edge, which lines up with the text
                // baseline inside the text box.
                baseSnapLines.Add(new System.Windows.Forms.Design.Behavior.SnapLine(SnapLineType.Baseline, 15));
                return baseSnapLines;
            }
        }
    }
}
