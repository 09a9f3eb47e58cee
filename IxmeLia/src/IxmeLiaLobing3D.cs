/*
 * Shows a 3D Direct3D plot of stability-lobe data: each row of LobeData is drawn as a coloured
 * curve above a grid, with labelled axes for spindle speed, depth of cut and width or direction of
 * cut. A caller sizes the data with InitializeLobeArray, fills LobeData and sets XMin, XMax, YMax,
 * ToolDiameter and SweepType. Draw3D renders into a device it is handed, using two view angles.
 * Depths and widths are stored in metres and shown in inches or millimetres, as picked in cbDOC.
 * tbMax lets the user change the top of the depth scale; tbMax_Leave converts the entry back to
 * metres, repaints, and rewrites the box through WriteToBoxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SharpGL;
using NAudio.Wave;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace IxmeLia {
    public class IxmeLiaLobing3D : System.Windows.Forms.Form {
        /// <summary>
        /// 0 labels the lobe axis as width of cut taken from ToolDiameter; any other value labels
        /// it as a direction of cut from 0 to 360 degrees.
        /// </summary>
        public int SweepType;
        /// <summary>
        /// In metres, like the depths, since the labels convert it with the same factors.
        /// </summary>
        public double ToolDiameter;
        /// <summary>
        /// XMin and XMax only set the spindle-axis tick labels, because the curves always span X
        /// from -10 to 10. YMax is the depth in metres that reaches the top of the plot, and YMin
        /// only shifts the depth tick labels.
        /// </summary>
        public double XMin, XMax, YMin, YMax;
        /// <summary>
        /// Indexed [lobe, point], with one row per curve.
        /// </summary>
        public float[,] LobeData;

        /// <summary>
        /// Draw3D reads these as the lobe and point counts, and only InitializeLobeArray sets them.
        /// </summary>
        int Lobes;
        int Length;

        private Base3D base3D1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox tbMax;
        private System.Windows.Forms.ComboBox cbDOC;
        private System.ComponentModel.Container components;

        /// <summary>
        /// YMax starts small but nonzero, because Draw3D divides by it to scale the curves.
        /// </summary>
        public IxmeLiaLobing3D() {
            XMin = 0.0;
            XMax = 1.0;
            YMin = 0.0;
            YMax = 1e-6;
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // This has to follow InitializeComponent, which is where base3D1 is created.
            base3D1.P2 = this;
            base3D1.vScrollBar1.Value = 250;
            base3D1.hScrollBar1.Value = 250;
            // Index 1 is "mm", so millimetres are the default unit. Setting it in code does not
            // raise SelectionChangeCommitted.
            cbDOC.SelectedIndex = 1;
        }

        /// <summary>
        /// Allocates a zeroed array for the caller to fill. Set LobeData through this method so
        /// that Lobes and Length match its shape.
        /// </summary>
        public void InitializeLobeArray(int LobeCount, int LengthCount) {
            Lobes = LobeCount;
            Length = LengthCount;
            LobeData = new float[Lobes, Length];
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
        private void InitializeComponent() {
            this.base3D1 = new IxmeLia.Base3D();
            this.tbMax = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.cbDOC = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // base3D1
            // 
            this.base3D1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.base3D1.BackColor = System.Drawing.Color.Black;
            this.base3D1.Location = new System.Drawing.Point(128, 8);
            this.base3D1.Name = "base3D1";
            this.base3D1.Size = new System.Drawing.Size(464, 440);
            this.base3D1.TabIndex = 0;
            // 
            // tbMax
            // 
            this.tbMax.Location = new System.Drawing.Point(8, 56);
            this.tbMax.Name = "tbMax";
            this.tbMax.Size = new System.Drawing.Size(64, 20);
            this.tbMax.TabIndex = 1;
            this.tbMax.Text = "tbMax";
            this.tbMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMax.Leave += new System.EventHandler(this.tbMax_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Max. DOC";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Min. DOC";
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(8, 112);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(64, 20);
            this.textBox2.TabIndex = 3;
            this.textBox2.Text = "0";
            this.textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cbDOC
            // 
            this.cbDOC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDOC.Items.AddRange(new object[] {
            "in",
            "mm"});
            this.cbDOC.Location = new System.Drawing.Point(72, 56);
            this.cbDOC.Name = "cbDOC";
            this.cbDOC.Size = new System.Drawing.Size(48, 21);
            this.cbDOC.TabIndex = 5;
            this.cbDOC.SelectionChangeCommitted += new System.EventHandler(this.cbDOC_SelectionChangeCommitted);
            // 
            // IxmeLiaLobing3D
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(600, 454);
            this.Controls.Add(this.cbDOC);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.tbMax);
            this.Controls.Add(this.base3D1);
            this.Controls.Add(this.label1);
            this.Name = "IxmeLiaLobing3D";
            this.Text = "3D Stability Depth-Of-Cut Plot";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Draws the frame, the grid, the curves and then the labels. Horiz turns the view about Z
        /// at 2000 units per full turn, and Vert turns it about X at 4000 units per turn. For
        /// example, Horiz 250 gives a Z rotation of 90 - 45 = 45 degrees.
        /// </summary>
        public void Draw3D(Device device, double Horiz, double Vert) {
            int a, b;
            float cx, cy;
            string s;
            GlyphMetricsFloat[] gmf;

            System.Drawing.Font F1 = new System.Drawing.Font("Times New Roman", 12.0f, System.Drawing.FontStyle.Bold);

            //Set up viewing parameters and transform the scene:
            device.RenderState.Ambient = System.Drawing.Color.FromArgb(0xFFFFFF);
            // The camera sits at z = -100 looking at the origin. The orthographic 30 x 32 view
            // with depth range 70 to 130 keeps the roughly ±20-unit scene inside the clip volume.
            device.Transform.View = Matrix.LookAtLH(new Vector3(0, 0, -100), new Vector3(0, 0, 0), new Vector3(0, 1, 0));
            device.Transform.Projection = Matrix.OrthoLH(30, 32, 70, 130);
            device.VertexFormat = (VertexFormats.Position | VertexFormats.Normal | VertexFormats.Diffuse);

            //Translate to beginning of each beam, then rotate around x axis to correct angle:
            device.Transform.World = Matrix.RotationZ((float)((90 - Horiz * 360 / 2000) * Math.PI / 180));
            device.Transform.World = device.Transform.World * Matrix.RotationX((float)((-90 - Vert * 360 / 4000) * Math.PI / 180));
            device.SetTexture(0, null);

            base3D1.Color(0xFF, 0, 0, 0);
            // Thin bars of length 20, drawn three times to outline edges of the plot box.
            Mesh CyMesh = Mesh.Cylinder(device, 0.09f, 0.09f, 20.0f, 5, 5);
            // Each matrix is premultiplied, so it acts in the current local frame. The steps build
            // on one another from one bar to the next.
            device.Transform.World = Matrix.Translation(0, -10f, -10f) * device.Transform.World;
            device.Transform.World = Matrix.RotationY((float)(Math.PI / 2)) * device.Transform.World;
            CyMesh.DrawSubset(0);

            device.Transform.World = Matrix.Translation(-10f, 0, 0) * device.Transform.World;
            device.Transform.World = Matrix.Translation(0, 0, -10f) * device.Transform.World;
            device.Transform.World = Matrix.RotationY((float)(Math.PI / 2)) * device.Transform.World;
            CyMesh.DrawSubset(0);

            device.Transform.World = Matrix.Translation(0, 10f, 10f) * device.Transform.World;
            device.Transform.World = Matrix.RotationX((float)(Math.PI / 2)) * device.Transform.World;
            CyMesh.DrawSubset(0);

            // These steps carry the frame on from the last bar to the one that the grid and curves
            // are laid out in.
            device.Transform.World = Matrix.RotationX((float)(-Math.PI / 2)) * device.Transform.World;
            device.Transform.World = Matrix.Translation(0, -10f, -10f) * device.Transform.World;
            device.Transform.World = Matrix.RotationY((float)(-Math.PI / 2)) * device.Transform.World;

            device.Transform.World = Matrix.Translation(0, 0, 10f) * device.Transform.World;
            device.Transform.World = Matrix.RotationY((float)(-Math.PI / 2)) * device.Transform.World;

            // 10001 vertices hold a 10000-segment line strip. The grid reuses only the first two
            // entries.
            CustomVertex.PositionNormalColored[] v2 = new CustomVertex.PositionNormalColored[10001];
            // Draws 11 lines in each direction, from -10 to 10 at steps of 2, in the Y = 0 plane.
            for (a = 0; a <= 10; a++) {
                v2[0].X = -10 + a*2;
                v2[1].X = -10 + a*2;
                v2[0].Y = 0;
                v2[1].Y = 0;
                v2[0].Z = -10;
                v2[1].Z = 10;
                v2[0].Color = System.Drawing.Color.Black.ToArgb();
                v2[1].Color = System.Drawing.Color.Black.ToArgb();
                device.DrawUserPrimitives(PrimitiveType.LineList, 1, v2);

                v2[0].X = -10;
                v2[1].X = 10;
                v2[0].Z = -10 + a * 2;
                v2[1].Z = -10 + a * 2;
                device.DrawUserPrimitives(PrimitiveType.LineList, 1, v2);
            }
            CyMesh.Dispose();
            device.Transform.World = Matrix.Translation(0, 10, 0) * device.Transform.World;
  
            base3D1.Color(0xFF, 0xFF, 0, 0);
            if (LobeData != null) {
                for (b = 0; b < Lobes; b++) {
                    // Red falls and blue rises from the first lobe to the last. With Lobes = 4,
                    // lobe 0 is (255, 25, 0) and lobe 3 is (63, 25, 191).
                    base3D1.Color(0xFF, (int)((Lobes - b) * 255.0/Lobes), 25, (int)(b * 255.0/Lobes));
                    for (a = 0; a < Length; a++) {
                        // At 0.002 per point, index 10000 reaches X = 10. Depth 0 maps to Z = -10
                        // and YMax maps to Z = +10, so YMax/2 lands at 0. Larger values go past
                        // the box.
                        v2[a].X = -10 + a * 0.002f;
                        v2[a].Color = System.Drawing.Color.FromArgb(0xFF, (int)((Lobes - b) * 255.0/Lobes), 25, (int)(b * 255.0/Lobes)).ToArgb();
                        // Curves are spaced 20/Lobes apart down Y, starting at 10.
                        v2[a].Y = 10 - b * 20f / Lobes;
                        v2[a].Z = -10f + LobeData[b, a] * 20f / (float)YMax;
                    }
                    // Draws 10000 segments, which reads all 10001 entries of v2.
                    device.DrawUserPrimitives(PrimitiveType.LineStrip, 10000, v2);
                }
            }

            base3D1.Color(0xFF, 0, 0, 0);
            //Label z axis
            device.Transform.World = Matrix.RotationZ((float)((90 - Horiz * 360 / 2000) * Math.PI / 180));
            device.Transform.World = device.Transform.World * Matrix.RotationX((float)((-90 - Vert * 360 / 4000) * Math.PI / 180));
            device.Transform.World = Matrix.Translation(0, 0, -14) * device.Transform.World;
            device.Transform.World = Matrix.RotationX((float)(Math.PI / 2)) * device.Transform.World;
            s = "Spindle Speed (rpm)";
            gmf = new GlyphMetricsFloat[s.Length];
            Mesh TextMesh = Mesh.TextFromFont(device, F1, s, 0.1f, 0.1f, out gmf);
            base3D1.ComputeMeshBounds(gmf, out cx, out cy);
            // The cx and cy from ComputeMeshBounds shift the text by half of each so the title
            // sits centred on its position.
            device.Transform.World = Matrix.Translation(-cx * 0.5f, cy * 0.5f, 10) * device.Transform.World;
            TextMesh.DrawSubset(0);
            TextMesh.Dispose();

            device.Transform.World = Matrix.RotationZ((float)((90 - Horiz * 360 / 2000) * Math.PI / 180));
            device.Transform.World = device.Transform.World * Matrix.RotationX((float)((-90 - Vert * 360 / 4000) * Math.PI / 180));
            device.Transform.World = Matrix.Translation(-10f, 0, -10.5f) * device.Transform.World;
            device.Transform.World = Matrix.RotationX((float)(Math.PI / 2)) * device.Transform.World;
            device.Transform.World = Matrix.RotationZ((float)(Math.PI / 2)) * device.Transform.World;
            device.Transform.World = Matrix.Translation(0, 0, 10) * device.Transform.World;
            // Eleven spindle-speed ticks in tenths of XMin to XMax, with no decimals. For example,
            // XMin 0 and XMax 10000 give 0, 1000, ..., 10000, stepping 2 units to match the grid.
            for (a = 0; a <= 10; a++) {
                s = string.Format("{0:F0}",(XMin + a*0.1*(XMax-XMin)));
                gmf = new GlyphMetricsFloat[s.Length];
                TextMesh = Mesh.TextFromFont(device, F1, s, 0.1f, 0.1f, out gmf);
                base3D1.ComputeMeshBounds(gmf, out cx, out cy);
                // The shift is applied for the draw and then undone, so only the 2-unit step
                // carries to the next tick.
                device.Transform.World = Matrix.Translation(-cx, -cy * 0.5f, 0) * device.Transform.World;
                TextMesh.DrawSubset(0);
                device.Transform.World = Matrix.Translation(cx, cy * 0.5f, 0) * device.Transform.World;
                device.Transform.World = Matrix.Translation(0, -2, 0) * device.Transform.World;
                TextMesh.Dispose();
            }

            device.Transform.World = Matrix.RotationZ((float)((90 - Horiz * 360 / 2000) * Math.PI / 180));
            device.Transform.World = device.Transform.World * Matrix.RotationX((float)((-90 - Vert * 360 / 4000) * Math.PI / 180));
            device.Transform.World = Matrix.Translation(-13.5f, 0, 0) * device.Transform.World;
            device.Transform.World = Matrix.RotationX((float)(Math.PI / 2)) * device.Transform.World;
            device.Transform.World = Matrix.RotationZ((float)(Math.PI / 2)) * device.Transform.World;
            // Index 0 is "in" and index 1 is "mm", matching the item order in cbDOC.
            if (cbDOC.SelectedIndex == 0) {
                s = "Depth Of Cut (inches)";
            } else {
                s = "Depth Of Cut (mm)";
            }
            gmf = new GlyphMetricsFloat[s.Length];
            TextMesh = Mesh.TextFromFont(device, F1, s, 0.1f, 0.1f, out gmf);
            base3D1.ComputeMeshBounds(gmf, out cx, out cy);
            device.Transform.World = Matrix.Translation(-cx * 0.5f, cy * 0.5f, 10f) * device.Transform.World;
            TextMesh.DrawSubset(0);
            TextMesh.Dispose();

            device.Transform.World = Matrix.RotationZ((float)((90 - Horiz * 360 / 2000) * Math.PI / 180));
            device.Transform.World = device.Transform.World * Matrix.RotationX((float)((-90 - Vert * 360 / 4000) * Math.PI / 180));
            device.Transform.World = Matrix.Translation(-10.5f, 0, -10f) * device.Transform.World;
            device.Transform.World = Matrix.RotationX((float)(Math.PI / 2)) * device.Transform.World;
            device.Transform.World = Matrix.Translation(0, 0, 10) * device.Transform.World;
            for (a = 0; a <= 10; a++) {
                if (cbDOC.SelectedIndex == 0) {
                    // 39.37007874015748 inches per metre, and 1000 mm per metre. With YMin 0 and
                    // YMax 0.002, the top tick reads 0.079 in or 2.0 mm.
                    s = string.Format("{0:F3}", 39.37007874015748 * (YMin + a * 0.1 * (YMax - YMin)));
                } else {
                    s = string.Format("{0:F1}", 1000.0 * (YMin + a * 0.1 * (YMax - YMin)));
                }
                gmf = new GlyphMetricsFloat[s.Length];
                TextMesh = Mesh.TextFromFont(device, F1, s, 0.1f, 0.1f, out gmf);
                base3D1.ComputeMeshBounds(gmf, out cx, out cy);
                device.Transform.World = Matrix.Translation(-cx, -cy * 0.5f, 0) * device.Transform.World;
                TextMesh.DrawSubset(0);
                device.Transform.World = Matrix.Translation(cx, cy * 0.5f, 0) * device.Transform.World;
                device.Transform.World = Matrix.Translation(0, 2, 0) * device.Transform.World;


                TextMesh.Dispose();
            }

            device.Transform.World = Matrix.RotationZ((float)((90 - Horiz * 360 / 2000) * Math.PI / 180));
            device.Transform.World = device.Transform.World * Matrix.RotationX((float)((-90 - Vert * 360 / 4000) * Math.PI / 180));
            device.Transform.World = Matrix.Translation(-13.5f, 0, -10) * device.Transform.World;
            device.Transform.World = Matrix.RotationZ((float)(-Math.PI / 2)) * device.Transform.World;
            device.Transform.World = Matrix.RotationX((float)(Math.PI)) * device.Transform.World;
            // The title follows SweepType: width in the chosen unit when it is 0, degrees
            // otherwise.
            if (SweepType==0) {
                if (cbDOC.SelectedIndex == 0) {
                    s = "Width Of Cut (inches)";
                } else {
                    s = "Width of Cut (mm)";
                }
            } else {
                s = "Direction of Cut (deg)"; 
            }

            gmf = new GlyphMetricsFloat[s.Length];
            TextMesh = Mesh.TextFromFont(device, F1, s, 0.1f, 0.1f, out gmf);
            base3D1.ComputeMeshBounds(gmf, out cx, out cy);
            device.Transform.World = Matrix.Translation(-cx * 0.5f, cy * 0.5f, 0) * device.Transform.World;
            TextMesh.DrawSubset(0);

            TextMesh.Dispose();

            device.Transform.World = Matrix.RotationZ((float)((90 - Horiz * 360 / 2000) * Math.PI / 180));
            device.Transform.World = device.Transform.World * Matrix.RotationX((float)((-90 - Vert * 360 / 4000) * Math.PI / 180));
            device.Transform.World = Matrix.Translation(-10.5f, 10f, -10) * device.Transform.World;
            device.Transform.World = Matrix.RotationX((float)(Math.PI)) * device.Transform.World;
            // One label per curve, stepped by 20/Lobes to line up with each curve's Y. With
            // ToolDiameter 0.02 m, Lobes 4 and mm, the labels are 5.0, 10.0, 15.0, 20.0. In
            // direction mode they are 0, 90, 180, 270.
            for (a = 0; a < Lobes; a++) {
                if (SweepType == 0) {
                    if (cbDOC.SelectedIndex == 0) {
                        s = string.Format("{0:F3}", (39.37007874015748 * ((a + 1) * ToolDiameter / Lobes)));
                    } else {
                        s = string.Format("{0:F1}", (1000.0 * ((a + 1) * ToolDiameter / Lobes)));
                    }
                } else {
                    s = string.Format("{0:F0}", (a * 360.0 / Lobes));
                }
                gmf = new GlyphMetricsFloat[s.Length];
                TextMesh = Mesh.TextFromFont(device, F1, s, 0.1f, 0.1f, out gmf);
                base3D1.ComputeMeshBounds(gmf, out cx, out cy);
                device.Transform.World = Matrix.Translation(-cx, -cy * 0.5f, 0) * device.Transform.World;
                TextMesh.DrawSubset(0);
                device.Transform.World = Matrix.Translation(cx, cy * 0.5f, 0) * device.Transform.World;
                device.Transform.World = Matrix.Translation(0, 20f/Lobes, 0) * device.Transform.World;
                TextMesh.Dispose();
            }
            F1.Dispose();
        }

        /// <summary>
        /// Shows YMax in the selected unit, with 3 decimals for inches and 1 for millimetres.
        /// </summary>
        public void WriteToBoxes() {
            if (cbDOC.SelectedIndex == 0) {
                tbMax.Text = string.Format("{0:F3}", YMax * 39.37007874015748);
            } else {
                tbMax.Text = string.Format("{0:F1}", YMax * 1000.0);
            }
        }

        /// <summary>
        /// An entry of 0.1 in inches becomes 0.1 × 25.4 × 0.001 = 0.00254 m. If the text fails to
        /// parse, the exception is swallowed and YMax keeps its old value.
        /// </summary>
        private void tbMax_Leave(object sender, System.EventArgs e) {
            try {
                YMax = Convert.ToDouble(tbMax.Text);
                if (cbDOC.SelectedIndex == 0) {
                    YMax *= 25.4 * 0.001;
                } else {
                    YMax *= 0.001;
                }
            } catch {
            }
            // The floor also catches zero and negative entries, which keeps Draw3D's division by
            // YMax finite.
            if (YMax < 1e-9f) YMax = 1e-9f;
            base3D1.Invalidate();
            // Update paints the control right away, instead of waiting for the queued paint.
            base3D1.Update();
            // Rewrites the box from YMax, so rejected or clamped text is replaced by the value
            // actually in use.
            WriteToBoxes();
        }

        /// <summary>
        /// Only the display unit changes, while YMax stays in metres. The repaint relabels the axes
        /// and the box is reformatted in the new unit.
        /// </summary>
        private void cbDOC_SelectionChangeCommitted(object sender, System.EventArgs e) {
            base3D1.Invalidate();
            base3D1.Update();
            WriteToBoxes();
        }
    }
}
