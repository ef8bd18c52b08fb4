/*
 * Groups the highlight lists for six kinds of element: context, ontology, argumentation model,
 * question set, agency model and corpus, each list typed by that engine's element-kind enum. The
 * constructor starts every list empty, so a new instance has no null list. The public setters
 * still let callers swap in a different list.
 */
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.CorpusEngine;
using Eldevia.LogosLink.OntologyEngine;

namespace Eldevia.LogosLink.Desktop.Settings
{
  internal record Highlights
  {
    public Highlights()
    {
      ContextHighlights = new List<Highlight<ContextElementKind>>();
      OntologyHighlights = new List<Highlight<OntologyElementKind>>();
      ArgumentationModelHighlights = new List<Highlight<ArgumentationModelElementKind>>();
      QuestionSetHighlights = new List<Highlight<QuestionSetElementKind>>();
      AgencyModelHighlights = new List<Highlight<AgencyModelElementKind>>();
      CorpusHighlights = new List<Highlight<CorpusElementKind>>();
    }

    public List<Highlight<ContextElementKind>> ContextHighlights { get; set; }
    public List<Highlight<OntologyElementKind>> OntologyHighlights { get; set; }
    public List<Highlight<ArgumentationModelElementKind>> ArgumentationModelHighlights { get; set; }
    public List<Highlight<QuestionSetElementKind>> QuestionSetHighlights { get; set; }
    public List<Highlight<AgencyModelElementKind>> AgencyModelHighlights { get; set; }
    public List<Highlight<CorpusElementKind>> CorpusHighlights { get; set; }
  }
}
