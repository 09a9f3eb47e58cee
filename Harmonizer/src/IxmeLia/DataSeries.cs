/*
 * Holds one plotted series: raw Y samples, a linear mapping from sample index to X and from stored
 * sample to Y, and the line, marker and colour settings used when it is drawn.
 */
namespace IxmeLia
{
    using System.Drawing;

    public class DataSeries
    {
        public string Name;
        public int LineType;
        public int LineThickness;
        public int MarkerType;
        public Color LineColor;
        public Color FillColor;
        public Color MarkerColor;
        public double[] YData;
        public double XScale;
        public double XOffset;
        public double YScale;
        public double YOffset;

        public DataSeries()
        {
            this.Name = "Data Series";
            this.LineType = 0;
            this.LineThickness = 1;
            this.MarkerType = 0;
            this.LineColor = Color.Black;
            this.FillColor = Color.Black;
            this.MarkerColor = Color.Black;
            this.YData = null;
            this.XScale = 1.0;
            this.YScale = 1.0;
            this.XOffset = 0.0;
            this.YOffset = 0.0;
        }

        /// <summary>
        /// X comes from the index alone; for example Pt 10 with XScale 0.5 and XOffset 2 gives 7.
        /// </summary>
        public double GetXValue(int Pt)
        {
            return ((((double) Pt) * this.XScale) + this.XOffset);
        }

        /// <summary>
        /// Reads YData directly, so YData must be filled and Pt must lie within its length.
        /// </summary>
        public double GetYValue(int Pt)
        {
            return ((this.YData[Pt] * this.YScale) + this.YOffset);
        }
    }
}
