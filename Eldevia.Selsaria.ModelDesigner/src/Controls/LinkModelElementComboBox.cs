/*
 * Combines a ModelElementComboBox with a flat navigate button that is live only when linking is
 * allowed and an element is selected. UpdateUI works out the button's image, cursor, tooltip and
 * LinkEnabled from those two facts. CanUseLinkButton, ReadOnly and every selection change in the
 * inner combo all call it. The inner combo's SelectedModelElementChanged is re-raised as this
 * control's own event after that refresh, and a button click raises LinkClick only while
 * LinkEnabled is true.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
    [Designer(typeof(LinkModelElementComboBoxDesigner))]
    internal class LinkModelElementComboBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set to true after InitializeComponent without calling UpdateUI, so the button gets its
        /// first image and enabled state when a setter or a selection change runs UpdateUI.
        /// </summary>
        private bool m_bCanUseLinkButton;
        private System.ComponentModel.IContainer components;
        private ModelElementComboBox mecbComboBox;
        private System.Windows.Forms.ToolTip ttMain;
        private System.Windows.Forms.Button buLink;

        public LinkModelElementComboBox()
        {
            InitializeComponent();

            // Forwards each inner selection change through RaiseSelectedModelElementChanged, so
            // the button state is refreshed before outside handlers run.
            mecbComboBox.SelectedModelElementChanged += (sender, e) =>
            {
                RaiseSelectedModelElementChanged();
            };

            m_bCanUseLinkButton = true;
        }

        public event EventHandler LinkClick;

        public event EventHandler SelectedModelElementChanged;

        [DefaultValue(true)]
        [Description("Get or set whether the link button may be used.")]
        public bool CanUseLinkButton
        {
            get
            {
                return m_bCanUseLinkButton;
            }
            set
            {
                m_bCanUseLinkButton = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// Written only by UpdateUI. Browsable(false) keeps it out of the property grid.
        /// </summary>
        [Browsable(false)]
        public bool LinkEnabled { get; private set; }

        [DefaultValue(false)]
        [Description("Get or set whether the combo box is read-only.")]
        public bool ReadOnly
        {
            get
            {
                return mecbComboBox.ReadOnly;
            }
            set
            {
                // The read-only flag lives on the inner combo, which undoes selection changes
                // while it is set.
                mecbComboBox.ReadOnly = value;
                UpdateUI();
            }
        }

        /// <summary>
        /// Exposes the inner combo so callers can call its SetUp and read or set the selected
        /// element directly.
        /// </summary>
        public ModelElementComboBox ComboBox
        {
            get
            {
                return mecbComboBox;
            }
        }

        protected void RaiseLinkClick()
        {
            LinkClick?.Invoke(this, new EventArgs());
        }

        protected void RaiseSelectedModelElementChanged()
        {
            // UpdateUI runs first, so handlers of the event already see the new LinkEnabled value.
            UpdateUI();
            SelectedModelElementChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Example: with linking allowed and an element shown as "Order" selected, the button gets
        /// the NavigateForward image, a hand cursor and the tooltip "Navigate to Order", and
        /// LinkEnabled becomes true. With no selection, or the "(none)" entry chosen, it gets the
        /// dimmed image and LinkEnabled becomes false.
        /// </summary>
        private void UpdateUI()
        {
            if (m_bCanUseLinkButton)
            {
                if (mecbComboBox.SelectedModelElement == null)
                {
                    buLink.Image = Properties.Resources.NavigateForwardDimmed;
                    buLink.Cursor = System.Windows.Forms.Cursors.Default;
                    ttMain.SetToolTip(buLink, "Cannot navigate to this selection");
                    LinkEnabled = false;
                }
                else
                {
                    buLink.Image = Properties.Resources.NavigateForward;
                    buLink.Cursor = System.Windows.Forms.Cursors.Hand;
                    // The tooltip uses the combo's displayed text, that is, the string the text
                    // function produced for the selected element.
                    ttMain.SetToolTip(buLink, "Navigate to " + mecbComboBox.Text);
                    LinkEnabled = true;
                }
            }
            else
            {
                buLink.Image = Properties.Resources.NavigateForwardDimmed;
                buLink.Cursor = System.Windows.Forms.Cursors.Default;
                // RemoveAll clears every tooltip on ttMain; the link button is the only control
                // given one here.
                ttMain.RemoveAll();
                LinkEnabled = false;
            }

            // Disabling the button as well stops clicks from reaching buLink_Click while linking
            // is off.
            buLink.Enabled = this.LinkEnabled;
        }

        private void buLink_Click(object sender, EventArgs e)
        {
            // LinkClick is raised only while LinkEnabled is true, even if a click does arrive.
            if (this.LinkEnabled == true)
                RaiseLinkClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mecbComboBox = new ModelElementComboBox();
            this.ttMain = new System.Windows.Forms.ToolTip(this.components);
            this.buLink = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mecbComboBox
            // 
            this.mecbComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.mecbComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mecbComboBox.FormattingEnabled = true;
            this.mecbComboBox.Location = new System.Drawing.Point(0, 0);
            this.mecbComboBox.Name = "mecbComboBox";
            this.mecbComboBox.SelectedModelElement = null;
            this.mecbComboBox.Size = new System.Drawing.Size(224, 21);
            this.mecbComboBox.TabIndex = 0;
            // 
            // buLink
            // 
            this.buLink.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.buLink.FlatAppearance.BorderSize = 0;
            this.buLink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buLink.Location = new System.Drawing.Point(230, -1);
            this.buLink.Name = "buLink";
            this.buLink.Size = new System.Drawing.Size(20, 20);
            this.buLink.TabIndex = 3;
            this.buLink.UseVisualStyleBackColor = true;
            this.buLink.Click += new System.EventHandler(this.buLink_Click);
            // 
            // LinkModelElementComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buLink);
            this.Controls.Add(this.mecbComboBox);
            this.Name = "LinkModelElementComboBox";
            this.Size = new System.Drawing.Size(250, 21);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Allows moving and horizontal resizing only; the height stays at the combo's 21 pixels.
    /// </summary>
    internal class LinkModelElementComboBoxDesigner : ControlDesigner
    {
        public override SelectionRules SelectionRules 
        {
            get
            {
                return SelectionRules.Moveable | SelectionRules.Visible | SelectionRules.LeftSizeable | SelectionRules.RightSizeable;
            }
        }
        public override System.Collections.IList SnapLines
        {
            get
            {
                System.Collections.IList baseSnapLines = base.SnapLines;
                // A baseline of 16 pixels, one more than the text-box controls, matches the taller
                // combo box.
                baseSnapLines.Add(new System.Windows.Forms.Design.Behavior.SnapLine(SnapLineType.Baseline, 16));
                return baseSnapLines;
            }
        }
    }
}
