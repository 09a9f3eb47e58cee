using System;
using IxmeLia;
using MPFitLib;
using Xunit;

namespace IxmeLia.Tests
{
    public class RcsaTests
    {
        /// <summary>
        /// DlgRCSA.BeamFit: MPFit.Solve with ForwardModels.DravevexFunc, from BeamFit's start
        /// (0.15, 0.05), recovers the diameter and loss factor of a one-beam receptance.
        /// </summary>
        [Fact]
        public void BeamFitRecoversOneEquivalentBeam()
        {
            var v = new CustomUserVariable { FN = new[] { 1200.0 } };
            int n = 120;
            v.F = new double[n]; v.R = new double[n]; v.I = new double[n];
            for (int k = 0; k < n; k++)
            {
                v.F[k] = 600 + 10 * k;
                ForwardModels.CantileverTip(0.06, 0.04, 1200, v.F[k], out v.R[k], out v.I[k]);
            }
            double[] p = { 0.15, 0.05 };
            var result = new mp_result(2);
            int ret = MPFit.Solve(ForwardModels.DravevexFunc, n, 2, p, null, null, v, ref result);
            Assert.True(ret > 0);
            Assert.Equal(0.06, p[0], 4);
            Assert.Equal(0.04, p[1], 4);
        }

        /// <summary>
        /// DlgRcsaLocal.OptimIndividual: the simplex over 101 bins around a mode, started 30 %
        /// off, recovers the modal stiffness and damping of a single-mode receptance.
        /// </summary>
        [Fact]
        public void SimplexRecoversOneModeStiffnessAndDamping()
        {
            double fn = 800, k = 2e7, zeta = 0.03;
            var d = new AmoebaData { fns = new[] { fn }, Step = 1 };
            d.Freqs = new double[101]; d.Real = new double[101]; d.Imag = new double[101];
            for (int j = 0; j < 101; j++)
            {
                double r = (750 + j) / fn, s = k * ((1 - r * r) * (1 - r * r) + 4 * zeta * zeta * r * r);
                d.Freqs[j] = 750 + j;
                d.Real[j] = (1 - r * r) / s;
                d.Imag[j] = -2 * zeta * r / s;
            }
            d.Inits = new[] { 1.3 * k, 0.7 * zeta };
            var a = new Amoeba(3, 2, 1.0e+05, 1.0e+12, 0.005, 0.75, 5000, d);
            Solution s1 = null;
            for (int i = 0; i < 200; i++)
                s1 = a.SolveOne(d);
            Assert.Equal(1, s1.vector[0] / k, 3);
            Assert.Equal(1, s1.vector[1] / zeta, 3);
        }

        /// <summary>
        /// DlgRCSA: the tool model is merged so that only its stickout leaves the holder; inside
        /// the holder bore the tool and holder form one two-material section.
        /// </summary>
        [Fact]
        public void ToolMergedIntoHolderLeavesTheStickout()
        {
            var tool = new ToolParams { ToolType = "End Mill", LengthOverall = 0.08, CutLength = 0.03, ShankDiameter = 0.012, CutDiameter = 0.012, Stickout = 0.05, BodyMaterialCode = "HM" };
            var holder = new HolderParams { ToolStyle = "Shrink Fit", GageLength = 0.1 };
            SpaModel toolModel, holderModel;
            string err;
            Assert.Equal(ModelGenerator.ToolModel.MILLING_CUTTER, ModelGenerator.CreateSpaToolModel(tool, out toolModel, out err));
            Assert.Equal("OK", err);
            Assert.Equal(ModelGenerator.HolderModel.GENERAL, ModelGenerator.CreateSpaHolderModel(holder, out holderModel, out err, 0, 0, 0.012));
            Assert.Equal("OK", err);
            double end = holderModel.Nodes[holderModel.Nodes.Count - 1].Position;
            holderModel.MergeModel(toolModel, end + tool.Stickout - tool.LengthOverall);
            Assert.Equal(0.15, holderModel.Nodes[holderModel.Nodes.Count - 1].Position, 9);
            double[] len, dOut, aux1, dIn, aux2;
            string[] matOut, matIn;
            holderModel.ModelToMatlab2(out len, out dOut, out aux1, out dIn, out aux2, out matOut, out matIn);
            Assert.Contains(matIn, m => m == "Carbide");
            Assert.Equal("Carbide", matOut[matOut.Length - 1]);
            Assert.Equal(0.15, Sum(len), 9);
        }

        static double Sum(double[] v)
        {
            double s = 0;
            foreach (double x in v) s += x;
            return s;
        }

        /// <summary>
        /// msp.IIR_Filter as DlgRcsaLocal.FindPeaks calls it: an enabled 50 Hz low-pass entry
        /// removes a 1 kHz ripple and keeps a 5 Hz wave; a disabled entry leaves the data alone.
        /// </summary>
        [Fact]
        public void EnabledLowPassEntryFiltersDisabledDoesNot()
        {
            double[] t = new double[4000], u = new double[4000];
            for (int i = 0; i < t.Length; i++)
                t[i] = u[i] = Math.Sin(2 * Math.PI * 5 * i / 10000.0) + 0.5 * Math.Sin(2 * Math.PI * 1000 * i / 10000.0);
            var iir = new[] { new IIR_FilterParams { Order = 2, Freq = 50.0, Type = 1 } };
            msp.IIR_Filter(u, 10000.0, iir, new[] { 0 });
            Assert.Equal(t, u);
            msp.IIR_Filter(t, 10000.0, iir, new[] { 1 });
            for (int i = 1000; i < 3000; i++)
                Assert.InRange(t[i] - Math.Sin(2 * Math.PI * 5 * i / 10000.0), -0.02, 0.02);
        }
    }
}
