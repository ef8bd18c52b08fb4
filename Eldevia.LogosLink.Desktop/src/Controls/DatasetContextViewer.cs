/*
 * Shows where a dataset comes from as rows of labelled value controls: a label at the left edge
 * and a value control starting at LabelWidth. SetUp stores the dataset and calls SetUpUI, which
 * clears the panel and builds the rows. A dataset with embedded owner info gets one owner row,
 * whose link raises DatasetNavRequested. Any other dataset gets a saved-path row, plus a provider
 * row when it has a provider. Each row is placed at iVerticalPos * (BoxHeight + km_iBoxSep), and
 * the control's height is set to the bottom of the row just added, so rows must be added top to
 * bottom.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Eldevia.LogosLink.CorpusEngine;
using Label = System.Windows.Forms.Label;
using Eldevia.Basics.WinForms.Controls;

namespace Eldevia.LogosLink.Desktop.Controls
{
    /// <summary>
    /// Control to display the context of a dataset, i.e. its production context.
    /// </summary>
    public partial class DatasetContextViewer : UserControl
    {
        /// <summary>
        /// Vertical gap between rows; with BoxHeight 23, the row at position 1 starts at 1 * (23 +
        /// 5) = 28 pixels.
        /// </summary>
        private const int km_iBoxSep = 5;
        /// <summary>
        /// Moves each label down from its row's top so the label text lines up with the text in the
        /// value box beside it.
        /// </summary>
        private const int km_iLabelVerticalSep = 3;

        /// <summary>
        /// Stays null until SetUp; the LabelWidth and BoxHeight setters test it to choose between
        /// adjusting the designer sample box and rebuilding the rows.
        /// </summary>
        private LoadedDataset m_lds = null;
        private int m_iLabelWidth = 100;
        private int m_iBoxHeight = 23;


        /// <summary>
        /// Builds the control.
        /// </summary>
        public DatasetContextViewer()
        {
            InitializeComponent();
            // Until SetUp runs, only the designer sample text box is on screen, so it is aligned
            // to the default label width here.
            txSample.Left = this.LabelWidth;
            txSample.Width = paDpiFix.Width - txSample.Left;
            this.Height = this.BoxHeight;
        }

        /// <summary>
        /// Sets up the control.
        /// </summary>
        /// <param name="lds">Dataset that is the source of the contextual information to display.</param>
        internal void SetUp(LoadedDataset lds)
        {
            m_lds = lds;
            this.SetUpUI();
        }


        /// <summary>
        /// Event triggered when the user expresses the intent to go fetch an element of the reference dataset.
        /// </summary>
        internal event DatasetEventHandler DatasetNavRequested;


        /// <summary>
        /// Pixel width of the left part of the control area.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        internal int LabelWidth
        {
            get
            {
                return m_iLabelWidth;
            }
            set
            {
                m_iLabelWidth = value;
                // SetUpUI clears the panel, which removes the sample box, so once a dataset is set
                // the rows have to be rebuilt instead of the sample box being moved.
                if (m_lds == null)
                {
                    txSample.Left = this.LabelWidth;
                    txSample.Width = paDpiFix.Width - txSample.Left;
                }
                else
                    this.SetUpUI();
            }
        }

        /// <summary>
        /// Pixel height of displayed TextBoxes, i.e. of displayed "rows".
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        internal int BoxHeight
        {
            get
            {
                return m_iBoxHeight;
            }
            set
            {
                m_iBoxHeight = value;
                if (m_lds == null)
                    txSample.Height = this.BoxHeight;
                else
                    this.SetUpUI();
            }
        }

        /// <summary>
        /// Ensures visibility of UI elements corresponding to existing dataset information.
        /// </summary>
        private void SetUpUI()
        {
            this.paDpiFix.Controls.Clear();
            this.Size = new Size(this.Size.Width, this.BoxHeight);  // first place so following references to Bounds should be consistent

            // A dataset embedded in another one shows its owner instead of a file path or
            // provider.
            if (m_lds.Dataset.EmbeddedOwnerInfo == null)
            {
                if (m_lds.Provider == null)
                    this.ShowFilename(0);
                else
                {
                    this.ShowFilename(0);
                    // Position 1 puts the provider row below the path row at position 0, and its
                    // height update then covers both rows.
                    this.ShowProviderInfo(1);
                }
            }
            else
                this.ShowOwnerDetails(0);
        }

        private void ShowFilename(int iVerticalPos)
        {
            // An unsaved dataset has a null PersistencePath, so an empty path is shown instead.
            PathBoxExplore psWhence = new PathBoxExplore() {
                Location = new Point(this.LabelWidth, iVerticalPos * (this.BoxHeight + km_iBoxSep)),
                Width = paDpiFix.Width - this.LabelWidth,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                TabIndex = iVerticalPos + 1,
                Mode = PathBoxMode.File,
                Text = m_lds.PersistencePath ?? string.Empty
            };

            // The label takes TabIndex iVerticalPos, one less than its box, so the ampersand
            // mnemonic moves focus to the box that follows the label.
            Label laPrompt = new Label() {
                Location = new Point(0, psWhence.Location.Y + km_iLabelVerticalSep),
                TabIndex = iVerticalPos,
                Text = "&Saved to:"
            };

            this.paDpiFix.Controls.Add(laPrompt);
            this.paDpiFix.Controls.Add(psWhence);

            // The control height becomes the bottom of this row; for row 0 that equals the box
            // height.
            this.Height = psWhence.Location.Y + psWhence.Size.Height;
        }

        private void ShowProviderInfo(int iVerticalPos)
        {
            DatasetProviderInfoViewer dpiv = new DatasetProviderInfoViewer() {
                Location = new Point(this.LabelWidth, iVerticalPos * (this.BoxHeight + km_iBoxSep)),
                Width = paDpiFix.Width - this.LabelWidth,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                TabIndex = iVerticalPos + 1,
                LoadedDataset = m_lds
            };
            // The backstage of the current dataset window is closed before the located dataset
            // opens in its own window at the given element.
            dpiv.DatasetLocated += new DatasetLocationEventHandler(
                (_, e) => {
                    m_lds.DatasetWindow.CloseBackstage();
                    ServiceFacade.OpenDatasetWindow(e.DatasetFilename, e.ElementId, false);
                }
            );

            Label laPrompt = new Label() {
                Location = new Point(0, dpiv.Location.Y + km_iLabelVerticalSep),
                TabIndex = iVerticalPos,
                Text = "&Provider:"
            };

            this.paDpiFix.Controls.Add(laPrompt);
            this.paDpiFix.Controls.Add(dpiv);

            this.Height = dpiv.Location.Y + dpiv.Size.Height;
        }

        private void ShowOwnerDetails(int iVerticalPos)
        {
            // The text is the owner dataset, followed by "; ", the element type name and the
            // element when an owner element is set.
            DisplayNav dnRef = new DisplayNav() {
                Location = new Point(this.LabelWidth, iVerticalPos * (this.BoxHeight + km_iBoxSep)),
                Width = paDpiFix.Width - this.LabelWidth,
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                TabIndex = iVerticalPos + 1,
                Text = UiUtils.DatasetToDisplay(m_lds.Dataset.EmbeddedOwnerInfo.OwnerDataset) + 
                       (
                            (m_lds.Dataset.EmbeddedOwnerInfo.OwnerElement != null) ?
                                ("; " + UiUtils.ElementTypeToDisplay(m_lds.Dataset.EmbeddedOwnerInfo.OwnerElement.GetType()).SingularFull + " " + UiUtils.ElementToDisplay(m_lds.Dataset.EmbeddedOwnerInfo.OwnerElement, true, true, true)) :
                                string.Empty
                       )
            };
            // The owner dataset and element are read again from m_lds each time the link is used.
            dnRef.NavRequested += new EventHandler(
                (_, _) => this.DatasetNavRequested?.Invoke(this, new DatasetEventArgs(m_lds.Dataset.EmbeddedOwnerInfo.OwnerDataset, m_lds.Dataset.EmbeddedOwnerInfo.OwnerElement))
            );

            Label laPrompt = new Label() {
                Location = new Point(0, dnRef.Location.Y + km_iLabelVerticalSep),
                TabIndex = iVerticalPos,
                Text = "&Owner dataset:"
            };
            
            paDpiFix.Controls.Add(laPrompt);
            paDpiFix.Controls.Add(dnRef);

            this.Height = dnRef.Location.Y + dnRef.Size.Height;
        }
    }
}
