/*
 * A fixed-size modal form that collects diagram export settings: the area (full diagram or
 * viewport), a resolution in DPI and a scaling factor. OK sets DialogResult to OK in its click
 * handler, while Cancel closes through its own DialogResult and the form's CancelButton. The Data_
 * properties read the controls directly, so they report whatever the controls hold when queried.
 * The defaults are full diagram, 96 DPI and scaling 1.
 */
#nullable disable

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a modal dialog for exporting diagrams, allowing users to specify export area, resolution, and scaling
    /// options.
    /// </summary>
    /// <remarks>This dialog provides a user interface for configuring diagram export settings. Users can
    /// choose to export the entire diagram or just the current viewport, set the output resolution in DPI, and apply a
    /// scaling factor.</remarks>
    internal class DlgExportDiagram : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private Button buCancel;
        private Button buOk;
        private GroupBox grpExportArea;
        private RadioButton rbExportAreaViewport;
        /// <summary>
        /// Checked by default; when it is unchecked, Data_AreaFull is false, which means the
        /// viewport option was chosen.
        /// </summary>
        private RadioButton rbExportAreaFull;
        private GroupBox grpSize;
        /// <summary>
        /// Allows 0 to 1200, with 96 as the start value; the minimum is not set, so it keeps the
        /// control's default of 0.
        /// </summary>
        private NumericUpDown nudResolution;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Limited to 1 through 10 with no decimal places set, so Data_Scaling yields whole
        /// numbers, for example 3 becomes 3.0f.
        /// </summary>
        private NumericUpDown nudScaling;
        private Label label3;

        /// <summary>
        /// Initializes a new instance of the DlgExportDiagram class.
        /// </summary>
        public DlgExportDiagram() => this.InitializeComponent();

        /// <summary>
        /// Gets a value indicating whether the full diagram is to be exported rather than the viewport only.
        /// </summary>
        internal bool Data_AreaFull => this.rbExportAreaFull.Checked;

        /// <summary>
        /// Gets the resolution value for the associated numeric control.
        /// </summary>
        internal int Data_Resolution => Convert.ToInt32(this.nudResolution.Value);

        /// <summary>
        /// Gets the scaling factor for the export.
        /// </summary>
        internal float Data_Scaling => Convert.ToSingle(this.nudScaling.Value);

        /// <summary>
        /// Handles the click event for the OK button and confirms the dialog selection.
        /// </summary>
        /// <param name="sender">The source of the event, typically the OK button control.</param>
        /// <param name="e">An System.EventArgs that contains the event data.</param>
        private void buOk_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.OK;

        /// <summary>
        /// Releases the resources used by the component and its child components associated with this instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only when called through Dispose, not from the
            // finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the components of the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.buCancel = new Button();
            this.buOk = new Button();
            this.grpExportArea = new GroupBox();
            this.rbExportAreaViewport = new RadioButton();
            this.rbExportAreaFull = new RadioButton();
            this.grpSize = new GroupBox();
            this.nudScaling = new NumericUpDown();
            this.nudResolution = new NumericUpDown();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.grpExportArea.SuspendLayout();
            this.grpSize.SuspendLayout();
            ((ISupportInitialize)this.nudScaling).BeginInit();
            ((ISupportInitialize)this.nudResolution).BeginInit();
            this.SuspendLayout();
            //
            // buCancel
            //
            this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(222, 165);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(75, 23);
            this.buCancel.TabIndex = 1004;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;
            //
            // buOk
            //
            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.Location = new System.Drawing.Point(141, 165);
            this.buOk.Name = "buOk";
            this.buOk.Size = new System.Drawing.Size(75, 23);
            this.buOk.TabIndex = 1003;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;
            this.buOk.Click += new EventHandler(this.buOk_Click);
            //
            // grpExportArea
            //
            this.grpExportArea.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpExportArea.Controls.Add(this.rbExportAreaViewport);
            this.grpExportArea.Controls.Add(this.rbExportAreaFull);
            this.grpExportArea.Location = new System.Drawing.Point(12, 12);
            this.grpExportArea.Name = "grpExportArea";
            this.grpExportArea.Size = new System.Drawing.Size(285, 52);
            this.grpExportArea.TabIndex = 0;
            this.grpExportArea.TabStop = false;
            this.grpExportArea.Text = "Export area";
            //
            // rbExportAreaViewport
            //
            this.rbExportAreaViewport.AutoSize = true;
            this.rbExportAreaViewport.Location = new System.Drawing.Point(129, 22);
            this.rbExportAreaViewport.Name = "rbExportAreaViewport";
            this.rbExportAreaViewport.Size = new System.Drawing.Size(72, 19);
            this.rbExportAreaViewport.TabIndex = 1;
            this.rbExportAreaViewport.Text = "&Viewport";
            this.rbExportAreaViewport.UseVisualStyleBackColor = true;
            //
            // rbExportAreaFull
            //
            this.rbExportAreaFull.AutoSize = true;
            this.rbExportAreaFull.Checked = true;
            this.rbExportAreaFull.Location = new System.Drawing.Point(6, 22);
            this.rbExportAreaFull.Name = "rbExportAreaFull";
            this.rbExportAreaFull.Size = new System.Drawing.Size(91, 19);
            this.rbExportAreaFull.TabIndex = 0;
            this.rbExportAreaFull.TabStop = true;
            this.rbExportAreaFull.Text = "&Full diagram";
            this.rbExportAreaFull.UseVisualStyleBackColor = true;
            //
            // grpSize
            //
            this.grpSize.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpSize.Controls.Add(this.nudScaling);
            this.grpSize.Controls.Add(this.nudResolution);
            this.grpSize.Controls.Add(this.label2);
            this.grpSize.Controls.Add(this.label3);
            this.grpSize.Controls.Add(this.label1);
            this.grpSize.Location = new System.Drawing.Point(12, 70);
            this.grpSize.Name = "grpSize";
            this.grpSize.Size = new System.Drawing.Size(285, 82);
            this.grpSize.TabIndex = 1;
            this.grpSize.TabStop = false;
            this.grpSize.Text = "Size";
            //
            // nudScaling
            //
            this.nudScaling.Location = new System.Drawing.Point(78, 51);
            this.nudScaling.Maximum = new decimal([10, 0, 0, 0]);
            this.nudScaling.Minimum = new decimal([1, 0, 0, 0]);
            this.nudScaling.Name = "nudScaling";
            this.nudScaling.Size = new System.Drawing.Size(46, 23);
            this.nudScaling.TabIndex = 4;
            this.nudScaling.TextAlign = HorizontalAlignment.Right;
            this.nudScaling.Value = new decimal([1, 0, 0, 0]);
            //
            // nudResolution
            //
            this.nudResolution.Location = new System.Drawing.Point(78, 22);
            this.nudResolution.Maximum = new decimal([1200, 0, 0, 0]);
            this.nudResolution.Name = "nudResolution";
            this.nudResolution.Size = new System.Drawing.Size(46, 23);
            this.nudResolution.TabIndex = 1;
            this.nudResolution.TextAlign = HorizontalAlignment.Right;
            this.nudResolution.Value = new decimal([96, 0, 0, 0]);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "DPI";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "&Scaling:";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "&Resolution:";
            //
            // DlgExportDiagram
            //
            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(309, 200);
            this.Controls.Add(this.grpSize);
            this.Controls.Add(this.grpExportArea);
            this.Controls.Add(this.buCancel);
            this.Controls.Add(this.buOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgExportDiagram";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Export Diagram";
            this.grpExportArea.ResumeLayout(false);
            this.grpExportArea.PerformLayout();
            this.grpSize.ResumeLayout(false);
            this.grpSize.PerformLayout();
            ((ISupportInitialize)this.nudScaling).EndInit();
            ((ISupportInitialize)this.nudResolution).EndInit();
            this.ResumeLayout(false);
        }
    }
}
