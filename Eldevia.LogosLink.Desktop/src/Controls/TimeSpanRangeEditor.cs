/*
 * A user control pairs two DevExpress TimeSpanEdit fields and a clear button into one time range.
 * StartTime and EndTime read and write each field's EditValue directly. When focus leaves a field,
 * its Validating handler clamps the other field. The constructor must call InitializeComponent
 * first, because the fields exist only afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace Eldevia.LogosLink.Desktop.Controls {
			/// <summary>
			/// Two non-negative time fields forming a range; leaving either field pulls the other
			/// one along so that start is not after end.
			/// </summary>
			public class TimeSpanRangeEditor : UserControl {

				public TimeSpanRangeEditor() {
					InitializeComponent();
					// Applied after InitializeComponent so both fields share one setting; the
					// getter reads only the start field.
					AllowNull = true;
					// A zero floor on both fields, together with the mask's allowNegativeValues
					// setting, keeps negative spans out.
					tsedStart.Properties.MinValue = TimeSpan.Zero;
					tsedEnd.Properties.MinValue = TimeSpan.Zero;
				}

				[DefaultValue(true)]
				public bool AllowNull {
					get => tsedStart.Properties.AllowNullInput == DefaultBoolean.True;
					set {
						var db = value ? DefaultBoolean.True : DefaultBoolean.False;
						tsedStart.Properties.AllowNullInput = db;
						tsedEnd.Properties.AllowNullInput = db;
					}
				}

				[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public TimeSpan? StartTime {
					get => (TimeSpan?)tsedStart.EditValue;
					set { tsedStart.EditValue = value; }
				}

				[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public TimeSpan? EndTime {
					get => (TimeSpan?)tsedEnd.EditValue;
					set { tsedEnd.EditValue = value; }
				}

				void tsedStart_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
					// An empty start leaves the end untouched. For example, with start 00:10:00
					// and end 00:05:00, leaving the start field raises the end to 00:10:00.
					if (StartTime == null) return;
					// With lifted comparison a null end compares false, so an empty end stays
					// empty instead of taking the start value.
					if (EndTime < StartTime) EndTime = StartTime; // NOT validated!!! 
				}

				void tsedEnd_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
					// This mirrors the start handler. With end 00:05:00 and start 00:10:00,
					// leaving the end field lowers the start to 00:05:00, and an empty end changes
					// nothing.
					if (EndTime == null) return;
					if (StartTime > EndTime) StartTime = EndTime; // NOT validated!!! 
				}

				/// <summary>
				/// Sets both values directly, so no Validating handler runs here.
				/// </summary>
				private void tsbuClear_Click(object sender, EventArgs e) {
					StartTime = null;
					EndTime = null;
				}

				void InitializeComponent() {
					tsedEnd = new DevExpress.XtraEditors.TimeSpanEdit();
					tsedStart = new DevExpress.XtraEditors.TimeSpanEdit();
					label4 = new System.Windows.Forms.Label();
					tsMain = new ToolStrip();
					tsbuClear = new ToolStripButton();
					((System.ComponentModel.ISupportInitialize)(tsedEnd.Properties)).BeginInit();
					((System.ComponentModel.ISupportInitialize)(tsedStart.Properties)).BeginInit();
					tsMain.SuspendLayout();
					SuspendLayout();
					tsedEnd.EditValue = System.TimeSpan.Parse("00:00:00.1234560");
					tsedEnd.Location = new System.Drawing.Point(115, 1);
					tsedEnd.Name = "tsedEnd";
					tsedEnd.Properties.AllowNullInput = DefaultBoolean.True;
					tsedEnd.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
					tsedEnd.Properties.EditFormat.FormatString = @"[d.]hh:mm:ss[.f3]";
					tsedEnd.Properties.MaskSettings.Set("mask", @"[d.]hh:mm:ss[.f3]");
					tsedEnd.Properties.MaskSettings.Set("allowNegativeValues", false);
					tsedEnd.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
					tsedEnd.Properties.UseMaskAsDisplayFormat = true;
					tsedEnd.Size = new System.Drawing.Size(90, 20);
					tsedEnd.TabIndex = 2;
					tsedEnd.Validating += new CancelEventHandler(tsedEnd_Validating);
					tsedStart.EditValue = System.TimeSpan.Parse("00:00:00");
					tsedStart.Location = new System.Drawing.Point(0, 1);
					tsedStart.Name = "tsedStart";
					tsedStart.Properties.AllowNullInput = DefaultBoolean.True;
					tsedStart.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
					tsedStart.Properties.EditFormat.FormatString = @"[d.]hh:mm:ss[.f3]";
					tsedStart.Properties.MaskSettings.Set("allowNegativeValues", false);
					tsedStart.Properties.MaskSettings.Set("mask", @"[d.]hh:mm:ss[.f3]");
					tsedStart.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
					tsedStart.Properties.UseMaskAsDisplayFormat = true;
					tsedStart.Size = new System.Drawing.Size(90, 20);
					tsedStart.TabIndex = 0;
					tsedStart.Validating += new CancelEventHandler(tsedStart_Validating);
					label4.AutoSize = true;
					label4.Location = new System.Drawing.Point(96, 3);
					label4.Name = "label4";
					label4.Size = new System.Drawing.Size(13, 15);
					label4.TabIndex = 1;
					label4.Text = "..";
					tsMain.Dock = DockStyle.Right;
					tsMain.GripStyle = ToolStripGripStyle.Hidden;
					tsMain.Items.AddRange(new ToolStripItem[] { tsbuClear });
					tsMain.Location = new Point(209, 0);
					tsMain.Name = "tsMain";
					tsMain.RenderMode = ToolStripRenderMode.System;
					tsMain.Size = new Size(24, 23);
					tsMain.TabIndex = 3;
					tsbuClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
					tsbuClear.Image = Properties.Resources.Clear;
					tsbuClear.ImageTransparentColor = Color.Magenta;
					tsbuClear.Name = "tsbuClear";
					tsbuClear.Size = new Size(21, 20);
					tsbuClear.ToolTipText = "Clear the timespan values";
					tsbuClear.Click += tsbuClear_Click;
					AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
					AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
					Controls.Add(tsMain);
					Controls.Add(tsedEnd);
					Controls.Add(tsedStart);
					Controls.Add(label4);
					Name = "TimeSpanRangeEditor";
					Size = new System.Drawing.Size(233, 23);
					((System.ComponentModel.ISupportInitialize)(tsedEnd.Properties)).EndInit();
					((System.ComponentModel.ISupportInitialize)(tsedStart.Properties)).EndInit();
					tsMain.ResumeLayout(false);
					tsMain.PerformLayout();
					ResumeLayout(false);
					PerformLayout();
				}

				private IContainer components = null;



				private TimeSpanEdit tsedEnd;
				private TimeSpanEdit tsedStart;
				private Label label4;
				private ToolStrip tsMain;
				private ToolStripButton tsbuClear;

				protected override void Dispose(bool disposing) {
					if (disposing && (components != null))
						{
						components.Dispose();
						}
					base.Dispose(disposing);
				}

				}
			}
