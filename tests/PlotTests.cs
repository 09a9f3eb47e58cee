using System.Drawing;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    public class PlotTests
    {
        static bool IsColor(Bitmap b, int x, int y, Color c)
        {
            Color p = b.GetPixel(x, y);
            return p.R == c.R && p.G == c.G && p.B == c.B;
        }

        [Fact]
        public void HarmonizerSpectrumDrawsWithThresholdLineUpToMaxFreq()
        {
            var graph = new GraphHarmonizer();
            double[] spectrum = new double[1000];
            for (int i = 0; i < spectrum.Length; i++) spectrum[i] = 10;
            spectrum[300] = 80;
            graph.DataSeriesAdd(2, spectrum, spectrum.Length, "Spectrum", 1.0, 0, 1, 0);
            graph.DataSeriesLook(2, 0, 1, 0, Color.Blue, Color.Black, Color.Black);
            graph.GraphSeriesAdd(0, 2, 2);
            graph.SetAxisLimits(0, 0, 1000, 0, 100, 0, 100);
            graph.SetAxisRanges(0, 0, 1000, 10, 0, 100, 5, 0, 0, 100);
            graph.SetHarmonizerParams(0, 0, 2, 2, 1, -1, -1, 10, new double[] { 50 }, 500, 20, 2.5, 1, 0.1);

            using (var bmp = new Bitmap(400, 201))
            using (var g = Graphics.FromImage(bmp))
            {
                graph.Graph[0].GraphPaint(new Rectangle(0, 0, 400, 201), g, 1);
                // threshold 50 of 0..100 on a 200-pixel plot: red-white-red around row 100, ending at 500 Hz
                Assert.True(IsColor(bmp, 100, 99, Color.Red));
                Assert.True(IsColor(bmp, 100, 100, Color.White));
                Assert.False(IsColor(bmp, 300, 99, Color.Red));
                // the spectrum's floor of 10 lies near row 181, its peak of 80 near row 41 at x = 120
                bool floor = false, peak = false;
                for (int y = 176; y <= 186; y++) floor |= IsColor(bmp, 50, y, Color.Blue);
                for (int y = 36; y <= 46; y++) peak |= IsColor(bmp, 120, y, Color.Blue);
                Assert.True(floor && peak);
            }
        }
    }
}
