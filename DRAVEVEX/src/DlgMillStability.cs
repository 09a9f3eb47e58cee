using System;

namespace IxmeLia
{
    /// <summary>
    /// Dynamics page of milling (and of small-tool milling, which relabels the titles): besides
    /// the common settings it edits the surface location error and the symmetric-tool option.
    /// The fit ranges may not pass the measured bandwidth of Data, and they can be set on the
    /// coherence of Data in DlgFreqRange. The rows are named by the cutting module.
    /// </summary>
    public partial class DlgMillStability : DlgStabilityPage
    {
        public DravevexPreferenceParams Prefs;
        public DravevexData Data;
        public ModuleBase CutModule;
        public int InstallYear = 0;
        public int NetworkDongle = 0;

        public DlgMillStability()
        {
            InitializeComponent();
        }

        protected override void Initialize()
        {
            if (Data != null && Data.FreqRes > 0.0)
            {
                MaxFrequency = (int)(Data.FreqRes * DravevexData.FRF_SIZE);
            }
            bnFreqRange.Enabled = (Data != null && Data.FreqRes > 0.0 && Prefs != null);
            base.Initialize();
        }

        protected override string SeriesName(int Channel)
        {
            if (CutModule == null)
            {
                return(base.SeriesName(Channel));
            }
            return(CutModule.ShortSeriesName(Channel));
        }

        public override void Set()
        {
            base.Set();
            cbSLE.SelectedIndex = Math.Max(0, Math.Min(2, SP.SLE));
            ckSymmetric.Checked = (SP.Symmetric == 1);
        }

        public override void Get()
        {
            base.Get();
            SP.SLE = cbSLE.SelectedIndex;
            SP.Symmetric = ckSymmetric.Checked ? 1 : 0;
        }

        private void cb_SelectionChangeCommitted(object sender, EventArgs e) { Get(); Set(); }

        /// <summary>
        /// DlgFreqRange edits a copy of SP, taken back only on OK.
        /// </summary>
        private void bnFreqRange_Click(object sender, EventArgs e)
        {
            Get();
            DlgFreqRange dlg = new DlgFreqRange();
            dlg.Coh = new MaxPlotSeries[6];
            dlg.Mag = new MaxPlotSeries[6];
            for (int i = 0; i < 6; i++)
            {
                dlg.Coh[i] = new MaxPlotSeries();
                dlg.Mag[i] = new MaxPlotSeries();
                DravevexCalculations.CalcCoherence(i, Channel[i], Data, dlg.Coh[i], dlg.Mag[i]);
            }
            dlg.Bandwidth = Data.FreqRes * DravevexData.FRF_SIZE;
            dlg.SP = new StabilityParams();
            dlg.SP.Copy(SP);
            dlg.Prefs = Prefs;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                SP.Copy(dlg.SP);
                Set();
            }
            dlg.Dispose();
        }
    }
}
