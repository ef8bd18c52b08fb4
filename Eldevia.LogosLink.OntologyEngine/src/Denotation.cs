/*
 * Ties a span of the ontology's text content to one of its concepts. A denotation is built either
 * from an explicit range or from a content string, which is resolved to the first place that text
 * occurs in the ontology content. Reading Content slices the text by the stored range, so only the
 * range is kept. On deletion, once the ontology has no text ranges left, its text content becomes
 * read-write again.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

namespace Eldevia.LogosLink.OntologyEngine
{
    public class Denotation : OntologyElement
    {
        private TextRange m_trRange;
        private Concept m_conTarget;

        internal Denotation(Ontology onOwner, int iId, string strIdentifier, TextRange tr, Concept conTarget) : base(onOwner, iId, strIdentifier)
        {
            Range = tr;
            Target = conTarget;
        }

        internal Denotation(Ontology onOwner, int iId, string strIdentifier, string strContent, Concept conTarget) : base(onOwner, iId, strIdentifier)
        {
            Content = strContent;
            Target = conTarget;
        }

        public TextRange Range
        {
            get => m_trRange;
            set
            {
                Validation.ValidatePropertyTextRange("Range", value, false, Owner.TextContent);
                m_trRange = value;
            }
        }
        public string Content
        {
            get => Owner.TextContent.Text.GetSubstringFromRange(Range);
            set
            {
                PropertyValidator.ValidatePropertyString("Content", value, 1, int.MaxValue);

                // Only the first match is used, so text that occurs several times always binds to
                // its earliest occurrence.
                TextRange tr = Owner.TextContent.Text.FindFirstOccurrence(value, false);

                // An empty range means no match; the setter throws and the previous Range is kept.
                if (tr.IsEmpty)
                    throw new SemanticsException("The text cannot be found in the ontology content.");

                Range = tr;
            }
        }

        public override OntologyElementKind ElementKind => OntologyElementKind.Denotation;

        public override string TypePrefix => "DN";
        public override string SimpleText => Content;

        public override string DependencySortKey => Target.DependencySortKey + "/" + Key;

        public Concept Target
        {
            get => m_conTarget;
            set
            {
                Validation.ValidatePropertyItem("Target", value, false, Owner.Concepts);
                m_conTarget = value;
            }
        }
        public override bool MatchesText(string strText, bool bIncludeAllProperties, bool bIncludeRelatedItems)
        {
            // The base match is tried first; the covered text is then searched, ignoring case.
            return base.MatchesText(strText, bIncludeAllProperties, bIncludeRelatedItems) || Content.Contains(strText, StringComparison.OrdinalIgnoreCase);
        }

        protected override void DeleteImpl()
        {
            Owner.Denotations.Remove(this);

            // After this removal, if no text ranges remain in the ontology, its text content is
            // switched back to read-write.
            if (!Owner.AreThereTextRanges())
                Owner.MakeTextContextReadWrite();
        }
    }
}
