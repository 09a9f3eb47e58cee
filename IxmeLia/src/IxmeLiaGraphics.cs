using System;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace IxmeLia
{
    /// <summary>
    /// Drawing helpers for the cut-data pages: coordinate axes and the tools, drawn at the
    /// device's current world transform, which they leave as they found it. Angles are in
    /// degrees. Tool frame: the tool axis (end mill, boring bar) is z, the tip is at the origin,
    /// and a turning insert cuts with its nose at the origin, the feed running along -z and the
    /// shank lying along -x.
    /// </summary>
    public static partial class IxmeLiaGraphics
    {
        const double Deg = Math.PI / 180.0;
        /// <summary>Included nose angle of the rhombic inserts drawn (an 80° C-type insert).</summary>
        const double InsertAngle = 80.0;

        static void SetColor(Device dev, Color c)
        {
            Material m = new Material();
            m.Diffuse = c;
            m.Ambient = c;
            m.Specular = c;
            dev.Material = m;
        }

        /// <summary>
        /// Outline of a rhombic insert with edge length Edge, nose at the origin, as a closed loop
        /// (5 points). The main cutting edge leaves the nose along -x turned toward +z by
        /// LeadAngle; the second edge is InsertAngle further round, toward the feed (-z). The
        /// insert, flat in the x-z plane, is then tilted by BackAngle about x and by SideAngle
        /// about z.
        /// </summary>
        static CustomVertex.PositionOnly[] InsertOutline(float Edge, double LeadAngle, double BackAngle, double SideAngle)
        {
            double a1 = LeadAngle * Deg, a2 = (LeadAngle - InsertAngle) * Deg;
            Vector3 d1 = new Vector3((float)(-Edge * Math.Cos(a1)), 0, (float)(Edge * Math.Sin(a1)));
            Vector3 d2 = new Vector3((float)(-Edge * Math.Cos(a2)), 0, (float)(Edge * Math.Sin(a2)));
            Vector3[] p = { new Vector3(0, 0, 0), d1, new Vector3(d1.X + d2.X, 0, d1.Z + d2.Z), d2, new Vector3(0, 0, 0) };
            Matrix tilt = Matrix.RotationX((float)(BackAngle * Deg)) * Matrix.RotationZ((float)(SideAngle * Deg));
            CustomVertex.PositionOnly[] v = new CustomVertex.PositionOnly[p.Length];
            for (int i = 0; i < p.Length; i++) v[i].Position = Vector3.TransformCoordinate(p[i], tilt);
            return v;
        }

        /// <summary>Draws an insert outline and fills it with two triangles.</summary>
        static void DrawInsert(Device dev, CustomVertex.PositionOnly[] outline)
        {
            dev.DrawUserPrimitives(PrimitiveType.LineStrip, 4, outline);
            CustomVertex.PositionOnly[] fill = { outline[1], outline[0], outline[2], outline[3] };
            dev.DrawUserPrimitives(PrimitiveType.TriangleStrip, 2, fill);
        }

        /// <summary>
        /// Three axes of the given length from the origin, each with an arrowhead and its letter.
        /// Lathe 1 draws the Z axis toward -z, as on a lathe, where +Z points away from the chuck.
        /// Each letter is turned by RotX, RotY and RotZ and then by Tilt about x, so the callers
        /// can turn the letters against the view rotation and keep them readable.
        /// </summary>
        public static void DrawCS(Device dev, float Length, Color color, int Lathe, float RotX, float RotY, float RotZ, float Tilt)
        {
            Matrix world = dev.Transform.World;
            SetColor(dev, color);
            float h = Length * 0.1f;
            float zs = Lathe == 1 ? -1f : 1f;
            Vector3[] ends = { new Vector3(Length, 0, 0), new Vector3(0, Length, 0), new Vector3(0, 0, zs * Length) };
            // Each arrowhead is two short strokes back from the end, in a plane holding the axis.
            Vector3[] side = { new Vector3(0, h, 0), new Vector3(h, 0, 0), new Vector3(h, 0, 0) };
            CustomVertex.PositionOnly[] v = new CustomVertex.PositionOnly[18];
            for (int a = 0; a < 3; a++)
            {
                Vector3 e = ends[a];
                Vector3 back = new Vector3(e.X * 0.85f, e.Y * 0.85f, e.Z * 0.85f);
                v[a * 6 + 0].Position = new Vector3(0, 0, 0);
                v[a * 6 + 1].Position = e;
                v[a * 6 + 2].Position = e;
                v[a * 6 + 3].Position = new Vector3(back.X + side[a].X, back.Y + side[a].Y, back.Z + side[a].Z);
                v[a * 6 + 4].Position = e;
                v[a * 6 + 5].Position = new Vector3(back.X - side[a].X, back.Y - side[a].Y, back.Z - side[a].Z);
            }
            dev.DrawUserPrimitives(PrimitiveType.LineList, 9, v);

            string[] names = { "X", "Y", "Z" };
            Matrix turn = Matrix.RotationX((float)(RotX * Deg)) * Matrix.RotationY((float)(RotY * Deg))
                * Matrix.RotationZ((float)(RotZ * Deg)) * Matrix.RotationX((float)(Tilt * Deg));
            using (Font f = new Font("Arial", 12f, FontStyle.Bold))
            {
                for (int a = 0; a < 3; a++)
                {
                    GlyphMetricsFloat[] gmf;
                    Mesh text = Mesh.TextFromFont(dev, f, names[a], 0.1f, 0.1f, out gmf);
                    float s = Length * 0.2f;
                    Vector3 e = ends[a];
                    dev.Transform.World = Matrix.Scaling(s, s, s) * turn
                        * Matrix.Translation(e.X * 1.1f, e.Y * 1.1f, e.Z * 1.1f) * world;
                    text.DrawSubset(0);
                    text.Dispose();
                }
            }
            dev.Transform.World = world;
        }

        /// <summary>
        /// A boring bar of the given length along +z from the tip at the origin, radius 0.15 of
        /// its length, with Flutes inserts spaced evenly round it from Rotation degrees. CutType 0
        /// (boring) feeds along the bar axis, so each insert's feed is -z; CutType 1 (ID turning)
        /// feeds across it, so the inserts are turned a quarter turn about their radius.
        /// </summary>
        public static void DrawBoringTool(Device dev, float Length, int CutType, int Flutes, double LeadAngle, double BackAngle, double SideAngle, int Rotation)
        {
            Matrix world = dev.Transform.World;
            float r = Length * 0.15f;
            SetColor(dev, Color.Gray);
            Mesh bar = Mesh.Cylinder(dev, r, r, Length, 20, 1);
            dev.Transform.World = Matrix.Translation(0, 0, Length / 2) * world;
            bar.DrawSubset(0);
            bar.Dispose();

            SetColor(dev, Color.Gold);
            CustomVertex.PositionOnly[] outline = InsertOutline(Length * 0.2f, LeadAngle, BackAngle, SideAngle);
            for (int f = 0; f < Math.Max(1, Flutes); f++)
            {
                // The insert's body (-x from the nose) points back into the bar; its nose sits
                // just outside the bar's surface.
                Matrix m = Matrix.Identity;
                if (CutType == 1) m = Matrix.RotationX((float)(Math.PI / 2));
                m = m * Matrix.Translation(r * 1.3f, 0, 0)
                    * Matrix.RotationZ((float)((Rotation + 360.0 * f / Math.Max(1, Flutes)) * Deg));
                dev.Transform.World = m * world;
                DrawInsert(dev, outline);
            }
            dev.Transform.World = world;
        }

        /// <summary>
        /// A turning tool: the insert with its nose at the origin and a square shank of the given
        /// length running from behind the insert along -x. CutType 0 (OD turning) feeds along -z;
        /// CutType 1 (facing) turns the tool a quarter turn about y, so it feeds along x. The
        /// whole tool is then turned by Rotation degrees about the shank axis.
        /// </summary>
        public static void DrawTurningTool(Device dev, float Length, int CutType, double LeadAngle, double BackAngle, double SideAngle, int Rotation)
        {
            Matrix world = dev.Transform.World;
            Matrix m = Matrix.RotationX((float)(Rotation * Deg));
            if (CutType == 1) m = Matrix.RotationY((float)(Math.PI / 2)) * m;
            dev.Transform.World = m * world;

            SetColor(dev, Color.Gold);
            float e = Length * 0.25f;
            DrawInsert(dev, InsertOutline(e, LeadAngle, BackAngle, SideAngle));

            // Shank: a square section of side e from x = -e*0.5 back to x = -Length, under the insert.
            SetColor(dev, Color.Gray);
            float x0 = -e * 0.5f, x1 = -Length, y0 = -e, y1 = 0, z0 = -e * 0.5f, z1 = e * 0.5f;
            CustomVertex.PositionOnly[] box = new CustomVertex.PositionOnly[24];
            float[,] c = { { y0, z0 }, { y1, z0 }, { y1, z1 }, { y0, z1 } };
            for (int i = 0; i < 4; i++)
            {
                int j = (i + 1) % 4;
                box[i * 6 + 0].Position = new Vector3(x0, c[i, 0], c[i, 1]);
                box[i * 6 + 1].Position = new Vector3(x1, c[i, 0], c[i, 1]);
                box[i * 6 + 2].Position = new Vector3(x0, c[i, 0], c[i, 1]);
                box[i * 6 + 3].Position = new Vector3(x0, c[j, 0], c[j, 1]);
                box[i * 6 + 4].Position = new Vector3(x1, c[i, 0], c[i, 1]);
                box[i * 6 + 5].Position = new Vector3(x1, c[j, 0], c[j, 1]);
            }
            dev.DrawUserPrimitives(PrimitiveType.LineList, 12, box);
            dev.Transform.World = world;
        }
    }
}
