using System;

namespace IxmeLia
{
    public class msp
    {
        //*********************************************
        // Fourier Domain Integration and Differentiator
        //*********************************************
        public static void IntegrateFD(double[] Data, int Length, double dF, int IntegrationType) {
            // Returns without changing anything when Data is null or empty; a Length larger than
            // the array is clamped so the loops stay in bounds.
            if (Data == null) {return;}
            if (Data.Length < 1) {return;}
            if (Data.Length < Length) {Length = Data.Length;}

            switch (IntegrationType) {
                case 0:  // y = x
                    return;
                case 1:  // y = /x
                {
                    // Dividing by 2*pi*dF*i integrates bin i; e.g. with dF = 1 Hz, bin 10 is
                    // scaled by 1/(2*pi*10), about 0.0159.
                    double A = 1.0/(dF * 2 * Math.PI);
                    for (int i = 1; i < Length; i++) {
                        Data[i] = (Data[i] * A) / i;
                    }
                    // The DC bin has no finite integral (division by zero frequency), so it is
                    // forced to zero.
                    Data[0] = 0;
                    return;
                }
                case 2:  // y = //x
                {
                    double A = 1/(dF * 2 * Math.PI * dF * 2 * Math.PI);
                    for (int i = 1; i < Length; i++) {
                        Data[i] = (Data[i] * A) / ((double)i * i);
                    }
                    Data[0] = 0;
                    return;
                }
                case 3:  // y = dx
                {
                    double A = dF * 2 * Math.PI;
                    // The loop starts at 0 because bin 0 is multiplied by zero frequency and
                    // becomes 0 without a special case.
                    for (int i = 0; i < Length; i++) {
                        Data[i] = Data[i] * A * i;
                    }
                    return;
                }
                case 4:  // y = d2x
                {
                    double A = dF * 2 * Math.PI * dF * 2 * Math.PI;
                    for (int i = 0; i < Length; i++) {
                        Data[i] = Data[i] * A * ((double)i * i);
                    }
                    return;
                }
            }
        }

        //*********************************
        // Fourier Domain Shifter
        //*********************************
        public static void DelayFD(double[] Data, int Length, double dF, double Delay) {
            if (Delay == 0.0) {return;}
            if (Data == null) {return;}
            if (Length > Data.Length) {Length = Data.Length;}

            // Only the upper half of the array gets the offset, 2*pi*Delay*f per bin, so the array
            // is treated as two halves, the upper one holding phase.
            int HalfLength = (int) (Length * 0.5);
            for (int i = 0; i < HalfLength; i++) {
                Data[i + HalfLength] = Data[i + HalfLength] + (2 * Math.PI) * Delay * (i * dF);
            }
        }
    }
}
