// Stand-in for SharpGL (an OpenGL renderer and its WinForms control). Nothing is rasterised:
// OpenGLCtrl raises OpenGLDraw from its paint so the project's drawing code runs, and OpenGL
// accepts the calls and hands out display-list numbers.
using System;
using System.Windows.Forms;

namespace SharpGL
{
    public class OpenGL
    {
        private uint nextList = 1;

        /// <summary>
        /// Numbers only rise and are never freed; unlike glGenLists, which gives 0 for a range of
        /// 0, this stub returns the next number.
        /// </summary>
        public uint GenLists(int range) { uint first = nextList; nextList += (uint)range; return first; }
        public void CallList(uint list) { }
        public void ListBase(uint listBase) { }
        public void Clear(int mask) { }
        public void MatrixMode(int mode) { }
        public void LoadIdentity() { }
        public void Ortho(double left, double right, double bottom, double top, double zNear, double zFar) { }
        public void Rotate(float angleX, float angleY, float angleZ) { }
        public void Translate(float x, float y, float z) { }
        public void Scale(float x, float y, float z) { }
        public void Enable(int cap) { }
        public void FrontFace(int mode) { }
        public void LightModel(int pname, float[] parameters) { }
        public void Color(float red, float green, float blue, float alpha) { }
        public void PushMatrix() { }
        public void PopMatrix() { }
        public void PushAttrib(int mask) { }
        public void PopAttrib() { }
        public void Begin(int mode) { }
        public void Vertex(double x, double y, double z) { }
        public void End() { }
        public void Flush() { }
    }

    public class OpenGLCtrl : UserControl
    {
        private readonly OpenGL gl = new OpenGL();
        public event PaintEventHandler OpenGLDraw;
        public bool DrawRenderTime;
        public float FrameRate;
        public bool GDIEnabled;

        public OpenGL OpenGL { get { return gl; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (OpenGLDraw != null) OpenGLDraw(this, e);
        }
    }

    public class Imports
    {
        public struct GLYPHMETRICSFLOAT
        {
            public float gmfBlackBoxX, gmfBlackBoxY, gmfCellIncX, gmfCellIncY;
        }

        /// <summary>Outline fonts need the renderer; the stand-in makes no lists and reports failure.</summary>
        public static bool wglUseFontOutlines(IntPtr hDC, uint first, uint count, uint listBase, float deviation, float extrusion, int format, GLYPHMETRICSFLOAT[] lpgmf)
        {
            return false;
        }
    }
}

namespace SharpGL.Enumerations
{
    public enum wglUseFontOutlineFormat { WGL_FONT_LINES = 0, WGL_FONT_POLYGONS = 1 }
    [Flags] public enum ClearBufferMask { DepthBufferBit = 0x100, ColorBufferBit = 0x4000 }
    public enum MatrixMode { Modelview = 0x1700, Projection = 0x1701 }
    public enum EnableCap { Normalize = 0xBA1, ColorMaterial = 0xB57, AutoNormal = 0xD80 }
    public enum FaceMode { Clockwise = 0x900, CounterClockwise = 0x901 }
    public enum LightModelParameter { Ambient = 0xB53 }
    [Flags] public enum AttributeMask { ListBit = 0x20000 }
    public enum BeginMode { Lines = 1, Triangles = 4 }
}
