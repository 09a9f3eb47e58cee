// Stand-in for Microsoft.DirectX.Direct3D (the renderer of the Managed DirectX 1.1 assemblies).
// Nothing is rasterised: the device accepts the calls the project makes, keeps the transforms and
// render states it is given, and lists the primitives of the current frame in Drawn (positions
// as handed in, with the world matrix in force), so the 3D views run and what they draw can be
// read back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
    public enum DeviceType { Hardware = 1, Reference = 2, Software = 3 }
    [Flags] public enum CreateFlags { FpuPreserve = 0x2, SoftwareVertexProcessing = 0x20, HardwareVertexProcessing = 0x40 }
    public enum SwapEffect { Discard = 1, Flip = 2, Copy = 3 }
    public enum PresentInterval { Default = 0, One = 1, Immediate = unchecked((int)0x80000000) }
    public enum DepthFormat { Unknown = 0, D16 = 80 }
    public enum Format { Unknown = 0, R8G8B8 = 20, A8R8G8B8 = 21, X8R8G8B8 = 22, R5G6B5 = 23 }
    [Flags] public enum ClearFlags { Target = 1, ZBuffer = 2, Stencil = 4 }
    public enum Cull { None = 1, Clockwise = 2, CounterClockwise = 3 }
    public enum Blend { Zero = 1, One = 2, SourceAlpha = 5, InvSourceAlpha = 6 }
    public enum BlendOperation { Add = 1 }
    [Flags] public enum VertexFormats { None = 0, Position = 0x2, Transformed = 0x4, Normal = 0x10, Diffuse = 0x40 }
    public enum PrimitiveType { PointList = 1, LineList = 2, LineStrip = 3, TriangleList = 4, TriangleStrip = 5, TriangleFan = 6 }
    public enum ResultCode { Success = 0 }
    [Flags] public enum LockFlags { None = 0, ReadOnly = 0x10, Discard = 0x2000 }
    [Flags] public enum Usage { None = 0, WriteOnly = 0x8, Dynamic = 0x200 }
    public enum Pool { Default = 0, Managed = 1, SystemMemory = 2 }
    public enum LightType { Point = 1, Spot = 2, Directional = 3 }

    public class GraphicsException : DirectXException { }
    public class DeviceLostException : GraphicsException { }
    public class DeviceNotResetException : GraphicsException { }

    public class DisplayMode
    {
        public int Width, Height;
        public Format Format;
    }

    public class AdapterInformation
    {
        public int Adapter;
        public DisplayMode CurrentDisplayMode
        {
            get
            {
                Rectangle r = Screen.PrimaryScreen != null ? Screen.PrimaryScreen.Bounds : new Rectangle(0, 0, 1024, 768);
                return new DisplayMode { Width = r.Width, Height = r.Height, Format = Format.X8R8G8B8 };
            }
        }
    }

    public class AdapterListCollection
    {
        public AdapterInformation Default { get { return new AdapterInformation(); } }
    }

    public static class Manager
    {
        public static AdapterListCollection Adapters { get { return new AdapterListCollection(); } }
    }

    public class PresentParameters
    {
        public Format BackBufferFormat;
        public int BackBufferWidth, BackBufferHeight, BackBufferCount;
        public bool Windowed, EnableAutoDepthStencil;
        public SwapEffect SwapEffect;
        public PresentInterval PresentationInterval;
        public DepthFormat AutoDepthStencilFormat;
    }

    public struct Material
    {
        public Color Diffuse, Ambient, Specular;
        public float SpecularSharpness;
    }

    public class Light
    {
        public LightType Type;
        public Color Ambient, Specular, Diffuse;
        public float InnerConeAngle, OuterConeAngle;
        public Vector3 Direction, Position;
        public bool Enabled;
        public void Update() { }
    }

    public class LightsCollection
    {
        private readonly Dictionary<int, Light> lights = new Dictionary<int, Light>();
        public Light this[int index]
        {
            get
            {
                Light l;
                if (!lights.TryGetValue(index, out l)) { l = new Light(); lights[index] = l; }
                return l;
            }
        }
    }

    public class Transforms
    {
        public Matrix World = Matrix.Identity, View = Matrix.Identity, Projection = Matrix.Identity;
    }

    public class RenderStates
    {
        public Cull CullMode;
        public bool ZBufferEnable, Lighting, AlphaBlendEnable, AlphaTestEnable;
        public Blend AlphaSourceBlend, AlphaDestinationBlend;
        public BlendOperation BlendOperation;
        public Color Ambient;
    }

    public class BaseTexture { }

    /// <summary>One primitive batch of a frame: positions as handed in, and the world matrix then in force.</summary>
    public class Primitive
    {
        public PrimitiveType Type;
        public int Count;
        public Vector3[] Points;
        public Matrix World;
    }

    interface IVertex { Vector3 Point { get; } }

    public sealed class CustomVertex
    {
        public struct PositionOnly : IVertex
        {
            public float X, Y, Z;
            public Vector3 Position { get { return new Vector3(X, Y, Z); } set { X = value.X; Y = value.Y; Z = value.Z; } }
            Vector3 IVertex.Point { get { return Position; } }
        }

        public struct PositionNormal : IVertex
        {
            public float X, Y, Z, Nx, Ny, Nz;
            public Vector3 Position { get { return new Vector3(X, Y, Z); } set { X = value.X; Y = value.Y; Z = value.Z; } }
            public Vector3 Normal { get { return new Vector3(Nx, Ny, Nz); } set { Nx = value.X; Ny = value.Y; Nz = value.Z; } }
            Vector3 IVertex.Point { get { return Position; } }
        }

        public struct PositionNormalColored : IVertex
        {
            public float X, Y, Z, Nx, Ny, Nz;
            public int Color;
            public Vector3 Position { get { return new Vector3(X, Y, Z); } set { X = value.X; Y = value.Y; Z = value.Z; } }
            public Vector3 Normal { get { return new Vector3(Nx, Ny, Nz); } set { Nx = value.X; Ny = value.Y; Nz = value.Z; } }
            Vector3 IVertex.Point { get { return Position; } }
        }

        public struct TransformedColored : IVertex
        {
            public float X, Y, Z, Rhw;
            public int Color;
            Vector3 IVertex.Point { get { return new Vector3(X, Y, Z); } }
        }
    }

    public class Device : IDisposable
    {
        public event EventHandler DeviceLost;
        public event EventHandler DeviceReset;
        public event CancelEventHandler DeviceResizing;

        public readonly Transforms Transform = new Transforms();
        public readonly RenderStates RenderState = new RenderStates();
        public readonly LightsCollection Lights = new LightsCollection();
        public Material Material;
        public VertexFormats VertexFormat;
        /// <summary>The primitives drawn since the last Clear.</summary>
        public readonly List<Primitive> Drawn = new List<Primitive>();
        private VertexBuffer stream;

        public Device(int adapter, DeviceType deviceType, Control renderWindow, CreateFlags behaviorFlags, params PresentParameters[] presentationParameters) { }

        public void Clear(ClearFlags flags, Color color, float zdepth, int stencil) { Drawn.Clear(); }
        public void BeginScene() { }
        public void EndScene() { }
        public void Present() { }
        public void TestCooperativeLevel() { }
        public bool CheckCooperativeLevel() { return true; }
        public bool CheckCooperativeLevel(out int result) { result = (int)ResultCode.Success; return true; }
        public void Reset(params PresentParameters[] presentationParameters) { if (DeviceReset != null) DeviceReset(this, EventArgs.Empty); }
        public void SetTexture(int stage, BaseTexture texture) { }
        public void SetStreamSource(int streamNumber, VertexBuffer streamData, int offsetInBytes) { stream = streamData; }

        public void DrawUserPrimitives(PrimitiveType primitiveType, int primitiveCount, object vertexStreamZeroData)
        {
            Record(primitiveType, 0, primitiveCount, (Array)vertexStreamZeroData);
        }

        public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount)
        {
            if (stream != null) Record(primitiveType, startVertex, primitiveCount, stream.Data);
        }

        internal void Record(PrimitiveType type, int start, int count, Array data)
        {
            int n;
            switch (type)
            {
                case PrimitiveType.LineList: n = 2 * count; break;
                case PrimitiveType.LineStrip: n = count + 1; break;
                case PrimitiveType.TriangleList: n = 3 * count; break;
                case PrimitiveType.TriangleStrip:
                case PrimitiveType.TriangleFan: n = count + 2; break;
                default: n = count; break;
            }
            n = Math.Max(0, Math.Min(n, data.Length - start));
            Vector3[] points = new Vector3[n];
            for (int i = 0; i < n; i++) points[i] = ((IVertex)data.GetValue(start + i)).Point;
            Drawn.Add(new Primitive { Type = type, Count = count, Points = points, World = Transform.World });
        }

        public void Dispose() { }
    }

    public class VertexBuffer : IDisposable
    {
        internal Array Data;
        public VertexBuffer(Type typeVertexType, int numVerts, Device device, Usage usage, VertexFormats vertexFormat, Pool pool)
        {
            Data = Array.CreateInstance(typeVertexType, numVerts);
        }
        public Array Lock(int offsetToLock, LockFlags flags) { return Data; }
        public void Unlock() { }
        public void Dispose() { }
    }

    public struct GlyphMetricsFloat
    {
        public float BlackBoxX, BlackBoxY, CellIncX, CellIncY;
    }

    /// <summary>
    /// A mesh made by the D3DX shape helpers. Only its outline points are kept; DrawSubset lists
    /// them as one primitive of the device's frame.
    /// </summary>
    public class Mesh : IDisposable
    {
        private readonly Device device;
        private readonly Vector3[] points;
        private Mesh(Device device, Vector3[] points) { this.device = device; this.points = points; }

        /// <summary>Cylinder along z, centred on the origin: a ring of slices points at each end.</summary>
        public static Mesh Cylinder(Device device, float radius1, float radius2, float length, int slices, int stacks)
        {
            Vector3[] p = new Vector3[2 * slices];
            for (int i = 0; i < slices; i++)
            {
                double a = 2 * Math.PI * i / slices;
                p[i] = new Vector3((float)(radius1 * Math.Cos(a)), (float)(radius1 * Math.Sin(a)), -length / 2);
                p[slices + i] = new Vector3((float)(radius2 * Math.Cos(a)), (float)(radius2 * Math.Sin(a)), length / 2);
            }
            return new Mesh(device, p);
        }

        /// <summary>Regular polygon in the xy plane with the given side length.</summary>
        public static Mesh Polygon(Device device, float length, int sides)
        {
            double r = length / (2 * Math.Sin(Math.PI / sides));
            Vector3[] p = new Vector3[sides];
            for (int i = 0; i < sides; i++)
            {
                double a = 2 * Math.PI * i / sides;
                p[i] = new Vector3((float)(r * Math.Cos(a)), (float)(r * Math.Sin(a)), 0);
            }
            return new Mesh(device, p);
        }

        /// <summary>Text mesh: no outline is kept, but the glyph metrics are measured from the font, in em units.</summary>
        public static Mesh TextFromFont(Device device, Font font, string text, float deviation, float extrusion, out GlyphMetricsFloat[] glyphMetrics)
        {
            glyphMetrics = new GlyphMetricsFloat[text.Length];
            using (Bitmap b = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(b))
            {
                float em = font.SizeInPoints * g.DpiY / 72f;
                float ascent = font.FontFamily.GetCellAscent(font.Style) / (float)font.FontFamily.GetEmHeight(font.Style);
                for (int i = 0; i < text.Length; i++)
                {
                    float w = g.MeasureString(text[i].ToString(), font, PointF.Empty, StringFormat.GenericTypographic).Width / em;
                    glyphMetrics[i] = new GlyphMetricsFloat { BlackBoxX = w, BlackBoxY = ascent, CellIncX = w, CellIncY = 0 };
                }
            }
            return new Mesh(device, new Vector3[0]);
        }

        public void DrawSubset(int attributeId)
        {
            device.Drawn.Add(new Primitive { Type = PrimitiveType.TriangleList, Count = 0, Points = points, World = device.Transform.World });
        }

        public void Dispose() { }
    }
}
