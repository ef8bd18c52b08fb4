using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Eldevia.LogosLink.ContextEngine;

namespace Eldevia.LogosLink.Desktop.Controls {
    /// <summary>
    /// UI control for adherence degree values: for now, slightly adapted TrackBar
    /// </summary>
    public partial class AdherenceDegreeSelector : UserControl {
        //--- construction
        public AdherenceDegreeSelector() : base() {
            InitializeComponent();

            //--- set up
            this.trabMain.Minimum = Convert.ToInt32(BetterEnums.AdherenceDegreeEnum.AllItems.First().Value);
            // The range comes from the first and last items, so AllItems must be in ascending
            // value order.
            this.trabMain.Maximum = Convert.ToInt32(BetterEnums.AdherenceDegreeEnum.AllItems.Last().Value);
            // The default value must lie within that range or the TrackBar throws; no handlers are
            // attached yet, so the event goes nowhere.
            this.Value = default;
        }

        //--- events
        public event EventHandler ValueChanged;

        //--- internal state
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AdherenceDegree Value {
            // The slider value is narrowed to sbyte before the cast, so degree values must fit
            // -128..127.
            get => unchecked((AdherenceDegree)(sbyte)this.trabMain.Value);
            set {
                bool unchanged = this.trabMain.Value == Convert.ToInt32(value);
                this.trabMain.Value = Convert.ToInt32(value);
                RefreshUI();
                // When the slider value actually changes, the slider's handler raises ValueChanged.
                if (unchanged) ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        //--- implementation: UI management
        private void RefreshUI() {
            //--- refresh label
            this.laText.Text = BetterEnums.AdherenceDegreeEnum.AllItems[this.Value].Text;
        }

        //--- event handlers: controls
        //---   range slider
        private void trabMain_ValueChanged(object sender, EventArgs e) {
            //--- refresh user interface
            RefreshUI();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
