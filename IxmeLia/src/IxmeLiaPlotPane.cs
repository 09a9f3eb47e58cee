using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// One graph of an IxmeLiaPlot (IxmeLiaPlot.G[]): the slots of series it shows (Ser, Ena,
	/// Axis), its titles, its axis range, its cursor, and the PictureBox it draws in. The series
	/// data live in the owner's S[].
	/// </summary>
	public class IxmeLiaPlotPane
	{
		public const int MAXSLOTS = 100;

		public IxmeLiaPlot Parent;
		public int Index;

		public string Title = "";
		public string XTitle = "";
		public string YTitle = "";
		public string YRTitle = "";
		/// <summary>
		/// 0 = tick labels in the best decimal format, 1 = whole numbers.
		/// </summary>
		public int XAxisFormat;

		public RangeStruct AxisRange;
		public RangeStruct RangeExtents;			// the range last set by GraphSetRange(…, 0, …): Zoom Extents returns to it
		public Stack<RangeStruct> RangePrevious = new Stack<RangeStruct>();
		public bool XLog;
		public bool YLog;
		public bool GridLines = true;

		public int[] Ser = new int[MAXSLOTS];		// series number in each slot, -1 = empty
		public bool[] Ena = new bool[MAXSLOTS];		// slot shown
		public int[] Axis = new int[MAXSLOTS];		// 0 = left Y axis, 1 = right Y axis

		public int CursorSeries = -1;				// series the cursor follows, -1 = first shown series
		public int CursorIndex = -1;				// sample under the cursor, -1 = no cursor
		public double CursorXValue;
		public double CursorYValue;
		public int CursorHarmonics;					// multiples of the cursor X also marked

		/// <summary>
		/// Width in X units of the arrow drawn over a series whose LineType is 11 (signal too
		/// large) or 12 (too small); 0 draws none.
		/// </summary>
		public double DravevexArrowWidth;
		public bool RedrawAll = true;

		public PictureBox GraphBox;
		public Rectangle PlotBox;					// the axis box inside GraphBox, set by each paint

		private Point MouseDownPt, MouseUpPt;
		private bool Zooming;

		public IxmeLiaPlotPane(IxmeLiaPlot P, int N)
		{
			Parent = P;
			Index = N;
			ClearAllSeries();
			AxisRange.XMin = 0;
			AxisRange.XMax = 100;
			AxisRange.YMin = 0;
			AxisRange.YMax = 100;
			AxisRange.YRMin = 0;
			AxisRange.YRMax = 100;
			AxisRange.XDivs = 10;
			AxisRange.YDivs = 5;
			RangeExtents = AxisRange;

			GraphBox = new PictureBox();
			GraphBox.BackColor = Color.White;
			GraphBox.Paint += new PaintEventHandler(GraphBox_Paint);
			GraphBox.MouseDown += new MouseEventHandler(GraphBox_MouseDown);
			GraphBox.MouseMove += new MouseEventHandler(GraphBox_MouseMove);
			GraphBox.MouseUp += new MouseEventHandler(GraphBox_MouseUp);
		}

		public void ClearAllSeries()
		{
			for (int i = 0; i < MAXSLOTS; i++)
			{
				Ser[i] = -1;
				Ena[i] = false;
				Axis[i] = 0;
			}
			CursorIndex = -1;
		}

		/// <summary>
		/// Puts series S in the first free slot (or its own slot if it is already shown); returns
		/// the slot, or -1 when every slot is taken.
		/// </summary>
		public int AddSeries(int S, bool Enable, int YAxis)
		{
			int slot = SeriesToIndex(S);
			for (int i = 0; i < MAXSLOTS && slot < 0; i++)
			{
				if (Ser[i] < 0) slot = i;
			}
			if (slot < 0) return -1;
			Ser[slot] = S;
			Ena[slot] = Enable;
			Axis[slot] = YAxis;
			return slot;
		}

		public int SeriesToIndex(int S)
		{
			for (int i = 0; i < MAXSLOTS; i++)
			{
				if (Ser[i] == S) return i;
			}
			return -1;
		}

		/// <summary>
		/// The series the cursor reads: CursorSeries when it is in the pane, else the first shown
		/// series with data; -1 when there is none.
		/// </summary>
		public int CursorSeriesNumber()
		{
			if (CursorSeries >= 0 && CursorSeries < Parent.S.Length && Parent.S[CursorSeries].YData != null) return CursorSeries;
			for (int i = 0; i < MAXSLOTS; i++)
			{
				if (Ser[i] >= 0 && Ena[i] && Parent.S[Ser[i]].YData != null && Parent.S[Ser[i]].YData.Length > 0) return Ser[i];
			}
			return -1;
		}

		// ---------- scales ------------------------------------------------------------------------

		private static double LogOf(double v)
		{
			return Math.Log10(Math.Max(v, 1e-30));
		}

		public float XToPixel(double X)
		{
			double lo = AxisRange.XMin, hi = AxisRange.XMax, x = X;
			if (XLog) { lo = LogOf(lo); hi = LogOf(hi); x = LogOf(x); }
			if (hi == lo) hi = lo + 1;
			return Clamp(PlotBox.Left + (x - lo) / (hi - lo) * PlotBox.Width, PlotBox.Left);
		}

		public float YToPixel(double Y, int YAxis)
		{
			double lo = YAxis == 1 ? AxisRange.YRMin : AxisRange.YMin;
			double hi = YAxis == 1 ? AxisRange.YRMax : AxisRange.YMax;
			double y = Y;
			if (YLog) { lo = LogOf(lo); hi = LogOf(hi); y = LogOf(y); }
			if (hi == lo) hi = lo + 1;
			return Clamp(PlotBox.Bottom - (y - lo) / (hi - lo) * PlotBox.Height, PlotBox.Bottom);
		}

		// keeps a pixel within what GDI+ can draw; a value that is not a number goes to Edge
		private static float Clamp(double P, int Edge)
		{
			if (double.IsNaN(P)) return Edge;
			return (float)Math.Max(-1e6, Math.Min(1e6, P));
		}

		public double PixelToX(int PX)
		{
			double lo = AxisRange.XMin, hi = AxisRange.XMax;
			if (XLog) { lo = LogOf(lo); hi = LogOf(hi); }
			double x = lo + (double)(PX - PlotBox.Left) / Math.Max(1, PlotBox.Width) * (hi - lo);
			return XLog ? Math.Pow(10.0, x) : x;
		}

		public double PixelToY(int PY)
		{
			double lo = AxisRange.YMin, hi = AxisRange.YMax;
			if (YLog) { lo = LogOf(lo); hi = LogOf(hi); }
			double y = lo + (double)(PlotBox.Bottom - PY) / Math.Max(1, PlotBox.Height) * (hi - lo);
			return YLog ? Math.Pow(10.0, y) : y;
		}

		// ---------- cursor ------------------------------------------------------------------------

		/// <summary>
		/// Puts the cursor on sample I of the cursor series (clamped to its length) and reads its
		/// values.
		/// </summary>
		public void SetCursorIndex(int I)
		{
			int s = CursorSeriesNumber();
			if (s < 0)
			{
				CursorIndex = -1;
				return;
			}
			MaxPlotSeries M = Parent.S[s];
			CursorIndex = Math.Max(0, Math.Min(M.YData.Length - 1, I));
			CursorXValue = M.XValue(CursorIndex);
			CursorYValue = M.YValue(CursorIndex);
		}

		/// <summary>
		/// Puts the cursor on the sample of the cursor series nearest to X.
		/// </summary>
		public void SetCursorX(double X)
		{
			int s = CursorSeriesNumber();
			if (s < 0) return;
			MaxPlotSeries M = Parent.S[s];
			int best = 0;
			double bestd = double.MaxValue;
			for (int i = 0; i < M.YData.Length; i++)
			{
				double d = Math.Abs(M.XValue(i) - X);
				if (d < bestd)
				{
					bestd = d;
					best = i;
				}
			}
			SetCursorIndex(best);
		}

		// ---------- drawing -----------------------------------------------------------------------

		public void GraphBox_Paint(object sender, PaintEventArgs e)
		{
			Draw(e.Graphics, GraphBox.ClientRectangle, 9.0F, false);
			RedrawAll = false;
		}

		private string XLabel(double v)
		{
			return XAxisFormat == 1 ? v.ToString("F0") : Parent.PrintBestFormat(v);
		}

		/// <summary>
		/// Draws the titles, axes, grid, shown series, cursor and legend into Rect. BW draws every
		/// series in black (for printing on a monochrome device).
		/// </summary>
		public void Draw(Graphics G, Rectangle Rect, float FontSize, bool BW)
		{
			bool active = Parent.ActivePane == Index && Parent.G != null && Parent.G.Length > 1;
			bool right = false;
			for (int i = 0; i < MAXSLOTS; i++) if (Ser[i] >= 0 && Axis[i] == 1) right = true;

			using (Font F = new Font("Arial", FontSize))
			using (SolidBrush Back = new SolidBrush(BW ? Color.White : Parent.BackColor))
			{
				int th = (int)(F.GetHeight(G) + 2);
				G.FillRectangle(Back, Rect);
				PlotBox = new Rectangle(Rect.X + th * 2 + (int)(FontSize * 6), Rect.Y + th + 4,
					Rect.Width - th * 2 - (int)(FontSize * 6) - (right ? th * 2 + (int)(FontSize * 6) : (int)(FontSize * 2)),
					Rect.Height - th * 3 - 8);
				if (PlotBox.Width < 10 || PlotBox.Height < 10) return;
				G.FillRectangle(Brushes.White, PlotBox);
				// Titles, ticks and labels stand on the control's background: white ink on a dark one.
				Brush Ink = !BW && Parent.BackColor.GetBrightness() < 0.5f ? Brushes.White : Brushes.Black;
				Pen InkPen = Ink == Brushes.White ? Pens.White : Pens.Black;

				StringFormat Center = new StringFormat();
				Center.Alignment = StringAlignment.Center;
				Center.LineAlignment = StringAlignment.Center;
				StringFormat Far = new StringFormat();
				Far.Alignment = StringAlignment.Far;
				Far.LineAlignment = StringAlignment.Center;

				using (Font TF = new Font("Arial", FontSize, FontStyle.Bold))
				{
					G.DrawString(Title, TF, Ink, new RectangleF(PlotBox.X, Rect.Y + 2, PlotBox.Width, th), Center);
				}
				G.DrawString(XTitle, F, Ink, new RectangleF(PlotBox.X, PlotBox.Bottom + th, PlotBox.Width, th), Center);

				// ticks, labels and grid
				int xd = Math.Max(1, AxisRange.XDivs), yd = Math.Max(1, AxisRange.YDivs);
				for (int k = 0; k <= xd; k++)
				{
					float x = PlotBox.Left + (float)PlotBox.Width * k / xd;
					if (GridLines && k > 0 && k < xd) G.DrawLine(Pens.LightGray, x, PlotBox.Top, x, PlotBox.Bottom);
					G.DrawLine(InkPen, x, PlotBox.Bottom, x, PlotBox.Bottom + 3);
					G.DrawString(XLabel(PixelToX((int)Math.Round(x))), F, Ink, new RectangleF(x - 50, PlotBox.Bottom + 3, 100, th), Center);
				}
				for (int k = 0; k <= yd; k++)
				{
					float y = PlotBox.Top + (float)PlotBox.Height * k / yd;
					if (GridLines && k > 0 && k < yd) G.DrawLine(Pens.LightGray, PlotBox.Left, y, PlotBox.Right, y);
					G.DrawLine(InkPen, PlotBox.Left - 3, y, PlotBox.Left, y);
					G.DrawString(Parent.PrintBestFormat(PixelToY((int)Math.Round(y))), F, Ink,
						new RectangleF(Rect.X + th, y - th / 2, PlotBox.Left - Rect.X - th - 4, th), Far);
					if (right)
					{
						double yr = AxisRange.YRMax - k * (AxisRange.YRMax - AxisRange.YRMin) / yd;
						G.DrawString(Parent.PrintBestFormat(yr), F, Ink, PlotBox.Right + 4, y - th / 2);
					}
				}
				VerticalText(G, YTitle, F, Ink, Rect.X + th / 2 + 1, PlotBox.Top + PlotBox.Height / 2);
				if (right) VerticalText(G, YRTitle, F, Ink, Rect.Right - th / 2 - 1, PlotBox.Top + PlotBox.Height / 2);

				// series
				GraphicsState state = G.Save();
				G.SetClip(PlotBox);
				for (int i = 0; i < MAXSLOTS; i++)
				{
					if (Ser[i] >= 0 && Ena[i] && Ser[i] < Parent.S.Length) DrawSeries(G, Parent.S[Ser[i]], Axis[i], BW);
				}
				DrawModes(G);
				DrawCursor(G, F);
				G.Restore(state);

				using (Pen Border = new Pen(active ? Color.Blue : Color.Black, active ? 2 : 1))
				{
					G.DrawRectangle(Border, PlotBox);
				}
				DrawLegend(G, F, th);
				Center.Dispose();
				Far.Dispose();
			}
		}

		private static void VerticalText(Graphics G, string Text, Font F, Brush Ink, float X, float Y)
		{
			GraphicsState s = G.Save();
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			G.TranslateTransform(X, Y);
			G.RotateTransform(270);
			G.DrawString(Text, F, Ink, 0, 0, sf);
			G.Restore(s);
			sf.Dispose();
		}

		/// <summary>
		/// LineType: 0 line, 1 fill above, 2 fill below, 3 dots, 7 data markers, 100-102 as 0-2
		/// plus the uncertainty line, 6 resonant-speed bands (as 23), 11/12 a line under a red arrow
		/// (signal too large / too small), 22/23 bars and bands of (low, high) point pairs.
		/// </summary>
		private void DrawSeries(Graphics G, MaxPlotSeries M, int YAxis, bool BW)
		{
			if (M.YData == null || M.YData.Length == 0) return;
			int type = M.LineType == 6 ? (int)TraceType.ttVerticalBand : M.LineType % 100;
			int n = M.YData.Length;
			if (M.XData != null) n = Math.Min(n, M.XData.Length);
			PointF[] pts = new PointF[n];
			for (int i = 0; i < n; i++)
			{
				pts[i] = new PointF(XToPixel(M.XValue(i)), YToPixel(M.YValue(i), YAxis));
			}
			Color lc = BW ? Color.Black : M.LineColor;
			using (Pen P = new Pen(lc, Math.Max(1, M.LineThickness)))
			using (SolidBrush B = new SolidBrush(BW ? Color.LightGray : M.FillColor))
			using (SolidBrush Dot = new SolidBrush(lc))
			{
				int basic = type == 7 ? 4 : type;
				if (type == (int)TraceType.ttCenteredBar || type == (int)TraceType.ttVerticalBand)
				{
					// points come in (low, high) pairs: a pair at one X is a bar, filled to the next
					// pair (heat-map cells, tolerance bands); a pair at two X fills the box between
					// its points (resonance bands over a speed range)
					using (SolidBrush Band = new SolidBrush(Color.FromArgb(128, BW ? Color.LightGray : M.FillColor)))
						for (int i = 0; i + 1 < n; i += 2)
							if (pts[i].X != pts[i + 1].X) G.FillPolygon(Band, new[] { pts[i], new PointF(pts[i + 1].X, pts[i].Y), pts[i + 1], new PointF(pts[i].X, pts[i + 1].Y) });
							else if (i + 3 < n) G.FillPolygon(Band, new[] { pts[i], pts[i + 1], pts[i + 3], pts[i + 2] });
					for (int i = 0; i + 1 < n; i += 2) if (pts[i].X == pts[i + 1].X) G.DrawLine(P, pts[i], pts[i + 1]);
					return;
				}
				if ((basic == 1 || basic == 2) && n > 1)
				{
					float edge = basic == 1 ? PlotBox.Top : PlotBox.Bottom;
					PointF[] poly = new PointF[n + 2];
					Array.Copy(pts, poly, n);
					poly[n] = new PointF(pts[n - 1].X, edge);
					poly[n + 1] = new PointF(pts[0].X, edge);
					G.FillPolygon(B, poly);
				}
				if (basic == 3 || basic == 4)
				{
					int r = basic == 3 ? 1 + M.LineThickness : 3 + M.LineThickness;
					for (int i = 0; i < n; i++)
					{
						if (basic == 3) G.FillEllipse(Dot, pts[i].X - r, pts[i].Y - r, 2 * r, 2 * r);
						else G.DrawRectangle(P, pts[i].X - r, pts[i].Y - r, 2 * r, 2 * r);
					}
				}
				else if (n > 1)
				{
					G.DrawLines(P, pts);
				}
				else G.FillEllipse(Dot, pts[0].X - 2 - M.LineThickness, pts[0].Y - 2 - M.LineThickness, 4 + 2 * M.LineThickness, 4 + 2 * M.LineThickness);	// one point: a dot
				if (M.LineType >= 100 && n > 1)
				{
					// the uncertain limit: depth lowered and speeds widened by the owner's uncertainties
					PointF[] u = new PointF[n];
					for (int i = 0; i < n; i++)
					{
						u[i] = new PointF(XToPixel(M.XValue(i) * (1.0 + Parent.UncertainSpeed)), YToPixel(M.YValue(i) * (1.0 - Parent.UncertainDepth), YAxis));
					}
					using (Pen D = new Pen(lc, 1))
					{
						D.DashStyle = DashStyle.Dash;
						G.DrawLines(D, u);
					}
				}
				if ((type == 11 || type == 12) && DravevexArrowWidth > 0)
				{
					float x1 = XToPixel(M.XValue(0)), x2 = XToPixel(M.XValue(0) + DravevexArrowWidth);
					float y = type == 11 ? PlotBox.Top + 12 : PlotBox.Bottom - 12;
					using (Pen A = new Pen(Color.Red, 3))
					{
						A.StartCap = LineCap.ArrowAnchor;
						A.EndCap = LineCap.ArrowAnchor;
						G.DrawLine(A, x1, y, x2, y);
					}
				}
			}
		}

		private void DrawModes(Graphics G)
		{
			if (Parent.Modes == null || Parent.tabControl1.SelectedTab != Parent.tabModal) return;
			for (int m = 0; m < Parent.Modes.Length; m++)
			{
				if (!Parent.ckShowAllModes.Checked && m != Parent.lbModes.SelectedIndex) continue;
				float x = XToPixel(Parent.Modes[m].Frequency);
				using (Pen P = new Pen(Parent.Modes[m].Enabled != 0 ? Color.Green : Color.Gray, 1))
				{
					P.DashStyle = DashStyle.Dot;
					G.DrawLine(P, x, PlotBox.Top, x, PlotBox.Bottom);
				}
			}
		}

		private void DrawCursor(Graphics G, Font F)
		{
			if (CursorIndex < 0) return;
			int s = CursorSeriesNumber();
			if (s < 0) return;
			int slot = SeriesToIndex(s);
			float x = XToPixel(CursorXValue), y = YToPixel(CursorYValue, slot >= 0 ? Axis[slot] : 0);
			G.DrawLine(Pens.Red, x, PlotBox.Top, x, PlotBox.Bottom);
			G.DrawEllipse(Pens.Red, x - 4, y - 4, 8, 8);
			for (int h = 2; h <= CursorHarmonics; h++)
			{
				float xh = XToPixel(CursorXValue * h);
				using (Pen P = new Pen(Color.Red, 1))
				{
					P.DashStyle = DashStyle.Dash;
					G.DrawLine(P, xh, PlotBox.Top, xh, PlotBox.Bottom);
				}
			}
		}

		/// <summary>
		/// Names of the shown series in their colours, in the top left corner of the axis box (top
		/// right when the legend tab's Right Justify is checked).
		/// </summary>
		private void DrawLegend(Graphics G, Font F, int th)
		{
			int row = 0;
			bool rightJustify = Parent.checkBoxLegend1.Checked;
			for (int i = 0; i < MAXSLOTS; i++)
			{
				if (Ser[i] < 0 || !Ena[i]) continue;
				MaxPlotSeries M = Parent.S[Ser[i]];
				if (M.YData == null || string.IsNullOrEmpty(M.Name)) continue;
				SizeF sz = G.MeasureString(M.Name, F);
				float x = rightJustify ? PlotBox.Right - sz.Width - 22 : PlotBox.Left + 4;
				float y = PlotBox.Top + 4 + row * th;
				using (SolidBrush B = new SolidBrush(M.LineColor))
				{
					G.FillRectangle(B, x, y + th / 2 - 2, 14, 4);
				}
				G.DrawString(M.Name, F, Brushes.Black, x + 18, y);
				row++;
			}
		}

		// ---------- mouse -------------------------------------------------------------------------

		/// <summary>
		/// A left press makes this the active pane, puts the cursor under the pointer and starts a
		/// zoom box; a right press opens the owner's graph menu.
		/// </summary>
		public void GraphBox_MouseDown(object sender, MouseEventArgs e)
		{
			Parent.MaxPlotClass_SetActivePlotPane(this, e);
			if (e.Button == MouseButtons.Left)
			{
				MouseDownPt = new Point(e.X, e.Y);
				MouseUpPt = MouseDownPt;
				Zooming = true;
				SetCursorX(PixelToX(e.X));
				Parent.CursorMoved(this);
			}
			else if (e.Button == MouseButtons.Right && Parent.GraphMenu != null)
			{
				Parent.GraphMenu.Show(GraphBox, e.Location);
			}
		}

		public void GraphBox_MouseMove(object sender, MouseEventArgs e)
		{
			if (Zooming)
			{
				MouseUpPt = new Point(e.X, e.Y);
				GraphBox.Invalidate();
				GraphBox.Update();
				using (Graphics g = GraphBox.CreateGraphics())
				{
					g.DrawRectangle(Pens.Red, Math.Min(MouseDownPt.X, e.X), Math.Min(MouseDownPt.Y, e.Y),
						Math.Abs(MouseDownPt.X - e.X), Math.Abs(MouseDownPt.Y - e.Y));
				}
			}
			else if (Parent.toolTipCursor.Active && PlotBox.Contains(e.X, e.Y))
			{
				Parent.toolTipCursor.SetToolTip(GraphBox, Parent.PrintBestFormat(PixelToX(e.X)) + ", " + Parent.PrintBestFormat(PixelToY(e.Y)));
			}
		}

		/// <summary>
		/// Ends a zoom box: a box of more than 5 pixels each way becomes the new range, and the
		/// old one goes on the zoom-previous stack.
		/// </summary>
		public void GraphBox_MouseUp(object sender, MouseEventArgs e)
		{
			if (!Zooming) return;
			Zooming = false;
			MouseUpPt = new Point(e.X, e.Y);
			if (Math.Abs(MouseDownPt.X - MouseUpPt.X) > 5 && Math.Abs(MouseDownPt.Y - MouseUpPt.Y) > 5)
			{
				RangeStruct r = AxisRange;
				double x1 = PixelToX(MouseDownPt.X), x2 = PixelToX(MouseUpPt.X);
				double y1 = PixelToY(MouseDownPt.Y), y2 = PixelToY(MouseUpPt.Y);
				r.XMin = Math.Min(x1, x2);
				r.XMax = Math.Max(x1, x2);
				r.YMin = Math.Min(y1, y2);
				r.YMax = Math.Max(y1, y2);
				Parent.GraphSetRange(Index, 1, r);
			}
			GraphBox.Invalidate();
		}
	}
}
