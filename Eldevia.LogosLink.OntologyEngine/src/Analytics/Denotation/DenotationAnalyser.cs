/*
 * Computes denotation statistics over an ontology and formats them as tab-separated text tables.
 * Analyse fills four result dictionaries: the denotations of each concept, their counts, per-term
 * counts for each concept, and two counts for each category. Setting IsCaseSensitive discards
 * earlier results, because it changes how terms are grouped. The Compose methods only read these
 * dictionaries, so they yield headers without rows until an analysis has filled them.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;

using System;
using System.Collections.Generic;
using System.Linq;


namespace Eldevia.LogosLink.OntologyEngine.Analytics.Denotation;

using Denotation = Eldevia.LogosLink.OntologyEngine.Denotation;

public class DenotationAnalyser:
  DatasetAnalyser<Ontology>
{
  // construction
	
  public DenotationAnalyser(
    Ontology on ):
    base( on )
  {
    // The setter also calls CleanUpResults, so the result dictionaries exist before Prepare runs.
    IsCaseSensitive = false;
    
    Prepare();
  }

  // attributes

  public bool IsCaseSensitive
  {
    get
    {
      return m_bIsCaseSensitive;
    }
    set
    {
      m_bIsCaseSensitive = value;

      // A change in case handling makes existing term groupings stale, so all results are thrown
      // away rather than kept out of step.
      CleanUpResults();
    }
  }
  private bool m_bIsCaseSensitive;

  /// <summary>
  /// Maps each concept to the denotations the dataset returns for it, in the order they were
  /// returned.
  /// </summary>
  public IReadOnlyDictionary<Concept, IEnumerable<Denotation>> ReferringDenotations
  {
    get
    {
      return m_dicReferringDenotations;
    }
  }
  private Dictionary<Concept, IEnumerable<Denotation>> m_dicReferringDenotations;

  public IReadOnlyDictionary<Concept, DenotationRecord> ConceptCounts
  {
    get
    {
      return m_dicConceptCounts;
    }
  }
  private Dictionary<Concept, DenotationRecord> m_dicConceptCounts;

  /// <summary>
  /// Item1 is the category's own accumulated count; Item2 adds to it the Item1 counts of all its
  /// descendants.
  /// </summary>
  public IReadOnlyDictionary<Category, ( DenotationRecord, DenotationRecord ) > CategoryCounts
  {
    get
    {
      return m_dicCategoryCounts;
    }
  }
  private Dictionary<Category, (DenotationRecord, DenotationRecord ) > m_dicCategoryCounts;

  /// <summary>
  /// For each concept, maps denotation content to how often it occurs, grouped under the comparer
  /// chosen by IsCaseSensitive.
  /// </summary>
  public IReadOnlyDictionary<Concept, IReadOnlyDictionary<string, DenotationRecord>> TermCounts
  {
    get
    {
      return m_dicTermCounts;
    }
  }
  private Dictionary<Concept, IReadOnlyDictionary<string, DenotationRecord>> m_dicTermCounts;

  // operations

  public string ComposeReferringDenotationsTable()
  {
    // Every Compose method follows the same pattern: define the columns first, then add one row
    // per result in a fixed order, so the output is repeatable.
    TextTableBuilder ttb = new TextTableBuilder( "\t" );

    // begin table

    // header

    ttb.AddColumns(
      [
        "Concept Key",
        "Concept Identifier",
        "Concept Text"
      ]
    );
    ttb.AddColumns(
      [
        "Denotation Range",
        "Denotation Content"
      ]
    );
    // Concepts are sorted by Id, and within each concept its denotations are sorted by Id as well,
    // giving one row per denotation.
    foreach(
      KeyValuePair< Concept, IEnumerable< Denotation > > kvpRefDens in
      m_dicReferringDenotations.OrderBy(
        (kvp) => kvp.Key.Id ) )
    {
      foreach( Denotation den in kvpRefDens.Value.OrderBy( (den) => den.Id ) )
      {
        ttb.BeginRow();

        ttb.AddRowItems(
        [
          kvpRefDens.Key.Key,
          kvpRefDens.Key.Identifier,
          kvpRefDens.Key.SimpleText
        ]
        );
        ttb.AddRowItems(
        [
          den.Range.AsSerialisable,
          den.Content
        ]
        );

        ttb.EndRow();
      }
    }

    // end table

    return ttb.Text;
  }

  public string ComposeConceptCountsTable()
  {
    TextTableBuilder ttb = new TextTableBuilder( "\t" );

    // begin table

    // header

    ttb.AddColumns(
      [
        "Concept Key",
        "Concept Identifier",
        "Concept Text"
      ]
    );
    ttb.AddColumns(
      [
        "Denotation Count"
      ]
    );
    foreach( KeyValuePair< Concept, DenotationRecord > kvpConCnt in
      m_dicConceptCounts.OrderBy( (kvp) => kvp.Key.Id ) )
    {
      ttb.BeginRow();

      ttb.AddRowItems(
      [
        kvpConCnt.Key.Key,
        kvpConCnt.Key.Identifier,
        kvpConCnt.Key.SimpleText
      ]
      );
      ttb.AddRowItems(
      [
        DataConversion.Int32ToTextCount( kvpConCnt.Value.DenotationCount )
      ]
      );

      ttb.EndRow();
    }

    // end table

    return ttb.Text;
  }

  public string ComposeCategoryCountsTable()
  {
    TextTableBuilder ttb = new TextTableBuilder( "\t" );

    // begin table

    // header

    ttb.AddColumns(
      [
        "Category Key",
        "Category Identifier",
        "Category Name"
      ]
    );
    ttb.AddColumns(
      [
        "Own Denotation Count"
      ]
    );
    ttb.AddColumns(
      [
        "Accumulated Denotation Count"
      ]
    );
    // The two count columns come from the tuple: Item1 is the own count and Item2 the accumulated
    // count.
    foreach( KeyValuePair<Category, (DenotationRecord,DenotationRecord) >kvpCaCnt in m_dicCategoryCounts.OrderBy( (kvp) => kvp.Key.Id ) )
    {
      ttb.BeginRow();

      ttb.AddRowItems(
      [
        kvpCaCnt.Key.Key,
        kvpCaCnt.Key.Identifier,
        kvpCaCnt.Key.Name
      ]
      );
      ttb.AddRowItems(
      [
        DataConversion.Int32ToTextCount( kvpCaCnt.Value.Item1.DenotationCount )
      ]
      );
      ttb.AddRowItems(
      [
        DataConversion.Int32ToTextCount( kvpCaCnt.Value.Item2.DenotationCount )
      ]
      );

      ttb.EndRow();
    }

    // end table

    return ttb.Text;
  }

  public string ComposeTermCountsTable()
  {
    TextTableBuilder ttb = new TextTableBuilder( "\t" );

    // begin table

    // header

    ttb.AddColumns(
      [
        "Concept Key",
        "Concept Identifier",
        "Concept Text"
      ]
    );
    ttb.AddColumns(
      [
        "Term"
      ]
    );
    ttb.AddColumns(
      [
        "Denotation Count"
      ]
    );
    foreach( KeyValuePair< Concept, IReadOnlyDictionary<string, DenotationRecord> > kvpConDicStrCnt in
      m_dicTermCounts.OrderBy( (kvp) => kvp.Key.Id ) )
    {
      // Terms within a concept are sorted by their text, after concepts are sorted by Id.
      foreach(
        KeyValuePair< string, DenotationRecord > kvpStrCnt in
        kvpConDicStrCnt.Value.OrderBy( (kvp) => kvp.Key ) )
      {
        ttb.BeginRow();

        ttb.AddRowItems(
        [
          kvpConDicStrCnt.Key.Key,
          kvpConDicStrCnt.Key.Identifier,
          kvpConDicStrCnt.Key.SimpleText
        ]
        );
        ttb.AddRowItems(
        [
          kvpStrCnt.Key
        ]
        );
        ttb.AddRowItems(
        [
          DataConversion.Int32ToTextCount( kvpStrCnt.Value.DenotationCount )
        ]
        );

        ttb.EndRow();
      }
    }

    // end table

    return ttb.Text;
  }

  // (Abstract) Analyser implementation

  protected override void CleanUpResults()
  {
    base.CleanUpResults();
    // New instances are created instead of clearing the old ones, so a dictionary a caller got
    // earlier from a property keeps its old contents.
    m_dicReferringDenotations = new Dictionary<Concept, IEnumerable<Denotation>>();
    m_dicConceptCounts = new Dictionary<Concept, DenotationRecord>();
    m_dicCategoryCounts = new Dictionary<Category, (DenotationRecord, DenotationRecord)>();
    m_dicTermCounts = new Dictionary<Concept, IReadOnlyDictionary<string, DenotationRecord>>();
	}

	protected override bool Analyse()
	{
    // With the case-insensitive comparer, contents "Rose", "rose" and "ROSE" form one group with
    // count 3, keyed by the first spelling found.
    StringComparer cmp = IsCaseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase;

    OntologyElementCollection<Concept> cs = Dataset.Concepts;
    OntologyElementCollection<Category> cas = Dataset.Categories;

    // The total matches the loops below: one step per concept, then two passes over the
    // categories.
    StartProgressReporting( cs.Count + cas.Count * 2 );
    int iProgress = 0;

    // denotation counts

    foreach( Concept c in cs )
    {
      OntologyElementCollection<Denotation> dens = Dataset.GetDenotationsOf( c );
      m_dicReferringDenotations.Add( c, dens );

      DenotationRecord denr = new DenotationRecord( dens.Count );

      m_dicConceptCounts.Add( c, denr );

      Dictionary<string, DenotationRecord> dicTermCounts
        = dens.
          GroupBy(
            ( den ) => den.Content, cmp ).
          ToDictionary(
            ( grp ) => grp.Key,
            ( grp ) => new DenotationRecord( grp.Count() ), cmp );

      m_dicTermCounts.Add( c, dicTermCounts );

      ReportProgress( ++iProgress );
    }

    // accumulated denotation counts

    foreach( Category ca in Dataset.Categories )
    {
      // A category is looked up as a concept key; if it has no entry, its own count starts at 0.
      if( !m_dicConceptCounts.TryGetValue( ca, out DenotationRecord drCa ) )
      {
        drCa = new DenotationRecord( 0 );
      }

      // Adds the counts of the category's owned features, skipping any feature without a concept
      // entry.
      drCa =
        DenotationRecord.Aggregate(
          drCa,
          ca.OwnedFeatures.
            Where( m_dicConceptCounts.ContainsKey ).
            Select( ( fea ) => m_dicConceptCounts[ fea ] ) );

      // Adds each direct instance's count plus the counts of all its facets. For example, own 2,
      // features 3 and 1, and an instance of 4 with one facet of 5 gives 2 + 4 + 9 = 15.
      drCa =
        DenotationRecord.Aggregate(
          drCa,
          ca.DirectInstances.
            Where( m_dicConceptCounts.ContainsKey ).
            Select(
              ( en ) =>
                DenotationRecord.Aggregate(
                  m_dicConceptCounts[ en ],
                  en.AllFacets.
                    Where( m_dicConceptCounts.ContainsKey ).
                    Select( ( fa ) => m_dicConceptCounts[ fa ] ) ) ) );

      // Item2 is a placeholder until the second pass; that pass needs every category's Item1 in
      // place first.
      m_dicCategoryCounts.Add( ca, ( drCa, new DenotationRecord( 0 ) ) );
      ReportProgress( ++iProgress );
    }

    // This pass looks up each descendant's Item1 by indexer, so any descendant missing from
    // Dataset.Categories would throw KeyNotFoundException.
    foreach( Category ca in Dataset.Categories )
    {
      IEnumerable<Category> dsc = ca.GetDescendants();
      DenotationRecord drDsc
        = DenotationRecord.Aggregate(
            m_dicCategoryCounts[ ca ].Item1,
            dsc.Select( (caDescendant) => m_dicCategoryCounts[ caDescendant ].Item1 ) );

      // Tuples are values, so the entry is replaced as a whole rather than having Item2 set in
      // place.
      m_dicCategoryCounts[ ca ] = ( m_dicCategoryCounts[ ca ].Item1, drDsc );
      ReportProgress( ++iProgress );
    }

    EndProgressReporting();

    return true;
	}
}
