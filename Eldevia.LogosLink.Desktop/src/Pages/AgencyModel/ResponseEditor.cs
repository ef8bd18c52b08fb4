/*
 * Builds a grid editor for one response, with one row per combination of scope values and one part
 * editor in each row. SetUp stores the loaded model and response, then SetUpLayout multiplies the
 * sizes of all active scopes (subject speaker, object speaker, object agent and each object entity
 * list) to get the row count. It adds a labelled column for each scope, whose labels span nested
 * blocks of rows, and puts a part editor, chosen by question kind, in the last column of every
 * row. The Get…ForRow helpers turn a row number back into that row's scope values, which select
 * its response part. Part editors' events are re-raised with this control as sender.
 */
using System.Windows.Forms;
using Eldevia.Basics.WinForms;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;


namespace Eldevia.LogosLink.Desktop.Pages.AgencyModel;


public partial class ResponseEditor : UserControl
{
  /// <summary>
  /// Unscaled sizes; each is passed through the DpiScaler before use.
  /// </summary>
  private const int k_iScopeColumnWidth = 150;
  private const int k_iTitleRowHeight = 25;
  private const int k_iDataRowMinHeight = 160;

  private LoadedAgencyModel? m_laym;
  private Response? m_re;
  /// <summary>
  /// Part editors in row order. SetUpLayout clears and refills this list, and RefreshOptions and
  /// NotifyTextSelectionChanged call each entry.
  /// </summary>
  private readonly List<ResponsePartEditor> m_repeds = new List<ResponsePartEditor>();

  public ResponseEditor()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Both fields must be stored before SetUpLayout, which dereferences them with no null checks.
  /// RefreshOptions runs last so that the part editors it calls already exist.
  /// </summary>
  internal void SetUp(LoadedAgencyModel laym, Response re)
  {
    m_laym = laym;
    m_re = re;

    SetUpLayout();
    RefreshOptions();
  }

  internal event TextHighlightEventHandler? TextHighlightRequested;

  /// <summary>
  /// The DPI of the display the editor is on. Mono's Windows Forms has no Control.DeviceDpi;
  /// there the editor's graphics give it.
  /// </summary>
  private new int DeviceDpi
  {
    get
    {
      // Reading the property by reflection on typeof(Control) gets the base value instead of
      // recursing into this hiding property, and it yields null where the base type has no such
      // property.
      if (typeof(Control).GetProperty(nameof(DeviceDpi))?.GetValue(this) is int iDpi)
        return iDpi;

      using System.Drawing.Graphics g = CreateGraphics();
      return Convert.ToInt32(g.DpiX);
    }
  }

  internal event ElementChangeEventHandler? ElementChanged;

  internal void RefreshOptions()
  {
    m_repeds.ForEach(reped => reped.RefreshOptions());
  }

  private void SetUpLayout()
  {
    DpiScaler dpisc = new DpiScaler(0, DeviceDpi);

    // Decide the scoping columns.

    int iSubjectSpeakerSets = m_re!.TargetQuestion.HasSubjectSpeakerScope ? m_laym!.AgencyModel!.Speakers.Count : 1;
    int iObjectSpeakerSets = m_re.TargetQuestion.HasObjectSpeakerScope ? m_laym!.AgencyModel!.Speakers.Count : 1;
    int iObjectAgentSets = m_re.TargetQuestion.HasObjectAgentScope ? m_laym!.AgencyModel!.EmbeddedContext!.Agents.Count : 1;

    Dictionary<EntityList, int> dictByEnl = new();

    // An inactive scope counts as 1. Example: subject speaker scope with 2 speakers and object
    // agent scope with 3 agents gives 2 × 1 × 3 = 6 rows before any entity lists are applied.
    int iMaxScopeSets = iSubjectSpeakerSets * iObjectSpeakerSets * iObjectAgentSets;

    foreach (EntityList enl in m_re.TargetQuestion.ObjectEntityListScopes)
    {
      // Each list's entity count is saved for the cumulative product below. Dictionary.Add throws
      // if the same list appears twice.
      dictByEnl.Add(enl, enl.Entities.Count);
      iMaxScopeSets *= enl.Entities.Count;
    }


    // Row 0 is the title row, and its style already comes from the designer, so only data-row
    // styles are added here.
    tlpMain.RowCount = 1 + iMaxScopeSets;

    for (int iRow = 1; iRow <= iMaxScopeSets; iRow++)
    {
      // Every data row gets an equal share of the height.
      RowStyle rs = new RowStyle(SizeType.Percent, 100F / iMaxScopeSets);
      tlpMain.RowStyles.Add(rs);
    }


    List<ScopeColumn> sccs = new List<ScopeColumn>();

    if (m_re.TargetQuestion.HasSubjectSpeakerScope)
    {
      IEnumerable<AgencyModelElement> aes = m_laym!.SortAgencyModelElements(m_laym.AgencyModel!.Speakers);
      // The subject speaker is the outermost scope. In the 6-row example, each speaker label spans
      // 6 / 2 = 3 rows.
      int iRowSpan = iMaxScopeSets / iSubjectSpeakerSets;

      sccs.Add(new ScopeColumn(ScopeKind.SubjectSpeaker, null, iRowSpan,
        aes.Select(m_laym.AgencyModelElementToDisplay), aes));
    }

    if (m_re.TargetQuestion.HasObjectSpeakerScope)
    {
      IEnumerable<AgencyModelElement> aes = m_laym!.SortAgencyModelElements(m_laym.AgencyModel!.Speakers);
      // Dividing also by the subject count nests this column inside each subject block. When the
      // subject scope is off, that count is 1.
      int iRowSpan = iMaxScopeSets / iSubjectSpeakerSets / iObjectSpeakerSets;

      sccs.Add(new ScopeColumn(ScopeKind.ObjectSpeaker, null, iRowSpan,
        aes.Select(m_laym.AgencyModelElementToDisplay), aes));
    }

    if (m_re.TargetQuestion.HasObjectAgentScope)
    {
      IEnumerable<Agent> ags = UiUtils.SortAgents(m_laym!.AgencyModel!.EmbeddedContext!.Agents,
        ServiceFacade.AppSettings.Settings.DefaultContext.ViewBy);

      // In the 6-row example this gives 6 / 2 / 1 / 3 = 1, so the agent changes on every row.
      int iRowSpan = iMaxScopeSets / iSubjectSpeakerSets / iObjectSpeakerSets;
      iRowSpan /= iObjectAgentSets;

      sccs.Add(new ScopeColumn(ScopeKind.ObjectAgent, null, iRowSpan,
        ags.Select(ag => UiUtils.AgentToDisplay(ag, m_laym.AgencyModelWindow!.Options.ShowIdentifiers, true)), ags));
    }

    int iMaxSubScopeSets = 1;

    foreach (EntityList enl in m_re.TargetQuestion.ObjectEntityListScopes)
    {
      iMaxSubScopeSets *= dictByEnl[enl];
      IEnumerable<AgencyModelElement> aes = m_laym!.SortAgencyModelElements(enl.Entities);

      // Each list divides by the product of its own count and all earlier lists' counts, so later
      // lists vary faster. Example: lists of 2 and 4 entities and no other scope give 8 rows, with
      // spans 8 / 2 = 4 and 8 / 8 = 1.
      sccs.Add(new ScopeColumn(ScopeKind.ObjectEntityList, enl,
        iMaxScopeSets / iSubjectSpeakerSets / iObjectSpeakerSets / iObjectAgentSets / iMaxSubScopeSets,
        aes.Select(m_laym.AgencyModelElementToDisplay), aes));
    }

    int iScopeColumn = 0;

    foreach (ScopeColumn scc in sccs)
    {
      tlpMain.ColumnCount++;
      ColumnStyle cs = new ColumnStyle(SizeType.Absolute, dpisc.Scale(k_iScopeColumnWidth));
      // The style is inserted before the last one, so the designer's original column style stays
      // last and serves the response column at index ColumnCount - 1.
      tlpMain.ColumnStyles.Insert(tlpMain.ColumnStyles.Count - 1, cs);

      Label lblLabelTop = new Label
      {
        Text = scc.Kind switch
        {
          ScopeKind.SubjectSpeaker => "Subject Speaker",
          ScopeKind.ObjectSpeaker => "Object Speaker",
          ScopeKind.ObjectAgent => "Object Agent",
          ScopeKind.ObjectEntityList => "Object " + scc.EntityList!.Name,
          _ => throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("scope kind", scc.Kind)
        },
        TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
        Dock = DockStyle.Fill
      };
      tlpMain.Controls.Add(lblLabelTop);
      tlpMain.SetRow(lblLabelTop, 0);
      tlpMain.SetColumn(lblLabelTop, iScopeColumn);

      int iScopeElement = 0;

      // Stepping by RowSpan places one spanning label per block. The 3-agent column in the 6-row
      // example gets labels at rows 1 to 6.
      for (int iRow = 1; iRow <= iMaxScopeSets; iRow += scc.RowSpan)
      {
        Label lblLabel = new Label
        {
          Text = scc.Titles[iScopeElement],
          TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
          Dock = DockStyle.Fill,
        };

        tlpMain.Controls.Add(lblLabel);
        tlpMain.SetRow(lblLabel, iRow);
        tlpMain.SetRowSpan(lblLabel, scc.RowSpan);
        tlpMain.SetColumn(lblLabel, iScopeColumn);

        iScopeElement++;

        // Titles wrap around, so inner columns repeat their sequence inside each block of the
        // outer columns. In the 6-row example, agent labels run 0, 1, 2, 0, 1, 2.
        if (iScopeElement >= scc.Titles.Count)
        {
          iScopeElement = 0;
        }
      }

      iScopeColumn++;
    }


    // Add the response column and editors too.

    if (m_re.IsScoped)
    {
      // A scoped response shows a fixed-height title row above the scope columns.
      tlpMain.RowStyles[0].SizeType = SizeType.Absolute;
      tlpMain.RowStyles[0].Height = dpisc.Scale(k_iTitleRowHeight);

      Label lblLabelTop = new()
      {
        Text = "Response",
        TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
        Dock = DockStyle.Fill
      };

      tlpMain.Controls.Add(lblLabelTop);
      tlpMain.SetRow(lblLabelTop, 0);
      tlpMain.SetColumn(lblLabelTop, tlpMain.ColumnCount - 1);
    }
    else
    {
      // Without scopes, the title row is collapsed to zero height and the part editor fills the
      // control.
      tlpMain.RowStyles[0].SizeType = SizeType.Absolute;
      tlpMain.RowStyles[0].Height = 0;
    }


    Dictionary<int, ScopeSpec> dictScopeSpecsByRow = new();

    // This decodes every row into the scope values it stands for. Inactive scopes give null, or an
    // empty entity list.
    for (int iRow = 1; iRow <= iMaxScopeSets; iRow++)
    {
      Speaker? spSubject = GetSubjectSpeakerForRow(sccs, iRow);
      Speaker? spObject = GetObjectSpeakerForRow(sccs, iRow);
      Agent? agObject = GetAgentForRow(sccs, iRow);
      List<Entity> ensObject = GetEntitiesForRow(sccs, iRow);

      ScopeSpec ss = new ScopeSpec(iRow, spSubject, spObject, agObject, ensObject);
      dictScopeSpecsByRow.Add(iRow, ss);
    }


    m_repeds.Clear();

    for (int iRow = 1; iRow <= iMaxScopeSets; iRow++)
    {
      // The response supplies the part that matches this exact combination of scope values.
      ResponsePart rp = m_re.GetResponsePartForScopeSet(
        dictScopeSpecsByRow[iRow].SubjectSpeakerScope,
        dictScopeSpecsByRow[iRow].ObjectSpeakerScope,
        dictScopeSpecsByRow[iRow].ObjectAgentScope,
        dictScopeSpecsByRow[iRow].ObjectEntitiesScope);

      ResponsePartEditor reped;
      // The part is cast to the type that matches the question kind, so the kind decides both the
      // editor class and the cast.
      switch (m_re.TargetQuestion.ElementKind)
      {
        case QuestionSetElementKind.TextQuestion:
          TextResponsePartEditor treped = new TextResponsePartEditor();
          treped.SetUp(m_laym!, (TextResponsePart)rp);
          reped = treped;
          break;
        case QuestionSetElementKind.ItemisedQuestion:
          ItemisedResponsePartEditor ireped = new ItemisedResponsePartEditor();
          ireped.SetUp(m_laym!, (ItemisedResponsePart)rp);
          reped = ireped;
          break;
        case QuestionSetElementKind.OptionListQuestion:
          OptionListResponsePartEditor oreped = new OptionListResponsePartEditor();
          oreped.SetUp(m_laym!, (OptionListResponsePart)rp);
          reped = oreped;
          break;
        case QuestionSetElementKind.AgentQuestion:
          AgentResponsePartEditor areped = new AgentResponsePartEditor();
          areped.SetUp(m_laym!, (AgentResponsePart)rp);
          reped = areped;
          break;
        default:
          throw ExceptionUtils.NewInvalidOperationException_UnexpectedEnum("question kind", m_re.TargetQuestion.ElementKind);
      }

      reped.Dock = DockStyle.Fill;

      // Events are re-raised with new arguments and this control as sender, so listeners can
      // subscribe to the ResponseEditor alone.
      reped.TextHighlightRequested += (_, e) => {
        TextHighlightRequested?.Invoke(this, new TextHighlightEventArgs(e.Ranges));
      };

      reped.ElementChanged += (_, e) => {
        ElementChanged?.Invoke(this, new ElementChangeEventArgs(e.Element, e.Level));
      };

      m_repeds.Add(reped);

      tlpMain.Controls.Add(reped);
      tlpMain.SetRow(reped, iRow);
      tlpMain.SetColumn(reped, tlpMain.ColumnCount - 1);
    }

    // The control grows with the number of rows. Each data row gets the scaled minimum height,
    // plus the title row if it is shown.
    Height = iMaxScopeSets * dpisc.Scale(k_iDataRowMinHeight) + Convert.ToInt32(tlpMain.RowStyles[0].Height);
  }

  private Speaker? GetSubjectSpeakerForRow(List<ScopeColumn> sccs, int iRow)
  {
    ScopeColumn? sccSubject = sccs.FirstOrDefault(scc => scc.Kind == ScopeKind.SubjectSpeaker);

    if (sccSubject is null)
    {
      return null;
    }

    // Row 5 with span 3 and 2 speakers gives (4 / 3) % 2 = 1, the second speaker. The modulo makes
    // nested columns wrap inside outer blocks.
    int iScopeindex = ((iRow - 1) / sccSubject.RowSpan) % m_laym!.AgencyModel!.Speakers.Count;
    return (Speaker?)sccSubject.Elements[iScopeindex];
  }

  private Speaker? GetObjectSpeakerForRow(List<ScopeColumn> sccs, int iRow)
  {
    ScopeColumn? sccObject = sccs.FirstOrDefault(scc => scc.Kind == ScopeKind.ObjectSpeaker);

    if (sccObject is null)
    {
      return null;
    }

    // Same decoding as for the subject speaker, using this column's own span.
    int iScopeindex = ((iRow - 1) / sccObject.RowSpan) % m_laym!.AgencyModel!.Speakers.Count;
    return (Speaker?)sccObject.Elements[iScopeindex];
  }

  private Agent? GetAgentForRow(List<ScopeColumn> sccs, int iRow)
  {
    ScopeColumn? sccAgent = sccs.FirstOrDefault(scc => scc.Kind == ScopeKind.ObjectAgent);

    if (sccAgent is null)
    {
      return null;
    }

    // Row 5 with span 1 and 3 agents gives 4 % 3 = 1, the second agent in sorted order.
    int iScopeindex = ((iRow - 1) / sccAgent.RowSpan) % m_laym!.AgencyModel!.EmbeddedContext!.Agents.Count;
    return (Agent?)sccAgent.Elements[iScopeindex];
  }

  private static List<Entity> GetEntitiesForRow(List<ScopeColumn> sccs, int iRow)
  {
    IEnumerable<ScopeColumn> sccsLists = sccs.Where(scc => scc.Kind == ScopeKind.ObjectEntityList);

    if (!sccsLists.Any())
    {
      return new List<Entity>();
    }

    List<Entity> ensResult = new List<Entity>();

    foreach (ScopeColumn scc in sccsLists)
    {
      // One entity is taken from each entity-list column, in column order, so the result has one
      // entry per list scope.
      int iScopeIndex = ((iRow - 1) / scc.RowSpan) % scc.EntityList!.Entities.Count;
      Entity enObject = (Entity)scc.Elements[iScopeIndex];
      ensResult.Add(enObject);
    }

    return ensResult;
  }

  /// <summary>
  /// The header switch in SetUpLayout throws for any value outside these four.
  /// </summary>
  private enum ScopeKind : byte
  {
    SubjectSpeaker = 101,
    ObjectSpeaker = 201,
    ObjectAgent = 202,
    ObjectEntityList = 203,
  }

  /// <summary>
  /// One scope column. Titles and Elements are parallel lists, with Titles[i] labelling
  /// Elements[i]. ToList stores both as lists, so the sorted sequences are not enumerated again.
  /// </summary>
  private record ScopeColumn
  {
    internal ScopeColumn(ScopeKind sck, EntityList? enl,
                         int iRowSpan, IEnumerable<string> strsTitles,
                         IEnumerable<Element> es)
    {
      Kind = sck;
      EntityList = enl;
      RowSpan = iRowSpan;
      Titles = strsTitles.ToList();
      Elements = es.ToList();
    }

    internal ScopeKind Kind { get; }

    internal EntityList? EntityList { get; }

    internal int RowSpan { get; }

    internal List<string> Titles { get; }

    internal List<Element> Elements { get; }
  }

  /// <summary>
  /// The scope values decoded for one data row, used to fetch that row's response part.
  /// </summary>
  private record ScopeSpec
  {
    internal ScopeSpec(int iRow, Speaker? spSubject, Speaker? spObject,
                       Agent? agObject, IEnumerable<Entity> ensObject)
    {
      Row = iRow;
      SubjectSpeakerScope = spSubject;
      ObjectSpeakerScope = spObject;
      ObjectAgentScope = agObject;
      ObjectEntitiesScope = ensObject.ToList();
    }

    internal int Row { get; }

    internal Speaker? SubjectSpeakerScope { get; }

    internal Speaker? ObjectSpeakerScope { get; }

    internal Agent? ObjectAgentScope { get; }

    internal List<Entity> ObjectEntitiesScope { get; }
  }

  /// <summary>
  /// Forwards the notification to every part editor in row order.
  /// </summary>
  internal void NotifyTextSelectionChanged()
  {
    m_repeds.ForEach(reped => reped.NotifyTextSelectionChanged());
  }
}
