using System;
using System.Linq;
using System.Windows.Forms;
using IxmeLia;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace IxmeLia.Tests
{
    [Collection("Forms")]
    public class ThreeDTests
    {
        static Device NewDevice()
        {
            return new Device(0, DeviceType.Hardware, new Control(), CreateFlags.SoftwareVertexProcessing, new PresentParameters());
        }

        static Vector3 At(Primitive p, int i) { return Vector3.TransformCoordinate(p.Points[i], p.World); }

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
                form.Normal = 3;   // the point at 0.02 m
                form.SortArrays();

                Assert.Equal(new[] { 500.0, 800.0 }, form.FreqX);
                Assert.Equal(new[] { 0.01, 0.02, 0.03 }, form.X);
                Assert.Equal(2, form.Normal);
                Assert.Equal(2.0, form.KX[0, 0]);
                double[,] s = form.ModeShape(0);
                Assert.Equal(new[] { 2 / 3.0, 1.0, 2.0 }, new[] { s[0, 0], s[0, 1], s[0, 2] });
                Assert.Equal(new[] { -0.5, 1.0, 2.0 }, new[] { s[1, 0], s[1, 1], s[1, 2] });

                form.Normal = 0;   // the largest peak becomes 1
                s = form.ModeShape(0);
                Assert.Equal(1.0, s[0, 2]);
                Assert.Equal(1 / 3.0, s[0, 0], 12);
            }
        }

        [Fact]
        public void LobingSurfacePlacesEachLobeSampleByDepthOverYMax()
        {
            using (var form = new IxmeLiaLobing3D())
            {
                form.InitializeLobeArray(2, 10001);
                form.LobeData[1, 5000] = 0.002f;
                form.YMax = 0.004;
                Device dev = NewDevice();
                form.Draw3D(dev, 250, 250);
                Primitive[] lobes = dev.Drawn.Where(p => p.Type == PrimitiveType.LineStrip && p.Count == 10000).ToArray();
                Assert.Equal(2, lobes.Length);
                Vector3 first = lobes[0].Points[0], mid = lobes[1].Points[5000];
                Assert.Equal(new[] { -10f, 10f, -10f }, new[] { first.X, first.Y, first.Z });
                Assert.Equal(0f, mid.X, 3);
                Assert.Equal(0f, mid.Y, 5);
                Assert.Equal(0f, mid.Z, 5);
            }
        }

        [Fact]
        public void ToolOutlinesFollowLeadAngleAndInsertCount()
        {
            Device dev = NewDevice();
            IxmeLiaGraphics.DrawTurningTool(dev, 20f, 0, 30.0, 0.0, 0.0, 0);
            Primitive insert = dev.Drawn.First(p => p.Type == PrimitiveType.LineStrip);
            Vector3 edge = insert.Points[1], other = insert.Points[3];
            // The main edge (length 20/4) leaves the nose 30 degrees off -x; the nose angle is 80.
            Assert.Equal(-5 * Math.Cos(Math.PI / 6), edge.X, 4);
            Assert.Equal(5 * Math.Sin(Math.PI / 6), edge.Z, 4);
            double nose = Math.Acos(Vector3.Dot(edge, other) / 25.0) * 180 / Math.PI;
            Assert.Equal(80.0, nose, 3);

            dev.Drawn.Clear();
            IxmeLiaGraphics.DrawBoringTool(dev, 20f, 0, 2, 0.0, 0.0, 0.0, 0);
            Primitive[] inserts = dev.Drawn.Where(p => p.Type == PrimitiveType.LineStrip).ToArray();
            Assert.Equal(2, inserts.Length);
            // Noses just outside the bar (radius 3): at 3.9 on opposite sides.
            Assert.Equal(3.9f, At(inserts[0], 0).X, 4);
            Assert.Equal(-3.9f, At(inserts[1], 0).X, 4);

            // End mill scaled to diameter 20: a 45 degree helix of radius 10 turns 4 rad over 40.
            ToolParams tp = new ToolParams { CutDiameter = 0.01, CutLength = 0.02, HelixAngle = 45 };
            tp.SetFlutes(2);
            dev.Drawn.Clear();
            IxmeLiaGraphics.DrawTool(dev, tp, (float)(20.0 / tp.CutDiameter), 0, 0);
            Primitive[] edges = dev.Drawn.Where(p => p.Type == PrimitiveType.LineStrip).ToArray();
            Assert.Equal(2, edges.Length);
            Vector3 tip = edges[1].Points[0], end = edges[0].Points[20];
            Assert.Equal(-10f, tip.X, 4);
            Assert.Equal(10 * Math.Cos(4), end.X, 3);
            Assert.Equal(10 * Math.Sin(4), end.Y, 3);
            Assert.Equal(40f, end.Z, 3);
        }
    }
}
