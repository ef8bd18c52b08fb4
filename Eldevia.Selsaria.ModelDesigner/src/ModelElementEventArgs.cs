/*
 * Three EventArgs types that carry the target of a model event: a whole model, one model part, or
 * several parts. Each also has a Return slot that starts as null, which a handler may set to a
 * model part for the raiser to read back.
 */
using Eldevia.Selsaria.ModellingEngine;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Eldevia.Selsaria.ModelDesigner
{
    class ModelSelfEventArgs: EventArgs
    {
        public ModelSelfEventArgs(Model moTarget)
        {
            Target = moTarget;
            Return = null;
        }

        internal Model Target
        {
            get;
        }

        internal ModelPart Return
        {
            get;
            set;
        }
    }

    class ModelPartEventArgs: EventArgs
    {
        public ModelPartEventArgs(ModelPart mpTarget)
        {
            Target = mpTarget;
            Return = null;
        }

        internal ModelPart Target
        {
            get;
        }

        internal ModelPart Return
        {
            get;
            set;
        }
    }

    class ModelPartsNEventArgs: EventArgs
    {
        public ModelPartsNEventArgs(params ModelPart[] mpsTargets)
        {
            // ToList copies the params array into a new list, so later changes to Targets don't
            // touch the caller's array. A null array throws here.
            Targets = mpsTargets.ToList();
            Return = null;
        }

        internal List<ModelPart> Targets
        {
            get;
        }

        internal ModelPart Return
        {
            get;
            set;
        }
    }
}
