/*
 * Serves as the shared base for property pages of question set elements, adding the loaded
 * question set to the element page it extends. A derived page overrides QuestionSetElement, and
 * Element hands that to the base page, so the element can only be read once a derived class
 * supplies it.
 */
using Eldevia.Basics.Infrastructure;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.Desktop.Pages.QuestionSet
   {
    internal class PageQuestionSetElementProperties : PageElementProperties
       {
        private System.ComponentModel.IContainer components;

        protected LoadedQuestionSet m_lqst;

        public PageQuestionSetElementProperties()
           {
            InitializeComponent();
            }

        protected void SetUp( LoadedQuestionSet lqst, QuestionSetElement qste )
           {
            // Stored before SetUp(qste) so that derived code reached from it can already use the
            // question set.
            m_lqst = lqst;
            SetUp( qste );
            }

        protected internal virtual QuestionSetElement QuestionSetElement
           {
            // Reading this on a class that does not override it throws NotImplementedException, so
            // Element throws too.
            get { throw ExceptionUtils.NewNotImplementedException_Derived(); }
            }

        protected internal override Element Element
           {
            get { return QuestionSetElement; }
            }

        protected override void Dispose( bool disposing )
           {
            if ( disposing && components != null )
               {
                components.Dispose();
                }
            base.Dispose( disposing );
            }

        private void InitializeComponent()
           {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            }
        }
    }
