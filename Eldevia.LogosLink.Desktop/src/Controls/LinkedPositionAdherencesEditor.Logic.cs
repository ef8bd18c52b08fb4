/*
 * Keeps the editor's state and shows the current adherence selection as read-only text. SetUp must
 * run before the edit button is clicked: it stores the context, owner, identifier flag and element
 * operations, then reads the initial adherences through the getter. RefreshSetUp only swaps the
 * context. A confirmed dialog replaces the selection and raises Validating.
 */
namespace Eldevia.LogosLink.Desktop.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Eldevia.Basics.DataProcessing;
    using Eldevia.LogosLink.ContextEngine;


    public partial class LinkedPositionAdherencesEditor
    {
        private Context? m_cx;
        private string? m_strOwner;
        private bool m_bShowIdentifiers;
        private LinkedContextOps? m_lkcxops;


        internal IEnumerable<Adherence> SelectedPositionAdherences { get; private set; } = [];


        internal void SetUp(
            Context? cx, string strOwner, bool bShowIdentifiers, LinkedContextOps lkcxops)
        {
            m_cx = cx;
            m_strOwner = strOwner;
            m_bShowIdentifiers = bShowIdentifiers;
            m_lkcxops = lkcxops;
            // The edit button needs a context, so it stays disabled while none is set.
            tsbuEdit.Enabled = m_cx != null;

            SelectedPositionAdherences = m_lkcxops.GetPositionAdherences();

            ShowData();
        }


        internal void RefreshSetUp(Context? cx)
        {
            m_cx = cx;
            if (m_cx == null)
            {
                // Losing the context empties the selection; with a new context the previous
                // selection is kept as it was.
                SelectedPositionAdherences = [];
            }
            tsbuEdit.Enabled = m_cx != null;

            ShowData();
        }


        private void ShowData()
        {
            IEnumerable<Adherence> ads = SelectedPositionAdherences;
            // An empty selection blanks the text box instead of showing an empty list.
            if (ads.Any())
            {
                txMain.Text = DataConversion.MakeList(
                    ads.Select(
       ad => UiUtils.PositionAdherenceToDisplay(
       ad, ServiceFacade.AppSettings.Settings.DefaultContext.ShowIdentifiers)),
                ", ", false);
            }
            else
            {
                txMain.Text = string.Empty;
            }
        }


        private void tsbuEdit_Click(object sender, EventArgs e)
        {
            DlgEditLinkedPositionAdherences dlg = new DlgEditLinkedPositionAdherences();
            dlg.SetUp(
                m_cx,
                m_strOwner,
                m_bShowIdentifiers,
                m_lkcxops!.GetPositionAdherences());

            // Cancelling leaves both the selection and the displayed text unchanged.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            SelectedPositionAdherences = dlg.Data_PositionAdherences;
            ShowData();
            // Validating handlers see the new selection; this method does not write it back to the
            // element.
            OnValidating(new CancelEventArgs());
        }
    }
}
