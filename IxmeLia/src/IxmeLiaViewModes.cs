using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace IxmeLia
{
    /// <summary>
    /// Compare > 3D Mode Shapes: the modes fitted at several measurement points (the current file
    /// and each enabled comparison file), drawn as a line through the points and the same line
    /// deflected by the selected mode. Arrays are [mode, point]; stiffness in N/m, damping as a
    /// ratio, point positions in metres. The mode shape at a point is the imaginary peak of its
    /// FRF relative to the Normal point (or to the largest peak when Normal is 0), so the sign
    /// carries the phase. It draws on Base3D through Draw3D, as IxmeLiaLobing3D does.
    /// </summary>
    public class IxmeLiaViewModes : System.Windows.Forms.Form
    {
        public int MetricUnits;
        public double[,] KX, KY, KZ;
        public double[,] DX, DY, DZ;
        public double[,] ImagX, ImagY, ImagZ;
        public double[] FreqX, FreqY, FreqZ;
        public double[] X, Y;
        /// <summary>1-based point whose deflection is shown as 1; 0 picks the largest.</summary>
        public int Normal;

        int Points;

        private Base3D base3D1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbDirection;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.TextBox tbScale;
        private System.Windows.Forms.TextBox tbInfo;
        private System.ComponentModel.Container components = null;

        /// <summary>Deflection of the largest point, in scene units (the scene box is 20 wide).</summary>
        double Scale = 5.0;

        public IxmeLiaViewModes()
        {
            InitializeComponent();
            base3D1.P1 = this;
            base3D1.vScrollBar1.Value = 250;
            base3D1.hScrollBar1.Value = 250;
            SetArrays(0, 0, 0, 0);
        }

        /// <summary>
        /// Allocates every array for the given mode counts and number of points; earlier data is
        /// dropped.
        /// </summary>
        public void SetArrays(int XCount, int YCount, int ZCount, int PointCount)
        {
            Points = PointCount;
            KX = new double[XCount, PointCount]; DX = new double[XCount, PointCount]; ImagX = new double[XCount, PointCount];
            KY = new double[YCount, PointCount]; DY = new double[YCount, PointCount]; ImagY = new double[YCount, PointCount];
            KZ = new double[ZCount, PointCount]; DZ = new double[ZCount, PointCount]; ImagZ = new double[ZCount, PointCount];
            FreqX = new double[XCount];
            FreqY = new double[YCount];
            FreqZ = new double[ZCount];
            X = new double[PointCount];
            Y = new double[PointCount];
            Normal = 0;
        }

        /// <summary>
        /// Orders each direction's modes by frequency and the points by their distance from the
        /// origin, so the line runs along the measured structure. Normal follows its point.
        /// </summary>
        public void SortArrays()
        {
            SortModes(FreqX, KX, DX, ImagX);
            SortModes(FreqY, KY, DY, ImagY);
            SortModes(FreqZ, KZ, DZ, ImagZ);

            int[] order = new int[Points];
            double[] dist = new double[Points];
            for (int n = 0; n < Points; n++)
            {
                order[n] = n;
                dist[n] = Math.Sqrt(X[n] * X[n] + Y[n] * Y[n]);
            }
            Array.Sort((double[])dist.Clone(), order);
            double[] x = new double[Points], y = new double[Points];
            int normal = 0;
            for (int n = 0; n < Points; n++)
            {
                x[n] = X[order[n]];
                y[n] = Y[order[n]];
                if (Normal == order[n] + 1) normal = n + 1;
            }
            Normal = normal;
            X = x;
            Y = y;
            foreach (double[,] a in new double[][,] { KX, DX, ImagX, KY, DY, ImagY, KZ, DZ, ImagZ })
            {
                double[,] b = (double[,])a.Clone();
                for (int j = 0; j < a.GetLength(0); j++)
                    for (int n = 0; n < Points; n++)
                        a[j, n] = b[j, order[n]];
            }
        }

        static void SortModes(double[] Freq, double[,] K, double[,] D, double[,] Imag)
        {
            int modes = Freq.Length;
            int[] order = new int[modes];
            for (int j = 0; j < modes; j++) order[j] = j;
            Array.Sort((double[])Freq.Clone(), order);
            double[] f = (double[])Freq.Clone();
            for (int j = 0; j < modes; j++) Freq[j] = f[order[j]];
            foreach (double[,] a in new double[][,] { K, D, Imag })
            {
                double[,] b = (double[,])a.Clone();
                for (int j = 0; j < modes; j++)
                    for (int n = 0; n < a.GetLength(1); n++)
                        a[j, n] = b[order[j], n];
            }
        }

        /// <summary>
        /// Mode shapes of one direction (0 = X, 1 = Y, 2 = Z) as [mode, point]: each point's
        /// imaginary peak divided by that of the Normal point, or of the point with the largest
        /// peak when Normal is 0. A mode whose reference peak is 0 stays all zero.
        /// </summary>
        public double[,] ModeShape(int Direction)
        {
            double[,] Imag = Direction == 0 ? ImagX : (Direction == 1 ? ImagY : ImagZ);
            int modes = Imag.GetLength(0);
            double[,] S = new double[modes, Points];
            for (int j = 0; j < modes; j++)
            {
                int r = Normal - 1;
                if (r < 0 || r >= Points)
                {
                    r = 0;
                    for (int n = 1; n < Points; n++)
                        if (Math.Abs(Imag[j, n]) > Math.Abs(Imag[j, r])) r = n;
                }
                if (Points == 0 || Imag[j, r] == 0) continue;
                for (int n = 0; n < Points; n++)
                    S[j, n] = Imag[j, n] / Imag[j, r];
            }
            return S;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.base3D1 = new IxmeLia.Base3D();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbDirection = new System.Windows.Forms.ComboBox();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.tbScale = new System.Windows.Forms.TextBox();
            this.tbInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // base3D1
            // 
            this.base3D1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.base3D1.BackColor = System.Drawing.Color.Black;
            this.base3D1.Location = new System.Drawing.Point(208, 8);
            this.base3D1.Name = "base3D1";
            this.base3D1.Size = new System.Drawing.Size(464, 440);
            this.base3D1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 16);
            this.label1.Text = "Direction";
            // 
            // cbDirection
            // 
            this.cbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDirection.Items.AddRange(new object[] { "X", "Y", "Z" });
            this.cbDirection.Location = new System.Drawing.Point(8, 24);
            this.cbDirection.Name = "cbDirection";
            this.cbDirection.Size = new System.Drawing.Size(192, 21);
            this.cbDirection.TabIndex = 1;
            this.cbDirection.SelectedIndexChanged += new System.EventHandler(this.cbDirection_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.Text = "Mode";
            // 
            // cbMode
            // 
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Location = new System.Drawing.Point(8, 72);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(192, 21);
            this.cbMode.TabIndex = 2;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 16);
            this.label3.Text = "Deflection Scale";
            // 
            // tbScale
            // 
            this.tbScale.Location = new System.Drawing.Point(8, 120);
            this.tbScale.Name = "tbScale";
            this.tbScale.Size = new System.Drawing.Size(64, 20);
            this.tbScale.TabIndex = 3;
            this.tbScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbScale.Leave += new System.EventHandler(this.tbScale_Leave);
            // 
            // tbInfo
            // 
            this.tbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tbInfo.Location = new System.Drawing.Point(8, 152);
            this.tbInfo.Multiline = true;
            this.tbInfo.Name = "tbInfo";
            this.tbInfo.ReadOnly = true;
            this.tbInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInfo.Size = new System.Drawing.Size(192, 296);
            this.tbInfo.TabIndex = 4;
            // 
            // IxmeLiaViewModes
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(680, 454);
            this.Controls.Add(this.tbInfo);
            this.Controls.Add(this.tbScale);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbMode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbDirection);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.base3D1);
            this.Name = "IxmeLiaViewModes";
            this.Text = "3D Mode Shapes";
            this.Load += new System.EventHandler(this.IxmeLiaViewModes_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private void IxmeLiaViewModes_Load(object sender, EventArgs e)
        {
            tbScale.Text = Scale.ToString("F1");
            // The first direction that has modes is shown first.
            int d = FreqX.Length > 0 ? 0 : (FreqY.Length > 0 ? 1 : (FreqZ.Length > 0 ? 2 : 0));
            cbDirection.SelectedIndex = d;
        }

        double[] Freq(int Direction) { return Direction == 0 ? FreqX : (Direction == 1 ? FreqY : FreqZ); }

        private void cbDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            double[] f = Freq(cbDirection.SelectedIndex);
            cbMode.Items.Clear();
            for (int j = 0; j < f.Length; j++)
                cbMode.Items.Add(string.Format("{0}: {1:F1} Hz", j + 1, f[j]));
            if (f.Length > 0) cbMode.SelectedIndex = 0;
            else { WriteInfo(); base3D1.Invalidate(); }
        }

        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteInfo();
            base3D1.Invalidate();
        }

        private void tbScale_Leave(object sender, EventArgs e)
        {
            try { Scale = Convert.ToDouble(tbScale.Text); } catch { }
            tbScale.Text = Scale.ToString("F1");
            base3D1.Invalidate();
        }

        /// <summary>Lists position, stiffness, damping and shape of the selected mode at each point.</summary>
        void WriteInfo()
        {
            int d = cbDirection.SelectedIndex, j = cbMode.SelectedIndex;
            if (d < 0 || j < 0) { tbInfo.Text = ""; return; }
            double[,] K = d == 0 ? KX : (d == 1 ? KY : KZ);
            double[,] D = d == 0 ? DX : (d == 1 ? DY : DZ);
            double[,] S = ModeShape(d);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int n = 0; n < Points; n++)
            {
                // 175.1268 N/m is one lbf/in, and 39.37 in is one metre.
                if (MetricUnits == 1)
                    sb.AppendFormat("Point {0}: ({1:F1}, {2:F1}) mm\r\n  k = {3:E3} N/m\r\n", n + 1, X[n] * 1000.0, Y[n] * 1000.0, K[j, n]);
                else
                    sb.AppendFormat("Point {0}: ({1:F3}, {2:F3}) in\r\n  k = {3:E3} lbf/in\r\n", n + 1, X[n] * 39.37007874015748, Y[n] * 39.37007874015748, K[j, n] / 175.12683524647636);
                sb.AppendFormat("  damping = {0:F2} %\r\n  shape = {1:F3}\r\n", D[j, n] * 100.0, S[j, n]);
            }
            tbInfo.Text = sb.ToString();
        }

        /// <summary>
        /// The points are scaled into the 20-unit box, centred on the origin, and joined by a black
        /// line; the red line is the same points moved by the selected mode (X along the scene's
        /// x, Y along its depth, Z along its height), the largest by Scale units.
        /// </summary>
        public void Draw3D(Device device, double Horiz, double Vert)
        {
            device.RenderState.Ambient = System.Drawing.Color.FromArgb(0xFFFFFF);
            device.Transform.View = Matrix.LookAtLH(new Vector3(0, 0, -100), new Vector3(0, 0, 0), new Vector3(0, 1, 0));
            device.Transform.Projection = Matrix.OrthoLH(30, 32, 70, 130);
            device.VertexFormat = VertexFormats.Position | VertexFormats.Normal | VertexFormats.Diffuse;
            device.Transform.World = Matrix.RotationY((float)(-Horiz * 360 / 2000 * Math.PI / 180));
            device.Transform.World = device.Transform.World * Matrix.RotationX((float)(-Vert * 360 / 4000 * Math.PI / 180));
            device.SetTexture(0, null);
            if (Points < 1) return;

            CustomVertex.PositionOnly[] line = ScenePoints();
            base3D1.Color(0xFF, 0, 0, 0);
            if (Points > 1) device.DrawUserPrimitives(PrimitiveType.LineStrip, Points - 1, line);

            int d = cbDirection.SelectedIndex, j = cbMode.SelectedIndex;
            if (d < 0 || j < 0) return;
            double[,] S = ModeShape(d);
            for (int n = 0; n < Points; n++)
            {
                float s = (float)(S[j, n] * Scale);
                if (d == 0) line[n].X += s;
                if (d == 1) line[n].Z += s;
                if (d == 2) line[n].Y += s;
            }
            base3D1.Color(0xFF, 0xFF, 0, 0);
            if (Points > 1) device.DrawUserPrimitives(PrimitiveType.LineStrip, Points - 1, line);
            else device.DrawUserPrimitives(PrimitiveType.PointList, 1, line);
        }

        /// <summary>Point positions scaled so the larger extent spans 20 units, centred on the origin.</summary>
        CustomVertex.PositionOnly[] ScenePoints()
        {
            double x0 = double.MaxValue, x1 = double.MinValue, y0 = double.MaxValue, y1 = double.MinValue;
            for (int n = 0; n < Points; n++)
            {
                x0 = Math.Min(x0, X[n]); x1 = Math.Max(x1, X[n]);
                y0 = Math.Min(y0, Y[n]); y1 = Math.Max(y1, Y[n]);
            }
            double span = Math.Max(x1 - x0, y1 - y0);
            double f = span > 0 ? 20.0 / span : 0;
            CustomVertex.PositionOnly[] v = new CustomVertex.PositionOnly[Points];
            for (int n = 0; n < Points; n++)
            {
                v[n].X = (float)((X[n] - (x0 + x1) / 2) * f);
                v[n].Y = (float)((Y[n] - (y0 + y1) / 2) * f);
                v[n].Z = 0;
            }
            return v;
        }
    }
}
