using System;

namespace IxmeLia
{
    /// <summary>
    /// Measurement page of the 2-point (receptance) measurements. A data collector measures the
    /// tool directions, and the cross directions too when Prefs.DcCrossEnable is 1.
    /// </summary>
    public class DlgReceptanceMeasure : DlgMeasurePage
    {
        public DravevexPreferenceParams Prefs = new DravevexPreferenceParams();
        public int DataCollector = 0;

        protected override bool Offered(int Channel)
        {
            if (DataCollector == 0 || Channel < 2)
            {
                return(true);
            }
            return(Channel >= 4 && Prefs.DcCrossEnable == 1);
        }
    }
}
