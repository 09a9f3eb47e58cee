using System;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// The Measurement page common to every cutting module: which of the six channels are
    /// measured (Channel[i].Enable) and which one is active (DravevexP.ActiveChannel). Each
    /// module has its own page class deriving from this one, since DlgDravevexSetup reads a page
    /// back by its exact type.
    /// </summary>
    public partial class DlgMeasurePage : UserControl
    {
        public DravevexParams DravevexP = new DravevexParams();
        public DravevexChannel[] Channel = new DravevexChannel[6];

        protected CheckBox[] ckMeasure;
        protected RadioButton[] rbActive;
        protected CheckBox[] ckRelFRF;
        protected Label[] lbChannel;

        public DlgMeasurePage()
        {
            for (int i = 0; i < 6; i++)
            {
                Channel[i] = new DravevexChannel();
            }
            InitializeComponent();
            ckMeasure = new CheckBox[] { ckMeasure0, ckMeasure1, ckMeasure2, ckMeasure3, ckMeasure4, ckMeasure5 };
            rbActive = new RadioButton[] { rbActive0, rbActive1, rbActive2, rbActive3, rbActive4, rbActive5 };
            ckRelFRF = new CheckBox[] { ckRelFRF0, ckRelFRF1, ckRelFRF2, ckRelFRF3, ckRelFRF4, ckRelFRF5 };
            lbChannel = new Label[] { lbChannel0, lbChannel1, lbChannel2, lbChannel3, lbChannel4, lbChannel5 };
        }

        private void DlgMeasurePage_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// Names the rows, hides the channels the module does not offer, then shows the values.
        /// </summary>
        protected virtual void Initialize()
        {
            for (int i = 0; i < 6; i++)
            {
                lbChannel[i].Text = DravevexLabel.PlotTitle(DravevexP.MachineType, i, 0);
                ShowRow(i, Offered(i));
            }
            Set();
        }

        /// <summary>
        /// Whether the module measures channel Channel at all; all six by default.
        /// </summary>
        protected virtual bool Offered(int Channel)
        {
            return(true);
        }

        protected void ShowRow(int i, bool Show)
        {
            lbChannel[i].Visible = ckMeasure[i].Visible = rbActive[i].Visible = Show;
            ckRelFRF[i].Visible = Show && lbHeadRelative.Visible;
        }

        public virtual void Set()
        {
            for (int i = 0; i < 6; i++)
            {
                ckMeasure[i].Checked = (Channel[i].Enable == 1);
                rbActive[i].Checked = (DravevexP.ActiveChannel == i);
            }
        }

        /// <summary>
        /// A channel that is not offered is neither measured nor made active; the active channel
        /// is always measured.
        /// </summary>
        public virtual void Get()
        {
            for (int i = 0; i < 6; i++)
            {
                Channel[i].Enable = (ckMeasure[i].Checked && Offered(i)) ? 1 : 0;
                if (rbActive[i].Checked && Offered(i))
                {
                    DravevexP.ActiveChannel = i;
                }
            }
            // An active channel the module does not offer gives way to channel 0, the tool's X
            // direction, which every module measures.
            if (!Offered(DravevexP.ActiveChannel))
            {
                DravevexP.ActiveChannel = 0;
            }
            Channel[DravevexP.ActiveChannel].Enable = 1;
        }

        private void ckMeasure_CheckedChanged(object sender, EventArgs e)
        {
            // A channel that stops being measured cannot stay active.
            int i = Array.IndexOf(ckMeasure, sender);
            if (i >= 0 && !ckMeasure[i].Checked && rbActive[i].Checked)
            {
                ckMeasure[i].Checked = true;
            }
        }

        private void rbActive_CheckedChanged(object sender, EventArgs e)
        {
            int i = Array.IndexOf(rbActive, sender);
            if (i >= 0 && rbActive[i].Checked)
            {
                ckMeasure[i].Checked = true;
            }
        }
    }
}
