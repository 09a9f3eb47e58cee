using System;
using System.Windows.Forms;

namespace IxmeLia
{
    public partial class msp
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

        //*********************************
        // Fast Fourier Transform
        //*********************************
        // Transforms the real samples in Data in place. Window: 0 rectangular, 1 Hanning, 2 Hamming,
        // 3 Blackman, 4 flat top. Mode 0: the first half holds the power spectrum, scaled so that a
        // sine of amplitude A gives A*A at its bin, and the second half the phase in radians.
        // Mode 1: as mode 0 but scaled as a power spectral density (power per bin, by the window's
        // energy). Mode 2: complex bins interleaved, real part at 2k and imaginary part at 2k+1 for
        // k below half the length, scaled so that a sine of amplitude A gives magnitude A.
        public static void FFT(double[] Data, int Window, int Mode) {
            if (Data == null) {return;}
            int N = Data.Length;
            if (N < 2) {return;}
            int Half = N / 2;

            double[] re = new double[N];
            double[] im = new double[N];
            double Sum = 0;
            double Sum2 = 0;
            for (int i = 0; i < N; i++) {
                double w = WindowValue(Window, i, N);
                re[i] = Data[i] * w;
                Sum += w;
                Sum2 += w * w;
            }
            Transform(re, im, false);

            switch (Mode) {
                case 2:
                    for (int k = 0; k < Half; k++) {
                        Data[2 * k] = 2 * re[k] / Sum;
                        Data[2 * k + 1] = 2 * im[k] / Sum;
                    }
                    break;
                default:
                {
                    double A = (Mode == 1) ? 2.0 / Sum2 : 4.0 / (Sum * Sum);
                    for (int k = 0; k < Half; k++) {
                        double p = (re[k] * re[k] + im[k] * im[k]) * A;
                        double ph = Math.Atan2(im[k], re[k]);
                        Data[k] = p;
                        Data[k + Half] = ph;
                    }
                    break;
                }
            }
        }

        //*********************************
        // Inverse Fast Fourier Transform
        //*********************************
        // Turns a spectrum in FFT's layout back into real samples in place (rectangular window).
        // Mode 2 reads interleaved complex bins; modes 0 and 1 read power and phase halves (mode 0
        // scaling).
        public static void IFFT(double[] Data, int Mode) {
            if (Data == null) {return;}
            int N = Data.Length;
            if (N < 2) {return;}
            int Half = N / 2;

            double[] re = new double[N];
            double[] im = new double[N];
            for (int k = 0; k < Half; k++) {
                if (Mode == 2) {
                    re[k] = Data[2 * k] * Half;
                    im[k] = Data[2 * k + 1] * Half;
                } else {
                    double m = Math.Sqrt(Math.Max(Data[k], 0)) * Half;
                    re[k] = m * Math.Cos(Data[k + Half]);
                    im[k] = m * Math.Sin(Data[k + Half]);
                }
            }
            // Single-sided amplitudes back to a two-sided spectrum: X[k] = N/2 * a[k], mirrored
            // as conjugates above Nyquist; the DC amplitude counts once.
            re[0] = re[0] * 0.5;
            im[0] = 0;
            for (int k = 1; k < Half; k++) {
                re[N - k] = re[k];
                im[N - k] = -im[k];
            }
            Transform(re, im, true);
            for (int i = 0; i < N; i++) {
                Data[i] = re[i];
            }
        }

        //*********************************
        // Auto and Cross Power Spectra
        //*********************************
        // Adds |X|^2 of the complex spectrum Fft (mode 2 layout) to Power, so repeated calls
        // average several hits.
        public static void PowerSpec(double[] Fft, double[] Power, int Length) {
            Length = Math.Min(Math.Min(Length, Fft.Length / 2), Power.Length);
            for (int k = 0; k < Length; k++) {
                Power[k] += Fft[2 * k] * Fft[2 * k] + Fft[2 * k + 1] * Fft[2 * k + 1];
            }
        }

        // Adds Resp * conj(Stim) to Cross (row 0 real, row 1 imaginary); divided by the stimulus
        // power this is the H1 estimate of the FRF.
        public static void CrossSpec(double[] Resp, double[] Stim, double[,] Cross, int Length) {
            Length = Math.Min(Math.Min(Length, Math.Min(Resp.Length, Stim.Length) / 2), Cross.GetLength(1));
            for (int k = 0; k < Length; k++) {
                double rr = Resp[2 * k], ri = Resp[2 * k + 1];
                double sr = Stim[2 * k], si = Stim[2 * k + 1];
                Cross[0, k] += rr * sr + ri * si;
                Cross[1, k] += ri * sr - rr * si;
            }
        }

        //*********************************
        // Decimation
        //*********************************
        // Low-pass filters the first Size samples below 80% of the new Nyquist frequency, then
        // keeps every Factor-th sample at the front of Data. The rest up to Size is zeroed. The
        // Butterworth is of order 12 * Order (24 for the 2 that DRAVEVEX passes), so what folds
        // into the band stays small, and runs forwards only: a backward pass would spread the hit
        // before the record's start, where it is cut. The hit moves later by about six new
        // samples, the same in every channel.
        public static void Decimate(double[] Data, int Size, int Factor, int Order, ProgressBar Bar) {
            if (Data == null || Factor <= 1) {return;}
            Size = Math.Min(Size, Data.Length);
            double[] t = new double[Size];
            Array.Copy(Data, t, Size);
            if (Bar != null) {Bar.Value = Bar.Minimum;}
            Butterworth(t, 1.0, 0.4 / Factor, 12 * Math.Max(1, Order), false, false);
            if (Bar != null) {Bar.Value = (Bar.Minimum + Bar.Maximum) / 2;}
            int n = (Size + Factor - 1) / Factor;
            for (int i = 0; i < n; i++) {
                Data[i] = t[i * Factor];
            }
            for (int i = n; i < Size; i++) {
                Data[i] = 0;
            }
            if (Bar != null) {Bar.Value = Bar.Maximum;}
        }

        //*********************************
        // Time Windows
        //*********************************
        // Data holds Sections equal records, one per hit. In each, samples before StartTime or
        // after StartTime + Duration (seconds from the record's start) are zeroed.
        public static void ImpactWindow(double[] Data, int Length, double StartTime, double Duration, double dT, int Sections) {
            if (Data == null || dT <= 0) {return;}
            Length = Math.Min(Length, Data.Length);
            int Section = Length / Math.Max(1, Sections);
            for (int s = 0; s < Sections; s++) {
                for (int i = 0; i < Section; i++) {
                    double t = i * dT;
                    if (t < StartTime || t > StartTime + Duration) {
                        Data[s * Section + i] = 0;
                    }
                }
            }
        }

        // In each of the Sections records, samples from StartTime on are multiplied by
        // exp(-(t - StartTime) / TimeConst); earlier samples stay.
        public static void ExpWindow(double[] Data, int Length, double StartTime, double TimeConst, double dT, int Sections) {
            if (Data == null || dT <= 0 || TimeConst <= 0) {return;}
            Length = Math.Min(Length, Data.Length);
            int Section = Length / Math.Max(1, Sections);
            for (int s = 0; s < Sections; s++) {
                for (int i = 0; i < Section; i++) {
                    double t = i * dT;
                    if (t >= StartTime) {
                        Data[s * Section + i] *= Math.Exp(-(t - StartTime) / TimeConst);
                    }
                }
            }
        }

        //*********************************
        // Runout Removal
        //*********************************
        // High-pass filters each of the Sections records (second-order Butterworth at Cutoff Hz,
        // forwards and backwards) after removing the mean of its pre-trigger samples.
        public static void RunoutRemove(double[] Data, double SampFreq, double Cutoff, int Sections, double PreTriggerTime) {
            if (Data == null || SampFreq <= 0 || Cutoff <= 0) {return;}
            Sections = Math.Max(1, Sections);
            int Section = Data.Length / Sections;
            if (Section < 1) {return;}
            int Pre = Math.Min(Section, (int)(PreTriggerTime * SampFreq));
            double[] t = new double[Section];
            for (int s = 0; s < Sections; s++) {
                double Mean = 0;
                for (int i = 0; i < Pre; i++) {
                    Mean += Data[s * Section + i];
                }
                if (Pre > 0) {Mean /= Pre;}
                for (int i = 0; i < Section; i++) {
                    t[i] = Data[s * Section + i] - Mean;
                }
                Butterworth(t, SampFreq, Cutoff, 2, true, true);
                for (int i = 0; i < Section; i++) {
                    Data[s * Section + i] = t[i];
                }
            }
        }

        //*********************************
        // Helpers
        //*********************************
        static double WindowValue(int Window, int i, int N) {
            double x = 2 * Math.PI * i / (N - 1);
            switch (Window) {
                case 1: return 0.5 - 0.5 * Math.Cos(x);
                case 2: return 0.54 - 0.46 * Math.Cos(x);
                case 3: return 0.42 - 0.5 * Math.Cos(x) + 0.08 * Math.Cos(2 * x);
                case 4: return 0.21557895 - 0.41663158 * Math.Cos(x) + 0.277263158 * Math.Cos(2 * x)
                               - 0.083578947 * Math.Cos(3 * x) + 0.006947368 * Math.Cos(4 * x);
                default: return 1.0;
            }
        }

        // Complex transform in place: radix-2 for powers of two, a direct sum otherwise. The
        // inverse includes the 1/N factor.
        static void Transform(double[] re, double[] im, bool Inverse) {
            int N = re.Length;
            double Sign = Inverse ? 1 : -1;
            if ((N & (N - 1)) != 0) {
                double[] r2 = new double[N];
                double[] i2 = new double[N];
                for (int k = 0; k < N; k++) {
                    for (int n = 0; n < N; n++) {
                        double a = Sign * 2 * Math.PI * ((long)k * n % N) / N;
                        r2[k] += re[n] * Math.Cos(a) - im[n] * Math.Sin(a);
                        i2[k] += re[n] * Math.Sin(a) + im[n] * Math.Cos(a);
                    }
                }
                Array.Copy(r2, re, N);
                Array.Copy(i2, im, N);
            } else {
                for (int i = 1, j = 0; i < N; i++) {
                    int bit = N >> 1;
                    for (; (j & bit) != 0; bit >>= 1) {j ^= bit;}
                    j ^= bit;
                    if (i < j) {
                        double t = re[i]; re[i] = re[j]; re[j] = t;
                        t = im[i]; im[i] = im[j]; im[j] = t;
                    }
                }
                for (int len = 2; len <= N; len <<= 1) {
                    double a = Sign * 2 * Math.PI / len;
                    double wr = Math.Cos(a), wi = Math.Sin(a);
                    for (int i = 0; i < N; i += len) {
                        double cr = 1, ci = 0;
                        for (int k = 0; k < len / 2; k++) {
                            int p = i + k, q = i + k + len / 2;
                            double tr = re[q] * cr - im[q] * ci;
                            double ti = re[q] * ci + im[q] * cr;
                            re[q] = re[p] - tr; im[q] = im[p] - ti;
                            re[p] += tr; im[p] += ti;
                            double nr = cr * wr - ci * wi;
                            ci = cr * wi + ci * wr;
                            cr = nr;
                        }
                    }
                }
            }
            if (Inverse) {
                for (int i = 0; i < N; i++) {re[i] /= N; im[i] /= N;}
            }
        }

        // Butterworth low- or high-pass of the given order at Cutoff Hz (bilinear transform, a
        // cascade of second-order sections plus one first-order section for odd orders). With
        // ZeroPhase the data is filtered forwards and then backwards.
        internal static void Butterworth(double[] Data, double SampFreq, double Cutoff, int Order, bool HighPass, bool ZeroPhase) {
            if (Data == null || Data.Length == 0 || Order < 1) {return;}
            double K = Math.Tan(Math.PI * Math.Min(Cutoff / SampFreq, 0.499));
            for (int pass = 0; pass < (ZeroPhase ? 2 : 1); pass++) {
                if (pass == 1) {Array.Reverse(Data);}
                for (int s = 0; s < Order / 2; s++) {
                    double Q = 1.0 / (2 * Math.Cos((2 * s + 1) * Math.PI / (2.0 * Order)));
                    if (Order % 2 == 1) {Q = 1.0 / (2 * Math.Cos((s + 1) * Math.PI / Order));}
                    double norm = 1.0 / (1 + K / Q + K * K);
                    double b0 = HighPass ? norm : K * K * norm;
                    double b1 = HighPass ? -2 * b0 : 2 * b0;
                    double a1 = 2 * (K * K - 1) * norm;
                    double a2 = (1 - K / Q + K * K) * norm;
                    Section(Data, b0, b1, b0, a1, a2);
                }
                if (Order % 2 == 1) {
                    double norm = 1.0 / (1 + K);
                    double b0 = HighPass ? norm : K * norm;
                    Section(Data, b0, HighPass ? -b0 : b0, 0, (K - 1) * norm, 0);
                }
                if (pass == 1) {Array.Reverse(Data);}
            }
        }

        static void Section(double[] x, double b0, double b1, double b2, double a1, double a2) {
            double x1 = 0, x2 = 0, y1 = 0, y2 = 0;
            for (int i = 0; i < x.Length; i++) {
                double y = b0 * x[i] + b1 * x1 + b2 * x2 - a1 * y1 - a2 * y2;
                x2 = x1; x1 = x[i];
                y2 = y1; y1 = y;
                x[i] = y;
            }
        }
    }
}
