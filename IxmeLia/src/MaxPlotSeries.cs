using System;
using System.Drawing;

namespace IxmeLia {
    public class MaxPlotSeries
    {
        public string Name;
        public double[] XData;
        public double[] YData;
        public double XOffset;
        public double YOffset;
        public double XScale;
        public double YScale;
        public int LineType;
        public Color LineColor;
        public int LineThickness;
        public Color FillColor;

        public MaxPlotSeries()
        {
            Name = "Default Name";
            XOffset = 0.0;
            YOffset = 0.0;
            XScale = 1.0;
            YScale = 1.0;
            LineType = 0;
            LineColor = Color.Black;
            LineThickness = 2;
            FillColor = Color.Red;
        }

        /// <summary>
        /// Makes this series a copy of M, with arrays of its own.
        /// </summary>
        public void Copy(MaxPlotSeries M)
        {
            Name = M.Name;
            XData = M.XData == null ? null : (double[])M.XData.Clone();
            YData = M.YData == null ? null : (double[])M.YData.Clone();
            XOffset = M.XOffset;
            YOffset = M.YOffset;
            XScale = M.XScale;
            YScale = M.YScale;
            LineType = M.LineType;
            LineColor = M.LineColor;
            LineThickness = M.LineThickness;
            FillColor = M.FillColor;
        }

        public double XValue(int Pt)
        {
            // With no X array, any index, including a negative one, maps linearly through offset
            // and scale.
            if (XData == null) return XOffset + ((double)Pt * XScale);
            // Out-of-range indexes return 0.0 rather than throwing, and so does YValue.
            if (Pt < 0 || Pt >= XData.Length) return (0.0);
            return XOffset + XData[Pt] * XScale;
        }

        public double YValue(int Pt)
        {
            if (YData == null) return (0.0);
            if (Pt < 0 || Pt >= YData.Length) return (0.0);
            return YOffset + YData[Pt] * YScale;
        }

        //*********************************************************************************************
        // Return the index (array item) that is on or closest to the passed X coordinate
        //*********************************************************************************************
        public int XValueToIndex(double Value)
        {
            int count, temp = 0;

            // if no supporting x array, use scale info
            if (XData == null)
            {
                // Inverts XValue for the no-array case and truncates toward zero: offset 10, scale
                // 2, value 15 gives 2. A value below XOffset can give a negative index, which the
                // Y clamp below does not raise.
                temp = (int)((Value - XOffset) / XScale);
            }
            // else we need to tediously walk the array looking for it
            else
            {
                for (count = 0; count < (int)XData.Length; count++)
                {
                    // Keeps the last point whose scaled X is on or below Value and stops at the first
                    // point above it. If no point is on or below it, the result stays 0.
                    if (XValue(count) <= Value)
                    {
                        temp = count;
                    }
                    else
                    {
                        count = XData.Length; // terminate
                    }
                }
            }
            // make sure it does not extend passed end of y data
            if (YData != null && temp >= YData.Length)
                temp = Math.Max(YData.Length - 1, 0);
            return temp;
        }
    }
}
