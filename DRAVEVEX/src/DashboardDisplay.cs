using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// The dashboard over the lobing chart: a dial of the spindle speed from MinSpeed to MaxSpeed
	/// and a bar of the depth of cut from 0 to DepthMax. DOC (and SLE, CDD when computed) hold one
	/// value per speed step from DOC_MinSpeed to DOC_MaxSpeed; the dial's scale is green where
	/// Depth is within DOC and red where it is not, and the bar marks DOC at Speed. Dragging the
	/// needle sets Speed (MouseCaptured is 1 meanwhile), a click on the bar sets Depth, and
	/// cbMaterialGroup takes a material of the material database into Material.
	/// </summary>
	public class DashboardDisplay : UserControl
	{
		public PictureBox pbDial, pbDepth;
		public ComboBox cbMaterialGroup;
		public double Speed, Depth;
		public int MouseCaptured;
		public double[] DOC, SLE, CDD;
		public double DOC_MinSpeed, DOC_MaxSpeed, MinSpeed, MaxSpeed, DepthMax;
		public DravevexPreferenceParams Prefs;
		public DravevexParams DravevexP;
		public MaterialParams Material;
		public MachineParams Machine;
		public HolderParams Holder;
		public ToolParams Tool;
		public string FileName;
		public CutParams Cut;

		private Label lbInfo;
		private MaterialDatabase MaterialDB;
		private const double Sweep = 270.0, Start = 225.0;	// degrees, counter-clockwise from 3 o'clock

		public DashboardDisplay()
		{
			pbDial = new PictureBox();
			pbDial.Location = new Point(4, 4);
			pbDial.Size = new Size(260, 260);
			pbDial.BackColor = Color.White;
			pbDial.Paint += new PaintEventHandler(pbDial_Paint);
			pbDial.MouseDown += new MouseEventHandler(pbDial_MouseDown);
			pbDial.MouseMove += new MouseEventHandler(pbDial_MouseMove);
			pbDial.MouseUp += new MouseEventHandler(pbDial_MouseUp);
			pbDepth = new PictureBox();
			pbDepth.Location = new Point(270, 4);
			pbDepth.Size = new Size(60, 260);
			pbDepth.BackColor = Color.White;
			pbDepth.Paint += new PaintEventHandler(pbDepth_Paint);
			pbDepth.MouseUp += new MouseEventHandler(pbDepth_MouseUp);
			cbMaterialGroup = new ComboBox();
			cbMaterialGroup.DropDownStyle = ComboBoxStyle.DropDownList;
			cbMaterialGroup.Location = new Point(340, 4);
			cbMaterialGroup.Size = new Size(240, 21);
			cbMaterialGroup.SelectionChangeCommitted += new EventHandler(cbMaterialGroup_SelectionChangeCommitted);
			lbInfo = new Label();
			lbInfo.Name = "lbInfo";
			lbInfo.Location = new Point(340, 34);
			lbInfo.Size = new Size(240, 230);
			Controls.AddRange(new Control[] { pbDial, pbDepth, cbMaterialGroup, lbInfo });
		}

		/// <summary>
		/// Fills the material list from the material database and shows the job.
		/// </summary>
		public void InitControls()
		{
			MaterialDB = new MaterialDatabase();
			cbMaterialGroup.Items.Clear();
			if (Prefs != null && MaterialDB.Load(Prefs.MaterialFilename) == 0 && MaterialDB.DB != null)
				foreach (MaterialParams M in MaterialDB.DB)
					cbMaterialGroup.Items.Add(GroupName(M));
			if (Material != null)
			{
				if (!cbMaterialGroup.Items.Contains(GroupName(Material))) cbMaterialGroup.Items.Insert(0, GroupName(Material));
				cbMaterialGroup.SelectedItem = GroupName(Material);
			}
			ShowInfo();
		}

		public void UpdateSpeed(double NewSpeed)
		{
			Speed = Math.Max(MinSpeed, Math.Min(MaxSpeed, NewSpeed));
			pbDial.Invalidate();
			pbDepth.Invalidate();
			ShowInfo();
		}

		public void UpdateDepth(double NewDepth)
		{
			Depth = Math.Max(0, Math.Min(DepthMax, NewDepth));
			pbDepth.Invalidate();
			pbDial.Invalidate();
			ShowInfo();
		}

		private static string GroupName(MaterialParams M)
		{
			return (M.Group != null && M.Group.Length > 0) ? M.Group : M.Name;
		}

		/// <summary>
		/// Value of a curve over DOC_MinSpeed..DOC_MaxSpeed at speed Rpm, linearly interpolated;
		/// -1 without a curve.
		/// </summary>
		private double At(double[] Curve, double Rpm)
		{
			if (Curve == null || Curve.Length == 0 || DOC_MaxSpeed <= DOC_MinSpeed) return -1;
			double x = (Rpm - DOC_MinSpeed) / (DOC_MaxSpeed - DOC_MinSpeed) * (Curve.Length - 1);
			x = Math.Max(0, Math.Min(Curve.Length - 1, x));
			int i = Math.Min((int)x, Curve.Length - 2);
			if (i < 0) return Curve[0];
			return Curve[i] + (Curve[i + 1] - Curve[i]) * (x - i);
		}

		private string Length(double Metres)
		{
			if (Prefs != null && Prefs.MetricUnits == 0) return (Metres / 0.0254).ToString("F3") + " in";
			return (Metres * 1000).ToString("F2") + " mm";
		}

		private void ShowInfo()
		{
			string s = "Spindle speed: " + Speed.ToString("F0") + " rpm\r\nDepth of cut: " + Length(Depth);
			double Limit = At(DOC, Speed);
			if (Limit >= 0) s += "\r\nStable depth: " + Length(Limit) + (Depth <= Limit ? "  (stable)" : "  (CHATTER)");
			if (SLE != null) s += "\r\nSurface location error: " + Length(At(SLE, Speed));
			if (CDD != null) s += "\r\nCutting force deflection: " + Length(At(CDD, Speed));
			lbInfo.Text = s;
		}

		private PointF OnDial(double Rpm, float Radius)
		{
			double f = (MaxSpeed > MinSpeed) ? (Rpm - MinSpeed) / (MaxSpeed - MinSpeed) : 0;
			double a = (Start - Sweep * f) * Math.PI / 180;
			return new PointF(pbDial.Width / 2f + Radius * (float)Math.Cos(a), pbDial.Height / 2f - Radius * (float)Math.Sin(a));
		}

		private void pbDial_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			float r = Math.Min(pbDial.Width, pbDial.Height) / 2f - 10;
			const int Steps = 90;
			for (int i = 0; i < Steps; i++)
			{
				double s0 = MinSpeed + (MaxSpeed - MinSpeed) * i / Steps, s1 = MinSpeed + (MaxSpeed - MinSpeed) * (i + 1) / Steps;
				double Limit = At(DOC, (s0 + s1) / 2);
				using (Pen p = new Pen(Limit < 0 ? Color.Gray : (Depth <= Limit ? Color.LimeGreen : Color.Red), 10))
					g.DrawLine(p, OnDial(s0, r), OnDial(s1, r));
			}
			using (Pen Needle = new Pen(Color.Black, 3))
				g.DrawLine(Needle, OnDial(Speed, 0), OnDial(Speed, r - 12));
			using (Font F = new Font("Arial", 12f, FontStyle.Bold))
			{
				StringFormat c = new StringFormat();
				c.Alignment = StringAlignment.Center;
				g.DrawString(Speed.ToString("F0") + " rpm", F, Brushes.Black, pbDial.Width / 2f, pbDial.Height * 0.7f, c);
			}
		}

		private void pbDepth_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			int h = pbDepth.Height - 1;
			if (DepthMax <= 0) return;
			double Limit = At(DOC, Speed);
			int y = h - (int)(h * Depth / DepthMax);
			g.FillRectangle((Limit < 0 || Depth <= Limit) ? Brushes.LimeGreen : Brushes.Red, 10, y, pbDepth.Width - 20, h - y);
			g.DrawRectangle(Pens.Black, 10, 0, pbDepth.Width - 20, h);
			if (Limit >= 0)
			{
				int yl = h - (int)(h * Math.Min(Limit, DepthMax) / DepthMax);
				g.DrawLine(Pens.Blue, 0, yl, pbDepth.Width, yl);
			}
		}

		/// <summary>
		/// Speed at a point of the dial: its angle on the dial's scale, held to its ends.
		/// </summary>
		private void SpeedFromPoint(int X, int Y)
		{
			double a = Math.Atan2(pbDial.Height / 2.0 - Y, X - pbDial.Width / 2.0) * 180 / Math.PI;
			if (a < -90) a += 360;
			double f = Math.Max(0, Math.Min(1, (Start - a) / Sweep));
			UpdateSpeed(MinSpeed + f * (MaxSpeed - MinSpeed));
		}

		private void pbDial_MouseDown(object sender, MouseEventArgs e)
		{
			MouseCaptured = 1;
			SpeedFromPoint(e.X, e.Y);
		}

		private void pbDial_MouseMove(object sender, MouseEventArgs e)
		{
			if (MouseCaptured == 1) SpeedFromPoint(e.X, e.Y);
		}

		private void pbDial_MouseUp(object sender, MouseEventArgs e)
		{
			if (MouseCaptured == 1) SpeedFromPoint(e.X, e.Y);
			MouseCaptured = 0;
		}

		private void pbDepth_MouseUp(object sender, MouseEventArgs e)
		{
			UpdateDepth(DepthMax * (pbDepth.Height - 1 - e.Y) / (pbDepth.Height - 1));
		}

		private void cbMaterialGroup_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (MaterialDB == null || MaterialDB.DB == null || Material == null) return;
			foreach (MaterialParams M in MaterialDB.DB)
				if (GroupName(M) == (string)cbMaterialGroup.SelectedItem)
				{
					Material.Copy(M);
					break;
				}
		}
	}
}
