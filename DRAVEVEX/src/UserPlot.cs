/*
 * Holds display settings for up to four graphs, each with up to 25 series, as parallel arrays
 * indexed first by graph and then by series. The constructor sizes every array and sets defaults
 * of one graph, one series per graph, unit X and Y scaling, line thickness 1, blue lines and empty
 * series names.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace IxmeLia
{
    public class UserPlot
    {
        /// <summary>
        /// GraphCount and SeriesCount give how many slots are in use; the arrays' capacity stays
        /// fixed by the constructor.
        /// </summary>
        public Int32 GraphCount;
        public String[] Title;
        public String[] XTitle;
        public String[] YTitle;
        public Int32[] XAxisFormat;
        public Int32[] SeriesCount;
        /// <summary>
        /// Two-dimensional fields are indexed [graph, series], so XScaling[2, 5] belongs to the
        /// third graph's sixth series.
        /// </summary>
        public Int32[,] SeriesNumber;
        public String[,] SeriesName;
        public Double[,] XScaling;
        public Double[,] XOffset;
        public Double[,] YScaling;
        public Double[,] YOffset;
        public Int32[,] LineType;
        public Color[,] LineColor;
        public Int32[,] LineThickness;
        public Color[,] FillColor;
        public UserPlot()
        {
             
            Int32 i, j; 
            // An index past 3 for graphs or past 24 for series throws IndexOutOfRangeException.
            Int32 MaxGraphs = 4;
            Int32 MaxSeries = 25;


            Title = new String[MaxGraphs];
            XTitle = new String[MaxGraphs];
            YTitle = new String[MaxGraphs];
            XAxisFormat = new Int32[MaxGraphs];
            SeriesCount = new Int32[MaxGraphs];
            SeriesNumber = new Int32[MaxGraphs, MaxSeries];
            SeriesName = new String[MaxGraphs, MaxSeries];
            XScaling = new Double[MaxGraphs, MaxSeries];
            YScaling = new Double[MaxGraphs, MaxSeries];
            XOffset = new Double[MaxGraphs, MaxSeries];
            YOffset = new Double[MaxGraphs, MaxSeries];
            LineType = new Int32[MaxGraphs, MaxSeries];
            LineColor = new Color[MaxGraphs, MaxSeries];
            LineThickness = new Int32[MaxGraphs, MaxSeries];
            FillColor = new Color[MaxGraphs, MaxSeries];            
                      
            GraphCount = 1;
            for (i = 0; i < MaxGraphs; i++)
            {
                SeriesCount[i] = 1;
                for (j = 0; j < MaxSeries; j++)
                {
                    // Offsets, LineType, XAxisFormat and SeriesNumber keep their zero defaults,
                    // and FillColor stays Color.Empty.
                    XScaling[i, j] = 1;
                    YScaling[i, j] = 1;
                    LineThickness[i, j] = 1 ;
                    LineColor[i, j] = Color.Blue;
                    SeriesName[i, j] = "";
                }
            }
            GraphCount = 1;
        }

    }

}
