using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// The Dynamics page common to the cutting modules: the fit range of each measured channel,
    /// whether the lobes come from the modal fit, the uncertainty bands and the tap separation.
    /// Each module has its own page class deriving from this one, since DlgDravevexSetup reads a
    /// page back by its exact type. Channel is shown only; a channel that is not measured has
    /// its row disabled.
    /// </summary>
    public partial class DlgStabilityPage : UserControl
    {
        public int MetricUnits = 0;
        public StabilityParams SP = new StabilityParams();
        public DravevexChannel[] Channel = new DravevexChannel[6];

        /// <summary>
        /// The highest frequency a fit range may reach, Hz.
        /// </summary>
        protected int MaxFrequency = 100000;
        protected TextBox[] tbFreqMin;
        protected TextBox[] tbFreqMax;
        protected Label[] lbStab;
        private ModuleBase Names = new ModuleBase();

        public DlgStabilityPage()
        {
            for (int i = 0; i < 6; i++)
            {
                Channel[i] = new DravevexChannel();
            }
            InitializeComponent();
            tbFreqMin = new TextBox[] { tbFreqMin0, tbFreqMin1, tbFreqMin2, tbFreqMin3, tbFreqMin4, tbFreqMin5 };
            tbFreqMax = new TextBox[] { tbFreqMax0, tbFreqMax1, tbFreqMax2, tbFreqMax3, tbFreqMax4, tbFreqMax5 };
            lbStab = new Label[] { lbStab0, lbStab1, lbStab2, lbStab3, lbStab4, lbStab5 };
        }

        private void DlgStabilityPage_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        protected virtual void Initialize()
        {
            cbUnitsTapSeparation.SelectedIndex = (MetricUnits == 0) ? 0 : 1;
            for (int i = 0; i < 6; i++)
            {
                lbStab[i].Text = SeriesName(i);
                tbFreqMin[i].Enabled = tbFreqMax[i].Enabled = (Channel[i].Enable == 1);
            }
            Set();
        }

        protected virtual string SeriesName(int Channel)
        {
            return(Names.ShortSeriesName(Channel));
        }

        public virtual void Set()
        {
            for (int i = 0; i < 6; i++)
            {
                tbFreqMin[i].Text = SP.FreqMin[i].ToString();
                tbFreqMax[i].Text = SP.FreqMax[i].ToString();
            }
            ckUseModalFit.Checked = (SP.UseModalFit == 1);
            tbUncertainDepth.Text = string.Format("{0:F1}", SP.UncertainDepth * 100.0);
            tbUncertainWidth.Text = string.Format("{0:F1}", SP.UncertainWidth * 100.0);
            tbUncertainSpeed.Text = string.Format("{0:F1}", SP.UncertainSpeed * 100.0);
            tbUncertainResonance.Text = string.Format("{0:F1}", SP.UncertainResonance * 100.0);
            if (cbUnitsTapSeparation.SelectedIndex == 1) { tbTapSeparation.Text = string.Format("{0:F3}", SP.TapSeparation * 1000.0); }
            else { tbTapSeparation.Text = string.Format("{0:F4}", SP.TapSeparation * 39.37007874015748); }
        }

        /// <summary>
        /// A fit range whose minimum is not below its maximum is refused: both ends keep their
        /// old values and the boxes turn pink.
        /// </summary>
        public virtual void Get()
        {
            for (int i = 0; i < 6; i++)
            {
                int Min = SP.FreqMin[i];
                int Max = SP.FreqMax[i];
                UserInput.TextBox(ref Min, tbFreqMin[i], MaxFrequency, 0);
                UserInput.TextBox(ref Max, tbFreqMax[i], MaxFrequency, 0);
                if (Min < Max)
                {
                    SP.FreqMin[i] = Min;
                    SP.FreqMax[i] = Max;
                }
                else
                {
                    tbFreqMin[i].BackColor = tbFreqMax[i].BackColor = Color.Pink;
                }
            }
            SP.UseModalFit = ckUseModalFit.Checked ? 1 : 0;
            UserInput.TextBox(ref SP.UncertainDepth, tbUncertainDepth, 1.0, 0.0, null, 0.01, 0.01);
            UserInput.TextBox(ref SP.UncertainWidth, tbUncertainWidth, 1.0, 0.0, null, 0.01, 0.01);
            UserInput.TextBox(ref SP.UncertainSpeed, tbUncertainSpeed, 1.0, 0.0, null, 0.01, 0.01);
            UserInput.TextBox(ref SP.UncertainResonance, tbUncertainResonance, 1.0, 0.0, null, 0.01, 0.01);
            UserInput.TextBox(ref SP.TapSeparation, tbTapSeparation, 1.0, 0.0, cbUnitsTapSeparation, 0.0254, 0.001);
        }

        protected void tb_Leave(object sender, EventArgs e) { Get(); Set(); }

        /// <summary>
        /// Only Set runs, so the stored value is shown again in the new unit.
        /// </summary>
        private void cbUnits_SelectionChangeCommitted(object sender, EventArgs e) { Set(); }
    }
}
