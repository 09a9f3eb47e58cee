using System;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace IxmeLia
{
    public static partial class IxmeLiaGraphics
    {
        /// <summary>
        /// An end mill from the tip at the origin along +z, every length multiplied by Scale: the
        /// fluted part (CutDiameter by CutLength, or two diameters long when CutLength is 0), the
        /// shank up to Stickout (ShankDiameter, or the cutting diameter when that is 0), and one
        /// cutting edge per flute, a helix at HelixAngle starting at the flute's angle
        /// (FluteAngles, else even spacing) plus StartAngle. Flute Highlight (1-based) is drawn in
        /// red; 0 highlights none.
        /// </summary>
        public static void DrawTool(Device dev, ToolParams TP, float Scale, float StartAngle, int Highlight)
        {
            Matrix world = dev.Transform.World;
            double r = TP.CutDiameter / 2.0 * Scale;
            double length = (TP.CutLength > 0 ? TP.CutLength : 2.0 * TP.CutDiameter) * Scale;

            SetColor(dev, Color.Silver);
            Mesh body = Mesh.Cylinder(dev, (float)r, (float)r, (float)length, 20, 1);
            dev.Transform.World = Matrix.Translation(0, 0, (float)(length / 2)) * world;
            body.DrawSubset(0);
            body.Dispose();
            double stickout = TP.Stickout * Scale;
            if (stickout > length)
            {
                double rs = TP.ShankDiameter > 0 ? TP.ShankDiameter / 2.0 * Scale : r;
                Mesh shank = Mesh.Cylinder(dev, (float)rs, (float)rs, (float)(stickout - length), 20, 1);
                dev.Transform.World = Matrix.Translation(0, 0, (float)((stickout + length) / 2)) * world;
                shank.DrawSubset(0);
                shank.Dispose();
            }
            dev.Transform.World = world;

            // The edge turns by tan(helix) * z / r radians over a height z.
            const int Steps = 20;
            double twist = r > 0 ? Math.Tan(TP.HelixAngle * Deg) / r : 0;
            CustomVertex.PositionOnly[] edge = new CustomVertex.PositionOnly[Steps + 1];
            for (int f = 0; f < TP.Flutes; f++)
            {
                double a0 = (TP.FluteAngles != null && TP.FluteAngles.Length == TP.Flutes ? TP.FluteAngles[f] : 360.0 * f / TP.Flutes) + StartAngle;
                for (int k = 0; k <= Steps; k++)
                {
                    double z = length * k / Steps;
                    double a = a0 * Deg + z * twist;
                    edge[k].Position = new Vector3((float)(r * Math.Cos(a)), (float)(r * Math.Sin(a)), (float)z);
                }
                SetColor(dev, f + 1 == Highlight ? Color.Red : Color.Black);
                dev.DrawUserPrimitives(PrimitiveType.LineStrip, Steps, edge);
            }
        }
    }
}
