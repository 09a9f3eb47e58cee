using System;
using System.Linq;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    public class CalculationTests
    {
        const double Fn = 500, Zeta = 0.03, K = 2e7;

        static ModeShape[] OneMode()
        {
            ModeShape[] m = new ModeShape[1];
            m[0].Frequency = Fn;
            m[0].Stiffness = K;
            m[0].Damping = Zeta;
            return m;
        }

        [Fact]
        public void FftOfSampledSinePeaksAtItsFrequency()
        {
            // 1024 samples at 1024 Hz: 1 Hz bins, a 100 Hz sine of amplitude 3.
            double[] x = new double[1024];
            for (int i = 0; i < x.Length; i++) x[i] = 3 * Math.Sin(2 * Math.PI * 100 * i / 1024.0);
            double[] c = (double[])x.Clone();
            msp.FFT(x, 0, 0);
            int peak = 0;
            for (int k = 1; k < 512; k++) if (x[k] > x[peak]) peak = k;
            Assert.Equal(100, peak);
            Assert.Equal(9, x[100], 6);

            msp.FFT(c, 2, 2);
            double mag = Math.Sqrt(c[200] * c[200] + c[201] * c[201]);
            Assert.Equal(3, mag, 1);
        }

        [Fact]
        public void FrfAndCoherenceOfSimulatedModeGiveBackItsParameters()
        {
            // A 1 ms half-sine hammer hit at 12800 Hz and the mode's response to it, made from the
            // hit's spectrum times the mode's receptance.
            int N = 32768;
            double df = 12800.0 / N;
            double[] stim = new double[N];
            for (int i = 0; i < 13; i++) stim[i] = 100 * Math.Sin(Math.PI * i / 12.8);
            double[] resp = (double[])stim.Clone();
            msp.FFT(resp, 0, 2);
            for (int b = 0; b < N / 2; b++)
            {
                double hr = 0, hi = 0;
                DravevexCalculations.AddMode(OneMode()[0], b * df, ref hr, ref hi);
                double r = resp[2 * b], i = resp[2 * b + 1];
                resp[2 * b] = r * hr - i * hi;
                resp[2 * b + 1] = r * hi + i * hr;
            }
            msp.IFFT(resp, 2);

            // H1 estimate and coherence from the hit, as DRAVEVEX stores them.
            int n = DravevexData.FRF_SIZE;
            double[] ps = new double[n], pr = new double[n];
            double[,] cross = new double[2, n];
            msp.FFT(stim, 0, 2);
            msp.FFT(resp, 0, 2);
            msp.PowerSpec(stim, ps, n);
            msp.PowerSpec(resp, pr, n);
            msp.CrossSpec(resp, stim, cross, n);
            DravevexData data = new DravevexData();
            data.FreqRes = df;
            for (int i = 0; i < n; i++)
            {
                data.ComplexG[0, 2 * i] = (float)(cross[0, i] / ps[i]);
                data.ComplexG[0, 2 * i + 1] = (float)(cross[1, i] / ps[i]);
                data.Coherence[0, i] = (float)((cross[0, i] * cross[0, i] + cross[1, i] * cross[1, i]) / (ps[i] * pr[i]));
            }
            DravevexChannel ch = new DravevexChannel();
            ch.StimSensor.CalFactor = 1;
            ch.RespSensor.CalFactor = 1;

            MaxPlotSeries re = new MaxPlotSeries(), im = new MaxPlotSeries(), coh = new MaxPlotSeries(), mag = new MaxPlotSeries();
            DravevexCalculations.CalcFreqResponse(0, ch, data, re, im);
            DravevexCalculations.CalcCoherence(0, ch, data, coh, mag);
            Assert.True(coh.YData[(int)(Fn / df)] > 0.99);

            ModeShape[] fit = null;
            ModalParams.PeakPickOne(ref fit, re.YData, im.YData, coh.YData, df, 300, 700, 0.01);
            Assert.Single(fit);
            Assert.InRange(fit[0].Frequency / Fn, 0.995, 1.005);
            Assert.InRange(fit[0].Damping / Zeta, 0.97, 1.03);
            Assert.InRange(fit[0].Stiffness / K, 0.97, 1.03);
        }

        [Fact]
        public void StabilityLimitOfOneModeIsTheClosedFormMinimumDepth()
        {
            MaxPlotSeries[] S = new MaxPlotSeries[100];
            for (int i = 0; i < S.Length; i++) S[i] = new MaxPlotSeries();
            double[] re, im;
            DravevexCalculations.CalcFittedFRF(DravevexData.FRF_SIZE, 0.5, OneMode(), out re, out im);
            S[24].YData = re;
            S[25].YData = im;
            CutParams cut = new CutParams();
            cut.CutType = 0;
            cut.CutDirection = 0;
            ToolParams tool = new ToolParams();
            tool.Flutes = 2;
            tool.CutDiameter = 0.01;
            cut.WidthOfCut = tool.CutDiameter;
            MaterialParams material = new MaterialParams();
            material.Ks = 2e9;

            Assert.True(DravevexCalculations.CalcStability(null, new DravevexParams(), S, 0, cut, tool, new HolderParams(), new MachineParams(), material, null, 0.5, null, null, 28, 20000));
            double a, b, c, d;
            DravevexCalculations.CalcOrientationFactor(null, cut, tool, 0, out a, out b, out c, out d);
            // Slotting with two teeth: one tooth in the cut on average. Min Re G = -1/(4 k zeta (1+zeta)).
            double expected = 2 * K * Zeta * (1 + Zeta) / (material.Ks * a * 1.0);
            Assert.InRange(S[50].YData.Min() / expected, 0.99, 1.01);
        }

        [Fact]
        public void PlungeLobesFollowItsAnglesAndTurningLobesIgnoreTheFlutes()
        {
            Func<int, double, int, double[]> Lobes = (machine, start, flutes) =>
            {
                MaxPlotSeries[] S = Enumerable.Range(0, 100).Select(i => new MaxPlotSeries()).ToArray();
                double[] re, im;
                DravevexCalculations.CalcFittedFRF(DravevexData.FRF_SIZE, 0.5, OneMode(), out re, out im);
                S[24].YData = re;
                S[25].YData = im;
                CutParams cut = new CutParams { CutType = 1, WidthOfCut = 0.005, PlungeStartAngle = start, PlungeEndAngle = 0 };
                Assert.True(DravevexCalculations.CalcStability(null, new DravevexParams { MachineType = machine }, S, 0, cut, new ToolParams { Flutes = flutes, CutDiameter = 0.01 },
                    new HolderParams(), new MachineParams(), new MaterialParams { Ks = 2e9 }, null, 0.5, null, null, 28, 20000));
                return S[50].YData;
            };
            // Plunge milling (6) lobes from its engaged angles; turning (1) is one edge whatever the flutes.
            Assert.NotEqual(Lobes(6, -92.9, 3), Lobes(6, -30, 3));
            Assert.Equal(Lobes(1, -90, 1), Lobes(1, -90, 4));
        }

        [Fact]
        public void FittedFrfOfAModeMatchesItsFormula()
        {
            double[] re, im;
            DravevexCalculations.CalcFittedFRF(2001, 0.5, OneMode(), out re, out im);
            // At resonance: -i / (2 k zeta); at half the natural frequency 1 / (k (0.75 + i zeta)).
            Assert.Equal(0, re[1000] * K, 9);
            Assert.Equal(-1 / (2 * Zeta), im[1000] * K, 9);
            double den = 0.75 * 0.75 + Zeta * Zeta;
            Assert.Equal(0.75 / den, re[500] * K, 9);
            Assert.Equal(-Zeta / den, im[500] * K, 9);
        }

        [Fact]
        public void ValidFrequencyRangeFollowsTheCoherence()
        {
            double[] coh = new double[1000];
            for (int i = 200; i < 800; i++) coh[i] = 0.95;
            int lo, hi;
            Assert.Equal(0, DravevexCalculations.CalculateValidFreqRange(0.9, coh, 1.0, 10, 10, out lo, out hi));
            Assert.Equal(200, lo);
            Assert.Equal(799, hi);
            Assert.Equal(-1, DravevexCalculations.CalculateValidFreqRange(0.99, coh, 1.0, out lo, out hi));
        }

        [Fact]
        public void UncertaintyBandsLieEitherSideAndUnderTheLimit()
        {
            double[] curve = { 1, 1, 0.5, 1, 1, 2, 2, 2 };
            double[] lower = (double[])curve.Clone(), upper = (double[])curve.Clone();
            DravevexCalculations.AddUncertainty(lower, 0.5, 0.2, 1.5);
            DravevexCalculations.SubUncertainty(upper, 0.5, 0.2, 1.5);
            for (int i = 0; i < curve.Length; i++)
            {
                Assert.True(lower[i] <= Math.Min(curve[i], 1.5));
                Assert.True(upper[i] >= Math.Min(curve[i], 1.5) && upper[i] <= 1.5);
            }
            // Point 3 sees the dip at point 2 within its 50 % window: 0.5 less 20 %.
            Assert.Equal(0.4, lower[3], 9);
        }
    }
}
