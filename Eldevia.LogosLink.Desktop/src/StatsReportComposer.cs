/*
 * Turns statistics about loaded datasets into plain-text reports. Each internal Compose method
 * shows a long-operation notice on the dataset window, constructs the matching statistics object
 * and calls Collect. On any exception it shows an error dialog and returns null. Otherwise it
 * passes the collected object to a private static Build method, which writes labelled counts,
 * decimals, time spans, percentages and per-category maps into a new ReportBuilder in a fixed
 * section order and returns its Text. Single-dataset reports open with the dataset name, aggregate
 * reports with how many datasets were aggregated, and the corpus report adds custom-property
 * sections per entity type.
 */
using System;
using Eldevia.Basics.WinForms;
using Eldevia.Basics.DataProcessing;
using Eldevia.CustomProperties.Engine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using Eldevia.LogosLink.OntologyEngine;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.AgencyEngine;
using Eldevia.LogosLink.CorpusEngine;

namespace Eldevia.LogosLink.Desktop
{
/// <summary>
/// Keeps a single readonly field and uses it only to show and hide the busy notice. All report
/// layout lives in static methods that read nothing but the statistics object passed to them, so
/// the instance carries no state between reports.
/// </summary>
internal class StatsReportComposer
{
    /// <summary>
    /// Only DatasetWindow is read from this dataset, to bracket each collection step with a busy
    /// notice. The field is assigned once in the constructor and never replaced.
    /// </summary>
    private readonly LoadedDataset m_lds;

    /// <summary>
    /// Stores the dataset as given, with no null check. A null argument only shows up when a
    /// Compose method first reaches for the window.
    /// </summary>
    internal StatsReportComposer (LoadedDataset lds)
    {
        m_lds = lds;
    }


    //
    // COMPOSE SINGLE-DATASET STATISTICS REPORT - i.e. INSPECT [DATASET]
    //

    internal string ComposeContextStatsReport (Context cx)
    {
        // The busy notice is raised before the statistics object is constructed. A failure in the
        // constructor is therefore handled by the same catch and the same finally as a failure in
        // Collect. All eleven Compose methods in this class repeat this bracket shape.
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        // Declared outside the try so that the build call after the finally can read it. The catch
        // always returns, so the build call is reached only when construction and Collect both
        // finished without throwing.
        ContextStatistics cxsta;

        try
        {
            cxsta = new ContextStatistics (cx);
            // Collect fills the statistics object. Its results are read afterwards by the Build
            // method, which never calls Collect itself. Keep construction and Collect together
            // inside the try so that either failure gets the dialog.
            cxsta.Collect ();
        }
        catch (Exception ex)
        {
            // Every exception type lands here. It is shown with the exception attached, under a
            // title naming the kind of statistics, and then turned into a null result. Callers
            // must treat null as "no report", not as an empty report.
            CommonDialogs.ShowDlgException ("Context Statistics", "The statistics could not be collected.", ex);
            return null;
        }
        finally
        {
            // Runs on success, after the caught failure, and if the dialog itself throws. Once
            // BeginLongOperation has returned, the notice is therefore ended on every path out of
            // the try.
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // Formatting runs after the busy notice has ended and outside the try. An exception while
        // building the text is not shown as a dialog; it propagates to whoever called this method.
        return BuildContextStatsReport (cxsta);
    }


    /// <summary>
    /// Same construct, collect and build sequence as the context report, applied to one ontology.
    /// Only the statistics type, the dialog title and the Build method differ, so a change to the
    /// bracket in one Compose method should be mirrored in the others.
    /// </summary>
    internal string ComposeOntologyStatsReport (Ontology on)
    {
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        OntologyStatistics onsta;

        try
        {
            onsta = new OntologyStatistics (on);
            // Collect runs inside the try. A failure while gathering ontology figures produces the
            // "Ontology Statistics" dialog and a null return instead of a partial report.
            onsta.Collect ();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException ("Ontology Statistics", "The statistics could not be collected.", ex);
            return null;
        }
        finally
        {
            // Ends the notice whether collection succeeded or not, before the ontology layout
            // below starts.
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // The ontology layout reads many properties of the collected object. Any exception it
        // raises is outside the try and is not reported through the dialog.
        return BuildOntologyStatsReport (onsta);
    }


    /// <summary>
    /// Collects and formats statistics for one argumentation model. On failure the user sees a
    /// dialog titled "Argumentation Model Statistics" and the caller receives null.
    /// </summary>
    internal string ComposeArgumentationModelStatsReport (ArgumentationModel arm)
    {
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        ArgumentationModelStatistics armsta;

        try
        {
            armsta = new ArgumentationModelStatistics (arm);
            // Argumentation statistics are gathered here. Only an exception thrown by this call or
            // by the constructor is caught and turned into a null result.
            armsta.Collect ();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException ("Argumentation Model Statistics", "The statistics could not be collected.", ex);
            return null;
        }
        finally
        {
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // Reached only after a successful Collect. The notice is already off while the text is
        // built.
        return BuildArgumentationModelStatsReport (armsta);
    }


    /// <summary>
    /// Collects and formats statistics for one question set. It uses the same bracket as the other
    /// single-dataset methods and returns null after the error dialog if gathering fails.
    /// </summary>
    internal string ComposeQuestionSetStatsReport (QuestionSet qst)
    {
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        QuestionSetStatistics qststa;

        try
        {
            qststa = new QuestionSetStatistics (qst);
            // Question set figures are gathered inside the try. Everything the build step prints
            // comes from this one Collect call.
            qststa.Collect ();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException ("Question Set Statistics", "The statistics could not be collected.", ex);
            return null;
        }
        finally
        {
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // The question set report has no text-statistics block, but the build step is otherwise
        // reached the same way as the others.
        return BuildQuestionSetStatsReport (qststa);
    }


    /// <summary>
    /// Collects and formats statistics for one agency model. The dialog title "Agency Model
    /// Statistics" tells the user which collection failed when null is returned.
    /// </summary>
    internal string ComposeAgencyModelStatsReport (AgencyModel aym)
    {
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        AgencyModelStatistics aymsta;

        try
        {
            aymsta = new AgencyModelStatistics (aym);
            // Agency model figures are gathered here. The constructor and Collect share the one
            // catch.
            aymsta.Collect ();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException ("Agency Model Statistics", "The statistics could not be collected.", ex);
            return null;
        }
        finally
        {
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // Formatting happens with the busy notice already removed and without exception handling
        // of its own.
        return BuildAgencyModelStatsReport (aymsta);
    }


    /// <summary>
    /// Besides the corpus, this takes a filter description. The description plays no part in
    /// collection; it is only passed through to the report header.
    /// </summary>
    internal string ComposeCorpusStatsReport (Corpus cor, string strCorpusFilterInfo)
    {
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        CorpusStatistics corsta;

        try
        {
            corsta = new CorpusStatistics (cor);
            // Corpus figures are gathered here, including the custom-property value maps that the
            // corpus report later reads per property.
            corsta.Collect ();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException ("Corpus Statistics", "The statistics could not be collected.", ex);
            // Any failure during corpus collection ends here with a null result. The filter text
            // is never used in that case.
            return null;            
        }
        finally
        {
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // Passes the filter text through untouched. The build step appends a period to it, so the
        // caller should supply it without one. The custom-property section can throw while
        // building, and that exception is not caught here.
        return BuildCorpusStatsReport (corsta, strCorpusFilterInfo);
    }


    /// <summary>
    /// Collects statistics across a sequence of contexts. The sequence goes to the statistics
    /// constructor as given. Whether it is enumerated there or in Collect, an exception from either
    /// lands in the same catch. An empty sequence is not rejected here.
    /// </summary>
    internal string ComposeAggregateContextStatsReport (System.Collections.Generic.IEnumerable<Context> cxs, 
                                                         string strCorpusFilterInfo)
    {
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        AggregateContextStatistics acxsta;

        try
        {
            acxsta = new AggregateContextStatistics (cxs);
            // One Collect call covers every context in the sequence. A failure in any of them
            // discards the whole aggregate and yields null.
            acxsta.Collect ();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException ("Aggregate Context Statistics", "The statistics could not be collected.", ex);
            return null;
        }
        finally
        {
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // The filter text reaches the aggregate layout unchanged. The layout prints it on its own
        // line with a trailing period.
        return BuildAggregateContextStatsReport (acxsta, strCorpusFilterInfo);
    }


    /// <summary>
    /// Collects statistics across a sequence of ontologies, with the same failure handling as the
    /// single-ontology method but a dialog title that names the aggregate.
    /// </summary>
    internal string ComposeAggregateOntologyStatsReport (System.Collections.Generic.IEnumerable<Ontology> ons, 
                                                         string strCorpusFilterInfo)
    {
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        AggregateOntologyStatistics aonsta;

        try
        {
            aonsta = new AggregateOntologyStatistics (ons);
            // Gathers the aggregate ontology figures in a single call, so the report shows all
            // ontologies of the sequence or none.
            aonsta.Collect ();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException ("Aggregate Ontology Statistics", "The statistics could not be collected.", ex);
            return null;
        }
        finally
        {
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // The aggregate ontology layout runs outside the try, as with every other build step.
        return BuildAggregateOntologyStatsReport (aonsta, strCorpusFilterInfo);
    }


    /// <summary>
    /// Collects statistics across a sequence of argumentation models. The dialog call spans two
    /// lines, but the title and message follow the same pattern as the other methods.
    /// </summary>
    internal string ComposeAggregateArgumentationModelStatsReport (
        System.Collections.Generic.IEnumerable<ArgumentationModel> arms, string strCorpusFilterInfo)
    {
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        AggregateArgumentationModelStatistics aarmsta;

        try
        {
            aarmsta = new AggregateArgumentationModelStatistics (arms);
            // All models are collected together. An exception from any single model aborts the
            // whole report.
            aarmsta.Collect ();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException ("Aggregate Argumentation Model Statistics", 
                                            "The statistics could not be collected.", ex);
            return null;
        }
        finally
        {
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // The filter text and the collected aggregate are passed on together. The build method
        // prints the filter text as a header line.
        return BuildAggregateArgumentationModelStatsReport (aarmsta, strCorpusFilterInfo);
    }


    /// <summary>
    /// Collects statistics across a sequence of question sets and returns null if gathering fails.
    /// </summary>
    internal string ComposeAggregateQuestionSetStatsReport (
        System.Collections.Generic.IEnumerable<QuestionSet> qsts, string strCorpusFilterInfo)
    {
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        AggregateQuestionSetStatistics aqststa;

        try
        {
            aqststa = new AggregateQuestionSetStatistics (qsts);
            // A single Collect call over all question sets in the sequence.
            aqststa.Collect ();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException ("Aggregate Question Set Statistics", 
                                            "The statistics could not be collected.", ex);
            return null;
        }
        finally
        {
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // Builds the aggregate question set report once the notice has ended.
        return BuildAggregateQuestionSetStatsReport (aqststa, strCorpusFilterInfo);
    }


    /// <summary>
    /// Collects statistics across a sequence of agency models, following the same bracket as the
    /// other aggregate methods.
    /// </summary>
    internal string ComposeAggregateAgencyModelStatsReport (
        System.Collections.Generic.IEnumerable<AgencyModel> ayms, string strCorpusFilterInfo)
    {
        m_lds.DatasetWindow.BeginLongOperation ("Collecting statistics...");

        AggregateAgencyModelStatistics aaymsta;

        try
        {
            aaymsta = new AggregateAgencyModelStatistics (ayms);
            // Gathers the figures for all agency models in one call. Construction and collection
            // failures share the catch below.
            aaymsta.Collect ();
        }
        catch (Exception ex)
        {
            CommonDialogs.ShowDlgException ("Aggregate Agency Model Statistics", 
                                            "The statistics could not be collected.", ex);
            return null;
        }
        finally
        {
            m_lds.DatasetWindow.EndLongOperation ();
        }

        // Last Compose method. Its build step, like all others, runs after EndLongOperation and
        // outside the exception handling.
        return BuildAggregateAgencyModelStatsReport (aaymsta, strCorpusFilterInfo);
    }




    //
    // BUILD SINGLE-DATASET STATISTICS REPORT
    //

    private static string BuildContextStatsReport (ContextStatistics cxsta)
    {
        // Builds the single-context report: a header with the dataset name and collection time,
        // then TEAM, CONTEXT ELEMENTS, and one block each for issues, themes, positions, agents
        // and adherences. Each block is a title, a separator, a count row and indented derived
        // rows. The indentation is part of the label strings, not something the builder adds.
        ReportBuilder rb = new ReportBuilder ();

        // The first line comes from UiUtils.DatasetToDisplay, so the report names its dataset even
        // when the text is copied out of the window.
        rb.AppendLine (UiUtils.DatasetToDisplay (cxsta.Dataset));
        // The timestamp is read from the statistics object rather than taken at build time. The
        // report therefore records when the figures were gathered, not when the text was
        // formatted.
        rb.AppendLine ("Statistics collected on " +
                       DataConversion.DateTimeToText (cxsta.CollectionTime) + ".");
        // AppendLine (null) is used throughout this file as the separator after header lines,
        // after titles and between blocks.
        rb.AppendLine (null);

        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Analyst count", cxsta.AnalystCount);
        // The worked time is shown as a time span. This class prints the per-hour rates in later
        // blocks ready-made from the statistics object and does no division itself.
        rb.AppendDataTimeSpan ("Worked time", cxsta.TotalWorkedTime);
        rb.AppendLine (null);

        rb.AppendTitle ("CONTEXT ELEMENTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Element count", cxsta.ContextElementCount);
        rb.AppendLine ("  by kind:");
        // Each kind row relates its count to the total element count. For example, 5 issues among
        // 20 elements makes the Issues row a quarter of the elements. The trailing 1 or 2 in
        // AppendDataPercent calls varies from row to row across the file and is passed to the
        // builder unchanged, so keep it when moving a row.
        rb.AppendDataPercent ("    Issues", cxsta.IssueCount, cxsta.ContextElementCount, 1);
        rb.AppendDataPercent ("    Themes", cxsta.ThemeCount, cxsta.ContextElementCount, 1);
        rb.AppendDataPercent ("    Positions", cxsta.PositionCount, cxsta.ContextElementCount, 1);
        rb.AppendDataPercent ("    Agents", cxsta.AgentCount, cxsta.ContextElementCount, 1);
        // This reads the rate for all context elements, although it is listed after the per-kind
        // rows.
        rb.AppendDataDecimal ("  rate per hour", cxsta.RateContextElementsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("ISSUES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Issue count", cxsta.IssueCount);
        // Issues have only a count and a rate: no structure or averages, unlike themes and agents.
        rb.AppendDataDecimal ("  rate per hour", cxsta.RateIssuesPerHour);
        rb.AppendLine (null);
        
        rb.AppendTitle ("THEMES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Theme count", cxsta.ThemeCount);
        rb.AppendLine ("  by structure:");
        // Root and Leaf are each taken against the total theme count, not against each other. The
        // two rows are printed independently.
        rb.AppendDataPercent ("    Root", cxsta.RootThemeCount, cxsta.ThemeCount, 1);
        rb.AppendDataPercent ("    Leaf", cxsta.LeafThemeCount, cxsta.ThemeCount, 1);
        rb.AppendDataDecimal ("  avg depth", cxsta.AverageThemeDepth);
        // The maximum depth goes through AppendDataDecimal like the averages, so it appears in the
        // same decimal style.
        rb.AppendDataDecimal ("  max depth", cxsta.MaximumThemeDepth);
        rb.AppendDataDecimal ("  avg sub-themes", cxsta.AverageSubThemesPerTheme);
        rb.AppendDataDecimal ("  rate per hour", cxsta.RateThemesPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("POSITIONS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Position count", cxsta.PositionCount);
        rb.AppendLine ("  by mode:");
        rb.AppendDataPercent ("    Domineering", cxsta.DomineeringPositionCount, cxsta.PositionCount, 1);
        rb.AppendDataPercent ("    Resisting", cxsta.ResistingPositionCount, cxsta.PositionCount, 1);
        // All three mode rows use the position count as their total. The row labelled Acquiescing
        // reads SignificantlyAcquiescingPositionCount.
        rb.AppendDataPercent ("    Acquiescing", cxsta.SignificantlyAcquiescingPositionCount, cxsta.PositionCount, 1);
        // The per-theme average is printed in the POSITIONS block; the AGENTS block further down
        // has a matching per-theme row of its own.
        rb.AppendDataDecimal ("  avg per theme", cxsta.AveragePositionsPerTheme);
        rb.AppendDataDecimal ("  rate per hour", cxsta.RatePositionsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("AGENTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Agent count", cxsta.AgentCount);
        rb.AppendLine ("  by structure:");
        // Root and Leaf agents are shares of the agent count, in the same order as the theme
        // structure rows.
        rb.AppendDataPercent ("    Root", cxsta.RootAgentCount, cxsta.AgentCount, 1);
        rb.AppendDataPercent ("    Leaf", cxsta.LeafAgentCount, cxsta.AgentCount, 1);
        rb.AppendDataDecimal ("  avg per theme", cxsta.AverageAgentsPerTheme);
        rb.AppendDataDecimal ("  avg depth", cxsta.AverageAgentDepth);
        // The agent depth rows come after the per-theme average here, whereas in THEMES the depth
        // rows directly follow the structure shares.
        rb.AppendDataDecimal ("  max depth", cxsta.MaximumAgentDepth);
        rb.AppendDataDecimal ("  avg sub-agents", cxsta.AverageSubAgentsPerAgent);
        rb.AppendDataDecimal ("  rate per hour", cxsta.RateAgentsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("ADHERENCES");
        rb.AppendLine (null);

        // Adherences have no per-kind split, only their count and two averages: one relative to
        // positions and one relative to agents.
        rb.AppendDataInteger ("Adherence count", cxsta.AdherenceCount);
        rb.AppendDataDecimal ("  avg per position", cxsta.AverageAdherencesPerPosition);
        rb.AppendDataDecimal ("  avg per agent", cxsta.AverageAdherencesPerAgent);
        rb.AppendLine (null);

        // The builder is local, so each call produces an independent text, and nothing is kept
        // after returning.
        return rb.Text;
    }


    /// <summary>
    /// Lays out the ontology report. After TEAM comes the shared text-statistics block, then terms,
    /// concepts, and entities with facets, values and references. Categories and atoms each follow
    /// with facet sub-blocks (categories also have features), then associations, links and
    /// denotations. The category and atom blocks reuse the entity block's shape with category- and
    /// atom-specific counts.
    /// </summary>
    private static string BuildOntologyStatsReport (OntologyStatistics onsta)
    {
        ReportBuilder rb = new ReportBuilder ();

        rb.AppendLine (UiUtils.DatasetToDisplay (onsta.Dataset));
        rb.AppendLine ("Statistics collected on " + DataConversion.DateTimeToText (onsta.CollectionTime) + ".");
        rb.AppendLine (null);

        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Analyst count", onsta.AnalystCount);
        rb.AppendDataTimeSpan ("Worked time", onsta.TotalWorkedTime);
        rb.AppendLine (null);

        // AppendTextStats receives the text statistics together with the same total worked time
        // shown in TEAM. The context and question set reports have no such block.
        rb.AppendTextStats (onsta.TextStatistics, onsta.TotalWorkedTime);

        rb.AppendTitle ("TERMS");
        rb.AppendLine (null);
        
        rb.AppendDataInteger ("Term count", onsta.TermCount);
        // The per-word and per-sentence averages relate term counts to the text figures gathered
        // alongside them. This method only prints them.
        rb.AppendDataDecimal ("  avg per list", onsta.AverageTermsPerList);
        rb.AppendDataDecimal ("  avg per word", onsta.AverageTermsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", onsta.AverageTermsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", onsta.RateTermsPerHour);
        rb.AppendLine (null);

        // AppendSubTitle is followed directly by data rows, without the separator that follows
        // each AppendTitle in this file.
        rb.AppendSubTitle ("Term occurrences");
        rb.AppendDataInteger ("Term occurrence count", onsta.TermOccurrenceCount);
        rb.AppendDataDecimal ("  avg per term", onsta.AverageTermOccurrencesPerTerm);
        rb.AppendDataDecimal ("  avg per word", onsta.AverageTermOccurrencesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", onsta.AverageTermOccurrencesPerSentence);
        rb.AppendDataDecimal ("  rate per hour", onsta.RateTermOccurrencesPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("CONCEPTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Concept count", onsta.ConceptCount);
        // In the ontology blocks, "anchored" is the first row under each count and is measured
        // against that block's own total. Here it is anchored concepts against the concept count.
        rb.AppendDataPercent ("  anchored", onsta.AnchoredConceptCount, onsta.ConceptCount, 1);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Types", onsta.TypeCount, onsta.ConceptCount, 1);
        // Types and Instances are the two concept kinds, both measured against the concept count.
        rb.AppendDataPercent ("    Instances", onsta.InstanceCount, onsta.ConceptCount, 1);
        rb.AppendDataDecimal ("  rate per hour", onsta.RateConceptsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("ENTITIES");
        rb.AppendLine (null);
        
        rb.AppendDataInteger ("Entity count", onsta.EntityCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredEntityCount, onsta.EntityCount, 1);
        rb.AppendLine ("  by kind:");
        // Categories and Atoms are the two entity kinds. The qualification rows below use the same
        // entity count as their total.
        rb.AppendDataPercent ("    Categories", onsta.CategoryCount, onsta.EntityCount, 1);
        rb.AppendDataPercent ("    Atoms", onsta.AtomCount, onsta.EntityCount, 1);
        rb.AppendLine ("  by qualification:");
        rb.AppendDataPercent ("    Temporal", onsta.TemporallyQualifiedEntityCount, onsta.EntityCount, 1);
        // Temporal and Subjective are separate shares of the entity count and are printed as
        // independent rows.
        rb.AppendDataPercent ("    Subjective", onsta.SubjectivelyQualifiedEntityCount, onsta.EntityCount, 1);
        rb.AppendDataDecimal ("  avg per word", onsta.AverageEntitiesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", onsta.AverageEntitiesPerSentence);
        rb.AppendDataDecimal ("  rate per hour", onsta.RateEntitiesPerHour);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Facets");

        rb.AppendDataInteger ("Facet count", onsta.FacetCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredFacetCount, onsta.FacetCount, 1);
        rb.AppendLine ("  by kind:");
        // Facets split into values and references. Each kind is then given its own block below
        // with its own count as the total.
        rb.AppendDataPercent ("    Values", onsta.ValueCount, onsta.FacetCount, 1);
        rb.AppendDataPercent ("    References", onsta.ReferenceCount, onsta.FacetCount, 1);
        rb.AppendLine ("  by qualification:");
        rb.AppendDataPercent ("    Temporal", onsta.TemporallyQualifiedFacetCount, onsta.FacetCount, 1);
        rb.AppendDataPercent ("    Subjective", onsta.SubjectivelyQualifiedFacetCount, onsta.FacetCount, 1);
        rb.AppendDataDecimal ("  avg per entity", onsta.AverageFacetsPerEntity);
        rb.AppendDataDecimal ("  avg per feature", onsta.AverageFacetsPerFeature);
        rb.AppendLine (null);

        // The value block repeats the facet block's layout, with the value count as the total for
        // its anchored and qualification rows.
        rb.AppendDataInteger ("Value count", onsta.ValueCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredValueCount, onsta.ValueCount, 1);
        rb.AppendLine ("  by qualification:");
        rb.AppendDataPercent ("    Temporal", onsta.TemporallyQualifiedValueCount, onsta.ValueCount, 1);
        rb.AppendDataPercent ("    Subjective", onsta.SubjectivelyQualifiedValueCount, onsta.ValueCount, 1);
        rb.AppendDataDecimal ("  avg per entity", onsta.AverageValuesPerEntity);
        rb.AppendDataDecimal ("  avg per property", onsta.AverageValuesPerProperty);
        rb.AppendLine (null);

        // The reference block follows the same layout, with averages per entity and per connection
        // instead of per entity and per property.
        rb.AppendDataInteger ("Reference count", onsta.ReferenceCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredReferenceCount, onsta.ReferenceCount, 1);
        rb.AppendLine ("  by qualification:");
        rb.AppendDataPercent ("    Temporal", onsta.TemporallyQualifiedReferenceCount, onsta.ReferenceCount, 1);
        rb.AppendDataPercent ("    Subjective", onsta.SubjectivelyQualifiedReferenceCount, onsta.ReferenceCount, 1);
        rb.AppendDataDecimal ("  avg per entity", onsta.AverageReferencesPerEntity);
        rb.AppendDataDecimal ("  avg per connection", onsta.AverageReferencesPerConnection);
        rb.AppendLine (null);

        // The connectivity figures are plain decimals from the statistics object. They are not
        // shares and no total is supplied.
        rb.AppendDataDecimal ("Reference connectivity", onsta.EntityReferenceConnectivity);
        rb.AppendDataDecimal ("Link connectivity", onsta.EntityLinkConnectivity);
        rb.AppendLine (null);
        
        rb.AppendTitle ("CATEGORIES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Category count", onsta.CategoryCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredCategoryCount, onsta.CategoryCount, 1);
        rb.AppendLine ("  by structure:");
        rb.AppendDataPercent ("    Root", onsta.RootCategoryCount, onsta.CategoryCount, 1);
        rb.AppendDataPercent ("    Leaf", onsta.LeafCategoryCount, onsta.CategoryCount, 1);
        rb.AppendLine ("  by order:");
        // The by-order heading has a single row, High-order, measured against the category count.
        rb.AppendDataPercent ("    High-order", onsta.HighOrderCategoryCount, onsta.CategoryCount, 1);
        rb.AppendDataDecimal ("  avg depth", onsta.AverageCategoryDepth);
        rb.AppendDataDecimal ("  max depth", onsta.MaximumCategoryDepth);
        rb.AppendDataDecimal ("  avg subtypes", onsta.AverageSubTypesPerCategory);
        rb.AppendDataDecimal ("  rate per hour", onsta.RateCategoriesPerHour);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Facets");

        // Within CATEGORIES the facet rows switch to category-only counts. The outer anchored row
        // is a share of category facets.
        rb.AppendDataInteger ("Facet count", onsta.CategoryFacetCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredCategoryFacetCount, onsta.CategoryFacetCount, 1);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Values", onsta.CategoryValueCount, onsta.CategoryFacetCount, 1);
        // The nested anchored share under Values is measured against the category value count, not
        // the category facet count.
        rb.AppendDataPercent ("      anchored", onsta.AnchoredCategoryValueCount, onsta.CategoryValueCount, 2);
        rb.AppendDataDecimal ("      avg per category", onsta.AverageValuesPerCategory);
        // Each facet kind row is followed by its own anchored share and per-category average
        // before the next kind starts.
        rb.AppendDataPercent ("    References", onsta.CategoryReferenceCount, onsta.CategoryFacetCount, 1);
        rb.AppendDataPercent ("      anchored", onsta.AnchoredCategoryReferenceCount, onsta.CategoryReferenceCount, 2);
        rb.AppendDataDecimal ("      avg per category", onsta.AverageReferencesPerCategory);
        // This per-category average closes the list and covers all category facets, not only
        // references.
        rb.AppendDataDecimal ("  avg per category", onsta.AverageFacetsPerCategory);
        rb.AppendLine (null);

        rb.AppendDataDecimal ("Reference connectivity", onsta.CategoryReferenceConnectivity);
        rb.AppendDataDecimal ("Link connectivity", onsta.CategoryLinkConnectivity);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Features");

        // Features split into properties and connections, with the same kind, anchored, average
        // layout as category facets.
        rb.AppendDataInteger ("Feature count", onsta.FeatureCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredFeatureCount, onsta.FeatureCount, 1);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Properties", onsta.PropertyCount, onsta.FeatureCount, 1);
        rb.AppendDataPercent ("      anchored", onsta.AnchoredPropertyCount, onsta.PropertyCount, 2);
        rb.AppendDataDecimal ("      avg per category", onsta.AveragePropertiesPerCategory);
        rb.AppendDataPercent ("    Connections", onsta.ConnectionCount, onsta.FeatureCount, 1);
        rb.AppendDataPercent ("      anchored", onsta.AnchoredConnectionCount, onsta.ConnectionCount, 2);
        rb.AppendDataDecimal ("      avg per category", onsta.AverageConnectionsPerCategory);
        rb.AppendDataDecimal ("  avg per category", onsta.AverageFeaturesPerCategory);
        rb.AppendLine (null);

        // Category connectivity is given in two more forms, by connections and by associations,
        // after the feature rows.
        rb.AppendDataDecimal ("Connection connectivity", onsta.CategoryConnectionConnectivity);
        rb.AppendDataDecimal ("Association connectivity", onsta.CategoryAssociationConnectivity);
        rb.AppendLine (null);

        rb.AppendTitle ("ATOMS");
        rb.AppendLine (null);

        // Atoms have no structure rows: only the count, the anchored share and a rate.
        rb.AppendDataInteger ("Atom count", onsta.AtomCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredAtomCount, onsta.AtomCount, 1);
        rb.AppendDataDecimal ("  rate per hour", onsta.RateAtomsPerHour);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Facets");

        // The atom facet block mirrors the category facet block, with atom counts and per-atom
        // averages.
        rb.AppendDataInteger ("Facet count", onsta.AtomFacetCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredAtomFacetCount, onsta.AtomFacetCount, 1);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Values", onsta.AtomValueCount, onsta.AtomFacetCount, 1);
        rb.AppendDataPercent ("      anchored", onsta.AnchoredAtomValueCount, onsta.AtomValueCount, 2);
        rb.AppendDataDecimal ("      avg per atom", onsta.AverageValuesPerAtom);
        rb.AppendDataPercent ("    References", onsta.AtomReferenceCount, onsta.AtomFacetCount, 1);
        rb.AppendDataPercent ("      anchored", onsta.AnchoredAtomReferenceCount, onsta.AtomReferenceCount, 2);
        rb.AppendDataDecimal ("      avg per atom", onsta.AverageReferencesPerAtom);
        rb.AppendDataDecimal ("  avg per atom", onsta.AverageFacetsPerAtom);
        rb.AppendLine (null);

        // Atom connectivity closes the ATOMS block, as category connectivity closes the facet part
        // of CATEGORIES.
        rb.AppendDataDecimal ("Reference connectivity", onsta.AtomReferenceConnectivity);
        rb.AppendDataDecimal ("Link connectivity", onsta.AtomLinkConnectivity);
        rb.AppendLine (null);

        rb.AppendTitle ("ASSOCIATIONS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Association count", onsta.AssociationCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredAssociationCount, onsta.AssociationCount, 1);
        // Associations are averaged per category only.
        rb.AppendDataDecimal ("  avg per category", onsta.AverageAssociationsPerCategory);
        rb.AppendLine (null);

        rb.AppendTitle ("LINKS");
        rb.AppendLine (null);
        
        rb.AppendDataInteger ("Link count", onsta.LinkCount);
        rb.AppendDataPercent ("  anchored", onsta.AnchoredLinkCount, onsta.LinkCount, 1);
        // Links are averaged over four different bases in a row: entities, categories, atoms and
        // associations.
        rb.AppendDataDecimal ("  avg per entity", onsta.AverageLinksPerEntity);
        rb.AppendDataDecimal ("  avg per category", onsta.AverageLinksPerCategory);
        rb.AppendDataDecimal ("  avg per atom", onsta.AverageLinksPerAtom);
        rb.AppendDataDecimal ("  avg per association", onsta.AverageLinksPerAssociation);
        rb.AppendLine (null);
        
        rb.AppendTitle ("DENOTATIONS");
        rb.AppendLine (null);

        // Denotations come last. Their averages relate them to the text figures and to worked
        // time.
        rb.AppendDataInteger ("Denotation count", onsta.DenotationCount);
        rb.AppendDataDecimal ("  avg per word", onsta.AverageDenotationsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", onsta.AverageDenotationsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", onsta.RateDenotationsPerHour);
        rb.AppendLine (null);

        return rb.Text;
    }


    /// <summary>
    /// Lays out the argumentation model report. After TEAM and the text block come the element
    /// kinds, then discourse (locutions, denotations, transitions), then argumentation
    /// (propositions and relations), and finally illocutionary forces. Breakdowns by category are
    /// written from maps by AppendDataDictionary instead of fixed rows.
    /// </summary>
    private static string BuildArgumentationModelStatsReport (ArgumentationModelStatistics armsta)
    {
        ReportBuilder rb = new ReportBuilder ();

        rb.AppendLine (UiUtils.DatasetToDisplay (armsta.Dataset));
        rb.AppendLine ("Statistics collected on " + DataConversion.DateTimeToText (armsta.CollectionTime) + ".");
        rb.AppendLine (null);

        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Analyst count", armsta.AnalystCount);
        rb.AppendDataTimeSpan ("Worked time", armsta.TotalWorkedTime);
        rb.AppendLine (null);

        // The argumentation report includes the text-statistics block, with worked time for its
        // rates.
        rb.AppendTextStats (armsta.TextStatistics, armsta.TotalWorkedTime);

        rb.AppendTitle ("ARGUMENTATION MODEL ELEMENTS");
        rb.AppendLine (null);

        // Six element kinds follow, each a share of the same element count.
        rb.AppendDataInteger ("Element count", armsta.ArgumentationModelElementCount);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Speakers", armsta.SpeakerCount, armsta.ArgumentationModelElementCount, 1);
        rb.AppendDataPercent ("    Locutions", armsta.LocutionCount, armsta.ArgumentationModelElementCount, 1);
        rb.AppendDataPercent ("    Transitions", armsta.TransitionCount, armsta.ArgumentationModelElementCount, 1);
        rb.AppendDataPercent ("    Propositions", armsta.PropositionCount, armsta.ArgumentationModelElementCount, 1);
        // The labels are shortened to "Argument. relations" and "Illocut. forces". The label
        // string is the only text shown for the row.
        rb.AppendDataPercent ("    Argument. relations", armsta.ArgumentationRelationCount, 
                              armsta.ArgumentationModelElementCount, 1);
        rb.AppendDataPercent ("    Illocut. forces", armsta.IllocutionaryForceCount, 
                              armsta.ArgumentationModelElementCount, 1);
        rb.AppendDataDecimal ("  rate per hour", armsta.RateArgumentationModelElementsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("DISCOURSE");
        rb.AppendLine (null);

        rb.AppendSubTitle ("Locutions");

        // Locutions are averaged per speaker, per word and per sentence, with the speaker average
        // first.
        rb.AppendDataInteger ("Locution count", armsta.LocutionCount);
        rb.AppendDataDecimal ("  avg per speaker", armsta.AverageLocutionsPerSpeaker);
        rb.AppendDataDecimal ("  avg per word", armsta.AverageLocutionsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", armsta.AverageLocutionsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", armsta.RateLocutionsPerHour);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Denotations");

        rb.AppendDataInteger ("Denotation count", armsta.DenotationCount);
        rb.AppendDataDecimal ("  avg per locution", armsta.AverageDenotationsPerLocution);
        rb.AppendDataDecimal ("  avg per word", armsta.AverageDenotationsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", armsta.AverageDenotationsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", armsta.RateDenotationsPerHour);
        rb.AppendLine (null);
        
        rb.AppendSubTitle ("Transitions");

        rb.AppendDataInteger ("Transition count", armsta.TransitionCount);
        rb.AppendLine ("  by type:");
        // AppendDataDictionary receives an indent prefix, the per-type map and the total its
        // entries belong to. Here that is each transition type against the transition count. The
        // rows come from the map, so new transition types appear without changes here.
        rb.AppendDataDictionary ("    ", armsta.TransitionCountByType, armsta.TransitionCount, 1);
        rb.AppendDataDecimal ("  avg per speaker", armsta.AverageTransitionsPerSpeaker);
        rb.AppendDataDecimal ("  avg per word", armsta.AverageTransitionsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", armsta.AverageTransitionsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", armsta.RateTransitionsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("ARGUMENTATION");
        rb.AppendLine (null);

        rb.AppendSubTitle ("Propositions");

        rb.AppendDataInteger ("Proposition count", armsta.PropositionCount);
        rb.AppendLine ("  by statement type:");
        // Propositions are broken down seven ways, each from its own map and each against the same
        // proposition count.
        rb.AppendDataDictionary ("    ", armsta.PropositionCountByStatementType, armsta.PropositionCount, 1);
        rb.AppendLine ("  by tense:");
        rb.AppendDataDictionary ("    ", armsta.PropositionCountByTense, armsta.PropositionCount, 1);
        rb.AppendLine ("  by factual aspect:");
        rb.AppendDataDictionary ("    ", armsta.PropositionCountByFactualAspect, armsta.PropositionCount, 1);
        rb.AppendLine ("  by ontological aspect:");
        rb.AppendDataDictionary ("    ", armsta.PropositionCountByOntologicalAspect, armsta.PropositionCount, 1);
        rb.AppendLine ("  by modality:");
        rb.AppendDataDictionary ("    ", armsta.PropositionCountByModality, armsta.PropositionCount, 1);
        rb.AppendLine ("  by truth value:");
        rb.AppendDataDictionary ("    ", armsta.PropositionCountByTruthValue, armsta.PropositionCount, 1);
        rb.AppendLine ("  by argumentation role:");
        rb.AppendDataDictionary ("    ", armsta.PropositionCountByArgumentationRole, armsta.PropositionCount, 1);
        rb.AppendDataDecimal ("  avg per speaker", armsta.AveragePropositionsPerSpeaker);
        rb.AppendDataDecimal ("  avg per word", armsta.AveragePropositionsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", armsta.AveragePropositionsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", armsta.RatePropositionsPerHour);
        rb.AppendLine (null);
        
        rb.AppendSubTitle ("Argumentation relations");

        rb.AppendDataInteger ("Arg. relation count", armsta.ArgumentationRelationCount);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", armsta.ArgumentationRelationCountByOrientation, 
                                 armsta.ArgumentationRelationCount, 2);
        rb.AppendDataDecimal ("  avg per proposition", armsta.AverageArgumentationRelationsPerProposition);
        rb.AppendDataDecimal ("  rate per hour", armsta.RateArgumentationRelationsPerHour);
        rb.AppendLine (null);

        // Inference, conflict and rephrase head rows go through AppendDataPercent with the
        // argumentation relation count as the total. Each therefore appears as a share of all
        // relations rather than as a bare count.
        rb.AppendDataPercent ("Inference count", armsta.InferenceCount, armsta.ArgumentationRelationCount, 1);
        rb.AppendLine ("  by type:");
        // Inference breakdowns are measured against the inference count, not the relation count.
        rb.AppendDataDictionary ("    ", armsta.InferenceCountByType, armsta.InferenceCount, 2);
        rb.AppendLine ("  by orientation:");
        rb.AppendDataDictionary ("    ", armsta.InferenceCountByOrientation, armsta.InferenceCount, 2);
        rb.AppendDataDecimal ("  avg per proposition", armsta.AverageInferencesPerProposition);
        rb.AppendDataDecimal ("  avg per word", armsta.AverageInferencesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", armsta.AverageInferencesPerSentence);
        rb.AppendLine (null);

        rb.AppendDataPercent ("Conflict count", armsta.ConflictCount, armsta.ArgumentationRelationCount, 1);
        rb.AppendLine ("  by orientation:");
        // Conflicts have only an orientation breakdown, with no by-type map.
        rb.AppendDataDictionary ("    ", armsta.ConflictCountByOrientation, armsta.ConflictCount, 2);
        rb.AppendDataDecimal ("  avg per proposition", armsta.AverageConflictsPerProposition);
        rb.AppendDataDecimal ("  avg per word", armsta.AverageConflictsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", armsta.AverageConflictsPerSentence);
        rb.AppendLine (null);

        rb.AppendDataPercent ("Rephrase count", armsta.RephraseCount, armsta.ArgumentationRelationCount, 1);
        rb.AppendLine ("  by type:");
        // Rephrases have both a type and an orientation breakdown, each against the rephrase
        // count.
        rb.AppendDataDictionary ("    ", armsta.RephraseCountByType, armsta.RephraseCount, 2);
        rb.AppendLine ("  by orientation:");
        rb.AppendDataDictionary ("    ", armsta.RephraseCountByOrientation, armsta.RephraseCount, 2);
        rb.AppendDataDecimal ("  avg per proposition", armsta.AverageRephrasesPerProposition);
        rb.AppendDataDecimal ("  avg per word", armsta.AverageRephrasesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", armsta.AverageRephrasesPerSentence);
        rb.AppendLine (null);

        rb.AppendTitle ("ILLOCUTIONARY FORCES");
        rb.AppendLine (null);

        // The force count stands alone before the per-force rows, followed by a separator.
        rb.AppendDataInteger ("Illocutionary force count", armsta.IllocutionaryForceCount);
        rb.AppendLine (null);

        // Each force kind below is a share of the illocutionary force count.
        rb.AppendDataPercent ("Asserting count", armsta.AssertingCount, armsta.IllocutionaryForceCount, 1);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", armsta.AssertingCountByType, armsta.AssertingCount, 2);
        rb.AppendDataPercent ("  Ironic", armsta.AssertingCountIronic, armsta.AssertingCount, 2);
        // Ironic and Metaphorical are measured against the asserting count, not the force count.
        rb.AppendDataPercent ("  Metaphorical", armsta.AssertingCountMetaphorical, armsta.AssertingCount, 2);

        rb.AppendDataPercent ("Questioning count", armsta.QuestioningCount, armsta.IllocutionaryForceCount, 1);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", armsta.QuestioningCountByType, armsta.QuestioningCount, 2);

        // Challenging, popular conceding, directing and declaring have only a share row, with no
        // per-type map.
        rb.AppendDataPercent ("Challenging count", armsta.ChallengingCount, armsta.IllocutionaryForceCount, 1);
        
        rb.AppendDataPercent ("Popular conceding count", armsta.PopularConcedingCount, 
                              armsta.IllocutionaryForceCount, 1);
        
        rb.AppendDataPercent ("Directing count", armsta.DirectingCount, armsta.IllocutionaryForceCount, 1);
        
        rb.AppendDataPercent ("Declaring count", armsta.DeclaringCount, armsta.IllocutionaryForceCount, 1);
        rb.AppendLine (null);
        
        // Arguing, agreeing and disagreeing each have a share row followed by a per-type map
        // measured against that force's own count.
        rb.AppendDataPercent ("Arguing count", armsta.ArguingCount, armsta.IllocutionaryForceCount, 1);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", armsta.ArguingCountByType, armsta.ArguingCount, 2);
        
        rb.AppendDataPercent ("Agreeing count", armsta.AgreeingCount, armsta.IllocutionaryForceCount, 1);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", armsta.AgreeingCountByType, armsta.AgreeingCount, 2);
        
        rb.AppendDataPercent ("Disagreeing count", armsta.DisagreeingCount, armsta.IllocutionaryForceCount, 1);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", armsta.DisagreeingCountByType, armsta.DisagreeingCount, 2);
        
        // The report ends on the restating row without a closing separator.
        rb.AppendDataPercent ("Restating count", armsta.RestatingCount, armsta.IllocutionaryForceCount, 1);

        return rb.Text;
    }


    /// <summary>
    /// Lays out the question set report: element kinds, entity lists, question groups and
    /// questions. It has no text-statistics block. Questions are broken down by kind, by scope, and
    /// by what they address, with nested shares against the parent row's count.
    /// </summary>
    private static string BuildQuestionSetStatsReport (QuestionSetStatistics qststa)
    {
        ReportBuilder rb = new ReportBuilder ();

        rb.AppendLine (UiUtils.DatasetToDisplay (qststa.Dataset));
        rb.AppendLine ("Statistics collected on " + DataConversion.DateTimeToText (qststa.CollectionTime) + ".");
        rb.AppendLine (null);

        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Analyst count", qststa.AnalystCount);
        rb.AppendDataTimeSpan ("Worked time", qststa.TotalWorkedTime);
        rb.AppendLine (null);

        rb.AppendTitle ("QUESTION SET ELEMENTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Element count", qststa.QuestionSetElementCount);
        rb.AppendLine ("  by kind:");
        // Entity lists, question groups and questions are the three element kinds, each a share of
        // the element count.
        rb.AppendDataPercent ("    Entity Lists", qststa.EntityListCount, qststa.QuestionSetElementCount, 1);
        rb.AppendDataPercent ("    Question Groups", qststa.QuestionGroupCount, qststa.QuestionSetElementCount, 1);
        rb.AppendDataPercent ("    Questions", qststa.QuestionCount, qststa.QuestionSetElementCount, 1);
        rb.AppendDataDecimal ("  rate per hour", qststa.RateQuestionSetElementsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("ENTITY LISTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Entity list count", qststa.EntityListCount);
        // Entity lists are averaged per question.
        rb.AppendDataDecimal ("  avg per question", qststa.AverageEntityListsPerQuestion);
        rb.AppendDataDecimal ("  rate per hour", qststa.RateEntityListsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("QUESTION GROUPS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Question group count", qststa.QuestionGroupCount);
        rb.AppendLine ("  by structure:");
        // Root and Leaf question groups are shares of the group count, like theme and agent
        // structure in the context report.
        rb.AppendDataPercent ("    Root", qststa.RootQuestionGroupCount, qststa.QuestionGroupCount, 1);
        rb.AppendDataPercent ("    Leaf", qststa.LeafQuestionGroupCount, qststa.QuestionGroupCount, 1);
        rb.AppendDataDecimal ("  avg depth", qststa.AverageQuestionGroupDepth);
        rb.AppendDataDecimal ("  max depth", qststa.MaximumQuestionGroupDepth);
        rb.AppendDataDecimal ("  avg sub-groups", qststa.AverageSubGroupsPerQuestionGroup);
        rb.AppendDataDecimal ("  rate per hour", qststa.RateQuestionGroupsPerHour);
        rb.AppendLine (null);

        // The empty-group share follows the rate and a separator, set apart from the structure
        // rows.
        rb.AppendDataPercent ("  empty", qststa.EmptyQuestionGroupCount, qststa.QuestionGroupCount, 1);
        rb.AppendLine (null);

        rb.AppendTitle ("QUESTIONS");
        rb.AppendLine (null);
        
        rb.AppendDataInteger ("Question count", qststa.QuestionCount);
        rb.AppendLine ("  by kind:");
        // The four question kinds are each a share of the question count.
        rb.AppendDataPercent ("    Text", qststa.TextQuestionCount, qststa.QuestionCount, 1);
        rb.AppendDataPercent ("    Itemised", qststa.ItemisedQuestionCount, qststa.QuestionCount, 1);
        rb.AppendDataPercent ("    Option list", qststa.OptionListQuestionCount, qststa.QuestionCount, 1);
        rb.AppendDataPercent ("    Agent", qststa.AgentQuestionCount, qststa.QuestionCount, 1);
        rb.AppendLine ("  by scope:");
        rb.AppendDataPercent ("    Unscoped", qststa.UnscopedQuestionCount, qststa.QuestionCount, 1);
        // Unscoped and Scoped are both measured against all questions.
        rb.AppendDataPercent ("    Scoped", qststa.ScopedQuestionCount, qststa.QuestionCount, 1);
        // The four scope targets are shares of scoped questions, not of all questions. For
        // example, with 10 scoped among 40 questions and 5 of them subject-speaker scoped, this
        // row relates 5 to 10.
        rb.AppendDataPercent ("      Subject speaker", qststa.SubjectSpeakerScopedQuestionCount, 
                              qststa.ScopedQuestionCount, 2);
        rb.AppendDataPercent ("      Object speaker", qststa.ObjectSpeakerScopedQuestionCount, 
                              qststa.ScopedQuestionCount, 2);
        rb.AppendDataPercent ("      Object agent", qststa.ObjectAgentScopedQuestionCount, 
                              qststa.ScopedQuestionCount, 2);
        rb.AppendDataPercent ("      Object entity list", qststa.ObjectEntityListScopedQuestionCount, 
                              qststa.ScopedQuestionCount, 2);
        rb.AppendDataDecimal ("  avg per entity list scope", qststa.AverageQuestionsPerEntityListScope);
        rb.AppendDataDecimal ("  avg per group", qststa.AverageQuestionsPerQuestionGroup);
        rb.AppendDataDecimal ("  rate per hour", qststa.RateQuestionsPerHour);
        rb.AppendLine ("  addressing:");
        // Each addressed aspect is a share of all questions.
        rb.AppendDataPercent ("    beliefs", qststa.QuestionsAddressingBeliefs, qststa.QuestionCount, 1);
        // The blank-guidance row under an aspect is measured only against questions addressing
        // that aspect. For example, 3 blank among 12 belief questions relates 3 to 12.
        rb.AppendDataPercent ("      with blank guidance", qststa.QuestionsAddressingBeliefsWithBlankGuidance, 
                              qststa.QuestionsAddressingBeliefs, 2);
        rb.AppendDataPercent ("    desires", qststa.QuestionsAddressingDesires, qststa.QuestionCount, 1);
        rb.AppendDataPercent ("      with blank guidance", qststa.QuestionsAddressingDesiresWithBlankGuidance, 
                              qststa.QuestionsAddressingDesires, 2);
        rb.AppendDataPercent ("    intentions", qststa.QuestionsAddressingIntentions, qststa.QuestionCount, 1);
        rb.AppendDataPercent ("      with blank guidance", qststa.QuestionsAddressingIntentionsWithBlankGuidance, 
                              qststa.QuestionsAddressingIntentions, 2);
        rb.AppendLine (null);

        // These two blank-guidance shares use all questions as their total, unlike the per-aspect
        // rows above.
        rb.AppendDataPercent ("  with blank conceptual guidance", qststa.QuestionsWithBlankConceptualGuidance, 
                              qststa.QuestionCount, 1);
        rb.AppendDataPercent ("  with blank response guidance", qststa.QuestionsWithBlankResponseGuidance, 
                              qststa.QuestionCount, 1);
        rb.AppendLine (null);
        
        return rb.Text;
    }


    /// <summary>
    /// Lays out the agency model report: element kinds, speakers, entities, responses and response
    /// parts, with the text-statistics block after TEAM. Response and part blocks break down by
    /// state and scope; nested scope rows are measured against scoped responses.
    /// </summary>
    private static string BuildAgencyModelStatsReport (AgencyModelStatistics aymsta)
    {
        ReportBuilder rb = new ReportBuilder ();

        rb.AppendLine (UiUtils.DatasetToDisplay (aymsta.Dataset));
        rb.AppendLine ("Statistics collected on " + DataConversion.DateTimeToText (aymsta.CollectionTime) + ".");
        rb.AppendLine (null);

        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Analyst count", aymsta.AnalystCount);
        rb.AppendDataTimeSpan ("Worked time", aymsta.TotalWorkedTime);
        rb.AppendLine (null);

        rb.AppendTextStats (aymsta.TextStatistics, aymsta.TotalWorkedTime);

        rb.AppendTitle ("AGENCY MODEL ELEMENTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Element count", aymsta.AgencyModelElementCount);
        rb.AppendLine ("  by kind:");
        // Only entities and responses are listed as element kinds. Speakers get their own block
        // below.
        rb.AppendDataPercent ("    Entities", aymsta.EntityCount, aymsta.AgencyModelElementCount, 1);
        rb.AppendDataPercent ("    Responses", aymsta.ResponseCount, aymsta.AgencyModelElementCount, 1);
        rb.AppendDataDecimal ("  rate per hour", aymsta.RateAgencyModelElementsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("SPEAKERS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Speaker count", aymsta.SpeakerCount);
        rb.AppendDataDecimal ("  rate per hour", aymsta.RateSpeakersPerHour);
        rb.AppendLine (null);

        // The three blank-field shares are measured against the speaker count.
        rb.AppendDataPercent ("  with blank beliefs", aymsta.SpeakersWithBlankBeliefs, aymsta.SpeakerCount, 1);
        rb.AppendDataPercent ("  with blank desires", aymsta.SpeakersWithBlankDesires, aymsta.SpeakerCount, 1);
        rb.AppendDataPercent ("  with blank intentions", aymsta.SpeakersWithBlankIntentions, aymsta.SpeakerCount, 1);
        rb.AppendLine (null);

        rb.AppendTitle ("ENTITIES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Entity count", aymsta.EntityCount);
        // Entities are averaged per entity list, per word and per sentence.
        rb.AppendDataDecimal ("  avg per list", aymsta.AverageEntitiesPerEntityList);
        rb.AppendDataDecimal ("  avg per word", aymsta.AverageEntitiesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aymsta.AverageEntitiesPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aymsta.RateEntitiesPerHour);
        rb.AppendLine (null);

        // Empty lists is an integer row, not a share of the list count.
        rb.AppendDataInteger ("Empty lists", aymsta.EntityListsWithNoEntities);
        rb.AppendLine (null);

        rb.AppendTitle ("RESPONSES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Response count", aymsta.ResponseCount);
        rb.AppendLine ("  by state:");
        // Blank, in-progress and complete responses are each a share of all responses.
        rb.AppendDataPercent ("    Blank", aymsta.BlankResponseCount, aymsta.ResponseCount, 1);
        rb.AppendDataPercent ("    In progress", aymsta.InProgressResponseCount, aymsta.ResponseCount, 1);
        rb.AppendDataPercent ("    Complete", aymsta.CompleteResponseCount, aymsta.ResponseCount, 1);
        rb.AppendLine ("  by scope:");
        rb.AppendDataPercent ("    Unscoped", aymsta.UnscopedResponseCount, aymsta.ResponseCount, 1);
        rb.AppendDataPercent ("    Scoped", aymsta.ScopedResponseCount, aymsta.ResponseCount, 1);
        // The four scope targets are shares of scoped responses, as in the question set report.
        rb.AppendDataPercent ("      Subject speaker", aymsta.SubjectSpeakerScopedResponseCount, 
                              aymsta.ScopedResponseCount, 2);
        rb.AppendDataPercent ("      Object speaker", aymsta.ObjectSpeakerScopedResponseCount, 
                              aymsta.ScopedResponseCount, 2);
        rb.AppendDataPercent ("      Object agent", aymsta.ObjectAgentScopedResponseCount, 
                              aymsta.ScopedResponseCount, 2);
        rb.AppendDataPercent ("      Object entity", aymsta.ObjectEntityScopedResponseCount, 
                              aymsta.ScopedResponseCount, 2);

        // The row labelled "with blank environment info" reads
        // ResponsesWithBlankContextInformation and is a share of all responses.
        rb.AppendDataPercent ("  with blank environment info", aymsta.ResponsesWithBlankContextInformation, 
                              aymsta.ResponseCount, 1);

        rb.AppendDataDecimal ("  avg per word", aymsta.AverageResponsesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aymsta.AverageResponsesPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aymsta.RateResponsesPerHour);
        rb.AppendLine (null);

        // Questions without responses are reported as a plain integer.
        rb.AppendDataInteger ("Questions with no responses", aymsta.QuestionsWithNoResponses);
        rb.AppendLine (null);

        rb.AppendTitle ("RESPONSE PARTS");
        rb.AppendLine (null);
        
        rb.AppendDataInteger ("Response part count", aymsta.ResponsePartCount);
        rb.AppendLine ("  by kind:");
        // The part kinds match the question kinds (text, itemised, option list, agent), each a
        // share of all response parts.
        rb.AppendDataPercent ("    Text", aymsta.TextResponsePartCount, aymsta.ResponsePartCount, 1);
        rb.AppendDataPercent ("    Itemised", aymsta.ItemisedResponsePartCount, aymsta.ResponsePartCount, 1);
        rb.AppendDataPercent ("    Option list", aymsta.OptionListResponsePartCount, aymsta.ResponsePartCount, 1);
        rb.AppendDataPercent ("    Agent", aymsta.AgentResponsePartCount, aymsta.ResponsePartCount, 1);
        rb.AppendLine ("  by state:");
        rb.AppendDataPercent ("    Blank", aymsta.BlankResponsePartCount, aymsta.ResponsePartCount, 1);
        rb.AppendDataPercent ("    Non-blank", aymsta.NonBlankResponsePartCount, aymsta.ResponsePartCount, 1);
        // The share of parts with no supporting text ranges is measured against all response
        // parts.
        rb.AppendDataPercent ("  with no ranges", aymsta.ResponsePartsWithNoSupportingTextRanges,
                              aymsta.ResponsePartCount, 1);
        rb.AppendDataDecimal ("  avg per response", aymsta.AverageResponsePartsPerResponse);
        rb.AppendDataDecimal ("  avg per word", aymsta.AverageResponsePartsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aymsta.AverageResponsePartsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aymsta.RateResponsePartsPerHour);

        rb.AppendLine (null);

        return rb.Text;
    }


    /// <summary>
    /// Lays out the corpus report. The header adds the filter text. Sections then cover element
    /// kinds, labels, topics, authors, documents, document references, collections, datasets and
    /// files. Topic, author and document sections each end with a custom-property sub-block when
    /// such properties exist. This is the only layout that reads the dataset's custom property
    /// manager and can throw from a type dispatch.
    /// </summary>
    private static string BuildCorpusStatsReport (CorpusStatistics corsta, string strCorpusFilterInfo)
    {
        ReportBuilder rb = new ReportBuilder ();

        rb.AppendLine (UiUtils.DatasetToDisplay (corsta.Dataset));
        // The filter text gets a period appended. A null filter string still yields a line,
        // because string concatenation treats null as empty, leaving just ".".
        rb.AppendLine (strCorpusFilterInfo + ".");
        rb.AppendLine ("Statistics collected on " + DataConversion.DateTimeToText (corsta.CollectionTime) + ".");
        rb.AppendLine (null);

        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Analyst count", corsta.AnalystCount);
        rb.AppendDataTimeSpan ("Worked time", corsta.TotalWorkedTime);
        rb.AppendLine (null);

        // The corpus passes its aggregate text statistics, not a per-document set, with the worked
        // time.
        rb.AppendTextStats (corsta.AggregateTextStatistics, corsta.TotalWorkedTime);

        rb.AppendTitle ("CORPUS ELEMENTS");
        rb.AppendLine (null);

        // Six corpus element kinds are listed as shares of the element count. Collections,
        // datasets and files are reported in their own sections further down.
        rb.AppendDataInteger ("Element count", corsta.CorpusElementCount);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Folders", corsta.FolderCount, corsta.CorpusElementCount, 1);
        rb.AppendDataPercent ("    Labels", corsta.LabelCount, corsta.CorpusElementCount, 1);
        rb.AppendDataPercent ("    Topics", corsta.TopicCount, corsta.CorpusElementCount, 1);
        rb.AppendDataPercent ("    Authors", corsta.AuthorCount, corsta.CorpusElementCount, 1);
        rb.AppendDataPercent ("    Documents", corsta.DocumentCount, corsta.CorpusElementCount, 1);
        rb.AppendDataPercent ("    Document References", corsta.DocumentReferenceCount, 
                              corsta.CorpusElementCount, 1);
        rb.AppendDataDecimal ("  rate per hour", corsta.RateCorpusElementsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("LABELS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Label count", corsta.LabelCount);
        rb.AppendDataDecimal ("  avg per document", corsta.AverageLabelsPerDocument);
        rb.AppendLine (null);

        rb.AppendTitle ("TOPICS");

        rb.AppendDataInteger ("Topic count", corsta.TopicCount);
        rb.AppendDataDecimal ("  avg per document", corsta.AverageTopicsPerDocument);
        // The share of topics with an ontology is measured against the topic count and comes
        // before the structure rows.
        rb.AppendDataPercent ("  with ontology", corsta.TopicsWithOntology, corsta.TopicCount, 1);
      
        rb.AppendLine ("  by structure:");
        rb.AppendDataPercent ("    Root", corsta.RootTopicCount, corsta.TopicCount, 1);
        rb.AppendDataPercent ("    Leaf", corsta.LeafTopicCount, corsta.TopicCount, 1);
        rb.AppendDataDecimal ("  avg per document", corsta.AverageTopicsPerDocument);
        rb.AppendDataDecimal ("  avg depth", corsta.AverageTopicDepth);
        rb.AppendDataDecimal ("  max depth", corsta.MaximumTopicDepth);
        rb.AppendDataDecimal ("  avg sub-topics", corsta.AverageSubTopicsPerTopic);
        rb.AppendLine (null);

        // The Topic custom properties are fetched from the dataset's custom property manager at
        // build time, not from the statistics object. Their values are then looked up in the
        // statistics object for each property.
        KeyedCollection<CustomProperty> topicCustomProperties = 
            corsta.Dataset.CustomPropertyManager.GetProperties<Topic> ();
        
        // The whole sub-block, title included, is omitted when no Topic custom properties exist.
        if (topicCustomProperties.Count > 0)
        {
            rb.AppendSubTitle ("Custom properties");

            // Every property is reported against the topic count, so the shares in each property's
            // block relate to all topics.
            foreach (CustomProperty cp in topicCustomProperties)
                BuildStatsReport_CustomProperty (corsta, rb, cp, corsta.TopicCount);
            
            rb.AppendLine (null);
        }

        rb.AppendTitle ("AUTHORS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Author count", corsta.AuthorCount);
        rb.AppendDataDecimal ("  avg per document", corsta.AverageAuthorsPerDocument);

        rb.AppendLine ("  by gender:");
        // For gender, birth date and country, a blank share comes first, followed by the per-value
        // map, both against the author count.
        rb.AppendDataPercent ("    (blank)", corsta.AuthorsWithBlankGender, corsta.AuthorCount, 1);
        rb.AppendDataDictionary ("    ", corsta.AuthorCountByGender, corsta.AuthorCount, 1);

        rb.AppendLine ("  by DOB:");
        rb.AppendDataPercent ("    (blank)", corsta.AuthorsWithBlankDateOfBirth, corsta.AuthorCount, 1);
        // Birth dates are grouped by month and year in the map that follows the blank row.
        rb.AppendDataDictionary ("    ", corsta.AuthorCountByMonthYearOfBirth, corsta.AuthorCount, 1);

        rb.AppendLine ("  by country:");
        rb.AppendDataPercent ("    (blank)", corsta.AuthorsWithBlankCountry, corsta.AuthorCount, 1);
        rb.AppendDataDictionary ("    ", corsta.AuthorCountByCountry, corsta.AuthorCount, 1);

        // Organisation and URL are given only as blank shares, with no per-value map.
        rb.AppendDataPercent ("  with no organisation", corsta.AuthorsWithBlankOrganisation, corsta.AuthorCount, 1);
        rb.AppendDataPercent ("  with no URL", corsta.AuthorsWithBlankURL, corsta.AuthorCount, 1);

        rb.AppendLine (null);

        // Same conditional sub-block as for topics, with the Author custom properties and the
        // author count.
        KeyedCollection<CustomProperty> authorCustomProperties = 
            corsta.Dataset.CustomPropertyManager.GetProperties<Author> ();

        if (authorCustomProperties.Count > 0)
        {
            rb.AppendSubTitle ("Custom properties");

            foreach (CustomProperty cp in authorCustomProperties)
                BuildStatsReport_CustomProperty (corsta, rb, cp, corsta.AuthorCount);
            
            rb.AppendLine (null);
        }

        rb.AppendTitle ("DOCUMENTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Document count", corsta.DocumentCount);
        // Documents marked for discard are a share of the document count.
        rb.AppendDataPercent ("  for discard", corsta.DocumentsForDiscard, corsta.DocumentCount, 1);
        rb.AppendDataDecimal ("  avg per folder", corsta.AverageDocumentsPerFolder);
        rb.AppendDataDecimal ("  avg per label", corsta.AverageDocumentsPerLabel);
        rb.AppendDataDecimal ("  avg per topic", corsta.AverageDocumentsPerTopic);
        rb.AppendDataDecimal ("  avg per author", corsta.AverageDocumentsPerAuthor);
        // Document averages are relative to folders, labels, topics, authors and collections, in
        // that order.
        rb.AppendDataDecimal ("  avg per collection", corsta.AverageDocumentsPerCollection);
        rb.AppendDataDecimal ("  rate per hour", corsta.RateDocumentsPerHour);
        rb.AppendLine (null);

        rb.AppendLine ("  by publication date:");
        // Publication dates are grouped by month and year after a blank share.
        rb.AppendDataPercent ("    (blank)", corsta.DocumentsWithBlankPublicationDate, corsta.DocumentCount, 1);
        rb.AppendDataDictionary ("    ", corsta.DocumentCountByPublicationMonthYear, corsta.DocumentCount, 1);

        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    (blank)", corsta.DocumentsWithBlankKind, corsta.DocumentCount, 1);
        rb.AppendDataDictionary ("    ", corsta.DocumentCountByKind, corsta.DocumentCount, 1);

        rb.AppendLine ("  by language:");
        // Language has no blank row, unlike publication date and kind.
        rb.AppendDataDictionary ("    ", corsta.DocumentCountByLanguage, corsta.DocumentCount, 1);

        rb.AppendLine ("  by label:");
        // The "(none)" rows count documents without any label, topic or author, followed by the
        // per-value map against all documents.
        rb.AppendDataPercent ("    (none)", corsta.DocumentsWithNoLabels, corsta.DocumentCount, 1);
        rb.AppendDataDictionary ("    ", corsta.DocumentCountByLabel, corsta.DocumentCount, 1);

        rb.AppendLine ("  by topic:");
        rb.AppendDataPercent ("    (none)", corsta.DocumentsWithNoTopics, corsta.DocumentCount, 1);
        rb.AppendDataDictionary ("    ", corsta.DocumentCountByTopic, corsta.DocumentCount, 1);

        rb.AppendLine ("  by author:");
        rb.AppendDataPercent ("    (none)", corsta.DocumentsWithNoAuthors, corsta.DocumentCount, 1);
        rb.AppendDataDictionary ("    ", corsta.DocumentCountByAuthor, corsta.DocumentCount, 1);

        rb.AppendLine ("  by inclusion date:");
        // Inclusion dates are grouped by month and year with no blank row.
        rb.AppendDataDictionary ("    ", corsta.DocumentCountByInclusionMonthYear, corsta.DocumentCount, 1);
        rb.AppendLine (null);
        
        // Four blank-source shares of all documents follow in one group.
        rb.AppendDataPercent ("  with blank source id", corsta.DocumentsWithBlankSourceId, corsta.DocumentCount, 1);
        rb.AppendDataPercent ("  with blank source details", corsta.DocumentsWithBlankSourceDetails, 
                              corsta.DocumentCount, 1);
        rb.AppendDataPercent ("  with blank source URL", corsta.DocumentsWithBlankSourceURL, 
                              corsta.DocumentCount, 1);
        rb.AppendDataPercent ("  with blank source DOI", corsta.DocumentsWithBlankSourceDOI, 
                              corsta.DocumentCount, 1);
        rb.AppendLine (null);

        // Missing-file shares cover six file roles: text, source, context, ontology, argumentation
        // model and agency model.
        rb.AppendDataPercent ("  with no text file", corsta.DocumentsWithNoTextFile, corsta.DocumentCount, 1);
        rb.AppendDataPercent ("  with no source file", corsta.DocumentsWithNoSourceFile, corsta.DocumentCount, 1);
        rb.AppendDataPercent ("  with no context file", corsta.DocumentsWithNoContextFile, corsta.DocumentCount, 1);
        rb.AppendDataPercent ("  with no ontology file", corsta.DocumentsWithNoOntologyFile, corsta.DocumentCount, 1);
        rb.AppendDataPercent ("  with no arg model file", corsta.DocumentsWithNoArgumentationModelFile, 
                              corsta.DocumentCount, 1);
        rb.AppendDataPercent ("  with no agency model file", corsta.DocumentsWithNoAgencyModelFile, 
                              corsta.DocumentCount, 1);
        rb.AppendLine (null);

        // Same conditional sub-block as for topics and authors, with the Document custom
        // properties and the document count.
        KeyedCollection<CustomProperty> documentCustomProperties = 
            corsta.Dataset.CustomPropertyManager.GetProperties<Document> ();

        if (documentCustomProperties.Count > 0)
        {
            rb.AppendSubTitle ("Custom properties");

            foreach (CustomProperty cp in documentCustomProperties)
                BuildStatsReport_CustomProperty (corsta, rb, cp, corsta.DocumentCount);
            
            rb.AppendLine (null);
        }
        
        rb.AppendTitle ("DOCUMENT REFERENCES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Document ref count", corsta.DocumentReferenceCount);
        rb.AppendDataDecimal ("  avg per document", corsta.AverageDocumentReferencesPerDocument);
        rb.AppendLine (null);

        rb.AppendLine ("  by kind:");
        // Reference kinds get a blank share and then a per-kind map, both against the reference
        // count.
        rb.AppendDataPercent ("    (blank)", corsta.DocumentReferencesWithBlankKind, 
                              corsta.DocumentReferenceCount, 1);
        rb.AppendDataDictionary ("    ", corsta.DocumentReferenceCountByKind, corsta.DocumentReferenceCount, 1);
        rb.AppendLine (null);

        // A single connectivity decimal ends the references section. It reads
        // DocumentReferenceConnecivityRatio as the property is spelled.
        rb.AppendDataDecimal ("Connectivity", corsta.DocumentReferenceConnecivityRatio);
        rb.AppendLine (null);

        rb.AppendTitle ("COLLECTIONS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Collection count", corsta.CollectionCount);
        rb.AppendLine ("  by kind:");
        // Manual, smart and random collections are each a share of the collection count.
        rb.AppendDataPercent ("    Manual", corsta.ManualCollectionCount, corsta.CollectionCount, 1);
        rb.AppendDataPercent ("    Smart", corsta.SmartCollectionCount, corsta.CollectionCount, 1);
        rb.AppendDataPercent ("    Random", corsta.RandomCollectionCount, corsta.CollectionCount, 1);
        rb.AppendLine (null);
        
        rb.AppendTitle ("DATASETS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Dataset count", corsta.DatasetCount);
        rb.AppendLine ("  by kind:");
        // Five dataset kinds are each measured against the dataset count.
        rb.AppendDataPercent ("    Context", corsta.ContextDatasetCount, corsta.DatasetCount, 1);
        rb.AppendDataPercent ("    Ontology", corsta.OntologyDatasetCount, corsta.DatasetCount, 1);
        rb.AppendDataPercent ("    Argumentation model", corsta.ArgumentationModelDatasetCount, corsta.DatasetCount, 1);
        rb.AppendDataPercent ("    Question set", corsta.QuestionSetDatasetCount, corsta.DatasetCount, 1);
        rb.AppendDataPercent ("    Agency model", corsta.AgencyModelDatasetCount, corsta.DatasetCount, 1);
        rb.AppendLine (null);

        rb.AppendTitle ("FILES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("File count", corsta.FileCount);
        rb.AppendDataDecimal ("  avg per document", corsta.AverageFilesPerDocument);
        rb.AppendLine ("  by extension:");
        // File extensions come from a map measured against all files.
        rb.AppendDataDictionary ("    ", corsta.FileCountByExtension, corsta.FileCount, 1);
        rb.AppendDataDecimal ("  rate per hour", corsta.RateFilesPerHour);
        rb.AppendLine (null);

        // The text file row has no breakdown of its own. Source files follow with their own
        // extension map against the source file count.
        rb.AppendDataPercent ("Text file count", corsta.TextFileCount, corsta.FileCount, 1);

        rb.AppendDataPercent ("Source file count", corsta.SourceFileCount, corsta.FileCount, 1);
        rb.AppendLine ("  by extension:");
        rb.AppendDataDictionary ("    ", corsta.SourceFileCountByExtension, corsta.SourceFileCount, 1);
        rb.AppendLine (null);

        // Model files are a share of all files and have their own averages and rate.
        rb.AppendDataPercent ("Model file count", corsta.ModelFileCount, corsta.FileCount, 1);
        rb.AppendDataDecimal ("  avg per document", corsta.AverageModelFilesPerDocument);
        rb.AppendDataDecimal ("  rate per hour", corsta.RateModelFilesPerHour);
        rb.AppendLine (null);

        // These four rows are shares of model files, not of all files.
        rb.AppendDataPercent ("Context file count", corsta.ContextFileCount, corsta.ModelFileCount, 2);
        rb.AppendDataPercent ("Ontology file count", corsta.OntologyFileCount, corsta.ModelFileCount, 2);
        rb.AppendDataPercent ("Arg model file count", corsta.ArgumentationModelFileCount, corsta.ModelFileCount, 2);
        rb.AppendDataPercent ("Agency model file count", corsta.AgencyModelFileCount, corsta.ModelFileCount, 2);
        rb.AppendLine (null);
        
        return rb.Text;
    }


    /// <summary>
    /// Appends one custom property's statistics: its name line, then a block chosen by the
    /// property's kind. Simple properties are dispatched on their value type code; option-list and
    /// collection properties each have a single builder call. Values are read from the corpus
    /// statistics first by the property's owner type and then by the property object. An unknown
    /// type code, or a property of none of the three kinds, throws instead of being skipped.
    /// </summary>
    private static void BuildStatsReport_CustomProperty (CorpusStatistics corsta, ReportBuilder rb, 
                                                         CustomProperty cp, int iEntityCount)
    {
        // The name line is written before the type checks, so it appears even when the dispatch
        // below then throws.
        rb.AppendLine (cp.Name);

        SimpleCustomProperty scp;
        OptionListCustomProperty olcp;
        CollectionCustomProperty collcp;

        // The kind tests run in the order simple, option list, collection. Each uses "as" and a
        // null check, so a property is handled by the first kind it matches.
        if ((scp = cp as SimpleCustomProperty) != null)
            switch (scp.TypeCode)
            {
                case ValueTypeCode.Boolean: // Boolean
                    // Boolean values have their own map and builder method.
                    rb.AppendCustomProperty_Boolean (scp, corsta.EntityBooleanCustomValues[scp.OwnerType][scp], 
                                                     iEntityCount);
                    break;

                // All eight integer type codes, signed and unsigned from byte to 64 bits, share
                // one numeric map and the integer builder.
                case ValueTypeCode.Byte: // Numeric - Integer
                case ValueTypeCode.SByte:
                case ValueTypeCode.Int16:
                case ValueTypeCode.UInt16:
                case ValueTypeCode.Int32:
                case ValueTypeCode.UInt32:
                case ValueTypeCode.Int64:
                case ValueTypeCode.UInt64:
                    rb.AppendCustomProperty_NumericInteger (scp, corsta.EntityNumericCustomValues[scp.OwnerType][scp], 
                                                            iEntityCount);
                    break;

                // Single, Double and Decimal read the same numeric map as the integer codes; only
                // the builder method called differs.
                case ValueTypeCode.Single: // Numeric - Non-integer
                case ValueTypeCode.Double:
                case ValueTypeCode.Decimal:
                    rb.AppendCustomProperty_NumericNonInteger (scp, 
                                                               corsta.EntityNumericCustomValues[scp.OwnerType][scp], 
                                                               iEntityCount);
                    break;

                // DateTime and DateTimeOffset are kept apart, each with its own map and builder
                // method.
                case ValueTypeCode.DateTime: // DateTime
                    rb.AppendCustomProperty_DateTime (scp, corsta.EntityDateTimeCustomValues[scp.OwnerType][scp], 
                                                      iEntityCount);
                    break;

                case ValueTypeCode.DateTimeOffset: // DateTimeOffset
                    rb.AppendCustomProperty_DateTimeOffset (scp, 
                                                            corsta.EntityDateTimeOffsetCustomValues[scp.OwnerType]
                                                                [scp], iEntityCount);
                    break;

                case ValueTypeCode.TimeSpan: // TimeSpan
                    rb.AppendCustomProperty_TimeSpan (scp, corsta.EntityTimeSpanCustomValues[scp.OwnerType][scp], 
                                                      iEntityCount);
                    break;

                // Char and String are separate cases with separate maps, although both are text.
                case ValueTypeCode.Char: // Text - Char
                    rb.AppendCustomProperty_Char (scp, corsta.EntityCharCustomValues[scp.OwnerType][scp], 
                                                  iEntityCount);
                    break;

                case ValueTypeCode.String: // Text - String
                    rb.AppendCustomProperty_String (scp, corsta.EntityStringCustomValues[scp.OwnerType][scp], 
                                                    iEntityCount);
                    break;

                // Enum, Guid and Uri values each have their own map and builder method.
                case ValueTypeCode.Enum: // Enum
                    rb.AppendCustomProperty_Enum (scp, corsta.EntityEnumCustomValues[scp.OwnerType][scp], iEntityCount);
                    break;

                case ValueTypeCode.Guid: // Guid
                    rb.AppendCustomProperty_Guid (scp, corsta.EntityGuidCustomValues[scp.OwnerType][scp], iEntityCount);
                    break;
                
                case ValueTypeCode.Uri: // Uri
                    rb.AppendCustomProperty_Uri (scp, corsta.EntityUriCustomValues[scp.OwnerType][scp], iEntityCount);
                    break;

                // Byte-list values are passed to their own builder method, like the other simple
                // types.
                case ValueTypeCode.ByteList: // ByteList
                    rb.AppendCustomProperty_ByteList (scp, corsta.EntityByteListCustomValues[scp.OwnerType][scp], 
                                                      iEntityCount);
                    break;
                
                // The two fuzzy types are separate cases, each with its own map.
                case ValueTypeCode.FuzzyDateTime: // Fuzzy Date Time
                    rb.AppendCustomProperty_FuzzyDateTime (scp, 
                                                           corsta.EntityFuzzyDateTimeCustomValues[scp.OwnerType][scp], 
                                                           iEntityCount);
                    break;
                 
                case ValueTypeCode.FuzzyTimeSpan: // Fuzzy Time Span
                    rb.AppendCustomProperty_FuzzyTimeSpan (scp, 
                                                           corsta.EntityFuzzyTimeSpanCustomValues[scp.OwnerType][scp], 
                                                           iEntityCount);
                    break;

                // Entity-valued properties are the last listed simple type.
                case ValueTypeCode.Entity: // Entity
                    rb.AppendCustomProperty_Entity (scp, corsta.EntityEntityCustomValues[scp.OwnerType][scp], 
                                                    iEntityCount);
                    break;

                // An unlisted type code throws. This runs during the build step, after the busy
                // notice has ended and outside the Compose method's try, so the exception reaches
                // the caller of ComposeCorpusStatsReport instead of the error dialog.
                default:
                    throw ExceptionUtils.NewInvalidOperationException_UnexpectedType ("value type code", 
                                                                                       scp.TypeCode);
            }
        else if ((olcp = cp as OptionListCustomProperty) != null)
            rb.AppendCustomProperty_OptionList (olcp, corsta.EntityOptionListCustomValues[olcp.OwnerType][olcp], 
                                                iEntityCount);
        else if ((collcp = cp as CollectionCustomProperty) != null)
            rb.AppendCustomProperty_Collection (collcp, corsta.EntityCollectionCustomValues[collcp.OwnerType][collcp], 
                                                iEntityCount);
        else
            throw ExceptionUtils.NewInvalidOperationException_UnexpectedType ("custom property", cp);
    }



    //
    // BUILD AGGREGATE STATISTICS REPORT
    //

    private static string BuildAggregateContextStatsReport (AggregateContextStatistics acxsta,
                                                            string strCorpusFilterInfo)
    {
        // Lays out the aggregate context report. It mirrors the single-context report but opens
        // with the number of contexts and the filter text. Team figures are a total worked time
        // plus per-context averages instead of an analyst count, and an "avg per context" row is
        // added under each element kind.
        ReportBuilder rb = new ReportBuilder ();

        // Int32ToTextCount receives the context count plus the singular and plural display text of
        // the context dataset kind, both lowercased. The wording for the count therefore comes
        // from the shared dataset kind display text, not from a literal here.
        rb.AppendLine ("Aggregated " +
                       DataConversion.Int32ToTextCount (acxsta.ContextCount, 
                                                        Common.BetterEnums.DatasetKindEnum.AllItems[DatasetKind.Context].Text.ToLower (), 
                                                        Common.BetterEnums.DatasetKindEnum.AllItems[DatasetKind.Context].TextPlural.ToLower ()) + ".");
        // The filter text is printed with a period, as in the corpus report.
        rb.AppendLine (strCorpusFilterInfo + ".");
        rb.AppendLine ("Statistics collected on " + DataConversion.DateTimeToText (acxsta.CollectionTime) + ".");
        rb.AppendLine (null);

        rb.AppendTitle ("CONTEXTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Context count", acxsta.ContextCount);
        rb.AppendLine (null);

        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        // Worked time is a total across contexts, next to per-context averages of analysts and
        // worked time.
        rb.AppendDataTimeSpan ("Worked time", acxsta.TotalWorkedTime);
        rb.AppendDataDecimal ("Avg analysts per context", acxsta.AverageAnalystsPerContext);
        rb.AppendDataTimeSpan ("Avg worked time per context", acxsta.AverageWorkedTimePerContext);
        rb.AppendLine (null);

        rb.AppendTitle ("CONTEXT ELEMENTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Element count", acxsta.ContextElementCount);
        // The per-context average comes right after each count in this report, before any
        // breakdown.
        rb.AppendDataDecimal ("  avg per context", acxsta.AverageContextElementsPerContext);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Issues", acxsta.IssueCount, acxsta.ContextElementCount, 1);
        rb.AppendDataPercent ("    Themes", acxsta.ThemeCount, acxsta.ContextElementCount, 1);
        rb.AppendDataPercent ("    Positions", acxsta.PositionCount, acxsta.ContextElementCount, 1);
        rb.AppendDataPercent ("    Agents", acxsta.AgentCount, acxsta.ContextElementCount, 1);
        rb.AppendDataDecimal ("  rate per hour", acxsta.RateContextElementsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("ISSUES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Issue count", acxsta.IssueCount);
        rb.AppendDataDecimal ("  avg per context", acxsta.AverageIssuesPerContext);
        rb.AppendDataDecimal ("  rate per hour", acxsta.RateIssuesPerHour);
        rb.AppendLine (null);
        
        rb.AppendTitle ("THEMES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Theme count", acxsta.ThemeCount);
        rb.AppendDataDecimal ("  avg per context", acxsta.AverageThemesPerContext);
        rb.AppendLine ("  by structure:");
        rb.AppendDataPercent ("    Root", acxsta.RootThemeCount, acxsta.ThemeCount, 1);
        rb.AppendDataPercent ("    Leaf", acxsta.LeafThemeCount, acxsta.ThemeCount, 1);
        rb.AppendDataDecimal ("  avg depth", acxsta.AverageThemeDepth);
        rb.AppendDataDecimal ("  max depth", acxsta.MaximumThemeDepth);
        rb.AppendDataDecimal ("  avg sub-themes", acxsta.AverageSubThemesPerTheme);
        rb.AppendDataDecimal ("  rate per hour", acxsta.RateThemesPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("POSITIONS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Position count", acxsta.PositionCount);
        rb.AppendDataDecimal ("  avg per context", acxsta.AveragePositionsPerContext);
        rb.AppendLine ("  by mode:");
        rb.AppendDataPercent ("    Domineering", acxsta.DomineeringPositionCount, acxsta.PositionCount, 1);
        rb.AppendDataPercent ("    Resisting", acxsta.ResistingPositionCount, acxsta.PositionCount, 1);
        // The Acquiescing row again reads the significantly-acquiescing count against all
        // positions.
        rb.AppendDataPercent ("    Acquiescing", acxsta.SignificantlyAcquiescingPositionCount, acxsta.PositionCount, 1);
        rb.AppendDataDecimal ("  avg per theme", acxsta.AveragePositionsPerTheme);
        rb.AppendDataDecimal ("  rate per hour", acxsta.RatePositionsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("AGENTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Agent count", acxsta.AgentCount);
        rb.AppendDataDecimal ("  avg per context", acxsta.AverageAgentsPerContext);
        rb.AppendLine ("  by structure:");
        rb.AppendDataPercent ("    Root", acxsta.RootAgentCount, acxsta.AgentCount, 1);
        rb.AppendDataPercent ("    Leaf", acxsta.LeafAgentCount, acxsta.AgentCount, 1);
        rb.AppendDataDecimal ("  avg per theme", acxsta.AverageAgentsPerTheme);
        rb.AppendDataDecimal ("  avg depth", acxsta.AverageAgentDepth);
        rb.AppendDataDecimal ("  max depth", acxsta.MaximumAgentDepth);
        rb.AppendDataDecimal ("  avg sub-agents", acxsta.AverageSubAgentsPerAgent);
        rb.AppendDataDecimal ("  rate per hour", acxsta.RateAgentsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("ADHERENCES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Adherence count", acxsta.AdherenceCount);
        // Adherences gain a per-context average ahead of the per-position and per-agent ones.
        rb.AppendDataDecimal ("  avg per context", acxsta.AverageAdherencesPerContext);
        rb.AppendDataDecimal ("  avg per position", acxsta.AverageAdherencesPerPosition);
        rb.AppendDataDecimal ("  avg per agent", acxsta.AverageAdherencesPerAgent);
        rb.AppendLine (null);

        return rb.Text;
    }


    /// <summary>
    /// Lays out the aggregate ontology report. It follows the single-ontology layout with an "avg
    /// per ontology" row added under most counts, a header counting the ontologies, and team
    /// figures as totals and averages.
    /// </summary>
    private static string BuildAggregateOntologyStatsReport (AggregateOntologyStatistics aonsta,
                                                             string strCorpusFilterInfo)
    {
        ReportBuilder rb = new ReportBuilder ();

        // The header count uses the ontology dataset kind's singular and plural display text,
        // lowercased.
        rb.AppendLine ("Aggregated " + 
                       DataConversion.Int32ToTextCount (aonsta.OntologyCount, 
                                                        Common.BetterEnums.DatasetKindEnum.AllItems[DatasetKind.Ontology].Text.ToLower (), 
                                                        Common.BetterEnums.DatasetKindEnum.AllItems[DatasetKind.Ontology].TextPlural.ToLower ()) + ".");
        rb.AppendLine (strCorpusFilterInfo + ".");
        rb.AppendLine ("Statistics collected on " + DataConversion.DateTimeToText (aonsta.CollectionTime) + ".");
        rb.AppendLine (null);

        rb.AppendTitle ("ONTOLOGIES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Ontology count", aonsta.OntologyCount);
        rb.AppendLine (null);
        
        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        rb.AppendDataTimeSpan ("Worked time", aonsta.TotalWorkedTime);
        rb.AppendDataDecimal ("Avg analysts per ontology", aonsta.AverageAnalystsPerOntology);
        rb.AppendDataTimeSpan ("Avg worked time per ontology", aonsta.AverageWorkedTimePerOntology);
        rb.AppendLine (null);

        // The aggregate text statistics are passed with the total worked time across all
        // ontologies.
        rb.AppendTextStats (aonsta.AggregateTextStatistics, aonsta.TotalWorkedTime);

        rb.AppendTitle ("TERMS");
        rb.AppendLine (null);
        
        rb.AppendDataInteger ("Term count", aonsta.TermCount);
        // The per-ontology average is inserted as the first average under each count.
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageTermsPerOntology);
        rb.AppendDataDecimal ("  avg per list", aonsta.AverageTermsPerList);
        rb.AppendDataDecimal ("  avg per word", aonsta.AverageTermsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aonsta.AverageTermsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aonsta.RateTermsPerHour);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Term occurrences");
        rb.AppendDataInteger ("Term occurrence count", aonsta.TermOccurrenceCount);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageTermOccurrencesPerOntology);
        rb.AppendDataDecimal ("  avg per list", aonsta.AverageTermOccurrencesPerTerm);
        rb.AppendDataDecimal ("  avg per word", aonsta.AverageTermOccurrencesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aonsta.AverageTermOccurrencesPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aonsta.RateTermOccurrencesPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("CONCEPTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Concept count", aonsta.ConceptCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredConceptCount, aonsta.ConceptCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageConceptsPerOntology);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Types", aonsta.TypeCount, aonsta.ConceptCount, 1);
        rb.AppendDataPercent ("    Instances", aonsta.InstanceCount, aonsta.ConceptCount, 1);
        rb.AppendDataDecimal ("  rate per hour", aonsta.RateConceptsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("ENTITIES");
        rb.AppendLine (null);
        
        rb.AppendDataInteger ("Entity count", aonsta.EntityCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredEntityCount, aonsta.EntityCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageEntitiesPerOntology);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Categories", aonsta.CategoryCount, aonsta.EntityCount, 1);
        rb.AppendDataPercent ("    Atoms", aonsta.AtomCount, aonsta.EntityCount, 1);
        rb.AppendLine ("  by qualification:");
        rb.AppendDataPercent ("    Temporal", aonsta.TemporallyQualifiedEntityCount, aonsta.EntityCount, 1);
        rb.AppendDataPercent ("    Subjective", aonsta.SubjectivelyQualifiedEntityCount, aonsta.EntityCount, 1);
        rb.AppendDataDecimal ("  avg per word", aonsta.AverageEntitiesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aonsta.AverageEntitiesPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aonsta.RateEntitiesPerHour);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Facets");

        rb.AppendDataInteger ("Facet count", aonsta.FacetCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredFacetCount, aonsta.FacetCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageFacetsPerOntology);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Values", aonsta.ValueCount, aonsta.FacetCount, 1);
        rb.AppendDataPercent ("    References", aonsta.ReferenceCount, aonsta.FacetCount, 1);
        rb.AppendLine ("  by qualification:");
        rb.AppendDataPercent ("    Temporal", aonsta.TemporallyQualifiedFacetCount, aonsta.FacetCount, 1);
        rb.AppendDataPercent ("    Subjective", aonsta.SubjectivelyQualifiedFacetCount, aonsta.FacetCount, 1);
        rb.AppendDataDecimal ("  avg per entity", aonsta.AverageFacetsPerEntity);
        rb.AppendDataDecimal ("  avg per feature", aonsta.AverageFacetsPerFeature);
        rb.AppendLine (null);

        rb.AppendDataInteger ("Value count", aonsta.ValueCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredValueCount, aonsta.ValueCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageValuesPerOntology);
        rb.AppendLine ("  by qualification:");
        rb.AppendDataPercent ("    Temporal", aonsta.TemporallyQualifiedValueCount, aonsta.ValueCount, 1);
        rb.AppendDataPercent ("    Subjective", aonsta.SubjectivelyQualifiedValueCount, aonsta.ValueCount, 1);
        rb.AppendDataDecimal ("  avg per entity", aonsta.AverageValuesPerEntity);
        rb.AppendDataDecimal ("  avg per property", aonsta.AverageValuesPerProperty);
        rb.AppendLine (null);

        rb.AppendDataInteger ("Reference count", aonsta.ReferenceCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredReferenceCount, aonsta.ReferenceCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageReferencesPerOntology);
        rb.AppendLine ("  by qualification:");
        rb.AppendDataPercent ("    Temporal", aonsta.TemporallyQualifiedReferenceCount, aonsta.ReferenceCount, 1);
        rb.AppendDataPercent ("    Subjective", aonsta.SubjectivelyQualifiedReferenceCount, aonsta.ReferenceCount, 1);
        rb.AppendDataDecimal ("  avg per entity", aonsta.AverageReferencesPerEntity);
        rb.AppendDataDecimal ("  avg per connection", aonsta.AverageReferencesPerConnection);
        rb.AppendLine (null);

        rb.AppendDataDecimal ("Reference connectivity", aonsta.EntityReferenceConnectivity);
        rb.AppendDataDecimal ("Link connectivity", aonsta.EntityLinkConnectivity);
        rb.AppendLine (null);
        
        rb.AppendTitle ("CATEGORIES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Category count", aonsta.CategoryCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredCategoryCount, aonsta.CategoryCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageCategoriesPerOntology);
        rb.AppendLine ("  by structure:");
        rb.AppendDataPercent ("    Root", aonsta.RootCategoryCount, aonsta.CategoryCount, 1);
        rb.AppendDataPercent ("    Leaf", aonsta.LeafCategoryCount, aonsta.CategoryCount, 1);
        rb.AppendLine ("  by order:");
        rb.AppendDataPercent ("    High-order", aonsta.HighOrderCategoryCount, aonsta.CategoryCount, 1);
        rb.AppendDataDecimal ("  avg depth", aonsta.AverageCategoryDepth);
        rb.AppendDataDecimal ("  max depth", aonsta.MaximumCategoryDepth);
        rb.AppendDataDecimal ("  avg subtypes", aonsta.AverageSubTypesPerCategory);
        rb.AppendDataDecimal ("  rate per hour", aonsta.RateCategoriesPerHour);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Facets");

        rb.AppendDataInteger ("Facet count", aonsta.CategoryFacetCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredCategoryFacetCount, aonsta.CategoryFacetCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageCategoryFacetsPerOntology);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Values", aonsta.CategoryValueCount, aonsta.CategoryFacetCount, 1);
        // Nested category facet rows carry a per-ontology average as well as a per-category one.
        rb.AppendDataPercent ("      anchored", aonsta.AnchoredCategoryValueCount, aonsta.CategoryValueCount, 2);
        rb.AppendDataDecimal ("      avg per ontology", aonsta.AverageCategoryValuesPerOntology);
        rb.AppendDataDecimal ("      avg per category", aonsta.AverageValuesPerCategory);
        rb.AppendDataPercent ("    References", aonsta.CategoryReferenceCount, aonsta.CategoryFacetCount, 1);
        rb.AppendDataPercent ("      anchored", aonsta.AnchoredCategoryReferenceCount, 
                              aonsta.CategoryReferenceCount, 2);
        rb.AppendDataDecimal ("      avg per ontology", aonsta.AverageCategoryReferencesPerOntology);
        rb.AppendDataDecimal ("      avg per category", aonsta.AverageReferencesPerCategory);
        rb.AppendDataDecimal ("  avg per category", aonsta.AverageFacetsPerCategory);
        rb.AppendLine (null);

        rb.AppendDataDecimal ("Reference connectivity", aonsta.CategoryReferenceConnectivity);
        rb.AppendDataDecimal ("Link connectivity", aonsta.CategoryLinkConnectivity);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Features");

        rb.AppendDataInteger ("Feature count", aonsta.FeatureCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredFeatureCount, aonsta.FeatureCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageFeaturesPerOntology);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Properties", aonsta.PropertyCount, aonsta.FeatureCount, 1);
        // Properties and connections each get anchored, per-ontology and per-category rows before
        // the overall per-category feature average.
        rb.AppendDataPercent ("      anchored", aonsta.AnchoredPropertyCount, aonsta.PropertyCount, 2);
        rb.AppendDataDecimal ("      avg per ontology", aonsta.AveragePropertiesPerOntology);
        rb.AppendDataDecimal ("      avg per category", aonsta.AveragePropertiesPerCategory);
        rb.AppendDataPercent ("    Connections", aonsta.ConnectionCount, aonsta.FeatureCount, 1);
        rb.AppendDataPercent ("      anchored", aonsta.AnchoredConnectionCount, aonsta.ConnectionCount, 2);
        rb.AppendDataDecimal ("      avg per ontology", aonsta.AverageConnectionsPerOntology);
        rb.AppendDataDecimal ("      avg per category", aonsta.AverageConnectionsPerCategory);
        rb.AppendDataDecimal ("  avg per category", aonsta.AverageFeaturesPerCategory);
        rb.AppendLine (null);

        rb.AppendDataDecimal ("Connection connectivity", aonsta.CategoryConnectionConnectivity);
        rb.AppendDataDecimal ("Association connectivity", aonsta.CategoryAssociationConnectivity);
        rb.AppendLine (null);

        rb.AppendTitle ("ATOMS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Atom count", aonsta.AtomCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredAtomCount, aonsta.AtomCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageAtomsPerOntology);
        rb.AppendDataDecimal ("  rate per hour", aonsta.RateAtomsPerHour);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Facets");

        rb.AppendDataInteger ("Facet count", aonsta.AtomFacetCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredAtomFacetCount, aonsta.AtomFacetCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageAtomFacetsPerOntology);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Values", aonsta.AtomValueCount, aonsta.AtomFacetCount, 1);
        rb.AppendDataPercent ("      anchored", aonsta.AnchoredAtomValueCount, aonsta.AtomValueCount, 2);
        rb.AppendDataDecimal ("      avg per ontology", aonsta.AverageAtomValuesPerOntology);
        rb.AppendDataDecimal ("      avg per atom", aonsta.AverageValuesPerAtom);
        rb.AppendDataPercent ("    References", aonsta.AtomReferenceCount, aonsta.AtomFacetCount, 1);
        rb.AppendDataPercent ("      anchored", aonsta.AnchoredAtomReferenceCount, aonsta.AtomReferenceCount, 2);
        rb.AppendDataDecimal ("      avg per ontology", aonsta.AverageAtomReferencesPerOntology);
        rb.AppendDataDecimal ("      avg per atom", aonsta.AverageReferencesPerAtom);
        rb.AppendDataDecimal ("  avg per atom", aonsta.AverageFacetsPerAtom);
        rb.AppendLine (null);

        rb.AppendDataDecimal ("Reference connectivity", aonsta.AtomReferenceConnectivity);
        rb.AppendDataDecimal ("Link connectivity", aonsta.AtomLinkConnectivity);
        rb.AppendLine (null);

        rb.AppendTitle ("ASSOCIATIONS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Association count", aonsta.AssociationCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredAssociationCount, aonsta.AssociationCount, 1);
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageAssociationsPerOntology);
        rb.AppendDataDecimal ("  avg per category", aonsta.AverageAssociationsPerCategory);
        rb.AppendLine (null);

        rb.AppendTitle ("LINKS");
        rb.AppendLine (null);
        
        rb.AppendDataInteger ("Link count", aonsta.LinkCount);
        rb.AppendDataPercent ("  anchored", aonsta.AnchoredLinkCount, aonsta.LinkCount, 1);
        // Links have a per-ontology average ahead of the four per-element averages.
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageLinksPerOntology);
        rb.AppendDataDecimal ("  avg per entity", aonsta.AverageLinksPerEntity);
        rb.AppendDataDecimal ("  avg per category", aonsta.AverageLinksPerCategory);
        rb.AppendDataDecimal ("  avg per atom", aonsta.AverageLinksPerAtom);
        rb.AppendDataDecimal ("  avg per association", aonsta.AverageLinksPerAssociation);
        rb.AppendLine (null);
        
        rb.AppendTitle ("DENOTATIONS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Denotation count", aonsta.DenotationCount);
        // The denotation block gains a per-ontology average and ends the report.
        rb.AppendDataDecimal ("  avg per ontology", aonsta.AverageDenotationsPerOntology);
        rb.AppendDataDecimal ("  avg per word", aonsta.AverageDenotationsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aonsta.AverageDenotationsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aonsta.RateDenotationsPerHour);
        rb.AppendLine (null);

        return rb.Text;
    }


    /// <summary>
    /// Lays out the aggregate argumentation model report. It follows the single-model layout with
    /// an "avg per model" row under the counts and under each force kind, a header counting the
    /// models, and team figures as totals and averages.
    /// </summary>
    private static string BuildAggregateArgumentationModelStatsReport (AggregateArgumentationModelStatistics aarmsta,
                                                                       string strCorpusFilterInfo)
    {
        ReportBuilder rb = new ReportBuilder ();

        // The header count reads ModelCount and the argumentation model dataset kind's display
        // text.
        rb.AppendLine ("Aggregated " + 
                       DataConversion.Int32ToTextCount (aarmsta.ModelCount, 
                                                        Common.BetterEnums.DatasetKindEnum.AllItems[DatasetKind.ArgumentationModel].Text.ToLower (), 
                                                        Common.BetterEnums.DatasetKindEnum.AllItems[DatasetKind.ArgumentationModel].TextPlural.ToLower ()) + ".");
        rb.AppendLine (strCorpusFilterInfo + ".");
        rb.AppendLine ("Statistics collected on " + DataConversion.DateTimeToText (aarmsta.CollectionTime) + ".");
        rb.AppendLine (null);

        rb.AppendTitle ("ARGUMENTATION MODELS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Model count", aarmsta.ModelCount);
        rb.AppendLine (null);

        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        rb.AppendDataTimeSpan ("Worked time", aarmsta.TotalWorkedTime);
        rb.AppendDataDecimal ("Avg analysts per model", aarmsta.AverageAnalystsPerModel);
        rb.AppendDataTimeSpan ("Avg worked time per model", aarmsta.AverageWorkedTimePerModel);
        rb.AppendLine (null);

        // Text statistics are aggregated over all models and passed with the total worked time.
        rb.AppendTextStats (aarmsta.AggregateTextStatistics, aarmsta.TotalWorkedTime);

        rb.AppendTitle ("ARGUMENTATION MODEL ELEMENTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Element count", aarmsta.ArgumentationModelElementCount);
        // The per-model element average comes before the kind breakdown.
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageArgumentationModelElementsPerModel);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Speakers", aarmsta.SpeakerCount, aarmsta.ArgumentationModelElementCount, 1);
        rb.AppendDataPercent ("    Locutions", aarmsta.LocutionCount, 
                              aarmsta.ArgumentationModelElementCount, 1);
        rb.AppendDataPercent ("    Transitions", aarmsta.TransitionCount, aarmsta.ArgumentationModelElementCount, 1);
        rb.AppendDataPercent ("    Propositions", aarmsta.PropositionCount, 
                              aarmsta.ArgumentationModelElementCount, 1);
        rb.AppendDataPercent ("    Argument. relations", aarmsta.ArgumentationRelationCount, 
                              aarmsta.ArgumentationModelElementCount, 1);
        rb.AppendDataPercent ("    Illocut. forces", aarmsta.IllocutionaryForceCount, 
                              aarmsta.ArgumentationModelElementCount, 1);
        rb.AppendDataDecimal ("  rate per hour", aarmsta.RateArgumentationModelElementsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("DISCOURSE");
        rb.AppendLine (null);

        rb.AppendSubTitle ("Locutions");

        rb.AppendDataInteger ("Locution count", aarmsta.LocutionCount);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageLocutionsPerModel);
        rb.AppendDataDecimal ("  avg per speaker", aarmsta.AverageLocutionsPerSpeaker);
        rb.AppendDataDecimal ("  avg per word", aarmsta.AverageLocutionsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aarmsta.AverageLocutionsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aarmsta.RateLocutionsPerHour);
        rb.AppendLine (null);

        rb.AppendSubTitle ("Denotations");

        rb.AppendDataInteger ("Denotation count", aarmsta.DenotationCount);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageDenotationsPerModel);
        rb.AppendDataDecimal ("  avg per locution", aarmsta.AverageDenotationsPerLocution);
        rb.AppendDataDecimal ("  avg per word", aarmsta.AverageDenotationsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aarmsta.AverageDenotationsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aarmsta.RateDenotationsPerHour);
        rb.AppendLine (null);
        
        rb.AppendSubTitle ("Transitions");

        rb.AppendDataInteger ("Transition count", aarmsta.TransitionCount);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageTransitionsPerModel);
        rb.AppendLine ("  by type:");
        // Transition types come from the aggregate map, measured against the total transition
        // count across models.
        rb.AppendDataDictionary ("    ", aarmsta.TransitionCountByType, aarmsta.TransitionCount, 1);
        rb.AppendDataDecimal ("  avg per speaker", aarmsta.AverageTransitionsPerSpeaker);
        rb.AppendDataDecimal ("  avg per word", aarmsta.AverageTransitionsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aarmsta.AverageTransitionsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aarmsta.RateTransitionsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("ARGUMENTATION");
        rb.AppendLine (null);

        rb.AppendSubTitle ("Propositions");

        rb.AppendDataInteger ("Proposition count", aarmsta.PropositionCount);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AveragePropositionsPerModel);
        rb.AppendLine ("  by statement type:");
        // The seven proposition breakdowns use aggregate maps and the total proposition count.
        rb.AppendDataDictionary ("    ", aarmsta.PropositionCountByStatementType, aarmsta.PropositionCount, 1);
        rb.AppendLine ("  by tense:");
        rb.AppendDataDictionary ("    ", aarmsta.PropositionCountByTense, aarmsta.PropositionCount, 1);
        rb.AppendLine ("  by factual aspect:");
        rb.AppendDataDictionary ("    ", aarmsta.PropositionCountByFactualAspect, aarmsta.PropositionCount, 1);
        rb.AppendLine ("  by ontological aspect:");
        rb.AppendDataDictionary ("    ", aarmsta.PropositionCountByOntologicalAspect, aarmsta.PropositionCount, 1);
        rb.AppendLine ("  by modality:");
        rb.AppendDataDictionary ("    ", aarmsta.PropositionCountByModality, aarmsta.PropositionCount, 1);
        rb.AppendLine ("  by truth value:");
        rb.AppendDataDictionary ("    ", aarmsta.PropositionCountByTruthValue, aarmsta.PropositionCount, 1);
        rb.AppendLine ("  by argumentation role:");
        rb.AppendDataDictionary ("    ", aarmsta.PropositionCountByArgumentationRole, aarmsta.PropositionCount, 1);
        rb.AppendDataDecimal ("  avg per speaker", aarmsta.AveragePropositionsPerSpeaker);
        rb.AppendDataDecimal ("  avg per word", aarmsta.AveragePropositionsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aarmsta.AveragePropositionsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aarmsta.RatePropositionsPerHour);
        rb.AppendLine (null);
        
        rb.AppendSubTitle ("Argumentation relations");

        rb.AppendDataInteger ("Arg. relation count", aarmsta.ArgumentationRelationCount);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageArgumentationRelationsPerModel);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", aarmsta.ArgumentationRelationCountByOrientation, 
                                 aarmsta.ArgumentationRelationCount, 2);
        rb.AppendDataDecimal ("  avg per proposition", aarmsta.AverageArgumentationRelationsPerProposition);
        rb.AppendDataDecimal ("  rate per hour", aarmsta.RateArgumentationRelationsPerHour);
        rb.AppendLine (null);

        // Relation kinds are shares of all relations across models, each followed by a per-model
        // average.
        rb.AppendDataPercent ("Inference count", aarmsta.InferenceCount, aarmsta.ArgumentationRelationCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageInferencesPerModel);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", aarmsta.InferenceCountByType, aarmsta.InferenceCount, 2);
        rb.AppendLine ("  by orientation:");
        rb.AppendDataDictionary ("    ", aarmsta.InferenceCountByOrientation, aarmsta.InferenceCount, 2);
        rb.AppendDataDecimal ("  avg per proposition", aarmsta.AverageInferencesPerProposition);
        rb.AppendDataDecimal ("  avg per word", aarmsta.AverageInferencesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aarmsta.AverageInferencesPerSentence);
        rb.AppendLine (null);

        rb.AppendDataPercent ("Conflict count", aarmsta.ConflictCount, aarmsta.ArgumentationRelationCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageConflictsPerModel);
        rb.AppendLine ("  by orientation:");
        rb.AppendDataDictionary ("    ", aarmsta.ConflictCountByOrientation, aarmsta.ConflictCount, 2);
        rb.AppendDataDecimal ("  avg per proposition", aarmsta.AverageConflictsPerProposition);
        rb.AppendDataDecimal ("  avg per word", aarmsta.AverageConflictsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aarmsta.AverageConflictsPerSentence);
        rb.AppendLine (null);

        rb.AppendDataPercent ("Rephrase count", aarmsta.RephraseCount, aarmsta.ArgumentationRelationCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageRephrasesPerModel);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", aarmsta.RephraseCountByType, aarmsta.RephraseCount, 2);
        rb.AppendLine ("  by orientation:");
        rb.AppendDataDictionary ("    ", aarmsta.RephraseCountByOrientation, aarmsta.RephraseCount, 2);
        rb.AppendDataDecimal ("  avg per proposition", aarmsta.AverageRephrasesPerProposition);
        rb.AppendDataDecimal ("  avg per word", aarmsta.AverageRephrasesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aarmsta.AverageRephrasesPerSentence);
        rb.AppendLine (null);

        rb.AppendTitle ("ILLOCUTIONARY FORCES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Illocutionary force count", aarmsta.IllocutionaryForceCount);
        // The force total has its own per-model average before the per-force rows.
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageIllocutionaryForcesPerModel);
        rb.AppendLine (null);

        rb.AppendDataPercent ("Asserting count", aarmsta.AssertingCount, 
                              aarmsta.IllocutionaryForceCount, 1);
        // Each force row is followed by its per-model average before any per-type map.
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageAssertingsPerModel);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", aarmsta.AssertingCountByType, aarmsta.AssertingCount, 2);
        rb.AppendDataPercent ("  Ironic", aarmsta.AssertingCountIronic, aarmsta.AssertingCount, 2);
        rb.AppendDataPercent ("  Metaphorical", aarmsta.AssertingCountMetaphorical, 
                              aarmsta.AssertingCount, 2);
        
        rb.AppendDataPercent ("Questioning count", aarmsta.QuestioningCount, 
                              aarmsta.IllocutionaryForceCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageQuestioningsPerModel);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", aarmsta.QuestioningCountByType, aarmsta.QuestioningCount, 2);

        rb.AppendDataPercent ("Challenging count", aarmsta.ChallengingCount, 
                              aarmsta.IllocutionaryForceCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageChallengingsPerModel);
        
        rb.AppendDataPercent ("Popular conceding count", aarmsta.PopularConcedingCount, 
                              aarmsta.IllocutionaryForceCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AveragePopularConcedingsPerModel);

        rb.AppendDataPercent ("Directing count", aarmsta.DirectingCount, 
                              aarmsta.IllocutionaryForceCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageDirectingsPerModel);

        rb.AppendDataPercent ("Declaring count", aarmsta.DeclaringCount, 
                              aarmsta.IllocutionaryForceCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageDeclaringsPerModel);
        rb.AppendLine (null);
        
        rb.AppendDataPercent ("Arguing count", aarmsta.ArguingCount, aarmsta.IllocutionaryForceCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageArguingsPerModel);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", aarmsta.ArguingCountByType, aarmsta.ArguingCount, 2);

        rb.AppendDataPercent ("Agreeing count", aarmsta.AgreeingCount, aarmsta.IllocutionaryForceCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageAgreeingsPerModel);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", aarmsta.AgreeingCountByType, aarmsta.AgreeingCount, 2);

        rb.AppendDataPercent ("Disagreeing count", aarmsta.DisagreeingCount, aarmsta.IllocutionaryForceCount, 1);
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageDisagreeingsPerModel);
        rb.AppendLine ("  by type:");
        rb.AppendDataDictionary ("    ", aarmsta.DisagreeingCountByType, aarmsta.DisagreeingCount, 2);

        rb.AppendDataPercent ("Restating count", aarmsta.RestatingCount, aarmsta.IllocutionaryForceCount, 1);
        // The report ends on the restating average without a closing separator.
        rb.AppendDataDecimal ("  avg per model", aarmsta.AverageRestatingsPerModel);
        
        return rb.Text;
    }


    /// <summary>
    /// Lays out the aggregate question set report. It follows the single-set layout, adding per-set
    /// averages under the counts and a header counting the question sets.
    /// </summary>
    private static string BuildAggregateQuestionSetStatsReport (AggregateQuestionSetStatistics aqststa, 
                                                                string strCorpusFilterInfo)
    {
        ReportBuilder rb = new ReportBuilder ();

        // The header count uses the question set dataset kind's display text.
        rb.AppendLine ("Aggregated " + 
                       DataConversion.Int32ToTextCount (aqststa.QuestionSetCount, 
                                                        Common.BetterEnums.DatasetKindEnum.AllItems[DatasetKind.QuestionSet].Text.ToLower (), 
                                                        Common.BetterEnums.DatasetKindEnum.AllItems[DatasetKind.QuestionSet].TextPlural.ToLower ()) + ".");
        rb.AppendLine (strCorpusFilterInfo + ".");
        rb.AppendLine ("Statistics collected on " + DataConversion.DateTimeToText (aqststa.CollectionTime) + ".");
        rb.AppendLine (null);

        rb.AppendTitle ("QUESTION SETS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Question set count", aqststa.QuestionSetCount);
        rb.AppendLine (null);

        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        // Team figures are a total worked time and per-set averages.
        rb.AppendDataTimeSpan ("Worked time", aqststa.TotalWorkedTime);
        rb.AppendDataDecimal ("Avg analysts per set", aqststa.AverageAnalystsPerQuestionSet);
        rb.AppendDataTimeSpan ("Avg worked time per set", aqststa.AverageWorkedTimePerQuestionSet);
        rb.AppendLine (null);

        rb.AppendTitle ("QUESTION SET ELEMENTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Element count", aqststa.QuestionSetElementCount);
        // Element count is followed by its average per question set before the kind breakdown.
        rb.AppendDataDecimal ("  avg per model", aqststa.AverageQuestionSetElementCountPerQuestionSet);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Entity Lists", 
                              aqststa.EntityListCount, aqststa.QuestionSetElementCount, 1);
        rb.AppendDataPercent ("    Question Groups", 
                              aqststa.QuestionGroupCount, aqststa.QuestionSetElementCount, 1);
        rb.AppendDataPercent ("    Questions", aqststa.QuestionCount, aqststa.QuestionSetElementCount, 1);
        rb.AppendDataDecimal ("  rate per hour", aqststa.RateQuestionSetElementsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("ENTITY LISTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Entity list count", aqststa.EntityListCount);
        // Entity lists are averaged per question set and per question.
        rb.AppendDataDecimal ("  avg per set", aqststa.AverageEntityListsPerQuestionSet);
        rb.AppendDataDecimal ("  avg per question", aqststa.AverageEntityListsPerQuestion);
        rb.AppendDataDecimal ("  rate per hour", aqststa.RateEntityListsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("QUESTION GROUPS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Question group count", aqststa.QuestionGroupCount);
        rb.AppendDataDecimal ("  avg per set", aqststa.AverageQuestionGroupsPerQuestionSet);
        rb.AppendLine ("  by structure:");
        rb.AppendDataPercent ("    Root", aqststa.RootQuestionGroupCount, aqststa.QuestionGroupCount, 1);
        rb.AppendDataPercent ("    Leaf", aqststa.LeafQuestionGroupCount, aqststa.QuestionGroupCount, 1);
        rb.AppendDataDecimal ("  avg depth", aqststa.AverageQuestionGroupDepth);
        rb.AppendDataDecimal ("  max depth", aqststa.MaximumQuestionGroupDepth);
        rb.AppendDataDecimal ("  avg sub-groups", aqststa.AverageSubGroupsPerQuestionGroup);
        rb.AppendDataDecimal ("  rate per hour", aqststa.RateQuestionGroupsPerHour);
        rb.AppendLine (null);

        // The empty-group share is kept after the separator, as in the single-set report.
        rb.AppendDataPercent ("  empty", aqststa.EmptyQuestionGroupCount, aqststa.QuestionGroupCount, 1);
        rb.AppendLine (null);

        rb.AppendTitle ("QUESTIONS");
        rb.AppendLine (null);
        
        rb.AppendDataInteger ("Question count", aqststa.QuestionCount);
        rb.AppendDataDecimal ("  avg per set", aqststa.AverageQuestionsPerQuestionSet);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Text", aqststa.TextQuestionCount, aqststa.QuestionCount, 1);
        rb.AppendDataPercent ("    Itemised", aqststa.ItemisedQuestionCount, aqststa.QuestionCount, 1);
        rb.AppendDataPercent ("    Option list", aqststa.OptionListQuestionCount, aqststa.QuestionCount, 1);
        rb.AppendDataPercent ("    Agent", aqststa.AgentQuestionCount, aqststa.QuestionCount, 1);
        rb.AppendLine ("  by scope:");
        rb.AppendDataPercent ("    Unscoped", aqststa.UnscopedQuestionCount, aqststa.QuestionCount, 1);
        rb.AppendDataPercent ("    Scoped", aqststa.ScopedQuestionCount, aqststa.QuestionCount, 1);
        // Scoped question targets are shares of all scoped questions across sets.
        rb.AppendDataPercent ("      Subject speaker", aqststa.SubjectSpeakerScopedQuestionCount, 
                              aqststa.ScopedQuestionCount, 2);
        rb.AppendDataPercent ("      Object speaker", aqststa.ObjectSpeakerScopedQuestionCount, 
                              aqststa.ScopedQuestionCount, 2);
        rb.AppendDataPercent ("      Object agent", aqststa.ObjectAgentScopedQuestionCount, 
                              aqststa.ScopedQuestionCount, 2);
        rb.AppendDataPercent ("      Object entity list", aqststa.ObjectEntityListScopedQuestionCount, 
                              aqststa.ScopedQuestionCount, 2);
        rb.AppendDataDecimal ("  avg per entity list scope", aqststa.AverageQuestionsPerEntityListScope);
        rb.AppendDataDecimal ("  avg per group", aqststa.AverageQuestionsPerQuestionGroup);
        rb.AppendDataDecimal ("  rate per hour", aqststa.RateQuestionsPerHour);
        rb.AppendLine ("  addressing:");
        // The addressing rows and their blank-guidance shares follow the single-set pattern, with
        // aggregate counts.
        rb.AppendDataPercent ("    beliefs", aqststa.QuestionsAddressingBeliefs, aqststa.QuestionCount, 1);
        rb.AppendDataPercent ("      with blank guidance", aqststa.QuestionsAddressingBeliefsWithBlankGuidance, 
                              aqststa.QuestionsAddressingBeliefs, 2);
        rb.AppendDataPercent ("    desires", aqststa.QuestionsAddressingDesires, aqststa.QuestionCount, 1);
        rb.AppendDataPercent ("      with blank guidance", aqststa.QuestionsAddressingDesiresWithBlankGuidance, 
                              aqststa.QuestionsAddressingDesires, 2);
        rb.AppendDataPercent ("    intentions", aqststa.QuestionsAddressingIntentions, aqststa.QuestionCount, 1);
        rb.AppendDataPercent ("      with blank guidance", aqststa.QuestionsAddressingIntentionsWithBlankGuidance, 
                              aqststa.QuestionsAddressingIntentions, 2);
        rb.AppendLine (null);

        rb.AppendDataPercent ("  with blank conceptual guidance", aqststa.QuestionsWithBlankConceptualGuidance, 
                              aqststa.QuestionCount, 1);
        rb.AppendDataPercent ("  with blank response guidance", aqststa.QuestionsWithBlankResponseGuidance, 
                              aqststa.QuestionCount, 1);
        rb.AppendLine (null);
        
        return rb.Text;
    }


    /// <summary>
    /// Lays out the aggregate agency model report. It follows the single-model layout with
    /// per-model averages under each count, a header counting the models, and team figures as
    /// totals and averages.
    /// </summary>
    private static string BuildAggregateAgencyModelStatsReport (AggregateAgencyModelStatistics aaymsta,
                                                                string strCorpusFilterInfo)
    {
        ReportBuilder rb = new ReportBuilder ();

        // The header count reads ModelCount and the agency model dataset kind's display text.
        rb.AppendLine ("Aggregated " + 
                       DataConversion.Int32ToTextCount (aaymsta.ModelCount, 
                                                        Common.BetterEnums.DatasetKindEnum.AllItems[DatasetKind.AgencyModel].Text.ToLower (), 
                                                        Common.BetterEnums.DatasetKindEnum.AllItems[DatasetKind.AgencyModel].TextPlural.ToLower ()) + ".");
        rb.AppendLine (strCorpusFilterInfo + ".");
        rb.AppendLine ("Statistics collected on " + DataConversion.DateTimeToText (aaymsta.CollectionTime) + ".");
        rb.AppendLine (null);

        rb.AppendTitle ("AGENCY MODELS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Model count", aaymsta.ModelCount);
        rb.AppendLine (null);
        
        rb.AppendTitle ("TEAM");
        rb.AppendLine (null);

        rb.AppendDataTimeSpan ("Worked time", aaymsta.TotalWorkedTime);
        rb.AppendDataDecimal ("Avg analysts per set", aaymsta.AverageAnalystsPerModel);
        rb.AppendDataTimeSpan ("Avg worked time per set", aaymsta.AverageWorkedTimePerModel);
        rb.AppendLine (null);

        // The aggregate text statistics and total worked time feed the text block.
        rb.AppendTextStats (aaymsta.AggregateTextStatistics, aaymsta.TotalWorkedTime);

        rb.AppendTitle ("AGENCY MODEL ELEMENTS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Element count", aaymsta.AgencyModelElementCount);
        rb.AppendDataDecimal ("  avg per model", aaymsta.AverageAgencyModelElementsPerModel);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Entities", aaymsta.EntityCount, aaymsta.AgencyModelElementCount, 1);
        rb.AppendDataPercent ("    Responses", aaymsta.ResponseCount, aaymsta.AgencyModelElementCount, 1);
        rb.AppendDataDecimal ("  rate per hour", aaymsta.RateAgencyModelElementsPerHour);
        rb.AppendLine (null);

        rb.AppendTitle ("SPEAKERS");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Speaker count", aaymsta.SpeakerCount);
        // Speakers gain a per-model average before their rate.
        rb.AppendDataDecimal ("  avg per model", aaymsta.AverageSpeakersPerModel);
        rb.AppendDataDecimal ("  rate per hour", aaymsta.RateSpeakersPerHour);
        rb.AppendLine (null);

        rb.AppendDataPercent ("  with blank beliefs", aaymsta.SpeakersWithBlankBeliefs, aaymsta.SpeakerCount, 1);
        rb.AppendDataPercent ("  with blank desires", aaymsta.SpeakersWithBlankDesires, aaymsta.SpeakerCount, 1);
        rb.AppendDataPercent ("  with blank intentions", aaymsta.SpeakersWithBlankIntentions, 
                              aaymsta.SpeakerCount, 1);
        rb.AppendLine (null);

        rb.AppendTitle ("ENTITIES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Entity count", aaymsta.EntityCount);
        rb.AppendDataDecimal ("  avg per model", aaymsta.AverageEntitiesPerModel);
        rb.AppendDataDecimal ("  avg per list", aaymsta.AverageEntitiesPerEntityList);
        rb.AppendDataDecimal ("  avg per word", aaymsta.AverageEntitiesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aaymsta.AverageEntitiesPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aaymsta.RateEntitiesPerHour);
        rb.AppendLine (null);

        // Empty entity lists are a plain integer across all models.
        rb.AppendDataInteger ("Empty lists", aaymsta.EntityListsWithNoEntities);
        rb.AppendLine (null);

        rb.AppendTitle ("RESPONSES");
        rb.AppendLine (null);

        rb.AppendDataInteger ("Response count", aaymsta.ResponseCount);
        rb.AppendDataDecimal ("  avg per model", aaymsta.AverageResponsesPerModel);
        rb.AppendLine ("  by state:");
        rb.AppendDataPercent ("    Blank", aaymsta.BlankResponseCount, aaymsta.ResponseCount, 1);
        rb.AppendDataPercent ("    In progress", aaymsta.InProgressResponseCount, aaymsta.ResponseCount, 1);
        rb.AppendDataPercent ("    Complete", aaymsta.CompleteResponseCount, aaymsta.ResponseCount, 1);
        rb.AppendLine ("  by scope:");
        rb.AppendDataPercent ("    Unscoped", aaymsta.UnscopedResponseCount, aaymsta.ResponseCount, 1);
        rb.AppendDataPercent ("    Scoped", aaymsta.ScopedResponseCount, aaymsta.ResponseCount, 1);
        // Scoped response targets are shares of all scoped responses across models.
        rb.AppendDataPercent ("      Subject speaker", aaymsta.SubjectSpeakerScopedResponseCount, 
                              aaymsta.ScopedResponseCount, 2);
        rb.AppendDataPercent ("      Object speaker", aaymsta.ObjectSpeakerScopedResponseCount, 
                              aaymsta.ScopedResponseCount, 2);
        rb.AppendDataPercent ("      Object agent", aaymsta.ObjectAgentScopedResponseCount, 
                              aaymsta.ScopedResponseCount, 2);
        rb.AppendDataPercent ("      Object entity", aaymsta.ObjectEntityScopedResponseCount, 
                              aaymsta.ScopedResponseCount, 2);
        rb.AppendDataPercent ("  with blank environment info", aaymsta.ResponsesWithBlankContextInformation, 
                              aaymsta.ResponseCount, 1);

        rb.AppendDataDecimal ("  avg per word", aaymsta.AverageResponsesPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aaymsta.AverageResponsesPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aaymsta.RateResponsesPerHour);
        rb.AppendLine (null);

        // Questions without responses are a total across models.
        rb.AppendDataInteger ("Questions with no responses", aaymsta.QuestionsWithNoResponses);
        rb.AppendLine (null);

        rb.AppendTitle ("RESPONSE PARTS");
        rb.AppendLine (null);
        
        rb.AppendDataInteger ("Response part count", aaymsta.ResponsePartCount);
        // Response parts get a per-model average before the kind breakdown.
        rb.AppendDataDecimal ("  avg per model", aaymsta.AverageResponsePartsPerModel);
        rb.AppendLine ("  by kind:");
        rb.AppendDataPercent ("    Text", aaymsta.TextResponsePartCount, aaymsta.ResponsePartCount, 1);
        rb.AppendDataPercent ("    Itemised", aaymsta.ItemisedResponsePartCount, aaymsta.ResponsePartCount, 1);
        rb.AppendDataPercent ("    Option list", aaymsta.OptionListResponsePartCount, aaymsta.ResponsePartCount, 1);
        rb.AppendDataPercent ("    Agent", aaymsta.AgentResponsePartCount, aaymsta.ResponsePartCount, 1);
        rb.AppendLine ("  by state:");
        rb.AppendDataPercent ("    Blank", aaymsta.BlankResponsePartCount, aaymsta.ResponsePartCount, 1);
        rb.AppendDataPercent ("    Non-blank", aaymsta.NonBlankResponsePartCount, aaymsta.ResponsePartCount, 1);
        rb.AppendDataPercent ("  with no ranges", aaymsta.ResponsePartsWithNoSupportingTextRanges,
                              aaymsta.ResponsePartCount, 1);
        rb.AppendDataDecimal ("  avg per response", aaymsta.AverageResponsePartsPerResponse);
        rb.AppendDataDecimal ("  avg per word", aaymsta.AverageResponsePartsPerWord);
        rb.AppendDataDecimal ("  avg per sentence", aaymsta.AverageResponsePartsPerSentence);
        rb.AppendDataDecimal ("  rate per hour", aaymsta.RateResponsePartsPerHour);

        // The final separator comes after the last rate row, and the text is returned.
        rb.AppendLine (null);

        return rb.Text;
    }
}

}
