/*
 * Edits one filter criterion on a reference property (folder, labels, topics or authors). A combo
 * box picks the operator and an item picker holds the test element. SetUp fills the picker with
 * the corpus list that matches the criterion's property. ShowData copies the criterion into the
 * controls, and the handlers write user edits back and raise CriterionChanged. The criterion field
 * stays null until SetUp ends, and the operator handler relies on that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
	public class ReferenceCriterionEditor:SimpleCriterionEditor
	{
		private ReferenceFilterCriterion m_rffcr;

		private IContainer components=null;

		private Basics.WinForms.Controls.EnumComboBox ecbRelOp;

		private ItemPicker itpkValue;

		public ReferenceCriterionEditor()
		{
			InitializeComponent();
			// The width is set once here so the picker reaches the right edge inside the padding.
			// Its Right anchor keeps it tracking later resizes.
			itpkValue.Width=ClientSize.Width-itpkValue.Left-itpkValue.Margin.Right-Padding.Right;
		}

		internal void SetUp(FilterEditor fedOwner,CompoundCriterionEditor ccredOwner,ReferenceFilterCriterion rffcr)
		{
			SetUp(fedOwner,ccredOwner);
			ecbRelOp.SetUp<ReferenceCriterionOp>(BetterEnums.ReferenceCriterionOpEnum);
			IEnumerable<CorpusElement> choiceElements;
			// The picker's choice list depends on the criterion's property; any other property
			// value throws.
			switch (rffcr.Property)
			{
				case ReferenceCriterionProperty.Folder:
					choiceElements=m_fedOwner.LoadedCorpus.Corpus.AllFolders;
					break;
				case ReferenceCriterionProperty.Labels:
					choiceElements=m_fedOwner.LoadedCorpus.Corpus.AllLabels;
					break;
				case ReferenceCriterionProperty.Topics:
					choiceElements=m_fedOwner.LoadedCorpus.Corpus.AllTopics;
					break;
				case ReferenceCriterionProperty.Authors:
					choiceElements=m_fedOwner.LoadedCorpus.Corpus.AllAuthors;
					break;
				default:
					throw ExceptionUtils.NewInvalidOperationException_UnexpectedType("reference criterion property",rffcr.Property);
			}
			// The current test value is passed in so the picker starts on it.
			itpkValue.SetUp(m_fedOwner.LoadedCorpus,true,choiceElements,rffcr.TestValueAbstract);
			// Assigned last, so operator-change events raised during setup are ignored by the null
			// check in the handler.
			m_rffcr=rffcr;
		}

		internal override SimpleFilterCriterion SimpleFilterCriterion
		{
			get
			{
				return m_rffcr;
			}
		}

		internal override void ShowData()
		{
			base.ShowData();

			// The label text comes from the property's display entry and is reused as the field
			// name when the picker is validated.
			laProperty.Text=BetterEnums.ReferenceCriterionPropertyEnum.AllItems[m_rffcr.Property].Text;
			ecbRelOp.SelectedEnumItem=m_rffcr.Operator;
			itpkValue.Visible=m_rffcr.IsUsingTestValue;
			itpkValue.SelectedItem=m_rffcr.TestValueAbstract;
		}

		private void ecbRelOp_SelectedIndexChanged(object sender,EventArgs e)
		{
			if (m_rffcr==null)
			{
				return;
			}
			m_rffcr.Operator=(ReferenceCriterionOp)ecbRelOp.SelectedEnumItem;
			// Re-run so the picker shows or hides according to the new operator.
			ShowData();
			RaiseCriterionChanged();
		}

		private void itpkValue_Validating(object sender,CancelEventArgs e)
		{
			if (m_rffcr.IsUsingTestValue)
			{
				// Checked only when a test value is used. A failed check cancels the focus change
				// and keeps the old test value.
				if (!itpkValue.ValidatePicker(laProperty.Text,true))
				{
					e.Cancel=true;
					return;
				}
			}
			// The selection is stored even when the operator takes no test value.
			m_rffcr.TestValueAbstract=(CorpusElement)itpkValue.SelectedItem;
			RaiseCriterionChanged();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing&&(components!=null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Composant Concepteur

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            ecbRelOp = new Basics.WinForms.Controls.EnumComboBox();
            itpkValue = new ItemPicker();
            ((ISupportInitialize)itpkValue.Properties).BeginInit();
            SuspendLayout();
            // 
            // ecbRelOp
            // 
            ecbRelOp.BackColor = SystemColors.Window;
            ecbRelOp.DropDownStyle = ComboBoxStyle.DropDownList;
            ecbRelOp.FormattingEnabled = true;
            ecbRelOp.Location = new System.Drawing.Point(3, 21);
            ecbRelOp.Name = "ecbRelOp";
            ecbRelOp.SelectedEnumItem = null;
            ecbRelOp.Size = new System.Drawing.Size(150, 23);
            ecbRelOp.TabIndex = 1;
            ecbRelOp.SelectedIndexChanged += ecbRelOp_SelectedIndexChanged;
            // 
            // itpkValue
            // 
            itpkValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            itpkValue.Location = new System.Drawing.Point(159, 22);
            itpkValue.Name = "itpkValue";
            itpkValue.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            itpkValue.Properties.NullText = "(none)";
            itpkValue.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.StartsWith;
            itpkValue.Size = new System.Drawing.Size(238, 20);
            itpkValue.TabIndex = 2;
            itpkValue.Validating += itpkValue_Validating;
            // 
            // ReferenceCriterionEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(itpkValue);
            Controls.Add(ecbRelOp);
            Name = "ReferenceCriterionEditor";
            Controls.SetChildIndex(laProperty, 0);
            Controls.SetChildIndex(ecbRelOp, 0);
            Controls.SetChildIndex(itpkValue, 0);
            ((ISupportInitialize)itpkValue.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
		}

		#endregion
	}
}
