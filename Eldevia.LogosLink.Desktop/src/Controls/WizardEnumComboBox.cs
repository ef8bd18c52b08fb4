/*
 * Wraps an EnumComboBox with a toolbar button that opens an enum decision dialog and writes the
 * chosen value back into the combo. SetUp must run before the button is used, because it stores
 * the enum type, the key text handed to DecisionKey.CreateFromText and the value-to-text function
 * passed to the dialog. The selection and its change notifications pass through to the inner
 * combo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.WinForms.Controls;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;
using Eldevia.DecisionKeyWizard.Engine;
using System.Windows.Forms;
using Eldevia.DecisionKeyWizard.UserInterface;

namespace Eldevia.LogosLink.Desktop.Controls {
			public class WizardEnumComboBox : UserControl {
				public WizardEnumComboBox() {
					InitializeComponent();
				}


				private Type m_tyEnum;
				private string m_strKeyText;
				private Func<Enum, string> m_funcGetStringFromEnum;


				internal void SetUp<T>(BetterEnumType<T> bety, string strKeyText) where T : struct, Enum {

					m_tyEnum = typeof(T);
					m_strKeyText = strKeyText;
					// Null maps to an empty string; any other value is cast to T and looked up in
					// bety.AllItems.
					m_funcGetStringFromEnum = e => {
						if (e == null) return string.Empty;
						return bety.AllItems[(T)e].Text;
						};
					ecbMain.SetUp(bety, null);

				}

				[Browsable(false)]
				[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				internal Enum SelectedEnumItem {
					get => ecbMain.SelectedEnumItem;
					set => ecbMain.SelectedEnumItem = value;
				}

				internal EnumComboBox EnumComboBox => ecbMain;

				internal bool ValidateListControl(string strName, bool bAllowNoSelection) {
					return ecbMain.ValidateListControl(strName, true, bAllowNoSelection);
					}

				internal event EventHandler SelectedIndexChanged;
				/// <summary>
				/// Re-raised with this control as sender, so subscribers see the wrapper rather
				/// than the inner combo.
				/// </summary>
				private void ecbMain_SelectedIndexChanged(object sender, EventArgs e) {
					SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
				}


				private void tsbuWizard_Click(object sender, EventArgs e) {
					ecbMain.Focus();
					var dk = DecisionKey.CreateFromText(m_strKeyText);
					string strCurrentOption = null;
					// A selection whose underlying numeric value is zero counts as no current
					// option. The value is converted to the enum's underlying type and then to
					// long before it is compared with 0.
					if ((ecbMain.SelectedEnumItem != null) && ((long)Convert.ChangeType(Convert.ChangeType(ecbMain.SelectedEnumItem, Enum.GetUnderlyingType(m_tyEnum)), typeof(long)) != 0L)) strCurrentOption = ecbMain.SelectedEnumItem.ToString();
					Enum en = DialogManager.LaunchAbstractEnumDecisionMaker(dk, m_tyEnum, strCurrentOption, m_funcGetStringFromEnum);
					// A null result leaves the current selection untouched.
					if (en == null) return;
					ecbMain.SelectedEnumItem = en;
					}

				#region Designer Code

				void InitializeComponent() {
					paMain = new System.Windows.Forms.Panel();
					ecbMain = new EnumComboBox();
					tsMain = new ToolStrip();
					tsbuWizard = new ToolStripButton();
					paMain.SuspendLayout();
					tsMain.SuspendLayout();
					SuspendLayout();
					paMain.Controls.Add(tsMain);
					paMain.Controls.Add(ecbMain);
					paMain.Dock = System.Windows.Forms.DockStyle.Fill;
					paMain.Location = new System.Drawing.Point(0, 0);
					paMain.Name = "paMain";
					paMain.Size = new System.Drawing.Size(279, 23);
					paMain.TabIndex = 0;
					ecbMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
					ecbMain.BackColor = SystemColors.Window;
					ecbMain.DropDownStyle = ComboBoxStyle.DropDownList;
					ecbMain.FormattingEnabled = true;
					ecbMain.Location = new System.Drawing.Point(0, 0);
					ecbMain.Name = "ecbMain";
					ecbMain.SelectedEnumItem = null;
					ecbMain.Size = new System.Drawing.Size(250, 23);
					ecbMain.TabIndex = 0;
					ecbMain.SelectedIndexChanged += ecbMain_SelectedIndexChanged;
					tsMain.Dock = DockStyle.Right;
					tsMain.GripStyle = ToolStripGripStyle.Hidden;
					tsMain.Items.AddRange(new ToolStripItem[] { tsbuWizard });
					tsMain.Location = new Point(247, 0);
					tsMain.Name = "tsMain";
					tsMain.RenderMode = ToolStripRenderMode.System;
					tsMain.Size = new Size(32, 23);
					tsMain.TabIndex = 1;
					tsbuWizard.DisplayStyle = ToolStripItemDisplayStyle.Image;
					tsbuWizard.Image = Properties.Resources.Pick;
					tsbuWizard.ImageTransparentColor = Color.Magenta;
					tsbuWizard.Name = "tsbuWizard";
					tsbuWizard.Size = new Size(23, 20);
					tsbuWizard.ToolTipText = "Launch the wizard to help you pick an option";
					tsbuWizard.Click += tsbuWizard_Click;
					AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
					AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
					Controls.Add(paMain);
					Name = "WizardEnumComboBox";
					Size = new System.Drawing.Size(279, 23);
					paMain.ResumeLayout(false);
					paMain.PerformLayout();
					tsMain.ResumeLayout(false);
					tsMain.PerformLayout();
					ResumeLayout(false);
					}

				private IContainer components = null;
				private Panel paMain;
				private EnumComboBox ecbMain;
				private ToolStrip tsMain;
				private ToolStripButton tsbuWizard;

				protected override void Dispose(bool disposing) {
					if (disposing && (components != null))
						{
						components.Dispose();
						}
					base.Dispose(disposing);
				}

				#endregion
				}
			}
