/*
 * Base page for a model element: SetUp stores the element and sets up the base page with its owner
 * model. ShowData runs the base display, then binds the tag editor and makes it read-only when the
 * model is sealed or no element is set. Each tag change is kept or cancelled according to
 * MaySaveProperty_Tags. tsMain2, passed with tsMain to UIHelpers.ExtendToolStrip, holds a button
 * that raises RequestShowInModelTree for the edited entity.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.ModelDesigner.Controls;
using Eldevia.Selsaria.ModelDesigner.Properties;

namespace Eldevia.Selsaria.ModelDesigner
{
    internal
    partial class UctlModelElement : UctlPageBase
    {
        ModelElement m_me;

        public UctlModelElement()
        {
            InitializeComponent();

            UIHelpers.ExtendToolStrip(tsMain, tsMain2);
        }

        internal
        void SetUp(ModelElement me)
        {
            // Set before base.SetUp, so overrides such as ShowData or TreeNodeInfo reached during
            // base setup already see the element.
            m_me = me;

            base.SetUp(m_me.OwnerModelAbstract);
        }

        protected internal override
        TreeNodeInfo TreeNodeInfo
        {
            get
            {
                // Each read builds a new TreeNodeInfo for the stored element.
                return (new TreeNodeInfo(m_me));
            }
        }

        protected internal override
        void ReloadData()
        {
            SetUp(m_me);
        } // ReloadData

        protected internal override
        void ShowData()
        {
            base.ShowData();

            taedTagEditor.SetUp(m_mo);
            taedTagEditor.SelectedTagsChanged += new CancelEventHandler(taedTagEditor_SelectedTagsChanged);
            taedTagEditor.ReadOnly = (Model.IsSealed || (m_me == null));
            taedTagEditor.SelectedTags = m_me.GetTags();
        } // ShowData

        internal
        event ModelPartEventHandler RequestShowInModelTree;

        protected void RaiseRequestShowInModelTree(ModelElement me)
        {
            // Raised only when something has subscribed.
            if (RequestShowInModelTree != null)
            {
                RequestShowInModelTree(this, new ModelPartEventArgs(me));
            }
        } // RaiseRequestShowInModelTree

        protected
        void ShowIsReusedFromBaseMessage(TypeModelElement tme, Label laMessage)
        {
            // Shows "Reused" only when the type element is reused from its base; otherwise the
            // label is cleared.
            laMessage.Text = (tme.IsReusedFromBase ? "Reused" : String.Empty);
        }

        void UctlModelElement_Resize(object sender, EventArgs e)
        {
            // Keeps the editor Margin.Right from the right edge: width 425, editor 200 and margin
            // 3 give Left 222.
            taedTagEditor.Left = this.Width - taedTagEditor.Width - Margin.Right;
        }

        void taedTagEditor_SelectedTagsChanged(object sender, CancelEventArgs e)
        {
            // Cancelling the event rejects the tag change when MaySaveProperty_Tags returns false.
            e.Cancel = !MaySaveProperty_Tags(taedTagEditor, m_me);
        }

        void tsbuShowInModelTree_Click(object sender, EventArgs e)
        {
            // The as cast passes null when the edited entity is not a ModelElement.
            RaiseRequestShowInModelTree(EditedEntity as ModelElement);
        }
    }
}
