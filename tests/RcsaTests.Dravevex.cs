using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    /// <summary>
    /// The SPA beam model and the receptance coupling of SpaCalculations.
    /// </summary>
    public class RcsaDravevexTests
    {
        // Steel rod of 20 mm diameter and 200 mm length.
        const string Rod = "N,0|N,200|B,1,2,0,20,0|Mat,Steel,7800,200000000000,0.3,0,0,255";

        static SpaCalculations.SpaData Legacy(string Model)
        {
            var m = new SpaModel();
            Assert.Equal(0, m.ModelFromString(Model));
            m.FixLtoD();
            var sd = new SpaCalculations.SpaData();
            sd.NormalizeNode = 1;
            SpaCalculations.ConvertNewToOldModel(m, sd);
            return sd;
        }

        /// <summary>
        /// The whole-model approach: on the weak springs the first two modes are rigid and the
        /// third is the first free-free bending mode, 4.730² √(EI/ρAL⁴)/2π.
        /// </summary>
        [Fact]
        public void UniformRodHasEulerBernoulliFirstBendingFrequency()
        {
            var sd = Legacy(Rod);
            sd.AddWeakSprings(0.1);
            Assert.Equal(0, sd.ConstructMatrices());
            sd.SolveMatrices(false, 0);
            double d = 0.02, L = 0.2;
            double eb = 4.7300408 * 4.7300408 / (L * L) * Math.Sqrt(2e11 * d * d / 16 / 7800) / (2 * Math.PI);
            Assert.True(sd.NaturalFreq[0, 1] < 1);
            Assert.InRange(sd.NaturalFreq[0, 2] / eb, 0.97, 1.01);
        }

        /// <summary>
        /// Element-by-element rod receptances coupled rigidly onto a base of translational
        /// stiffness kt and rotational stiffness kr: near 0 Hz the tip receptance is
        /// 1/kt + L²/kr + L³/3EI.
        /// </summary>
        [Fact]
        public void RodCoupledToSpringBaseMatchesStaticClosedForm()
        {
            var sd = Legacy(Rod);
            double[] f = { 5 };
            double[][,] r = new double[16][,];
            for (int i = 0; i < 16; i++)
                r[i] = new double[2, 1];
            SpaCalculations.ReceptanceFromModel(sd, f, r[0], r[1], r[2], r[3], r[12], r[13], r[14], r[15],
                r[4], r[5], r[6], r[7], r[8], r[9], r[10], r[11]);
            double kt = 1e7, kr = 1e5, L = 0.2, EI = 2e11 * Math.PI * Math.Pow(0.02, 4) / 64;
            var sh = new double[2, 1]; var sl = new double[2, 1]; var sn = new double[2, 1]; var sp = new double[2, 1];
            sh[0, 0] = 1 / kt;
            sp[0, 0] = 1 / kr;
            SpaCalculations.RCCoupleForward(1, sh, sl, sn, sp, r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7],
                r[8], r[9], r[10], r[11], r[12], r[13], r[14], r[15]);
            Assert.InRange(sh[0, 0] / (1 / kt + L * L / kr + L * L * L / (3 * EI)), 0.99, 1.015);
        }

        /// <summary>
        /// The element-by-element approach on a beam whose material name is not among the
        /// materials: a message (answered here) and -1, as ConstructMatrices does.
        /// </summary>
        [Fact]
        public void UndefinedBeamMaterialStopsElementByElement()
        {
            var sd = Legacy(Rod);
            sd.Beam[0].MName = "Brass";
            var r = new double[16][,];
            for (int i = 0; i < 16; i++)
                r[i] = new double[2, 1];
            var seen = new List<string>();
            var answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                foreach (Form d in Application.OpenForms.Cast<Form>().ToList())
                    if (d.Modal) { seen.Add(d.Text); d.Close(); }
            };
            answer.Start();
            int ret = SpaCalculations.ReceptanceFromModel(sd, new double[] { 5 }, r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7],
                r[8], r[9], r[10], r[11], r[12], r[13], r[14], r[15]);
            answer.Stop();
            Assert.Equal(-1, ret);
            Assert.Contains("Error Constructing Matrices", seen);
        }

        /// <summary>
        /// LegacyFileWrite then LegacyFileRead: the default damping of 0.15 % and a mode's own
        /// ratio of 0.5 % read back as written.
        /// </summary>
        [Fact]
        public void SavedDampingReadsBack()
        {
            var sd = Legacy(Rod);
            sd.DefaultDamping = 0.0015;
            for (int i = 0; i < 200; i++)
                sd.Damping[i] = 0.0015;
            sd.Damping[2] = 0.005;
            string file = System.IO.Path.GetTempFileName();
            sd.LegacyFileWrite(file);
            var back = new SpaCalculations.SpaData();
            Assert.Equal(0, back.LegacyFileRead(file));
            System.IO.File.Delete(file);
            Assert.Equal(0.0015, back.DefaultDamping, 10);
            Assert.Equal(0.0015, back.Damping[0], 10);
            Assert.Equal(0.005, back.Damping[2], 10);
        }
    }
}
