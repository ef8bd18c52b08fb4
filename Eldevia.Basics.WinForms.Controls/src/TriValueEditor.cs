using System;
using System.ComponentModel;
using Eldevia.Basics.DataTypes;

namespace Eldevia.Basics.WinForms.Controls
{
    /// <summary>
    /// A tri-value editor.
    /// </summary>
    [Description("A tri-value editor.")]
    [DefaultEvent("ValueChanged")]
    [DefaultProperty("Value")]
    [Designer(typeof(TriValueEditorDesigner))]
    [ToolboxItem(true)]
    public class TriValueEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backing field for Value. Assign through Value so the image, label and ValueChanged stay
        /// in step.
        /// </summary>
        TriValue bl;

        /// <summary>
        /// Constructor
        /// </summary>
        public TriValueEditor()
        {
            // Runs before the child controls exist. RefreshUI returns early on the null picMain,
            // and the final RefreshUI call draws the real image.
            Value = TriValue.Indeterminate;

            InitializeComponent();

            // These names are the keys RefreshUI looks up. Each disabled variant is the same name
            // with a trailing "D", and renaming one breaks the lookup.
            m_bimgls = new BetterImageList(imglsMain);
            m_bimgls.AddImage("True", Properties.Resources.TriValueEditor___True);
            m_bimgls.AddImage("False", Properties.Resources.TriValueEditor___False);
            m_bimgls.AddImage("Indeterminate", Properties.Resources.TriValueEditor___Indeterminate);
            m_bimgls.AddImage("TrueD", Properties.Resources.TriValueEditor___True___disabled);
            m_bimgls.AddImage("FalseD", Properties.Resources.TriValueEditor___False___disabled);
            m_bimgls.AddImage("IndeterminateD", Properties.Resources.TriValueEditor___Indeterminate___disabled);

            // Scaled after all six images are added and before the first RefreshUI, so the first
            // image shown is already scaled.
            var dpie = new DpiScaler(0, DeviceDpi);
            dpie.ScaleImageList(m_bimgls);

            RefreshUI();
        }

        /// <summary>
        /// The DPI of the display the control is on. Mono's Windows Forms has no Control.DeviceDpi;
        /// there the control's graphics give it.
        /// </summary>
        private new int DeviceDpi
        {
            get
            {
                if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
                {
                    return iDpi;
                }

                using Graphics g = CreateGraphics();
                return Convert.ToInt32(g.DpiX);
            }
        }

        /// <summary>
        /// The value under edit.
        /// </summary>
        [Description("Gets or sets the control value.")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public TriValue Value
        {
            get => bl;
            set
            {
                // An equal value does nothing: no redraw and no ValueChanged.
                if (bl == value)
                {
                    return;
                }
                bl = value;
                RefreshUI();

                // Raised after the redraw, so handlers see the new image and label.
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Occurs when the control is clicked.
        /// </summary>
        public new event EventHandler? Click;

        /// <summary>
        /// Occurs when the value changes.
        /// </summary>
        public event EventHandler? ValueChanged;

        /// <summary>
        /// Occurs when the value is about to change.
        /// </summary>
        public event CancelEventHandler? Validating;

        /// <summary>
        /// Updates the control's appearance based on the value.
        /// </summary>
        private void RefreshUI()
        {
            // In the designer the label keeps its placeholder text and no image is set.
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            // Null only while the constructor runs before InitializeComponent.
            if (picMain == null)
            {
                return;
            }

            // Enabled picks between the normal and the disabled image. OnEnabledChanged calls this
            // again so the choice follows changes.
            if (Value.IsTrue)
            {
                picMain.Image = Enabled ? m_bimgls.NamedImages["True"] : m_bimgls.NamedImages["TrueD"];
                laValue.Text = "True";
            }
            else if (Value.IsFalse)
            {
                picMain.Image = Enabled ? m_bimgls.NamedImages["False"] : m_bimgls.NamedImages["FalseD"];
                laValue.Text = "False";
            }
            else if (Value.IsIndeterminate)
            {
                picMain.Image = Enabled ? m_bimgls.NamedImages["Indeterminate"] : m_bimgls.NamedImages["IndeterminateD"];
                laValue.Text = "Indeterminate";
            }
            else
            {
                // Reached only for a value that is none of the three.
                throw new ArgumentOutOfRangeException(nameof(Value));
            }
        }

        /// <summary>
        /// Advances the current state to the next, and fires appropriate events.
        /// </summary>
        private void AdvanceState()
        {
            // The value changes before Validating runs, so ValueChanged has already fired. A
            // cancel reverts it, which fires ValueChanged a second time and raises no Click.
            var tvOld = Value;

            Value = GetNextValue(Value);

            var cee = new CancelEventArgs();

            Validating?.Invoke(this, cee);

            if (cee.Cancel)
            {
                Value = tvOld;
                return;
            }

            // Click is raised only after an uncancelled change. It hides the base Click, so plain
            // clicks on the control do not reach these subscribers.
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gets the tri-value that immediately follows the supplied tri-value.
        /// </summary>
        /// <param name="tv">The tri-value whose successor is required.</param>
        /// <returns>The tri-value immediately following the supplied tri-value.</returns>
        private static TriValue GetNextValue(TriValue tv)
        {
            // Cycle order: True, then False, then Indeterminate, then back to True.
            if (tv.IsTrue)
            {
                return TriValue.False;
            }
            if (tv.IsFalse)
            {
                return TriValue.Indeterminate;
            }
            if (tv.IsIndeterminate)
            {
                return TriValue.True;
            }

            throw new ArgumentOutOfRangeException(nameof(tv));
        }

        /// <summary>
        /// Updates the UI when the Enabled state of my control changes.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // Redraws before the base raises EnabledChanged, so subscribers see the updated image.
            RefreshUI();
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// Handle the mouse-up event on the picture.
        /// </summary>
        private void picMain_MouseUp(object? sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any mouse button advances the value; e.Button is not checked.
            AdvanceState();
        }

        /// <summary>
        /// Handle the mouse-up event on the label.
        /// </summary>
        private void laValue_MouseUp(object? sender, System.Windows.Forms.MouseEventArgs e)
        {
            AdvanceState();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            picMain = new System.Windows.Forms.PictureBox();
            laValue = new System.Windows.Forms.Label();
            paDpi = new System.Windows.Forms.Panel();
            imglsMain = new System.Windows.Forms.ImageList(components);
            ((System.ComponentModel.ISupportInitialize)picMain).BeginInit();
            paDpi.SuspendLayout();
            SuspendLayout();
            // 
            // picMain
            // 
            picMain.Location = new System.Drawing.Point(0, 0);
            picMain.Name = "picMain";
            picMain.Size = new System.Drawing.Size(46, 23);
            picMain.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picMain.TabIndex = 0;
            picMain.TabStop = false;
            picMain.MouseUp += picMain_MouseUp;
            // 
            // laValue
            // 
            laValue.AutoSize = true;
            laValue.Location = new System.Drawing.Point(50, 3);
            laValue.Name = "laValue";
            laValue.Size = new System.Drawing.Size(52, 15);
            laValue.TabIndex = 1;
            laValue.Text = "(laValue)";
            laValue.MouseUp += laValue_MouseUp;
            // 
            // paDpi
            // 
            paDpi.Controls.Add(laValue);
            paDpi.Controls.Add(picMain);
            paDpi.Dock = System.Windows.Forms.DockStyle.Fill;
            paDpi.Location = new System.Drawing.Point(0, 0);
            paDpi.Name = "paDpi";
            paDpi.Size = new System.Drawing.Size(135, 23);
            paDpi.TabIndex = 2;
            // 
            // imglsMain
            // 
            imglsMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            imglsMain.ImageSize = new System.Drawing.Size(46, 23);
            imglsMain.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // TriValueEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(paDpi);
            Name = "TriValueEditor";
            Size = new System.Drawing.Size(135, 23);
            ((System.ComponentModel.ISupportInitialize)picMain).EndInit();
            paDpi.ResumeLayout(false);
            paDpi.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;

        #region Local fields

        /// <summary>
        /// Bigger-better image list.
        /// </summary>
        private readonly BetterImageList m_bimgls;

        #endregion

        #region Controls

        /// <summary>
        /// Picture box for the tri-value.
        /// </summary>
        private System.Windows.Forms.PictureBox picMain;

        /// <summary>
        /// Label for the tri-value.
        /// </summary>
        private System.Windows.Forms.Label laValue;

        /// <summary>
        /// Panel used to enhance DPI scaling.
        /// </summary>
        private System.Windows.Forms.Panel paDpi;

        /// <summary>
        /// Image list for the control.
        /// </summary>
        private System.Windows.Forms.ImageList imglsMain;

        #endregion
    }

    /// <summary>
    /// Designer for TriValueEditor.
    /// </summary>
    internal class TriValueEditorDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        /// <summary>
        /// Gets various selection rules, like locked or not.
        /// </summary>
        public override System.Windows.Forms.Design.SelectionRules SelectionRules
        {
            get
            {
                // No resizing in the designer; the size comes from the auto-sized picture and
                // label.
                return (System.Windows.Forms.Design.SelectionRules.Visible |
                    System.Windows.Forms.Design.SelectionRules.Moveable);
            }
        }

        /// <summary>
        /// Gets the snap lines, including the text baseline.
        /// </summary>
        public override System.Collections.IList SnapLines
        {
            get
            {
                var coli = base.SnapLines;

                // Baseline at a fixed 15 pixels, the same as the other controls in this library.
                coli.Add(new System.Windows.Forms.Design.Behavior.SnapLine(
                    System.Windows.Forms.Design.Behavior.SnapLineType.Baseline,
                    15));

                return coli;
            }
        }
    }
}
