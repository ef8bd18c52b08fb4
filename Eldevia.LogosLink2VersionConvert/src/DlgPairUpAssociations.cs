/*
 * Shows the connections of an old ontology in two lists so the user can turn them into
 * associations by pairing them: unpaired connections on top and (primary, opposite) pairs below.
 * SetUp must run before the dialog is shown; it seeds the pair list from
 * AssociationPairUpManager's suggestions. The Pair and Unpair buttons then move items between the
 * two lists, so each connection sits in exactly one of them. After OK, the caller reads
 * Data_AssociationPairs, which turns the pair list into id tuples.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Eldevia.Basics.WinForms;


namespace Eldevia.LogosLink2VersionConvert
{
    /// <summary>
    /// Lets the user pair up the connections of an old ontology into associations by hand. Each
    /// pair is (primary connection id, opposite connection id); connections left unpaired get a
    /// generated inverse from the loader.
    /// </summary>
    internal class DlgPairUpAssociations : Form
    {
        // constructors

        public DlgPairUpAssociations()
        {
            // Creates the controls and hooks up the Click and Format handlers; buOk and buCancel
            // set DialogResult themselves, so OK closes the dialog without any check.
            InitializeComponent();
        }

        // properties

        /// <summary>
        /// The chosen pairs; read it only after the dialog returned OK.
        /// </summary>
        internal List<(int referenceIndex, int associationIndex)> Data_AssociationPairs
        {
            get
            {
                // Every item in lbPairs is a (Primary, Opposite) tuple of AssociationSpec, so the
                // cast holds. The result keeps the list's display order and carries Ids, not list
                // positions.
                return this.lbPairs.Items.Cast<(AssociationSpec Primary, AssociationSpec Opposite)>()
                    .Select(tu => (tu.Primary.Id, tu.Opposite.Id)).ToList();
            }
        }

        // methods

        /// <summary>
        /// Fills the lists. The pairs that the automatic rule finds are offered as a start; each
        /// connection takes part in one pair at most.
        /// </summary>
        internal void SetUp(string strInfo, IEnumerable<AssociationSpec> ansps)
        {
            this.laInfo.Text = strInfo;

            // The specs are copied into a list because they are searched again for every accepted
            // suggestion and once more for the leftovers.
            var lstAnsps = ansps.ToList();
            var tusSuggested = new List<(int iSourceId, int iTargetId)>();
            // The manager fills tusSuggested with (source id, target id) suggestions.
            AssociationPairUpManager.PairUpAssociations(lstAnsps, tusSuggested);

            // Holds the ids already used in an accepted pair, so a connection that appears in
            // several suggestions is only taken by the first one.
            var lstPaired = new HashSet<int>();
            foreach (var tu in tusSuggested)
            {
                // Example: for suggestions (1,2), (2,3) and (4,5), the pairs (1,2) and (4,5) are
                // kept and (2,3) is skipped because 2 is already used.
                if (lstPaired.Contains(tu.iSourceId) || lstPaired.Contains(tu.iTargetId))
                {
                    continue;
                }
                lstPaired.Add(tu.iSourceId);
                lstPaired.Add(tu.iTargetId);
                // Every suggested id is expected to be in lstAnsps; First throws otherwise.
                this.lbPairs.Items.Add((lstAnsps.First(an => an.Id == tu.iSourceId), lstAnsps.First(an => an.Id == tu.iTargetId)));
            }

            // What is left over, in the order the specs were passed in, becomes the list of
            // unpaired connections.
            foreach (var ansp in lstAnsps.Where(an => !lstPaired.Contains(an.Id)))
            {
                this.lbAssociations.Items.Add(ansp);
            }
        }

        // event handlers

        private void lbPairs_Format(object sender, ListControlConvertEventArgs e)
        {
            // This fires only because lbPairs has FormattingEnabled set. Without the handler the
            // tuple's own ToString text would be shown.
            var tu = ((AssociationSpec Primary, AssociationSpec Opposite))e.ListItem;
            e.Value = tu.Primary + "  <->  " + tu.Opposite;
        }

        private void buPair_Click(object sender, EventArgs e)
        {
            // The first selected connection becomes the primary one.
            if (this.lbAssociations.SelectedItems.Count != 2)
            {
                CommonDialogs.ShowDlgExclamation(this.Text, "Please select exactly two connections to pair up.");
                return;
            }

            var anspPrimary = (AssociationSpec)this.lbAssociations.SelectedItems[0];
            var anspOpposite = (AssociationSpec)this.lbAssociations.SelectedItems[1];
            // Both specs leave the unpaired list before the pair is added, which keeps every
            // connection in only one list.
            this.lbAssociations.Items.Remove(anspPrimary);
            this.lbAssociations.Items.Remove(anspOpposite);
            this.lbPairs.Items.Add((anspPrimary, anspOpposite));
        }

        private void buUnpair_Click(object sender, EventArgs e)
        {
            // Does nothing when no pair is selected.
            if (this.lbPairs.SelectedItem == null)
            {
                return;
            }

            var tu = ((AssociationSpec Primary, AssociationSpec Opposite))this.lbPairs.SelectedItem;
            // Items.Remove finds the entry through value-tuple equality, which compares both
            // elements.
            this.lbPairs.Items.Remove(tu);
            // The two connections go back to the end of the unpaired list, not to their earlier
            // places.
            this.lbAssociations.Items.Add(tu.Primary);
            this.lbAssociations.Items.Add(tu.Opposite);
        }

        // methods: Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // methods: Windows Forms

        private void InitializeComponent()
        {
            this.laInfo = new Label();
            this.laAssociations = new Label();
            this.lbAssociations = new ListBox();
            this.buPair = new Button();
            this.buUnpair = new Button();
            this.laPairs = new Label();
            this.lbPairs = new ListBox();
            this.buOk = new Button();
            this.buCancel = new Button();
            this.SuspendLayout();

            // laInfo

            this.laInfo.AutoSize = true;
            this.laInfo.Location = new System.Drawing.Point(12, 9);
            this.laInfo.Name = "laInfo";
            this.laInfo.TabIndex = 0;
            this.laInfo.Text = "(laInfo)";

            // laAssociations

            this.laAssociations.AutoSize = true;
            this.laAssociations.Location = new System.Drawing.Point(12, 32);
            this.laAssociations.Name = "laAssociations";
            this.laAssociations.TabIndex = 1;
            this.laAssociations.Text = "&Unpaired connections (select two):";

            // lbAssociations

            this.lbAssociations.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbAssociations.IntegralHeight = false;
            this.lbAssociations.Location = new System.Drawing.Point(12, 50);
            this.lbAssociations.Name = "lbAssociations";
            this.lbAssociations.SelectionMode = SelectionMode.MultiExtended;
            this.lbAssociations.Size = new System.Drawing.Size(516, 150);
            this.lbAssociations.TabIndex = 2;

            // buPair

            this.buPair.Location = new System.Drawing.Point(12, 206);
            this.buPair.Name = "buPair";
            this.buPair.Size = new System.Drawing.Size(75, 23);
            this.buPair.TabIndex = 3;
            this.buPair.Text = "&Pair";
            this.buPair.UseVisualStyleBackColor = true;
            this.buPair.Click += buPair_Click;

            // buUnpair

            this.buUnpair.Location = new System.Drawing.Point(93, 206);
            this.buUnpair.Name = "buUnpair";
            this.buUnpair.Size = new System.Drawing.Size(75, 23);
            this.buUnpair.TabIndex = 4;
            this.buUnpair.Text = "U&npair";
            this.buUnpair.UseVisualStyleBackColor = true;
            this.buUnpair.Click += buUnpair_Click;

            // laPairs

            this.laPairs.AutoSize = true;
            this.laPairs.Location = new System.Drawing.Point(12, 238);
            this.laPairs.Name = "laPairs";
            this.laPairs.TabIndex = 5;
            this.laPairs.Text = "Paired &associations:";

            // lbPairs

            this.lbPairs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbPairs.FormattingEnabled = true;
            this.lbPairs.IntegralHeight = false;
            this.lbPairs.Location = new System.Drawing.Point(12, 256);
            this.lbPairs.Name = "lbPairs";
            this.lbPairs.Size = new System.Drawing.Size(516, 120);
            this.lbPairs.TabIndex = 6;
            this.lbPairs.Format += lbPairs_Format;

            // buOk

            this.buOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buOk.DialogResult = DialogResult.OK;
            this.buOk.Location = new System.Drawing.Point(372, 388);
            this.buOk.Name = "buOk";
            this.buOk.Size = new System.Drawing.Size(75, 23);
            this.buOk.TabIndex = 1001;
            this.buOk.Text = "OK";
            this.buOk.UseVisualStyleBackColor = true;

            // buCancel

            this.buCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buCancel.DialogResult = DialogResult.Cancel;
            this.buCancel.Location = new System.Drawing.Point(453, 388);
            this.buCancel.Name = "buCancel";
            this.buCancel.Size = new System.Drawing.Size(75, 23);
            this.buCancel.TabIndex = 1002;
            this.buCancel.Text = "Cancel";
            this.buCancel.UseVisualStyleBackColor = true;

            // DlgPairUpAssociations

            this.AcceptButton = this.buOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buCancel;
            this.ClientSize = new System.Drawing.Size(540, 423);
            this.Controls.Add(this.laInfo);
            this.Controls.Add(this.laAssociations);
            this.Controls.Add(this.lbAssociations);
            this.Controls.Add(this.buPair);
            this.Controls.Add(this.buUnpair);
            this.Controls.Add(this.laPairs);
            this.Controls.Add(this.lbPairs);
            this.Controls.Add(this.buOk);
            this.Controls.Add(this.buCancel);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "DlgPairUpAssociations";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pair Up Associations";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;

        private Label laInfo;
        private Label laAssociations;
        /// <summary>
        /// Items are AssociationSpec objects; MultiExtended selection lets the user pick the two
        /// for Pair.
        /// </summary>
        private ListBox lbAssociations;
        private Button buPair;
        private Button buUnpair;
        private Label laPairs;
        /// <summary>
        /// Items are (Primary, Opposite) tuples; the Format handler turns them into display text.
        /// </summary>
        private ListBox lbPairs;
        private Button buOk;
        private Button buCancel;
    }
}
