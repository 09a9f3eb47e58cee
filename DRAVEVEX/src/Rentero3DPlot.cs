/*
 * A fixed-size Windows Forms dialog draws the UpMilling and DownMilling grids with OpenGL as two
 * colored 3D surfaces, mirrored on either side of the vertical axis, and adds text labels built
 * from outline-font display lists. The first paint turns a GDI font into 256 display lists, and
 * later paints reuse them through FontBase. Each paint clamps the grids in place, finds their
 * peak, and scales both the heights and a red-to-blue color by that peak. Both scroll bars only
 * trigger a repaint, and the draw handler reads their values as rotation angles. Both arrays must
 * be at least 40 by 100 before the first paint.
 */
namespace IxmeLia
{
    public class Rentero3DPlot : System.Windows.Forms.Form
    {
        /// <summary>
        /// Values 0, 1 and 2 pick the vertical axis label; any other value draws no label there.
        /// </summary>
        public int YAxisType;
        public double[,] UpMilling;
		public double[,] DownMilling;
		/// <summary>
		/// 0 means the font lists are not built yet, 1 means they are being built, and 2 means they
		/// are ready; labels are drawn only at 2.
		/// </summary>
		public int InitPaint = 0;
		public SharpGL.Imports.GLYPHMETRICSFLOAT[] gmf;
		/// <summary>
		/// First of 256 consecutive display list names returned by GenLists.
		/// </summary>
		public uint FontBase = new uint();
		private System.ComponentModel.IContainer components = null;
		private SharpGL.OpenGLCtrl ogRentero;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		public System.Windows.Forms.Label label1;
		[System.Runtime.InteropServices.DllImport("gdi32.dll")] 
        protected static extern System.IntPtr SelectObject(System.IntPtr hDC, System.IntPtr hObject);
		/// <summary>
		/// Font handle returned by SelectObject; it stays zero when SelectObject cannot be called.
		/// </summary>
		private System.IntPtr _OldFontH = System.IntPtr.Zero;

		public Rentero3DPlot() : base()
        {
            InitializeComponent();
		}

		/// <summary>
		/// For each character this calls display list number (character code + 1), so 'A' (65)
		/// calls list 66.
		/// </summary>
		private void DrawTextString(SharpGL.OpenGL gl, string text)
		{
			//Go Through All Characters In Text
			for (int i = 0; i < text.Length; i++)
			{
				//Select The Font List For The Character
				gl.CallList(text[i] + 1u);
			}

			//Return Nothing
			return;
		}

		private void ogRentero_OpenGLDraw(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int j, k;
            SharpGL.OpenGL gl;
			float[] lightAmbient;
			float x;
			float n;
			gl = this.ogRentero.OpenGL;
			double m, yScale, xScale, zScale;
			// Runs once, on the first paint, so the glyph lists are built only one time.
			if (InitPaint == 0)
			{
				InitPaint = 1;

				//Create Storage For 256 Characters
				gmf = new SharpGL.Imports.GLYPHMETRICSFLOAT[256];

				//Get The Device Context
				System.IntPtr hdc = e.Graphics.GetHdc();
				System.Drawing.Font f = new System.Drawing.Font("Verdana", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

				//Display Lists For 256 Characters
				FontBase = ogRentero.OpenGL.GenLists(256);
				System.IntPtr hFont = f.ToHfont();
				// Under Mono gdi32 maps to libgdiplus, which has no SelectObject; the font lists
				// are then made without it, and the Graphics' device context is still released.
				try { _OldFontH = SelectObject(hdc, hFont); } catch (System.EntryPointNotFoundException) { }

				//Create The Display Lists For The Outline Font
				SharpGL.Imports.wglUseFontOutlines(hdc, 0, 255, FontBase, 0.0f, .1f, ((System.Int32)(SharpGL.Enumerations.wglUseFontOutlineFormat.WGL_FONT_POLYGONS)), gmf);

				//Release The Device Context
				e.Graphics.ReleaseHdc(hdc);

				InitPaint = 2;
			}

			gl.Clear(((System.Int32)(SharpGL.Enumerations.ClearBufferMask.ColorBufferBit)) | ((System.Int32)(SharpGL.Enumerations.ClearBufferMask.DepthBufferBit)));
			gl.MatrixMode(((System.Int32)(SharpGL.Enumerations.MatrixMode.Projection)));
			gl.LoadIdentity();

			// The fixed orthographic box covers x from -210 to 210 and y from -110 to 110, and z
			// is wide enough that rotated surfaces stay visible.
			gl.Ortho(-210, 210, -110, 110, -500, 500);
			gl.MatrixMode(((System.Int32)(SharpGL.Enumerations.MatrixMode.Modelview)));
			gl.LoadIdentity();
			// The vertical bar turns the scene about x and the horizontal bar turns it about z,
			// each by its value in degrees.
			gl.Rotate((float)(this.vScrollBar1.Value), 0.0f, (float)(this.hScrollBar1.Value));
			// The surfaces span y of about 10 to 200 (j 2 to 39 times about 5.13), so shifting
			// down 105 places them at about -95 to 95, inside the -110 to 110 view.
			gl.Translate(0, -105, 0);
			gl.Translate(0, 0, -50);
			gl.Enable(((System.Int32)(SharpGL.Enumerations.EnableCap.AutoNormal)));
			gl.Enable(((System.Int32)(SharpGL.Enumerations.EnableCap.Normalize)));
			gl.Enable(((System.Int32)(SharpGL.Enumerations.EnableCap.ColorMaterial)));
			gl.FrontFace(((System.Int32)(SharpGL.Enumerations.FaceMode.CounterClockwise)));

			lightAmbient = new float[] { 0.5f, 0.5f, 0.5f, 1.0f };
			gl.LightModel(((System.Int32)(SharpGL.Enumerations.LightModelParameter.Ambient)), lightAmbient);
			gl.Color(0.0f, 0.0f, 0.5f, 1.0f);

			//labels
			if (InitPaint == 2)
			{
				gl.Color(1.0f, 1.0f, 1.0f, 1.0f);
				n = 15;				
				gl.PushMatrix();
				gl.MatrixMode(((System.Int32)(SharpGL.Enumerations.MatrixMode.Modelview)));
				gl.Translate(0,0,0);
				// Saving the list attribute lets PopAttrib undo the ListBase change after the
				// labels are drawn.
				gl.PushAttrib(((System.Int32)(SharpGL.Enumerations.AttributeMask.ListBit)));
				gl.ListBase(FontBase);

				gl.PushMatrix();				
				gl.Translate(-130, 204, 50);
				gl.Scale(n, n, n);
				DrawTextString(gl, "UpMilling");

				gl.PopMatrix();

				gl.PushMatrix();
				gl.Translate(60, 204, 50);
				gl.Scale(n, n, n);
				DrawTextString(gl, "DownMilling");
				gl.PopMatrix();

				n = 10;
				gl.PushMatrix();
				gl.Translate(-160, 0, 50);
				gl.Scale(n, n, n);
				DrawTextString(gl, "Radial Immersion (100-0%)");

				gl.PopMatrix();

				gl.PushMatrix();
				gl.Translate(40, 0, 50);
				gl.Scale(n, n, n);
				DrawTextString(gl, "Radial Immersion (0-100%)");
				gl.PopMatrix();

				//y-Axis
				gl.PushMatrix();
				gl.Translate(0, 50, 50);
				gl.Scale(n, n, n);
				// Turns the axis label 90 degrees about z so it runs upward.
				gl.Rotate(0, 0, 90);
				if (YAxisType == 0)
				{
					DrawTextString(gl, "Spindle Speed");
				}
				if(YAxisType == 1)
				{
					DrawTextString(gl, "ChipLoad");
				}
				if (YAxisType == 2)
				{
					DrawTextString(gl, "Direction");
				}				
				gl.PopMatrix();

				gl.PopAttrib();
				gl.PopMatrix();				
			}

			// Clamps in the caller's own arrays: values above 1000 or below 0 become 0.
			for (j = 0; j <= 39; j++)
			{
				for (k = 0; k <= 99; k++)
				{
					if (UpMilling[j, k] > 1000) {UpMilling[j, k] = 0;}
					if (DownMilling[j, k] > 1000) { DownMilling[j, k] = 0; }
					if (UpMilling[j, k] < 0) { UpMilling[j, k] = 0; }
					if (DownMilling[j, k] < 0) { DownMilling[j, k] = 0; }
				}
			}

			//max level
			m = 0;
			// The peak is taken only over the region that is drawn (j from 2, k from 4). If every
			// value there is 0, m stays 0 and the heights and colors below are not finite.
			for (j = 2; j <= 39; j++)
			{
				for (k = 4; k <= 99; k++)
				{
					if (UpMilling[j, k] > m) { m = UpMilling[j, k]; }						
					if (DownMilling[j, k] > m) { m = DownMilling[j, k]; }
				}
			}

			// Maps column k (0 to 99) to 0 to 200 horizontally and row j (0 to 39) to 0 to 200
			// vertically; zScale raises the peak to height 125.
			yScale = 2.0202020202020203; // 200 / 99;
			xScale = 5.128205128205129; // 200 / 39;
			zScale = 125 / m;

			//up milling
			for (j = 2; j < 39; j++)
			{
				// Cell (j,k) becomes two triangles, (j,k),(j,k+1),(j+1,k) and
				// (j+1,k+1),(j+1,k),(j,k+1). The loops stop at 38 and 98 so that j+1 and k+1 reach
				// 39 and 99 at most.
				for (k = 4; k < 99; k++)
				{
					gl.Begin(((System.Int32)(SharpGL.Enumerations.BeginMode.Triangles)));

					// The ratio to the peak is clamped to 0.002 to 0.998 and becomes red, with its
					// complement as blue. For example, 50 with a peak of 200 gives 0.25, so red is
					// 0.25 and blue is 0.75.
					x = (float)(System.Math.Min(System.Math.Max(UpMilling[j, k] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					// Up milling is drawn at negative x, so k = 4 lands at about -8.1 and k = 99
					// at -200.
					gl.Vertex(-((float)(k)) * yScale, (j) * xScale, UpMilling[j, k] * zScale);

					x = (float)(System.Math.Min(System.Math.Max(UpMilling[j, k + 1] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					gl.Vertex(-((float)(k + 1)) * yScale, (j) * xScale, UpMilling[j, k + 1] * zScale);

					x = (float)(System.Math.Min(System.Math.Max(UpMilling[j + 1, k] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					gl.Vertex(-((float)(k)) * yScale, (j + 1) * xScale, UpMilling[j + 1, k] * zScale);
					gl.End();

					gl.Begin(((System.Int32)(SharpGL.Enumerations.BeginMode.Triangles)));
					x = (float)(System.Math.Min(System.Math.Max(UpMilling[j + 1, k + 1] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					gl.Vertex(-((float)(k + 1)) * yScale, (j + 1) * xScale, UpMilling[j + 1, k + 1] * zScale);

					x = (float)(System.Math.Min(System.Math.Max(UpMilling[j + 1, k] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					gl.Vertex(-((float)(k)) * yScale, (j + 1) * xScale, UpMilling[j + 1, k] * zScale);

					x = (float)(System.Math.Min(System.Math.Max(UpMilling[j, k + 1] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					gl.Vertex(-((float)(k + 1)) * yScale, (j) * xScale, UpMilling[j, k + 1] * zScale);

					gl.End();
				}
			}

			//down milling
			for (j = 2; j < 39; j++)
			{
				for (k = 4; k < 99; k++)
				{
					gl.Begin(((System.Int32)(SharpGL.Enumerations.BeginMode.Triangles)));
					x = (float)(System.Math.Min(System.Math.Max(DownMilling[j, k] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					// Down milling uses the same mesh mirrored to positive x.
					gl.Vertex((k) * yScale, (j) * xScale, DownMilling[j, k] * zScale);

					x = (float)(System.Math.Min(System.Math.Max(DownMilling[j, k + 1] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					gl.Vertex((k + 1) * yScale, (j) * xScale, DownMilling[j, k + 1] * zScale);

					x = (float)(System.Math.Min(System.Math.Max(DownMilling[j + 1, k] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					gl.Vertex((k) * yScale, (j + 1) * xScale, DownMilling[j + 1, k] * zScale);
					gl.End();

					gl.Begin(((System.Int32)(SharpGL.Enumerations.BeginMode.Triangles)));
					x = (float)(System.Math.Min(System.Math.Max(DownMilling[j + 1, k + 1] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					gl.Vertex((k + 1) * yScale, (j + 1) * xScale, DownMilling[j + 1, k + 1] * zScale);

					x = (float)(System.Math.Min(System.Math.Max(DownMilling[j + 1, k] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					gl.Vertex((k) * yScale, (j + 1) * xScale, DownMilling[j + 1, k] * zScale);

					x = (float)(System.Math.Min(System.Math.Max(DownMilling[j, k + 1] / m, 0.002), 0.998));
					gl.Color((float)(x), 0.0f, (float)(1.0f - x), 1.0f);
					gl.Vertex((k + 1) * yScale, (j) * xScale, DownMilling[j, k + 1] * zScale);
					gl.End();
				}
			}

			gl.Flush();
		}

        /// <summary>
        /// Both scroll bars share this handler; invalidating the control makes it repaint with the
        /// new angles.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            this.ogRentero.Invalidate();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both scroll bars range from -90 to 99, but with the default LargeChange of 10 the
		/// highest value a user can reach is 90, so rotation runs from -90 to 90 degrees, and the
		/// vertical bar starts at -15.
		/// </summary>
		private void InitializeComponent()
		{
			this.ogRentero = new SharpGL.OpenGLCtrl();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// ogRentero
			// 
			this.ogRentero.BackColor = System.Drawing.Color.White;
			this.ogRentero.DrawRenderTime = false;
			this.ogRentero.ForeColor = System.Drawing.Color.White;
			this.ogRentero.FrameRate = 1F;
			this.ogRentero.GDIEnabled = false;
			this.ogRentero.Location = new System.Drawing.Point(12, 36);
			this.ogRentero.Name = "ogRentero";
			this.ogRentero.Size = new System.Drawing.Size(860, 471);
			this.ogRentero.TabIndex = 0;
			this.ogRentero.OpenGLDraw += new System.Windows.Forms.PaintEventHandler(this.ogRentero_OpenGLDraw);
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Location = new System.Drawing.Point(11, 509);
			this.hScrollBar1.Maximum = 99;
			this.hScrollBar1.Minimum = -90;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(863, 21);
			this.hScrollBar1.TabIndex = 1;
			this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Location = new System.Drawing.Point(875, 36);
			this.vScrollBar1.Maximum = 99;
			this.vScrollBar1.Minimum = -90;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(17, 471);
			this.vScrollBar1.TabIndex = 2;
			this.vScrollBar1.Value = -15;
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(245, 10);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(389, 20);
			this.label1.TabIndex = 3;
			this.label1.Text = "Depth of Cut vs. Spindle Speed and Radial Immersion";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Rentero3DPlot
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(906, 542);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.hScrollBar1);
			this.Controls.Add(this.ogRentero);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Rentero3DPlot";
			this.Text = "Rentero";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
    }
}
