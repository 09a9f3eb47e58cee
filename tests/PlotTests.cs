/*
 * Renders plots into bitmaps and checks pixel colours to confirm that series, threshold lines and
 * marker looks land where the axis ranges put them. It also calls the pane's mouse, menu and
 * text-box handlers directly to test the cursor readout, box zoom on linked panes, zoom restore
 * and the units shown for stability values. The helpers build a 50-point plot of squares as series
 * 3, range its first pane to that series and paint it through its own handler. Tests paint once
 * before converting values to pixels or sending mouse events.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using IxmeLia;
using Xunit;

namespace IxmeLia.Tests
{
    public class PlotTests
    {
        /// <summary>
        /// Only R, G and B are compared, so alpha is ignored.
        /// </summary>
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
            // Flat at 10 with a single peak of 80 at index 300, which maps to x = 300/1000 × 400 =
            // 120.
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
                // x = 300 is 750 Hz on the 0..1000 axis, past the 500 Hz where the threshold line
                // stops.
                Assert.False(IsColor(bmp, 300, 99, Color.Red));
                // the spectrum's floor of 10 lies near row 181, its peak of 80 near row 41 at x = 120
                bool floor = false, peak = false;
                // Scanning five rows either side allows for rounding and line width. The floor of
                // 10 sits about 10 % of 200 rows up from the bottom.
                for (int y = 176; y <= 186; y++) floor |= IsColor(bmp, 50, y, Color.Blue);
                for (int y = 36; y <= 46; y++) peak |= IsColor(bmp, 120, y, Color.Blue);
                Assert.True(floor && peak);
            }
        }

        static IxmeLiaPlot PlotOfSquares()
        {
            var plot = new IxmeLiaPlot();
            plot.Size = new Size(900, 600);
            plot.SetGraphCount(1);
            double[] y = new double[50];
            for (int i = 0; i < y.Length; i++) y[i] = i * i;
            plot.SetSeriesName(3, "Squares");
            // With no x array, the points take x from their index, as the range 0..49 and the
            // exported "7,49" show.
            plot.SetSeriesData(3, null, y, 0, 0, 1, 1);
            plot.SetSeriesLook(3, 0, Color.Blue, 1, Color.Black);
            plot.GraphAddSeries(0, 3, true, 0);
            return plot;
        }

        /// <summary>The plot's first pane, ranged to its series.</summary>
        static IxmeLiaPlotPane Ranged(IxmeLiaPlot plot)
        {
            RangeStruct r;
            // The computed range only takes effect once GraphSetRange applies it to the pane.
            plot.GraphComputeRange(0, out r);
            plot.GraphSetRange(0, 0, r);
            return plot.G[0];
        }

        /// <summary>The pane painted through its own paint handler, into a bitmap of its size.</summary>
        static Bitmap Painted(IxmeLiaPlotPane pane)
        {
            // The bitmap matches GraphBox so the pane's own pixel coordinates can be read straight
            // off it.
            var bmp = new Bitmap(pane.GraphBox.Width, pane.GraphBox.Height);
            using (var g = Graphics.FromImage(bmp))
                pane.GraphBox_Paint(pane.GraphBox, new PaintEventArgs(g, pane.GraphBox.ClientRectangle));
            return bmp;
        }

        [Fact]
        public void PaneSeriesIsRangedAndDrawnInsideItsAxisBox()
        {
            var plot = PlotOfSquares();
            RangeStruct r;
            plot.GraphComputeRange(0, out r);
            Assert.Equal(0, r.XMin);
            Assert.Equal(49, r.XMax);
            // The largest square is 49² = 2401.
            Assert.Equal(2401, r.YMax);
            // Limiting x to 10..20 narrows y to 10² = 100 through 20² = 400.
            plot.GraphComputeRange(0, out r, 10, 20);
            Assert.Equal(100, r.YMin);
            Assert.Equal(400, r.YMax);
            plot.GraphSetRange(0, 0, r);

            using (var bmp = new Bitmap(600, 400))
            using (var g = Graphics.FromImage(bmp))
            {
                plot.PrintGraph(0, new Rectangle(0, 0, 600, 400), g, 8, 0);
                Rectangle box = plot.G[0].PlotBox;
                int inside = 0, outside = 0;
                for (int x = 0; x < bmp.Width; x++)
                    for (int yy = 0; yy < bmp.Height; yy++)
                        if (IsColor(bmp, x, yy, Color.Blue))
                        {
                            if (box.Contains(x, yy)) inside++; else outside++;
                        }
                // More than half the box width in blue means the line spans the box. No blue
                // outside means it is clipped to the box.
                Assert.True(inside > box.Width / 2);
                Assert.Equal(0, outside);
            }
        }

        [Fact]
        public void CursorReadsTheValueUnderTheMouse()
        {
            var plot = PlotOfSquares();
            var pane = Ranged(plot);
            Painted(pane).Dispose();
            // The press and release both happen at x = 30, near the top of the plot box, so the
            // readout gives 30 and 30² = 900.
            int px = (int)System.Math.Round(pane.XToPixel(30));
            pane.GraphBox_MouseDown(pane.GraphBox, new MouseEventArgs(MouseButtons.Left, 1, px, pane.PlotBox.Top + 5, 0));
            pane.GraphBox_MouseUp(pane.GraphBox, new MouseEventArgs(MouseButtons.Left, 1, px, pane.PlotBox.Top + 5, 0));
            Assert.Equal(30, pane.CursorXValue);
            Assert.Equal(900, pane.CursorYValue);
        }

        [Fact]
        public void DataMarkerAndUncertaintyLooksDrawAsThePreferencesStoreThem()
        {
            var plot = PlotOfSquares();
            var pane = Ranged(plot);
            foreach (int look in new[] { 7, 100, 101, 102 })
            {
                plot.SetSeriesLook(3, look, Color.Blue, 1, Color.Black);
                using (var bmp = Painted(pane))
                {
                    // 7: the top left corner of the marker at point 30; 100-102: the dashed line's
                    // point 30 (speed 1 % up, depth 20 % down), well off the series' line
                    float x = look == 7 ? pane.XToPixel(30) - 4 : pane.XToPixel(30.3), y = pane.YToPixel(look == 7 ? 900 : 720, 0) - (look == 7 ? 4 : 0);
                    bool blue = false;
                    // A 5x5 window tolerates rounding of the pixel position.
                    for (int dx = -2; dx <= 2; dx++)
                        for (int dy = -2; dy <= 2; dy++) blue |= IsColor(bmp, (int)x + dx, (int)y + dy, Color.Blue);
                    Assert.True(blue, "look " + look);
                }
            }
        }

        [Fact]
        public void ExportAsTextWritesTheShownSeriesValues()
        {
            var plot = PlotOfSquares();
            plot.G[0].XTitle = "X";
            var ms = new MemoryStream();
            var w = new StreamWriter(ms);
            plot.ExportAsText(-1, w, ",");
            string[] lines = System.Text.Encoding.UTF8.GetString(ms.ToArray()).Split('\n');
            Assert.Equal("X,Squares", lines[1].Trim());
            Assert.Equal("7,49", lines[9].Trim());
            Assert.Equal("49,2401", lines[51].Trim());
        }

        [Fact]
        public void ZoomBoxOnLinkedPanesSetsBothXRangesAndZoomPreviousRestores()
        {
            var plot = PlotOfSquares();
            // The second pane gets series 4, all zeros, so both panes share the 0..49 x range.
            plot.SetGraphCount(2);
            plot.SetSeriesData(4, null, new double[50], 0, 0, 1, 1);
            plot.GraphAddSeries(0, 3, true, 0);
            plot.GraphAddSeries(1, 4, true, 0);
            var pane = Ranged(plot);
            plot.LinkXAxes = 1;
            Painted(pane).Dispose();
            int x1 = (int)pane.XToPixel(10), x2 = (int)pane.XToPixel(20);
            pane.GraphBox_MouseDown(pane.GraphBox, new MouseEventArgs(MouseButtons.Left, 1, x1, pane.PlotBox.Top + 10, 0));
            // A drag from x = 10 to x = 20 that also covers 50 pixels of height makes a zoom box.
            // With linked axes it sets the second pane's x range too, within half a unit because
            // pixel positions are truncated.
            pane.GraphBox_MouseUp(pane.GraphBox, new MouseEventArgs(MouseButtons.Left, 1, x2, pane.PlotBox.Top + 60, 0));
            Assert.InRange(plot.G[1].AxisRange.XMin, 9.5, 10.5);
            Assert.InRange(plot.G[1].AxisRange.XMax, 19.5, 20.5);
            // The menu item at index 1 restores the full 0..49 range on both linked panes.
            plot.GraphMenu.Items[1].PerformClick();
            Assert.Equal(49, pane.AxisRange.XMax);
            Assert.Equal(49, plot.G[1].AxisRange.XMax);
        }

        [Fact]
        public void StabilityBoxesShowInchesAndOnlyTheEditedBoxIsReadBack()
        {
            var plot = new IxmeLiaPlot();
            plot.LobeToolFlutes = 2;
            plot.LobeSpindleSpeed = 10000;
            plot.LobeDepthOfCut = 0.00254;
            plot.LobeChipload = 0.000254;
            // Units 0 shows inches: 0.00254 m is 0.1 in, and 0.000254 m is 0.01 in.
            plot.SetUnits(0);
            Assert.Equal(0.1, double.Parse(plot.tbLobeDepthOfCut.Text), 6);
            Assert.Equal(0.01, double.Parse(plot.tbLobeFeedrate.Text), 6);

            object raisedBy = null;
            plot.StabilityUpdate += (o, e) => raisedBy = o;
            // The current culture's format matches the double.Parse used to read the boxes.
            plot.tbLobeDepthOfCut.Text = (0.2).ToString();
            // OnLeave is protected, so reflection is used to fire the leave event that reads the
            // box back.
            typeof(Control).GetMethod("OnLeave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(plot.tbLobeDepthOfCut, new object[] { System.EventArgs.Empty });
            Assert.Same(plot.tbLobeDepthOfCut, raisedBy);
            // 0.2 in × 0.0254 = 0.00508 m. The chipload stays exactly as set, so only the edited
            // box was parsed.
            Assert.Equal(0.00508, plot.LobeDepthOfCut, 9);
            Assert.Equal(0.000254, plot.LobeChipload);
        }
    }
}
