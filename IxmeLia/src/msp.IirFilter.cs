using System;

namespace IxmeLia
{
    public partial class msp
    {
        //*********************************
        // IIR Passband Filters
        //*********************************
        // Runs each enabled Butterworth low-pass filter (Type 1) of Filt over Data at its Order and
        // Freq (Hz), for data sampled at SampFreq. High-pass runout removal and the time windows
        // are applied by their own methods.
        public static void IIR_Filter(double[] Data, double SampFreq, IIR_FilterParams[] Filt, int[] Ena) {
            if (Data == null || Filt == null || Ena == null) {return;}
            for (int i = 0; i < Math.Min(Filt.Length, Ena.Length); i++) {
                if (Ena[i] == 1 && Filt[i] != null && Filt[i].Type == 1 && Filt[i].Freq > 0) {
                    Butterworth(Data, SampFreq, Filt[i].Freq, Math.Max(1, Filt[i].Order), false, true);
                }
            }
        }
    }
}
