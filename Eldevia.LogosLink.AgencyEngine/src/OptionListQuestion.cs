/*
 * A question answered by picking items from one option list of its set, fixed at construction by
 * the private setter. Switching off multiple choice is refused while any response part holds more
 * than one item, which keeps response parts consistent with the flag.
 */
using System.Linq;
using Eldevia.Basics.DataProcessing;
using Eldevia.Basics.DataTypes;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.AgencyEngine
{
    public class OptionListQuestion : Question
    {
        private bool m_bAllowsMultiple;
        private OptionList m_opl;


        internal OptionListQuestion(
            QuestionGroup qgOwner,
            int iId,
            string strIdentifier,
            string strWording,
            OptionList opl,
            bool bAllowsMultiple)
            : base(qgOwner, iId, strIdentifier, strWording)
        {
            // m_bAllowsMultiple starts false, so the setter's response check never runs here.
            OptionList = opl; 
            AllowsMultiple = bAllowsMultiple;
        }

        
        public bool AllowsMultiple
        {
            get { return m_bAllowsMultiple; }
            set
            {
                // Only a change from true to false with an existing response is checked: a part
                // holding items A and B blocks it, while parts with one item do not.
                if (m_bAllowsMultiple && !value && Response != null)
                {
                    if (Response.ResponseParts.Cast<OptionListResponsePart>().Any(orp => orp.ResponseItems.Count > 1))
                    {
                        throw new SemanticsException(
                            "The question has at least one response with multiple option items.");
                    }
                }
                
                m_bAllowsMultiple = value;
            }
        }

        public override QuestionSetElementKind ElementKind => QuestionSetElementKind.OptionListQuestion;
        public override string TypePrefix => "OQ";

        public OptionList OptionList
        {
            get { return m_opl; }

            private set
            {
                Validation.ValidatePropertyItem(nameof(OptionListQuestion.OptionList), value, false, Owner.OptionLists);
                
                m_opl = value;
            }
        }
    }
}
