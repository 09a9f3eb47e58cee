/*
 * Tests the mode viewer, the 3D lobing form and the insert outline drawing. The mode viewer test
 * sorts frequencies and points and normalises mode shapes. The lobing test builds a one-mode
 * response, runs the stability calculation into the form, and compares its lobe rows. The outline
 * test checks angles of the private InsertOutline geometry, reached by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using IxmeLia;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace IxmeLia.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel with one another.
    /// </summary>
    [Collection("Forms")]
    public class ThreeDTests
    {
        [Fact]
        public void ViewModesSortsModesAndPointsAndNormalisesShapesToTheNormalPoint()
        {
            using (var form = new IxmeLiaViewModes())
            {
                form.SetArrays(2, 0, 0, 3);
                form.FreqX[0] = 800; form.FreqX[1] = 500;
                form.X[0] = 0.03; form.X[1] = 0.01; form.X[2] = 0.02;
                double[] imag800 = { -4e-6, 1e-6, -2e-6 }, imag500 = { -6e-6, -2e-6, -3e-6 };
                for (int n = 0; n < 3; n++) { form.ImagX[0, n] = imag800[n]; form.ImagX[1, n] = imag500[n]; form.KX[1, n] = n + 1; }
                // Normal counts points from 1. After sorting, 0.02 m is the second point, so
                // Normal must become 2. KX follows its point, so KX[0,0] holds the 2 from the 0.01
                // m point of the 500 Hz row.
                form.Normal = 3;   // the point at 0.02 m
                form.SortArrays();

                Assert.Equal(new[] { 500.0, 800.0 }, form.FreqX);
                Assert.Equal(new[] { 0.01, 0.02, 0.03 }, form.X);
                Assert.Equal(2, form.Normal);
                Assert.Equal(2.0, form.KX[0, 0]);
                // At 500 Hz the sorted values are -2, -3 and -6 (×1e-6). Dividing by the normal
                // point's -3 gives 2/3, 1 and 2. The 800 Hz row of 1, -2 and -4, divided by -2,
                // gives -0.5, 1 and 2.
                double[,] s = form.ModeShape(0);
                Assert.Equal(new[] { 2 / 3.0, 1.0, 2.0 }, new[] { s[0, 0], s[0, 1], s[0, 2] });
                Assert.Equal(new[] { -0.5, 1.0, 2.0 }, new[] { s[1, 0], s[1, 1], s[1, 2] });

                // The largest peak, -6e-6, becomes 1, and -2e-6 becomes 1/3.
                form.Normal = 0;   // the largest peak becomes 1
                s = form.ModeShape(0);
                Assert.Equal(1.0, s[0, 2]);
                Assert.Equal(1 / 3.0, s[0, 0], 12);
            }
        }

        [Fact]
        public void LobingSurfaceGetsTheLobesOfEachSweptWidth()
        {
            // One 500 Hz mode; a 10 mm two-flute cutter down milling, the width swept in two steps.
            MaxPlotSeries[] S = new MaxPlotSeries[100];
            for (int i = 0; i < S.Length; i++) S[i] = new MaxPlotSeries();
            ModeShape[] m = { new ModeShape { Frequency = 500, Stiffness = 2e7, Damping = 0.03 } };
            double[] re, im;
            // The fitted real and imaginary parts fill series 24 and 25, which CalcStability
            // reads. It writes one lobe row of 10001 values per swept width, and row 1 must equal
            // series 50.
            DravevexCalculations.CalcFittedFRF(DravevexData.FRF_SIZE, 0.5, m, out re, out im);
            S[24].YData = re;
            S[25].YData = im;
            ToolParams tool = new ToolParams { Flutes = 2, CutDiameter = 0.01 };
            CutParams cut = new CutParams { CutType = 2, WidthOfCut = 0.01, WidthSweepEnable = 1, WidthSweepSteps = 2 };
            using (var form = new IxmeLiaLobing3D())
            {
                Assert.True(DravevexCalculations.CalcStability(null, new DravevexParams(), S, 0, cut, tool, new HolderParams(), new MachineParams(), new MaterialParams { Ks = 2e9 }, null, 0.5, form, null, 28, 20000));
                float[] half = Enumerable.Range(0, 10001).Select(i => form.LobeData[0, i]).ToArray();
                float[] full = Enumerable.Range(0, 10001).Select(i => form.LobeData[1, i]).ToArray();
                // The full width is the cut's own limit; half the width cuts deeper.
                Assert.Equal(S[50].YData.Select(d => (float)d), full);
                Assert.True(half.Min() > 1.5 * full.Min(), half.Min() + " " + full.Min());
                Assert.Equal(form.LobeData.Cast<float>().Max(), form.YMax, 6);
                Assert.Equal(20000, form.XMax);
            }
        }

        [Fact]
        public void InsertOutlineLeavesTheNoseAtTheLeadAngleWithAnEightyDegreeNose()
        {
            // The private static method is invoked with an edge length of 5 and an angle of 30
            // degrees.
            var Outline = (CustomVertex.PositionOnly[])typeof(IxmeLiaGraphics).GetMethod("InsertOutline", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { 5f, 30.0, 0.0, 0.0 });
            Vector3 edge = Outline[1].Position, other = Outline[3].Position;
            // The main edge (length 5) leaves the nose 30 degrees off -x toward +z.
            Assert.Equal(-5 * Math.Cos(Math.PI / 6), edge.X, 4);
            Assert.Equal(5 * Math.Sin(Math.PI / 6), edge.Z, 4);
            // Dividing the dot product by 25 takes both edges as 5 long, so acos yields the nose
            // angle between them.
            double nose = Math.Acos((edge.X * other.X + edge.Y * other.Y + edge.Z * other.Z) / 25.0) * 180 / Math.PI;
            Assert.Equal(80.0, nose, 3);
        }
    }
}
