using System;

namespace IxmeLia
{
    /// <summary>
    /// Cut Data page of milling (also of the 2-point and small-tool modules): besides the common
    /// settings the axial depth of cut and the cut type. P is DlgDravevexSetup's own DravevexP, so
    /// Copy to Current Conditions changes it at once.
    /// </summary>
    public partial class DlgMillCutData : DlgCutDataPage
    {
        public DravevexParams P;

        public DlgMillCutData()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            cbUnitsDepth.SelectedIndex = (MetricUnits == 0) ? 0 : 1;
            base.Initialize();
        }

        public override void Set()
        {
            tbDepth.Text = Length(CP.DepthOfCut, cbUnitsDepth);
            cbCutType.SelectedIndex = Math.Max(0, Math.Min(4, CP.CutType));
            base.Set();
        }

        public override void Get()
        {
            base.Get();
            UserInput.TextBox(ref CP.DepthOfCut, tbDepth, 100000.0, 0.0, cbUnitsDepth, 0.0254, 0.001);
            CP.CutType = cbCutType.SelectedIndex;
        }

        /// <summary>
        /// The current conditions take the page's cut; the feedrate is per second, as on the
        /// Current Conditions page.
        /// </summary>
        private void bnSetCurrent_Click(object sender, EventArgs e)
        {
            Get();
            P.CurrentSpeed = CP.SpindleSpeed;
            P.CurrentChipload = CP.ChipLoad;
            P.CurrentDOC = CP.DepthOfCut;
            P.CurrentWidth = CP.WidthOfCut;
            P.CurrentFeedrate = CP.ChipLoad * TP.Flutes * CP.SpindleSpeed / 60.0;
            Set();
        }
    }
}
