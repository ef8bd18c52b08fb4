using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop.Controls
{
    /// <summary>
    /// Dedicated factorization to control to select corpus elements via tokens.
    /// </summary>
    public class CorpusElementTokenEditor : TokenEdit
    {
        private LoadedCorpus m_lcor;

        /// <summary>
        /// Builds the control.
        /// </summary>
        public CorpusElementTokenEditor()
        {
            this.Properties.AutoHeightMode = TokenEditAutoHeightMode.SingleLineVariable;
            this.Properties.MaxExpandLines = 1;
            this.Properties.TokenGlyphLocation = TokenEditGlyphLocation.Right;
        }

        /// <summary>
        /// Initialization.
        /// </summary>
        /// <typeparam name="T">The <see cref="CorpusElement"/> subclass imposed for all control items.</typeparam>
        /// <param name="lcor">Corpus owning of all displayed elements.</param>
        /// <param name="cores">Elements to show initially.</param>
        internal void SetUp<T>(LoadedCorpus lcor, IEnumerable<T> cores)
            where T : CorpusElement
        {
            m_lcor = lcor;
            // The edit value joins tokens with ';'. Clearing Separators means typed characters
            // never split input into new tokens.
            this.Properties.EditValueSeparatorChar = ';';
            this.Properties.Separators.Clear();
            // AddRange appends, so a second SetUp adds the tokens again. Each token holds the
            // element itself, which lets the selection getters cast values back. Tokens are added
            // in the corpus sort order.
            this.Properties.Tokens.AddRange(
                m_lcor.SortCorpusElements(cores).Select(
                    core => new TokenEditToken(m_lcor.CorpusElementToDisplay(core), core)
                )
            );
        }

        internal event ElementEventHandler NavRequested;

        /// <summary>
        /// Retrieves the currently checked elements, in display order.
        /// </summary>
        /// <typeparam name="T">The <see cref="CorpusElement"/> subclass imposed for all checked items.</typeparam>
        /// <returns>All checked elements, in display order.</returns>
        internal IEnumerable<T> GetSelectedElements<T>()
            where T : CorpusElement
        {
            // The cast is lazy: a selected token holding another subclass than T throws only when
            // the result is enumerated.
            return this.SelectedItems.Select(tok => tok.Value).Cast<T>();
        }

        /// <summary>
        /// Sets the currently checked elements.
        /// </summary>
        /// <typeparam name="T">The <see cref="CorpusElement"/> subclass imposed for all checked items.</typeparam>
        /// <param name="cores">The elements to check in the control.</param>
        internal void SetSelectedElements<T>(IEnumerable<T> cores)
            where T : CorpusElement
        {
            // SetUp must run first, because m_lcor is used here. Existing selections are not
            // cleared; elements are added in sorted order.
            m_lcor.SortCorpusElements(cores).ForEach(core => this.SelectItem(core));
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            // Base handling runs first. The event fires only when a token is checked.
            base.OnDoubleClick(e);
            CorpusElement core = (CorpusElement)this.CheckedItem?.Value;
            if (core != null)
                this.NavRequested?.Invoke(this, new ElementEventArgs(core));
        }
    }
}
