using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace IxmeLia
{
    /// <summary>
    /// The 3D waterfall of Harmonizer's Waterfall window, on a Base3D viewport. The window fills
    /// VB (Resolution vertices, made by Machine3DInitGraphics) with one surface strip: time runs
    /// along x and frequency along z, both from -10 to 10, and magnitude along y from 0 to 10.
    /// Freq1/Freq2 (Hz) and Time1/Time2 (s) label the ends of those axes. The scroll bars of
    /// Base3D turn the view.
    /// </summary>
    public class Waterfall3D : Base3D
    {
        public double Freq1, Freq2;
        public double Time1, Time2;
        public int Resolution;
        public VertexBuffer VB;

        /// <summary>Makes a new vertex buffer of Vertices coloured vertices for the window to fill.</summary>
        public void Machine3DInitGraphics(int Vertices)
        {
            if (VB != null) VB.Dispose();
            Resolution = Vertices;
            VB = new VertexBuffer(typeof(CustomVertex.PositionNormalColored), Vertices, device, Usage.WriteOnly,
                VertexFormats.Position | VertexFormats.Normal | VertexFormats.Diffuse, Pool.Managed);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (device == null) return;
            if (DeviceLost == 1) AttemptRecovery();
            device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, System.Drawing.Color.White, 1.0f, 0);
            device.BeginScene();
            Draw3D(fHoriz, fVert);
            device.EndScene();
            try { device.Present(); }
            catch (DeviceLostException) { DeviceLost = 1; }
        }

        /// <summary>
        /// The surface, a floor grid and the axis labels. Horiz turns the view about the vertical
        /// axis and Vert tilts it, with the scroll bars' ranges (1 to 1008) giving a half and a
        /// quarter turn.
        /// </summary>
        public void Draw3D(double Horiz, double Vert)
        {
            device.RenderState.Lighting = false;
            device.Transform.View = Matrix.LookAtLH(new Vector3(0, 0, -100), new Vector3(0, 0, 0), new Vector3(0, 1, 0));
            device.Transform.Projection = Matrix.OrthoLH(32, 32, 70, 130);
            device.Transform.World = Matrix.Translation(0, -5, 0) * Matrix.RotationY((float)((90 - Horiz * 180 / 1000) * Math.PI / 180))
                * Matrix.RotationX((float)(Vert * 90 / 1000 * Math.PI / 180));
            device.SetTexture(0, null);

            if (VB != null && Resolution > 2)
            {
                device.VertexFormat = VertexFormats.Position | VertexFormats.Normal | VertexFormats.Diffuse;
                device.SetStreamSource(0, VB, 0);
                device.DrawPrimitives(PrimitiveType.TriangleStrip, 0, Resolution - 2);
            }

            // Floor grid: 11 lines each way, 2 units apart.
            Color(0xFF, 0, 0, 0);
            CustomVertex.PositionOnly[] v = new CustomVertex.PositionOnly[44];
            for (int a = 0; a <= 10; a++)
            {
                v[a * 4 + 0].Position = new Vector3(-10 + a * 2, 0, -10);
                v[a * 4 + 1].Position = new Vector3(-10 + a * 2, 0, 10);
                v[a * 4 + 2].Position = new Vector3(-10, 0, -10 + a * 2);
                v[a * 4 + 3].Position = new Vector3(10, 0, -10 + a * 2);
            }
            device.DrawUserPrimitives(PrimitiveType.LineList, 22, v);

            // Labels at the ends and the middle of the time (x) and frequency (z) axes.
            Matrix world = device.Transform.World;
            using (Font f = new Font("Times New Roman", 12.0f, FontStyle.Bold))
            {
                for (int a = 0; a <= 2; a++)
                {
                    DrawLabel(f, string.Format("{0:F2} s", Time1 + a * 0.5 * (Time2 - Time1)), new Vector3(-10 + a * 10, 0, -11.5f), world);
                    DrawLabel(f, string.Format("{0:F0} Hz", Freq1 + a * 0.5 * (Freq2 - Freq1)), new Vector3(11, 0, -10 + a * 10), world);
                }
            }
            device.Transform.World = world;
        }

        void DrawLabel(Font f, string s, Vector3 at, Matrix world)
        {
            float cx, cy;
            GlyphMetricsFloat[] gmf;
            Mesh text = Mesh.TextFromFont(device, f, s, 0.1f, 0.1f, out gmf);
            ComputeMeshBounds(gmf, out cx, out cy);
            device.Transform.World = Matrix.Translation(-cx * 0.5f, -cy * 0.5f, 0) * Matrix.RotationX((float)(Math.PI / 2))
                * Matrix.Translation(at.X, at.Y, at.Z) * world;
            text.DrawSubset(0);
            text.Dispose();
        }
    }
}
