/*
 * Keeps diagram shapes for corpus elements in step with a loaded corpus. Each element goes to a
 * CorpusShapeManager, which builds a container or connector for it, and the result is recorded in
 * a dictionary keyed by that element. When the font size changes, those dictionaries are walked to
 * restyle every recorded shape. SetUp must run before any create method, because all of them go
 * through the shape manager it builds. Plain links made by CreateLink are not recorded, so font
 * changes never reach them.
 */
using Eldevia.Basics.DataProcessing;
using Eldevia.LogosLink.CorpusEngine;
using Label = Eldevia.LogosLink.CorpusEngine.Label;
using System.Collections.Generic;
using System.Linq;
using CorpusElement = Eldevia.LogosLink.CorpusEngine.CorpusElement;

namespace Eldevia.LogosLink.Desktop.Controls.Diagrams.Corpus
{
    public class CorpusDiagramCanvas : DiagramCanvas
    {
        private protected LoadedCorpus m_lcor;

        /// <summary>
        /// Each element maps to at most one container; Dictionary.Add throws ArgumentException when
        /// the same element is added again without first being removed.
        /// </summary>
        protected Dictionary<CorpusElement, DevExpress.XtraDiagram.DiagramContainer> m_dicElementContainers = new Dictionary<CorpusElement, DevExpress.XtraDiagram.DiagramContainer>();
        protected Dictionary<CorpusElement, DevExpress.XtraDiagram.DiagramConnector> m_dicElementConnectors = new Dictionary<CorpusElement, DevExpress.XtraDiagram.DiagramConnector>();
        
        private protected CorpusShapeManager m_sham;

        public CorpusDiagramCanvas() : base()
        {
        }

        /// <summary>
        /// Has to run before any CreateAndAdd method or font change, since all of them dereference
        /// m_sham.
        /// </summary>
        private protected void SetUp(LoadedCorpus lcor)
        {
            m_lcor = lcor;
            
            m_sham = new CorpusShapeManager(lcor);
        }

        internal override LoadedDataset LoadedDataset { get { return LoadedCorpus; } }

        internal LoadedCorpus LoadedCorpus { get { return m_lcor; } }

        internal override ShapeManager ShapeManager { get { return m_sham; } }

        /// <summary>
        /// The cast is lazy: an entry in the base selection set that is not a CorpusElement throws
        /// InvalidCastException only when enumeration reaches it.
        /// </summary>
        internal new IEnumerable<CorpusElement> SelectedElements { get { return m_hshSelectedElements.Cast<CorpusElement>(); } }

        internal override void MakeFontSmaller()
        {
            m_sham.MakeFontSmaller();
            // Sizes change in the manager first, and this pass then copies the new fonts onto
            // already recorded shapes, which would otherwise keep the fonts they were built with.
            ReApplyFonts();
            ShowData();
        }

        internal override void MakeFontLarger()
        {
            m_sham.MakeFontLarger();
            ReApplyFonts();
            ShowData();
        }

        protected override void ReApplyFonts()
        {
            // Only shapes recorded in the two dictionaries are restyled, and the manager throws
            // for any recorded connector whose type is not the document reference type.
            m_dicElementContainers.Values.ForEach(cont => m_sham.ReApplyFonts(cont));
            m_dicElementConnectors.Values.ForEach(conn => m_sham.ReApplyFonts(conn));
        }

        protected DevExpress.XtraDiagram.DiagramContainer CreateAndAddFolderItem(Folder fo)
        {
            var cont = m_sham.CreateFolderItem(fo);

            m_dicElementContainers.Add(fo, cont);

            return cont;
        }

        protected DevExpress.XtraDiagram.DiagramContainer CreateAndAddLabelItem(Label la)
        {
            var cont = m_sham.CreateLabelItem(la);

            m_dicElementContainers.Add(la, cont);

            return cont;
        }

        protected DevExpress.XtraDiagram.DiagramContainer CreateAndAddTopicItem(LogosLink.CorpusEngine.Topic to)
        {
            var cont = m_sham.CreateTopicItem(to);

            m_dicElementContainers.Add(to, cont);

            return cont;
        }

        protected DevExpress.XtraDiagram.DiagramContainer CreateAndAddAuthorItem(LogosLink.CorpusEngine.Author au)
        {
            var cont = m_sham.CreateAuthorItem(au);

            m_dicElementContainers.Add(au, cont);

            return cont;
        }

        protected DevExpress.XtraDiagram.DiagramContainer CreateAndAddDocumentItem(LogosLink.CorpusEngine.Document doc)
        {
            var cont = m_sham.CreateDocumentItem(doc);

            m_dicElementContainers.Add(doc, cont);

            return cont;
        }

        /// <summary>
        /// Both ends are passed in as containers, so they are drawn before the reference; the
        /// connector is recorded under the reference so font changes reach its label.
        /// </summary>
        protected DevExpress.XtraDiagram.DiagramConnector CreateAndAddDocumentReferenceItem(DocumentReference dr, DevExpress.XtraDiagram.DiagramContainer contSource, DevExpress.XtraDiagram.DiagramContainer contTarget)
        {
            var conn = m_sham.CreateDocumentReferenceItem(dr, contSource, contTarget);

            m_dicElementConnectors.Add(dr, conn);

            return conn;
        }

        /// <summary>
        /// Unlike the CreateAndAdd methods, the link is returned but not recorded, so ReApplyFonts
        /// never sees it.
        /// </summary>
        protected DevExpress.XtraDiagram.DiagramConnector CreateLink(DevExpress.XtraDiagram.DiagramContainer diFocus, DevExpress.XtraDiagram.DiagramItem diSecondary)
        {
            return m_sham.CreateLink(diFocus, diSecondary);
        }
    }
}
