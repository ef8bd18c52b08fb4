/*
 * Pairs a model with an integer id given at construction. Both ToString and AsText append the id
 * in parentheses to the model's text, for example "Shop (3)" for a model whose text is "Shop" and
 * id 3.
 */
using Eldevia.Selsaria.ModellingEngine;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
    class LoadedModel
    {
        internal LoadedModel(Model mo, int iId)
        {
            Model = mo;
            Id = iId;
        }

        public override string ToString() => string.Format("{0} ({1})", Model.ToString(), Id);

        internal int Id
        {
            get;
        }

        public string AsText
        {
            get { return string.Format("{0} ({1})", Model.AsText, Id); }
        }

        internal Model Model
        {
            get;
        }
    }
}
