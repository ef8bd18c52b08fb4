/*
 * Finds the concepts whose denotations appear within a word window around each occurrence of a
 * chosen focus word, and summarises how far away they are for each concept. Analyse parses the
 * ontology text, then searches either the whole text as one word sequence or each sentence on its
 * own in parallel. FindCollocationsImpl finds the focus-word hits, maps each denotation in range
 * onto a word span through FindWordSubSequence, and collects signed distances in a dictionary
 * shared across threads. Setting any parameter clears the previous results, and
 * ComposeCollocationsTable formats the most recent results.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.TextProcessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Eldevia.LogosLink.OntologyEngine.Analytics.LexicalSemanticCollocation
{
   using Denotation = Eldevia.LogosLink.OntologyEngine.Denotation;

   public class LexicalSemanticCollocationAnalyser : DatasetAnalyser< Ontology >
   {
      /// <summary>
      /// Defaults to a window of five words on each side, kept within sentences and
      /// case-insensitive; the empty focus word makes ValidateParameters fail until a word is set.
      /// </summary>
      public LexicalSemanticCollocationAnalyser( Ontology on ) : base( on )
      {
         FocusWord = m_strFocusWord = string.Empty;
         MaxDistance = 5;
         CrossOverSentenceBoundaries = false;
         IsCaseSensitive = false;
         Prepare();
      }
      public string FocusWord
      {
         get { return m_strFocusWord; }
         // Each parameter setter discards earlier results, so statistics never describe a
         // parameter set other than the current one.
         set { m_strFocusWord = value;  CleanUpResults(); }
      }

      public int MaxDistance
      {
         get { return m_iMaxDistance; }
         set { m_iMaxDistance = value;  CleanUpResults(); }
      }

      public bool CrossOverSentenceBoundaries
      {
         get { return m_bCrossOverSentenceBoundaries; }
         set { m_bCrossOverSentenceBoundaries = value;  CleanUpResults(); }
      }

      public bool IsCaseSensitive
      {
         get { return m_bIsCaseSensitive; }
         set { m_bIsCaseSensitive = value;  CleanUpResults(); }
      }

      public int FocusWordOccurrenceCount
      {
         get { return m_iFocusWordOccurrenceCount; }
      }

      /// <summary>
      /// Counts every pairing of a focus occurrence with a denotation span inside its window, so
      /// one span near two focus occurrences adds two.
      /// </summary>
      public int CollocationCount
      {
         get { return m_iCollocationCount; }
      }

      public IReadOnlyDictionary< Concept, CollocationDistanceRecord > CollocationsByConcept
      {
         get { return m_dicCollocationsByConcept; }
      }

      /// <summary>
      /// Rows are ordered by concept Id; the distances are absolute word offsets, and
      /// iDecimalDigits affects only the average column.
      /// </summary>
      public string ComposeCollocationsTable( int iDecimalDigits = 2 )
      {
         TextTableBuilder ttb = new TextTableBuilder( "\t" );
         ttb.AddColumns( "Concept Key", "Concept Identifier", "Concept Text" );
         ttb.AddColumns( "Collocation Count", "Minimum Distance", "Maximum Distance", "Average Distance" );
         foreach ( KeyValuePair< Concept, CollocationDistanceRecord > kvp in m_dicCollocationsByConcept.OrderBy( kvp => kvp.Key.Id ) )
         {
            ttb.BeginRow();
            ttb.AddRowItems( kvp.Key.Key, kvp.Key.Identifier, kvp.Key.SimpleText );
            ttb.AddRowItems( DataConversion.Int32ToTextCount( kvp.Value.CollocationCount ), DataConversion.Int32ToText( kvp.Value.MinimumDistance ), DataConversion.Int32ToText( kvp.Value.MaximumDistance ), DataConversion.DoubleToText( kvp.Value.AverageDistance, iDecimalDigits ) );
            ttb.EndRow();
         }
         return ttb.Text;
      }

      protected override void CleanUpResults()
      {
         base.CleanUpResults();
         m_iFocusWordOccurrenceCount = 0;
         m_iCollocationCount = 0;
         // A new dictionary replaces the old one instead of clearing it, so a dictionary already
         // handed out by CollocationsByConcept keeps its contents.
         m_dicCollocationsByConcept = new Dictionary< Concept, CollocationDistanceRecord >();
      }

      protected override bool ValidateParameters()
      {
         if ( FocusWord.Length == 0 )
         {
            FailMessage = "No focus word has been set.";
            return false;
         }
         if ( MaxDistance < 1 )
         {
            FailMessage = "The maximum distance must be 1 or greater.";
            return false;
         }
         return true;
      }

      protected override bool Analyse()
      {
         if ( Dataset.TextContent.IsEmpty )
         {
            FailMessage = "The ontology text content is empty, so the analytics cannot be carried out.";
            return false;
         }
         if ( Dataset.TextContent.Language == Language.Unknown )
         {
            FailMessage = "The ontology text content is in an unknown language, so the analytics cannot be carried out.";
            return false;
         }

         // Three steps, one for each ReportProgress call below.
         StartProgressReporting( 3 );

         int iProgress = 0;

         TextParser txp = new TextParser( Dataset.TextContent, Dataset.IgnoreTextTokens );
         txp.ParseText();
         ReportProgress( ++iProgress );

         // Reset here because FindCollocationsImpl only adds to these counters.
         m_iFocusWordOccurrenceCount = 0;
         m_iCollocationCount = 0;

         StringComparison sc = IsCaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase;
         Dictionary< Concept, List< int > > dicRawResults = new Dictionary< Concept, List< int > >();
         if ( CrossOverSentenceBoundaries )
         {
            FindCollocationsCrossOver( txp, dicRawResults, sc );
         }
         else
         {
            FindCollocationsNoCrossOver( txp, dicRawResults, sc );
         }
         ReportProgress( ++iProgress );

         // Raw distances are signed, with negative values meaning the concept comes before the
         // focus word, so absolute values are taken first; raw distances -3, 2 and 0 give count 3,
         // minimum 0, maximum 3 and average about 1.67. A list exists only once a distance has
         // been added to it, so Min and Max never see an empty list.
         m_dicCollocationsByConcept = dicRawResults.ToDictionary(
            kvp => kvp.Key,
            kvp => new CollocationDistanceRecord(
               kvp.Value.Count,
               kvp.Value.Select( i => Math.Abs( i ) ).Min(),
               kvp.Value.Select( i => Math.Abs( i ) ).Max(),
               kvp.Value.Select( i => Math.Abs( i ) ).Average()
               )
            );

         ReportProgress( ++iProgress );

         EndProgressReporting();
         return true;
      }

      void FindCollocationsCrossOver( TextParser txp, Dictionary< Concept, List< int > > dicRawResults, StringComparison sc )
      {
         // Word indices cover the whole text here, so windows and denotation spans can run across
         // sentence ends.
         List< (WordInfo, int) > tusWordInfos = txp.WordInfos.Select( ( wi, i ) => (wi, i) ).ToList();
         FindCollocationsImpl( Dataset.TextContent.FullRange, tusWordInfos, dicRawResults, txp.WordInfos.Count, sc );
      }

      void FindCollocationsNoCrossOver( TextParser txp, Dictionary< Concept, List< int > > dicRawResults, StringComparison sc )
      {
         // Indices restart at zero in each sentence, which keeps every window inside its sentence;
         // because sentences run concurrently, the counters use Interlocked and the dictionary is
         // locked.
         Parallel.ForEach( txp.SentenceInfos, si =>
         {
            List< (WordInfo, int) > tusWordInfos = si.Words.Select( ( wi, i ) => (wi, i) ).ToList();
            FindCollocationsImpl( si.TextRange, tusWordInfos, dicRawResults, si.Words.Count, sc );
         });
      }

      void FindCollocationsImpl( TextRange tr, List< (WordInfo, int) > tusWordInfos, Dictionary< Concept, List< int > > dicRawResults, int iWordTotalCount, StringComparison sc )
      {
         // The focus word must match a whole word's text, using the comparison chosen by
         // IsCaseSensitive.
         List< (WordInfo, int) > tusFindWordInfos = tusWordInfos.Where( tuFind => tuFind.Item1.Text.Equals( FocusWord, sc ) ).ToList();
         Interlocked.Add( ref m_iFocusWordOccurrenceCount, tusFindWordInfos.Count );

         if ( tusFindWordInfos.Count == 0 )
         {
            return;
         }
         // Only denotations lying fully inside the range are used, ordered by start so that they
         // are matched to words from left to right.
         IOrderedEnumerable< Denotation > oens = Dataset.Denotations.Where( den => den.Range.Start >= tr.Start && den.Range.End <= tr.End ).OrderBy( den => den.Range.Start );
         List< (Concept, int, int) > lcws = new List< (Concept, int, int) >();
         int iMinimumPositionOfDenotation = 0;
         foreach ( Denotation den in oens )
         {
            // Each denotation's content is tokenised with the text's language and the same ignored
            // tokens, so its words can line up with the range's words.
            TextParser txpDen = new TextParser( new TextContent( den.Content, Dataset.TextContent.Language ), Dataset.IgnoreTextTokens );
            txpDen.ParseText();
            List< (WordInfo, int) > tusDenotationWordInfos = txpDen.WordInfos.Select( ( wi, i ) => (wi, i) ).ToList();
            // The search resumes after the previous match's first word, so repeated denotations of
            // the same text map to successive occurrences; a denotation that is not found is
            // dropped and does not move the start.
            int iDenotationWordPosition = FindWordSubSequence( iMinimumPositionOfDenotation, tusDenotationWordInfos, tusWordInfos );
            if ( iDenotationWordPosition != -1 )
            {
               // The span is inclusive: a three-word denotation found at index 10 covers words 10
               // to 12.
               int iLastWordPosition = iDenotationWordPosition + tusDenotationWordInfos.Count - 1;
               iMinimumPositionOfDenotation = iDenotationWordPosition + 1;
               lcws.Add( (den.Target, iDenotationWordPosition, iLastWordPosition) );
            }
         }
         foreach ( (WordInfo, int) tusFindWordInfo in tusFindWordInfos )
         {
            // The window is clipped to the sequence, so a focus word at index 2 with MaxDistance 5
            // in 20 words gives the window 0 to 7.
            int iMinPos = Math.Max( 0, tusFindWordInfo.Item2 - MaxDistance );
            int iMaxPos = Math.Min( iWordTotalCount - 1, tusFindWordInfo.Item2 + MaxDistance );
            // A span that only partly overlaps the window still counts.
            IEnumerable< (Concept, int, int) > lcwsWithin = lcws.Where( tu => tu.Item2 <= iMaxPos && tu.Item3 >= iMinPos );
            Interlocked.Add( ref m_iCollocationCount, lcwsWithin.Count() );
            foreach ( (Concept, int, int) tu in lcwsWithin )
            {
               lock ( dicRawResults )
               {
                  if ( !dicRawResults.TryGetValue( tu.Item1, out List< int > ln ) )
                  {
                     ln = new List< int >();
                     dicRawResults.Add( tu.Item1, ln );
                  }
                  int iDistance;
                  // A span after the focus word is measured to its first word, a span before it
                  // from its last word, and a span covering the focus word gives 0; with the focus
                  // word at 8, a span 10..11 gives 2 and a span 4..6 gives -2.
                  if ( tu.Item2 > tusFindWordInfo.Item2 )
                     iDistance = tu.Item2 - tusFindWordInfo.Item2;
                  else if ( tu.Item3 < tusFindWordInfo.Item2 )
                     iDistance = tu.Item3 - tusFindWordInfo.Item2;
                  else
                     iDistance = 0;
                  ln.Add( iDistance );
               }
            }
         }
      }

      /// <summary>
      /// Returns the first index at or after iStart where the surrounding words equal the
      /// denotation's words in order, compared with plain string equality, or -1 when there is no
      /// such index.
      /// </summary>
      private static int FindWordSubSequence( int iStart, List< (WordInfo, int) > tusDenotationWordInfos, List< (WordInfo, int) > tusSurroundingTextWordInfos )
      {
         for ( int i = iStart; i <= tusSurroundingTextWordInfos.Count - tusDenotationWordInfos.Count; ++i )
         {
            if ( tusSurroundingTextWordInfos.Select( tu => tu.Item1.Text ).Skip( i ).Take( tusDenotationWordInfos.Count ).SequenceEqual(
               tusDenotationWordInfos.Select( tu => tu.Item1.Text ) ) )
            {
               return i;
            }
         }
         if ( tusDenotationWordInfos.Count == 1 )    // Special case for denotations consisting of a single word; these can be found previously in the extent with an apostrophe appended.
         {
            string str = tusDenotationWordInfos[ 0 ].Item1.Text;
            for ( int i = iStart; i <= tusSurroundingTextWordInfos.Count - 1; ++i )
            {
               string strUnit = tusSurroundingTextWordInfos[ i ].Item1.Text;
               // Matches a word that starts with the denotation text and has an apostrophe
               // character straight after it.
               if ( strUnit.StartsWith( str ) && strUnit.Length > str.Length && LanguageUtils.ApostropheChars.Contains( strUnit[ str.Length ] ) )
               {
                  return i;
               }
            }
         }
         return -1;
      }

      string m_strFocusWord;
      int m_iMaxDistance;
      bool m_bCrossOverSentenceBoundaries;
      bool m_bIsCaseSensitive;
      /// <summary>
      /// This field and m_iCollocationCount are passed by ref to Interlocked.Add while sentences
      /// are searched in parallel.
      /// </summary>
      int m_iFocusWordOccurrenceCount;
      int m_iCollocationCount;
      Dictionary< Concept, CollocationDistanceRecord > m_dicCollocationsByConcept;
   }
}
