using System;

namespace IxmeLia
{
    /// <summary>
    /// Measurement page of milling: the channels to measure, the active one, and the channels
    /// whose relative FRF is used (SP.RelFRF). A data collector measures only the tool
    /// directions, and sees the relative FRFs only when Prefs.ShowDynamics is 1.
    /// </summary>
    public class DlgMillMeasure : DlgMeasurePage
    {
        public StabilityParams SP = new StabilityParams();
        public DravevexPreferenceParams Prefs = new DravevexPreferenceParams();
        public int DataCollector = 0;

        protected override void Initialize()
        {
            lbHeadRelative.Visible = (DataCollector == 0 || Prefs.ShowDynamics == 1);
            base.Initialize();
        }

        protected override bool Offered(int Channel)
        {
            return(DataCollector == 0 || Channel < 2);
        }

        public override void Set()
        {
            base.Set();
            for (int i = 0; i < 6; i++)
            {
                ckRelFRF[i].Checked = (SP.RelFRF[i] == 1);
            }
        }

        public override void Get()
        {
            base.Get();
            for (int i = 0; i < 6; i++)
            {
                if (ckRelFRF[i].Visible)
                {
                    SP.RelFRF[i] = ckRelFRF[i].Checked ? 1 : 0;
                }
            }
        }
    }
}
