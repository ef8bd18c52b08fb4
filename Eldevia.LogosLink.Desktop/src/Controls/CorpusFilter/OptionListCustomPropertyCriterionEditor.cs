/*
 * Edits one filter criterion that tests an option-list custom property. A combo box picks the
 * operator and a custom value editor holds the test value. SetUp wires the controls to the owning
 * editors and the criterion. ShowData copies the criterion into the controls, and the two event
 * handlers write user edits back and raise CriterionChanged. SetUp must run before ShowData or any
 * user edit, because both read the stored criterion.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Eldevia.LogosLink.CorpusEngine.Filters;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.CustomProperties.Engine;

namespace Eldevia.LogosLink.Desktop.Controls.CorpusFilter
{
	public class OptionListCustomPropertyCriterionEditor:SimpleCriterionEditor
	{
		private OptionListCustomPropertyFilterCriterion m_opcpfcr;

		private IContainer components=null;
		private Basics.WinForms.Controls.EnumComboBox ecbRelOp;
		private CustomProperties.UserInterface.CustomValueEditor cveValue;

		public OptionListCustomPropertyCriterionEditor()
		{
			InitializeComponent();
		}

		internal void SetUp(FilterEditor fedOwner,CompoundCriterionEditor ccredOwner,OptionListCustomPropertyFilterCriterion opcpfcr)
		{
			SetUp(fedOwner,ccredOwner);
			ecbRelOp.SetUp<OptionListCustomPropertyCriterionOp>(BetterEnums.OptionListCustomPropertyCriterionOpEnum);
			// m_fedOwner is read here, after the base SetUp call above has run; the value editor
			// gets the property and the corpus elements to choose from.
			cveValue.SetUp(opcpfcr.CustomProperty,m_fedOwner.LoadedCorpus.Corpus.CorpusElements);
			// Stored last, so a SelectedIndexChanged fired while the combo is being set up hits
			// the null check in the handler and leaves the criterion untouched.
			m_opcpfcr=opcpfcr;
		}

		internal override SimpleFilterCriterion SimpleFilterCriterion
		{
			get
			{
				return m_opcpfcr;
			}
		}

		internal override void ShowData()
		{
			base.ShowData();

			laProperty.Text=m_opcpfcr.CustomProperty.Name;
			// For a collective property, the owner type's singular name goes before the property
			// name.
			if (m_opcpfcr.IsCollectiveProperty)
			{
				laProperty.Text=UiUtils.CorpusElementTypeToDisplay(m_opcpfcr.CustomProperty.OwnerType).SingularFull+" "+laProperty.Text;
			}
			ecbRelOp.SelectedEnumItem=m_opcpfcr.Operator;
			// Hidden when the current operator takes no test value.
			cveValue.Visible=m_opcpfcr.IsUsingTestValue;
			cveValue.Content=m_opcpfcr.TestValue;
		}

		/// <summary>
		/// Stretches the value editor to the control's right edge: a client width of 400 with Left
		/// 159 and a right margin of 3 gives a width of 238.
		/// </summary>
		private void OptionListCustomPropertyCriterionEditor_Resize(object sender,EventArgs e)
		{
			// Tentative de correction du problème d'affichage de cveValue (le forcer à s'aligner en largeur sur le contrôle)
			cveValue.Width=ClientSize.Width-cveValue.Left-cveValue.Margin.Right;
		}

		private void ecbRelOp_SelectedIndexChanged(object sender,EventArgs e)
		{
			if (m_opcpfcr==null)
			{
				return;
			}
			m_opcpfcr.Operator=(OptionListCustomPropertyCriterionOp)ecbRelOp.SelectedEnumItem;
			// Re-run so the value editor's visibility follows the new operator.
			ShowData();
			RaiseCriterionChanged();
		}

		private void cveValue_Validating(object sender,CancelEventArgs e)
		{
			// The check runs only when a test value is used; otherwise the content is still copied
			// without validation.
			if (m_opcpfcr.IsUsingTestValue)
			{
				if (!cveValue.ValidateAndShowMessage())
				{
					// Cancelling keeps focus in the editor and leaves the criterion's test value
					// unchanged.
					e.Cancel=true;
					return;
				}
			}
			// Null content becomes a null test value.
			m_opcpfcr.TestValue=cveValue.Content?.ToString();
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

		private void InitializeComponent()
		{
            ecbRelOp = new Basics.WinForms.Controls.EnumComboBox();
            cveValue = new CustomProperties.UserInterface.CustomValueEditor();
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
            // cveValue
            // 
            cveValue.Content = null;
            cveValue.Location = new System.Drawing.Point(159, 21);
            cveValue.Name = "cveValue";
            cveValue.Size = new System.Drawing.Size(177, 21);
            cveValue.TabIndex = 2;
            cveValue.Validating += cveValue_Validating;
            // 
            // OptionListCustomPropertyCriterionEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cveValue);
            Controls.Add(ecbRelOp);
            Name = "OptionListCustomPropertyCriterionEditor";
            Resize += OptionListCustomPropertyCriterionEditor_Resize;
            Controls.SetChildIndex(laProperty, 0);
            Controls.SetChildIndex(ecbRelOp, 0);
            Controls.SetChildIndex(cveValue, 0);
            ResumeLayout(false);
            PerformLayout();
		}
	}
}
