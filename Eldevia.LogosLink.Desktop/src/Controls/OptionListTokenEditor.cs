/*
 * A token editor that offers each item of an option list as a token labelled with its name, and
 * reads or sets the chosen tokens as option items.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Controls
{
    public class OptionListTokenEditor : TokenEdit
    {
        private OptionList m_opl;

        public OptionListTokenEditor()
        {
            // Tokens wrap onto extra lines instead of scrolling, and each token's glyph sits on
            // its right.
            Properties.AutoHeightMode = TokenEditAutoHeightMode.MultiLine;
            Properties.TokenGlyphLocation = TokenEditGlyphLocation.Right;
        }


        internal void SetUp(OptionList opl)
        {
            m_opl = opl;
            // Each token stores the option item itself as its value, which GetSelectedOptionItems
            // casts back; AddRange appends, so a second SetUp adds the items again.
            Properties.Tokens.AddRange(m_opl.Items.Select(opi => new TokenEditToken(opi.Name, opi)));
        }


        internal IEnumerable<OptionItem> GetSelectedOptionItems()
        {
            return SelectedItems.Select(tok => tok.Value).Cast<OptionItem>();
        }


        internal void SetSelectedOptionItems(IEnumerable<OptionItem> opis)
        {
            opis.ForEach(opi => SelectItem(opi));
        }
    }
}
