/*
 * Computes corpus-wide canonicity by running the argumentation-engine canonicity analyser on each
 * active document's argumentation model that has locutions, then averaging their results. Analyse
 * gives every model its own analyser with this object's agent and thresholds and averages their
 * overall canonicity. When a reference context exists, it also averages canonicity per theme and
 * per position, matched by identifier. Every parameter setter calls CleanUpResults, so results
 * from an earlier run are discarded whenever a parameter changes. The two table methods render the
 * stored dictionaries as tab-separated text.
 */
using System.Collections.Generic;
using System.Linq;

using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.ArgumentationEngine;
using Eldevia.LogosLink.Common;
using Eldevia.LogosLink.ContextEngine;
using ArgCAnalyser=Eldevia.LogosLink.ArgumentationEngine.Analytics.Canonicity.CanonicityAnalyser;

namespace Eldevia.LogosLink.CorpusEngine.Analytics.Canonicity {
    public class CanonicityAnalyser: CorpusAnalyser {
        /// <summary>
        /// Each property assignment here also clears results, and Prepare then sets
        /// ReferenceContext. The defaults 0.99 and 0.7 pass ValidateParameters: both lie in [0,1]
        /// and top is not below bottom.
        /// </summary>
        public CanonicityAnalyser (Corpus cor): base (cor) {
            this.Agent= null;
            this.TopClassThreshold= 0.99;
            this.BottomClassThreshold= 0.7;
            this.Prepare();
            }

        private Agent m_ag;
        /// <summary>
        /// A null agent is handed unchanged to every per-model analyser.
        /// </summary>
        public Agent Agent {
            get {return this.m_ag;}
            set {this.m_ag= value;
                 this.CleanUpResults();
                 }
            }

        private double m_dTopClassThreshold;
        public double TopClassThreshold {
            get {return m_dTopClassThreshold;}
            set {this.m_dTopClassThreshold= value;
                 this.CleanUpResults();
                 }
            }

        private double m_dBottomClassThreshold;
        public double BottomClassThreshold {
            get {return this.m_dBottomClassThreshold;}
            set {this.m_dBottomClassThreshold= value;
                 this.CleanUpResults();
                 }
            }

        /// <summary>
        /// Counts the models that passed the filter in Analyse, and is reset to 0 by
        /// CleanUpResults.
        /// </summary>
        public int ArgumentationModelCount {get; private set;}

        private CanonicityRecord m_crOverall;
        public CanonicityRecord OverallCanonicity {get {return this.m_crOverall;}}

        /// <summary>
        /// Keyed by the reference context's own Theme objects, not by the themes found in
        /// individual models.
        /// </summary>
        private Dictionary<Theme,CanonicityRecord> m_dicLinkedThemeCanonicities;
        public IReadOnlyDictionary<Theme,CanonicityRecord> LinkedThemeCanonicities {get {return m_dicLinkedThemeCanonicities;}}

        private Dictionary<Position,CanonicityRecord> m_dicLinkedPositionCanonicities;
        public IReadOnlyDictionary<Position,CanonicityRecord> LinkedPositionCanonicities {get {return m_dicLinkedPositionCanonicities;}}

        public override void Prepare () {
            base.Prepare();
            this.ReferenceContext= this.GetReferenceContext ();
            }

        /// <summary>
        /// Writes one row per stored theme, ordered by Id. If Analyse stored no themes, for example
        /// because there is no reference context, only the header row is written.
        /// </summary>
        public string ComposeLinkedThemeCentralitiesTable (int iDecimalDigits= 2) {
            TextTableBuilder ttb= new TextTableBuilder ("\t");

            ttb.AddColumns ("Theme Key", "Theme Identifier", "Theme Full Name");
            ttb.AddColumns ("Overall Canonicity");

            foreach (KeyValuePair<Theme,CanonicityRecord> kvp in this.m_dicLinkedThemeCanonicities.OrderBy (kvp => kvp.Key.Id)) {
                ttb.BeginRow();
                ttb.AddRowItems (kvp.Key.Key, kvp.Key.Identifier, kvp.Key.FullName);
                ttb.AddRowItems (DataConversion.DoubleToText (kvp.Value.Canonicity, iDecimalDigits));
                ttb.EndRow();
                }

            return ttb.Text;
            }

        public string ComposeLinkedPositionCentralitiesTable (int iDecimalDigits= 2) {
            TextTableBuilder ttb= new TextTableBuilder ("\t");

            ttb.AddColumns ("Position Key", "Position Identifier", "Position Statement");
            ttb.AddColumns ("Overall Canonicity");

            foreach (KeyValuePair<Position,CanonicityRecord> kvp in this.m_dicLinkedPositionCanonicities.OrderBy (kvp => kvp.Key.Id)) {
                ttb.BeginRow();
                ttb.AddRowItems (kvp.Key.Key, kvp.Key.Identifier, kvp.Key.Statement);
                ttb.AddRowItems (DataConversion.DoubleToText (kvp.Value.Canonicity, iDecimalDigits));
                ttb.EndRow();
                }

            return ttb.Text;
            }

        /// <summary>
        /// The dictionaries are recreated empty rather than set to null, so the read-only
        /// properties and table methods work before any analysis. OverallCanonicity stays null
        /// until Analyse succeeds.
        /// </summary>
        protected override void CleanUpResults () {
            base.CleanUpResults();

            this.ArgumentationModelCount= 0;
            this.m_crOverall= null;
            this.m_dicLinkedThemeCanonicities= new Dictionary<Theme,CanonicityRecord> ();
            this.m_dicLinkedPositionCanonicities= new Dictionary<Position,CanonicityRecord> ();
            }

        /// <summary>
        /// Checks run in order and the first failure sets FailMessage. For example, top 0.6 with
        /// bottom 0.7 passes both range checks but fails the ordering check.
        /// </summary>
        protected override bool ValidateParameters () {
            if (this.BottomClassThreshold < 0 || this.BottomClassThreshold > 1) {
                this.FailMessage= string.Format ("The bottom class threshold must be between 0 and 1.");
                return false;
                }

            if (this.TopClassThreshold < 0 || this.TopClassThreshold > 1) {
                this.FailMessage= string.Format ("The top class threshold must be between 0 and 1.");
                return false;
                }

            if (this.TopClassThreshold < this.BottomClassThreshold) {
                this.FailMessage= string.Format ("The top class threshold must not be less than the bottom class threshold.");
                return false;
                }

            return true;
            }

        protected override bool Analyse () {
            // Only documents with an argumentation model file are loaded, and models with zero
            // locutions are dropped.
            List<ArgumentationModel> arms= Dataset.ActiveDocuments
                .Where (doc => doc.ArgumentationModelFile != null)
                .Select(doc => doc.GetArgumentationModel().Dataset)
                .Where (arm => arm.Locutions.Count > 0).ToList();

            if (arms.Count == 0) {
                this.FailMessage= string.Format ("There are no argumentation models with locutions in the corpus, so the analytics cannot be carried out.");
                return false;
                }

            // One step per model plus three more for the overall average, the themes and the
            // positions. iProgressCount is passed by ref so that AnalyseDatasets can advance it
            // before the steps counted here.
            this.StartProgressReporting (arms.Count + 3);

            int iProgressCount= 0;

            this.ArgumentationModelCount= arms.Count;

            // Each model gets its own analyser with Speaker null and this object's agent and
            // thresholds. A null dictionary signals failure, and Analyse then returns false.
            Dictionary<ArgumentationModel,ArgCAnalyser> dicAnalysers=
                AnalyseDatasets<ArgumentationModel, ArgCAnalyser>
                    (arms, arm =>
                        new ArgCAnalyser (arm) {
                            Speaker= null,
                            Agent= Agent,
                            TopClassThreshold= this.TopClassThreshold,
                            BottomClassThreshold= BottomClassThreshold
                            }, ref iProgressCount);
            if (dicAnalysers == null)
                return false;

            // Mean of each model's overall canonicity. Unlike the theme and position averages
            // below, NaN values are not filtered out here.
            m_crOverall= new CanonicityRecord (dicAnalysers.Values.AverageValues(a => a.OverallCanonicity.Canonicity));

            this.ReportProgress (++iProgressCount);

            // Without a reference context, the theme and position dictionaries stay empty and the
            // last two progress steps are never reported.
            if (this.ReferenceContext != null) {
                foreach (Theme th in this.ReferenceContext.Themes)
                 {
                     // Themes are matched by Identifier rather than by object, and NaN
                     // canonicities are skipped. For example, if three models give 0.8, NaN and
                     // 0.6, only 0.8 and 0.6 go into the average.
                     CanonicityRecord mcr= new CanonicityRecord (dicAnalysers.Values.SelectMany (ana => ana.LinkedThemeCanonicities.Where (kvp => kvp.Key.Identifier == th.Identifier).Select (kvp => kvp.Value)).Where (cxcr => !double.IsNaN(cxcr.Canonicity)).AverageValues (ecr => ecr.Canonicity));
                     this.m_dicLinkedThemeCanonicities.Add(th,mcr);
                     }

                 this.ReportProgress (++iProgressCount);

                 foreach (Position po in this.ReferenceContext.Positions) {
                     // Uses the same identifier matching and NaN exclusion as the theme loop.
                     CanonicityRecord mcr= new CanonicityRecord (dicAnalysers.Values.SelectMany (ana => ana.LinkedPositionCanonicities.Where (kvp => kvp.Key.Identifier == po.Identifier).Select (kvp => kvp.Value)).Where (cxcr => !double.IsNaN(cxcr.Canonicity)).AverageValues (cxcr => cxcr.Canonicity));
                     this.m_dicLinkedPositionCanonicities.Add(po,mcr);
                     }

                this.ReportProgress (++iProgressCount);
                }

            this.EndProgressReporting();

            return true;
            }
        }
    }
