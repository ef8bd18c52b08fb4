/*
 * Computes argumentation-structure figures for an argumentation model and groups them by the
 * themes and positions of its embedded context. Analyse fills the per-proposition dictionary in
 * two passes that follow dependency order. The first pass goes from premises to conclusions and
 * adds up support and attack. The second pass goes from conclusions back to premises and adds up
 * foundation. Analyse then sums the per-proposition records into one record per theme and one per
 * position. The Compose methods and the Results properties only read these dictionaries, and
 * CleanUpResults replaces them whenever the exponent changes, while the Unsupported, KeyFoundation
 * and FinalThesis queries read the model's links directly and do not need Analyse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.Common.Analytics;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.Basics.DataProcessing;

namespace Eldevia.LogosLink.ArgumentationEngine.Analytics.ArgumentationStructure
 {
	/// <summary>
    /// Argumentation structure analyser class.
    /// </summary>
	public class ArgumentationStructureAnalyser: DatasetAnalyser<ArgumentationModel>
	{
		/// <summary>
		/// Handed to a new ArgumentationStructureCalculator for each proposition record, so the
		/// value that counts is the one in force when Analyse runs; setting it clears all results.
		/// </summary>
		double m_dContentiousnessExponent;
		/// <summary>
		/// Filled by Analyse in dependency order, and also read during the same pass for the
		/// cogency of premises and sources that are already done, so each entry must exist before
		/// anything that depends on it is computed.
		/// </summary>
		Dictionary<Proposition, PropositionArgumentationStructureRecord> m_dicPropositionArgumentationStructureResults;
		/// <summary>
		/// One summed record per theme of the embedded context; it stays empty when the model has
		/// no embedded context.
		/// </summary>
		Dictionary<Theme, ContextArgumentationStructureRecord> m_dicLinkedThemeArgumentationStructureResults;
		/// <summary>
		/// One summed record per position of the embedded context; it stays empty when the model
		/// has no embedded context.
		/// </summary>
		Dictionary<Position, ContextArgumentationStructureRecord> m_dicLinkedPositionArgumentationStructureResults;

		/// <summary>
        /// Instantiates an argumentation structure analyser class object.
        /// </summary>
		/// <param name="arm"></param>
		public ArgumentationStructureAnalyser( ArgumentationModel arm ): base( arm )
		{
			// Set through the property rather than the field so that CleanUpResults runs and all
			// three dictionaries exist before Prepare is called and before any Results property is
			// read.
			this.ContentiousnessExponent = 3.0;

			// The exponent and the empty dictionaries are already in place when this base-class
			// step runs.
			this.Prepare();
		}

		/// <summary>
        /// Gets or sets the contentiousness exponent.
        /// </summary>
		public double ContentiousnessExponent
		{
			get => m_dContentiousnessExponent;

			set
			{
				m_dContentiousnessExponent = value;

				// Any change to the exponent discards earlier figures, because every record embeds
				// a calculator built with the old exponent; the Results properties stay empty
				// until Analyse fills them again.
				this.CleanUpResults();
			}
		}
		/// <summary>
        /// Gets the proposition-based argumentation structure results.
        /// </summary>
        /// <returns>The analytics results, in the form of key-value pairs.</returns>
		public IReadOnlyDictionary<Proposition, PropositionArgumentationStructureRecord> PropositionArgumentationStructureResults => m_dicPropositionArgumentationStructureResults;
		/// <summary>
        /// Gets the unsupported propositions.
        /// </summary>
        /// <returns>The unsupported propositions.</returns>
		public IEnumerable<Proposition> UnsupportedPropositions => Dataset.Propositions.Where( ( prop ) => prop.IncomingInferences.Count == 0 );
		/// <summary>
        /// Gets the key foundation propositions.
        /// </summary>
        /// <returns>The key foundation propositions.</returns>
		public IEnumerable<Proposition> KeyFoundationPropositions => Dataset.Propositions.Where( ( prop ) => prop.IncomingInferences.Count == 0 && prop.OutgoingInferences.Count >= 1 );
		/// <summary>
        /// Gets the final thesis propositions.
        /// </summary>
        /// <returns>The final thesis propositions.</returns>
		public IEnumerable<Proposition> FinalThesisPropositions => Dataset.Propositions.Where( ( prop ) => prop.OutgoingInferences.Count == 0 && prop.IncomingInferences.Count >= 1 );

		/// <summary>
        /// Gets the themes argumentation structure results.
        /// </summary>
        /// <returns>The analytics results, in the form of key-value pairs.</returns>
		public IReadOnlyDictionary<Theme, ContextArgumentationStructureRecord> LinkedThemeArgumentationStructureResults => m_dicLinkedThemeArgumentationStructureResults;
		/// <summary>
        /// Gets the unsupported themes.
        /// </summary>
        /// <returns>The unsupported themes.</returns>
		public IEnumerable<Theme> UnsupportedLinkedThemes
		{
			get
			{
				// With no embedded context there are no themes, so the sequence ends empty instead
				// of throwing.
				if( Dataset.EmbeddedContext == null ) yield break;

				foreach( Theme th in Dataset.EmbeddedContext.Themes )
				{
					// This lazy query is evaluated again by Any and by All below, and each All
					// check enumerates UnsupportedPropositions again for every linked proposition.
					IEnumerable<Proposition> lst = Dataset.Propositions.Where( ( prop ) => prop.LinkedTheme == th );

					// A theme that no proposition links to counts as unsupported.
					if( lst.Any() == false )
					{
						yield return th;
					}
					else
					{
						// Otherwise the theme is unsupported only if none of its linked
						// propositions has an incoming inference.
						if( lst.All( ( prop ) => UnsupportedPropositions.Contains( prop ) ) == true )
						{
							yield return th;
						}
					}
				}
			}
		}
		/// <summary>
        /// Gets the final thesis themes.
        /// </summary>
        /// <returns>The final thesis themes.</returns>
		public IEnumerable<Theme> FinalThesisLinkedThemes
		{
			get
			{
				if( Dataset.EmbeddedContext == null ) yield break;

				foreach( Theme th in Dataset.EmbeddedContext.Themes )
				{
					IEnumerable<Proposition> lst = Dataset.Propositions.Where( ( prop ) => prop.LinkedTheme == th );

					// Themes without propositions are skipped, because All over an empty sequence
					// is true and every empty theme would otherwise be reported as a final thesis.
					if( lst.Any() == false ) continue;

					if( lst.All( ( prop ) => FinalThesisPropositions.Contains( prop ) ) == true )
					{
						yield return th;
					}
				}
			}
		}
		/// <summary>
        /// Gets the key foundation themes.
        /// </summary>
        /// <returns>The key foundation themes.</returns>
		public IEnumerable<Theme> KeyFoundationLinkedThemes
		{
			get
			{
				if( Dataset.EmbeddedContext == null ) yield break;

				foreach( Theme th in Dataset.EmbeddedContext.Themes )
				{
					IEnumerable<Proposition> lst = Dataset.Propositions.Where( ( prop ) => prop.LinkedTheme == th );

					// Skipped for the same reason as in FinalThesisLinkedThemes: without this
					// check, All would accept every theme that has no propositions.
					if( lst.Any() == false ) continue;

					if( lst.All( ( prop ) => KeyFoundationPropositions.Contains( prop ) ) == true )
					{
						yield return th;
					}
				}
			}
		}

		/// <summary>
        /// Gets the positions argumentation structure results.
        /// </summary>
        /// <returns>The analytics results, in the form of key-value pairs.</returns>
		public IReadOnlyDictionary<Position, ContextArgumentationStructureRecord> LinkedPositionArgumentationStructureResults => m_dicLinkedPositionArgumentationStructureResults;
		/// <summary>
        /// Gets the unsupported positions.
        /// </summary>
        /// <returns>The unsupported positions.</returns>
		public IEnumerable<Position> UnsupportedLinkedPositions
		{
			get
			{
				if( Dataset.EmbeddedContext == null ) yield break;

				foreach( Position po in Dataset.EmbeddedContext.Positions )
				{
					// A proposition counts for this position when any of its position adherences
					// reports that it supports the position.
					IEnumerable<Proposition> lst = Dataset.Propositions.Where( ( prop ) => prop.LinkedPositionAdherences.Any( ( ad ) => ad.SupportsPosition( po ) ) );

					// A position that no proposition supports counts as unsupported, just like an
					// empty theme.
					if( lst.Any() == false )
					{
						yield return po;
					}
					else
					{
						if( lst.All( ( prop ) => UnsupportedPropositions.Contains( prop ) ) == true )
						{
							yield return po;
						}
					}
				}
			}
		}
		/// <summary>
        /// Gets the final thesis positions.
        /// </summary>
        /// <returns>The final thesis positions.</returns>
		public IEnumerable<Position> FinalThesisLinkedPositions
		{
			get
			{
				if( Dataset.EmbeddedContext == null ) yield break;

				foreach( Position po in Dataset.EmbeddedContext.Positions )
				{
					IEnumerable<Proposition> lst = Dataset.Propositions.Where( ( prop ) => prop.LinkedPositionAdherences.Any( ( ad ) => ad.SupportsPosition( po ) ) );

					// Positions without supporting propositions are skipped, so an empty match
					// does not pass the All test below.
					if( lst.Any() == false ) continue;

					if( lst.All( ( prop ) => FinalThesisPropositions.Contains( prop ) ) == true )
					{
						yield return po;
					}
				}
			}
		}
		/// <summary>
        /// Gets the key foundation positions.
        /// </summary>
        /// <returns>The key foundation positions.</returns>
		public IEnumerable<Position> KeyFoundationLinkedPositions
		{
			get
			{
				if( Dataset.EmbeddedContext == null ) yield break;

				foreach( Position po in Dataset.EmbeddedContext.Positions )
				{
					IEnumerable<Proposition> lst = Dataset.Propositions.Where( ( prop ) => prop.LinkedPositionAdherences.Any( ( ad ) => ad.SupportsPosition( po ) ) );

					// Positions without supporting propositions are skipped, as in
					// FinalThesisLinkedPositions.
					if( lst.Any() == false ) continue;

					if( lst.All( ( prop ) => KeyFoundationPropositions.Contains( prop ) ) == true )
					{
						yield return po;
					}
				}
			}
		}

		/// <summary>
        /// Composes the proposition-based argumentation structure analytics results into a nicely formatted text table.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits to use for the figures in the resulting text table.</param>
		/// <returns>The formatted text.</returns>
		public string ComposePropositionArgumentationStructureResultsTable( int iDecimalDigits = 2 )
		{
			// Columns are separated by tabs, so the result can be pasted into a spreadsheet.
			TextTableBuilder ttb = new TextTableBuilder( "\t" );

			ttb.AddColumns( [ "Proposition Key", "Proposition Content" ] );
			ttb.AddColumns( [ "Support", "Attack", "Cogency", "Foundation" ] );
			ttb.AddColumns( [ "Relative Support", "Relative Attack", "Relative Cogency", "Relative Foundation", "Contentiousness" ] );

			// Rows are sorted by Id, because the dictionary is filled in dependency order and its
			// enumeration order is not a stable layout. Before Analyse has run, the dictionary is
			// empty and no rows are added.
			foreach( var kvp in m_dicPropositionArgumentationStructureResults.OrderBy( ( kvp ) => kvp.Key.Id ) )
			{
				ttb.BeginRow();
				
				ttb.AddRowItems( [ kvp.Key.Key, kvp.Key.Content ] );
				// Raw figures always use one decimal digit; only the relative figures and
				// contentiousness below follow iDecimalDigits.
				ttb.AddRowItems( [ DataConversion.DoubleToText( kvp.Value.Support, 1 ), DataConversion.DoubleToText( kvp.Value.Attack, 1 ),
				                   DataConversion.DoubleToText( kvp.Value.Cogency, 1 ), DataConversion.DoubleToText( kvp.Value.Foundation, 1 ) ] );
				ttb.AddRowItems( [ DataConversion.DoubleToText( kvp.Value.RelativeSupport, iDecimalDigits ),
				                   DataConversion.DoubleToText( kvp.Value.RelativeAttack, iDecimalDigits ),
				                   DataConversion.DoubleToText( kvp.Value.RelativeCogency, iDecimalDigits ),
								   DataConversion.DoubleToText( kvp.Value.RelativeFoundation, iDecimalDigits ),
								   DataConversion.DoubleToText( kvp.Value.Contentiousness, iDecimalDigits ) ] );

				ttb.EndRow();
			}

			return ttb.Text;
		}

		/// <summary>
        /// Composes the context-linked-theme-based argumentation structure analytics results into a nicely formatted text table.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits to use for the figures in the resulting text table.</param>
		/// <returns>The formatted text.</returns>
		public string ComposeLinkedThemeArgumentationStructureResultsTable( int iDecimalDigits = 2 )
		{
			TextTableBuilder ttb = new TextTableBuilder( "\t" );

			ttb.AddColumns( [ "Theme Key", "Theme Identifier", "Theme Full Name" ] );
			ttb.AddColumns( [ "Support", "Attack", "Cogency", "Foundation" ] );
			ttb.AddColumns( [ "Relative Support", "Relative Attack", "Relative Cogency", "Relative Foundation", "Contentiousness" ] );

			// Rows are sorted by theme Id; every theme of the context has an entry, including
			// themes with no propositions.
			foreach( var kvp in m_dicLinkedThemeArgumentationStructureResults.OrderBy( ( kvp ) => kvp.Key.Id ) )
			{
				ttb.BeginRow();
				
				ttb.AddRowItems( [ kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName ] );
				// As in the proposition table, the raw figures use one decimal digit.
				ttb.AddRowItems( [ DataConversion.DoubleToText( kvp.Value.Support, 1 ), DataConversion.DoubleToText( kvp.Value.Attack, 1 ),
				                   DataConversion.DoubleToText( kvp.Value.Cogency, 1 ), DataConversion.DoubleToText( kvp.Value.Foundation, 1 ) ] );
				ttb.AddRowItems( [ DataConversion.DoubleToText( kvp.Value.RelativeSupport, iDecimalDigits ),
				                   DataConversion.DoubleToText( kvp.Value.RelativeAttack, iDecimalDigits ),
				                   DataConversion.DoubleToText( kvp.Value.RelativeCogency, iDecimalDigits ),
								   DataConversion.DoubleToText( kvp.Value.RelativeFoundation, iDecimalDigits ),
								   DataConversion.DoubleToText( kvp.Value.Contentiousness, iDecimalDigits ) ] );

				ttb.EndRow();
			}

			return ttb.Text;
		}

		/// <summary>
        /// Composes the context-linked-position-based argumentation structure analytics results into a nicely formatted text table.
        /// </summary>
        /// <param name="iDecimalDigits">The number of decimal digits to use for the figures in the resulting text table.</param>
		/// <returns>The formatted text.</returns>
		public string ComposeLinkedPositionArgumentationStructureResultsTable( int iDecimalDigits = 2 )
		{
			TextTableBuilder ttb = new TextTableBuilder( "\t" );

			ttb.AddColumns( [ "Position Key", "Position Identifier", "Position Statement" ] );
			ttb.AddColumns( [ "Support", "Attack", "Cogency", "Foundation" ] );
			ttb.AddColumns( [ "Relative Support", "Relative Attack", "Relative Cogency", "Relative Foundation", "Contentiousness" ] );

			// Rows are sorted by position Id; every position of the context has an entry,
			// including positions with no supporting propositions.
			foreach( var kvp in m_dicLinkedPositionArgumentationStructureResults.OrderBy( ( kvp ) => kvp.Key.Id ) )
			{
				ttb.BeginRow();
				
				ttb.AddRowItems( [ kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement ] );
				ttb.AddRowItems( [ DataConversion.DoubleToText( kvp.Value.Support, 1 ), DataConversion.DoubleToText( kvp.Value.Attack, 1 ),
				                   DataConversion.DoubleToText( kvp.Value.Cogency, 1 ), DataConversion.DoubleToText( kvp.Value.Foundation, 1 ) ] );
				ttb.AddRowItems( [ DataConversion.DoubleToText( kvp.Value.RelativeSupport, iDecimalDigits ),
				                   DataConversion.DoubleToText( kvp.Value.RelativeAttack, iDecimalDigits ),
				                   DataConversion.DoubleToText( kvp.Value.RelativeCogency, iDecimalDigits ),
								   DataConversion.DoubleToText( kvp.Value.RelativeFoundation, iDecimalDigits ),
								   DataConversion.DoubleToText( kvp.Value.Contentiousness, iDecimalDigits ) ] );

				ttb.EndRow();
			}

			return ttb.Text;
		}

		/// <summary>
        /// Cleans up the analytics results that are stored internally.
        /// </summary>
		protected override void CleanUpResults()
		{
			base.CleanUpResults();

			// New instances are created rather than cleared, so dictionaries that callers obtained
			// earlier through the Results properties keep their old contents.
			m_dicPropositionArgumentationStructureResults = new Dictionary<Proposition, PropositionArgumentationStructureRecord>();
			m_dicLinkedThemeArgumentationStructureResults = new Dictionary<Theme, ContextArgumentationStructureRecord>();
			m_dicLinkedPositionArgumentationStructureResults = new Dictionary<Position, ContextArgumentationStructureRecord>();
		}

		/// <summary>
        /// Validates the analytics parameters.
        /// </summary>
		/// <returns>True if validation was successful, false otherwise.</returns>
		protected override bool ValidateParameters()
		{
			// Only negative values are rejected; zero passes this check.
			if( this.ContentiousnessExponent < 0.0 )
			{
				FailMessage = $"The contentiousness exponent must be greater than zero.";
				return false;
			}

			return true;
		}

		/// <summary>
        /// Performs the analytics.
        /// </summary>
		/// <returns>True if analytics were successful, false otherwise.</returns>
		protected override bool Analyse()
		{
			int iCntEstimatedSteps;
			HashSet<Proposition> hshDone;

			// With no propositions, the later loops and sums would have nothing to work on, so the
			// run fails at once.
			if( Dataset.Propositions.Count == 0 )
			{
				FailMessage = $"The model contains no propositions, so the analytics cannot be carried out.";
				return false;
			}

			// Counts one step per proposition in each of the two passes, plus one for the theme
			// totals and one for the position totals; the last two are only reported when there is
			// an embedded context.
			StartProgressReporting( Dataset.Propositions.Count * 2 + 2 );

			iCntEstimatedSteps = 0;

			// Holds the propositions that are finished in the current pass; the second pass clears
			// and reuses it.
			hshDone = new HashSet<Proposition>( Dataset.Propositions.Count );

			// Each sweep finishes every proposition whose inputs are all done, and sweeps repeat
			// until all propositions are finished, which gives a topological order without
			// sorting.
			while( hshDone.Count < Dataset.Propositions.Count )
			{
				bool bDone = false;

				// Except builds its exclusion set when enumeration starts, so adding to hshDone
				// inside this loop is allowed. The readiness checks below read the live set, so a
				// proposition can become ready later in the same sweep.
				foreach( Proposition prop in Dataset.Propositions.Except( hshDone ) )
				{
					ArgumentationModelElementCollection<Inference> colPremInftss = prop.IncomingInferences;
					// Only rephrases whose incoming force is Agreeing count as support; all other
					// rephrases are ignored and are not waited for.
					List<Rephrase> lstPremRphss = prop.IncomingRephrases.Where( ( rph ) => rph.IncomingIllocutionaryForce is Agreeing ).ToList();
					ArgumentationModelElementCollection<Conflict> colPremCfltss = prop.IncomingConflicts;

					// A proposition is ready only when every premise of each incoming inference is
					// done, every source of a conflict aimed at those inferences is done, and the
					// same holds for agreeing rephrase sources and direct conflict sources on the
					// next two lines.
					if( colPremInftss.Any( ( inf ) => inf.Premises.Any( ( propPremise ) => !hshDone.Contains( propPremise ) ) || inf.IncomingConflicts.Any( ( cfl ) => !hshDone.Contains( cfl.Source ) ) ) ) continue;
					if( lstPremRphss.Any( ( rph ) => !hshDone.Contains( rph.Source ) ) ) continue;
					if( colPremCfltss.Any( ( cfl ) => !hshDone.Contains( cfl.Source ) ) ) continue;

					// Each premise adds 1 plus its own cogency, and each agreeing rephrase adds 1
					// plus its source's cogency times the weight. For example, one inference with
					// premises of cogency 0 and 0 gives 2.0, and a Partial rephrase from a source
					// of cogency 1 adds (1+1)×0.5=1.0, for a total of 3.0.
					double dblCogency;

					// logos
					dblCogency = colPremInftss.Sum( ( inf ) => inf.Premises.Sum( ( propPremise ) => 1.0 + m_dicPropositionArgumentationStructureResults[ propPremise ].Cogency ) );

					// pathos
					dblCogency += lstPremRphss.Sum( ( rph ) => ( 1.0 + m_dicPropositionArgumentationStructureResults[ rph.Source ].Cogency ) * GetAgreeingTypeWeight( ( rph.IncomingIllocutionaryForce as Agreeing )?.Type ?? AgreeingType.Unknown ) );

					// ethos
					double dblAttack = colPremCfltss.Sum( ( cfl ) => ( 1.0 + m_dicPropositionArgumentationStructureResults[ cfl.Source ].Cogency ) * GetDisagreeingTypeWeight( ( cfl.IncomingIllocutionaryForce as Disagreeing )?.Type ?? DisagreeingType.Unknown ) );
					// Conflicts aimed at the incoming inferences count as attack on the
					// proposition too. A Full conflict from a source of cogency 0 adds 1.0, and a
					// force that is not Disagreeing falls back to Unknown, with weight 1.0.
					dblAttack += colPremInftss.Sum( ( inf ) => inf.IncomingConflicts.Sum( ( cfl ) => ( 1.0 + m_dicPropositionArgumentationStructureResults[ cfl.Source ].Cogency ) * GetDisagreeingTypeWeight( ( cfl.IncomingIllocutionaryForce as Disagreeing )?.Type ?? DisagreeingType.Unknown ) ) );

					// Int32.MinValue is the value the second pass reads back from Foundation to
					// mean "not yet computed". Each record gets the proposition count and its own
					// calculator, which uses the current exponent.
					PropositionArgumentationStructureRecord ass = new PropositionArgumentationStructureRecord( Dataset.Propositions.Count,
					                                                                                              dblCogency, dblAttack, Int32.MinValue, new ArgumentationStructureCalculator( this.ContentiousnessExponent ) );

					// Add cannot meet a duplicate key, because Except both removes finished
					// propositions and drops repeated ones.
					m_dicPropositionArgumentationStructureResults.Add( prop, ass );

					hshDone.Add( prop );
					bDone = true;

					ReportProgress( ++iCntEstimatedSteps );
				}

				// A full sweep that finished nothing means every remaining proposition waits on
				// another remaining one, or on a source that is never among the model's
				// propositions. The run then stops with the partial results left in the
				// dictionary.
				if( bDone == false )
				{
					FailMessage = $"A dependency loop was found while computing proposition cogencies. Please rework your model before retrying this analytics.";
					return false;
				}
			}

			// The second pass follows inferences in the opposite direction, from conclusions back
			// to premises.
			hshDone.Clear();

			while( hshDone.Count < Dataset.Propositions.Count )
			{
				bool bDone = false;

				foreach( Proposition prop in Dataset.Propositions.Except( hshDone ) )
				{
					ArgumentationModelElementCollection<Inference> colOutInftss = prop.OutgoingInferences;

					// A proposition waits while any conclusion it leads to still holds the
					// Int32.MinValue marker; a proposition with no outgoing inferences is ready in
					// the first sweep.
					if( colOutInftss.Any( ( inf ) => m_dicPropositionArgumentationStructureResults[ inf.Conclusion ].Foundation == Int32.MinValue ) ) continue;

					// logos
					double dblFoundation = colOutInftss.Sum( ( inf ) => 1.0 + m_dicPropositionArgumentationStructureResults[ inf.Conclusion ].Foundation );

					// Replaces the marker. For a chain A→B→C, C gets 0, B gets 1+0=1 and A gets
					// 1+1=2, while a premise of two separate final theses gets (1+0)+(1+0)=2.
					m_dicPropositionArgumentationStructureResults[ prop ].Foundation = dblFoundation;

					hshDone.Add( prop );
					bDone = true;

					ReportProgress( ++iCntEstimatedSteps );
				}

				if( bDone == false )
				{
					FailMessage = $"A dependency loop was found while computing proposition foundations. Please rework your model before retrying this analytics.";
					return false;
				}
			}

			// Without an embedded context, the theme and position dictionaries are left as they
			// were and the two progress steps are skipped before reporting ends.
			if( Dataset.EmbeddedContext != null )
			{
				var dicThemes = Dataset.GetPropositionsByLinkedTheme();

				// Every theme of the context gets an entry; a theme missing from the grouping is
				// summed over an empty array. Cogency is the one figure that is not summed, and a
				// theme listed twice would make ToDictionary throw.
				m_dicLinkedThemeArgumentationStructureResults = Dataset.EmbeddedContext.Themes.Select( ( th ) => (th, dicThemes.GetValueOrDefault( th ) ?? Array.Empty<Proposition>() ) ).ToDictionary( ( tu ) => tu.th,
				                                                                                                                                                                                     ( tu ) => new ContextArgumentationStructureRecord(
				                                                                                                                                                                                               MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].Support ),
				                                                                                                                                                                                               MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].Attack ),
				                                                                                                                                                                                               MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].Foundation ),
				                                                                                                                                                                                               MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].RelativeSupport ),
				                                                                                                                                                                                               MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].RelativeAttack ),
				                                                                                                                                                                                               MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].RelativeCogency ),
				                                                                                                                                                                                               MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].RelativeFoundation ),
				                                                                                                                                                                                               MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].Contentiousness ) ) );

				ReportProgress( ++iCntEstimatedSteps );

				var dicPositions = Dataset.GetPropositionsByLinkedPosition();

				// Built the same way for positions, using the grouping by linked position; a
				// position that appears twice would make ToDictionary throw.
				m_dicLinkedPositionArgumentationStructureResults = Dataset.EmbeddedContext.Positions.Select( ( po ) => (po, dicPositions.GetValueOrDefault( po ) ?? Array.Empty<Proposition>() ) ).ToDictionary( ( tu ) => tu.po,
				                                                                                                                                                                                             ( tu ) => new ContextArgumentationStructureRecord(
				                                                                                                                                                                                                       MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].Support ),
				                                                                                                                                                                                                       MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].Attack ),
				                                                                                                                                                                                                       MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].Foundation ),
				                                                                                                                                                                                                       MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].RelativeSupport ),
				                                                                                                                                                                                                       MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].RelativeAttack ),
				                                                                                                                                                                                                       MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].RelativeCogency ),
				                                                                                                                                                                                                       MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].RelativeFoundation ),
				                                                                                                                                                                                                       MathOperations.SumValues( tu.Item2, ( prop ) => m_dicPropositionArgumentationStructureResults[ prop ].Contentiousness ) ) );

				ReportProgress( ++iCntEstimatedSteps );
			}

			EndProgressReporting();
			return true;
		}

		/// <summary>
		/// Unknown and Full both weigh 1.0 and Partial weighs 0.5. Any other value throws, which
		/// would abort Analyse partway through the cogency pass.
		/// </summary>
		static double GetAgreeingTypeWeight( AgreeingType agrty )
		{
			return agrty switch {
			    AgreeingType.Unknown => 1.0,
				AgreeingType.Full    => 1.0,
				AgreeingType.Partial => 0.5,
				_ => throw new ArgumentOutOfRangeException( nameof( agrty ) )
		    };
		}

		/// <summary>
		/// Uses the same weights as GetAgreeingTypeWeight; it is applied to both direct conflicts
		/// and conflicts aimed at inferences.
		/// </summary>
		static double GetDisagreeingTypeWeight( DisagreeingType disty )
		{
			return disty switch {
			    DisagreeingType.Unknown => 1.0,
				DisagreeingType.Full    => 1.0,
				DisagreeingType.Partial => 0.5,
				_ => throw new ArgumentOutOfRangeException( nameof( disty ) )
		    };
		}
	}
}
