/*
 * Hosts a Direct3D device inside a Windows Forms user control and draws up to two 3D views, P1
 * then P2, using angles taken from the two scroll bars. The constructor creates the device, and
 * OnDeviceReset applies render states after creation and after each reset. Each OnPaint clears,
 * draws, and presents the scene. A lost device is recorded in DeviceLost and repaired on a later
 * paint through AttemptRecovery. Helper methods set the device material from a colour or a palette
 * index, and measure the bounds of a run of glyph metrics.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
namespace IxmeLia
{
	public class Base3D : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Stays null until InitGraphics succeeds, and OnPaint skips drawing while it is null.
		/// </summary>
		public Device device = null;	// Our rendering device
		/// <summary>
		/// Kept as a field because AttemptRecovery passes the same settings to Reset.
		/// </summary>
		PresentParameters presentParams = new PresentParameters();
		//---------------------------------------------------------------------
		public float fHoriz;
		public float fVert;
		//---------------------------------------------------------------------
		public int DeviceLost = 1;
		public System.Windows.Forms.HScrollBar hScrollBar1;
		public System.Windows.Forms.VScrollBar vScrollBar1;
		//---------------------------------------------------------------------
		private System.ComponentModel.IContainer components = null;
		private Font MainFont = new Font("Times New Roman", 12, FontStyle.Bold);
		//---------------------------------------------------------------------
		public double XMin=0.0;
		public double XMax=1.0;
		public double ZMin=-1.0;
		public double ZMax=1.0;
		//---------------------------------------------------------------------
		public IxmeLiaViewModes P1=null;
		public IxmeLiaLobing3D P2=null;
		//---------------------------------------------------------------------
		public Base3D()
		{
			// This call is required by the Windows.Forms Designer.
			SetStyle(ControlStyles.AllPaintingInWmPaint,true);
			SetStyle(ControlStyles.UserPaint, true);
			InitializeComponent();
			// Runs after InitializeComponent so the device is bound to a fully built control.
			InitGraphics();
		}
		//---------------------------------------------------------------------
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {  components.Dispose();  }
				if (device != null) {  device.Dispose();  device = null;  }
				if (MainFont != null) {  MainFont.Dispose();  MainFont = null;  }
			}
			base.Dispose(disposing);
		}
		//---------------------------------------------------------------------
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.SuspendLayout();
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.hScrollBar1.Location = new System.Drawing.Point(0, 176);
			this.hScrollBar1.Maximum = 1008;
			this.hScrollBar1.Minimum = 1;
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(192, 16);
			this.hScrollBar1.TabIndex = 0;
			this.hScrollBar1.Value = 1;
			this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.vScrollBar1.Location = new System.Drawing.Point(176, 0);
			this.vScrollBar1.Maximum = 1008;
			this.vScrollBar1.Minimum = 1;
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(16, 176);
			this.vScrollBar1.TabIndex = 1;
			this.vScrollBar1.Value = 1;
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// Base3D
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.Controls.Add(this.vScrollBar1);
			this.Controls.Add(this.hScrollBar1);
			this.Name = "Base3D";
			this.Size = new System.Drawing.Size(192, 192);
			this.Load += new System.EventHandler(this.Base3D_Load);
			this.ResumeLayout(false);

		}
		//---------------------------------------------------------------------
		protected override void OnPaintBackground(PaintEventArgs prevent) { }
		//---------------------------------------------------------------------
		public bool InitGraphics()
		{
			try
			{
				// Calling this again releases the previous device before creating a new one.
				if (device != null) device.Dispose();
				//---
				AdapterInformation adapter = Manager.Adapters.Default;
				// A windowed device needs a back buffer that matches the current desktop format.
				presentParams.BackBufferFormat = adapter.CurrentDisplayMode.Format;
				presentParams.Windowed = true;
				presentParams.BackBufferCount = 1;
				presentParams.SwapEffect = SwapEffect.Flip;
				presentParams.EnableAutoDepthStencil = true;
				presentParams.PresentationInterval = PresentInterval.Default;
				presentParams.AutoDepthStencilFormat = DepthFormat.D16;
				try
				{
					// Tries a hardware device first and falls back to the reference rasterizer if
					// that throws. A DirectXException from the fallback makes the method return
					// false.
					device = new Device(
						Manager.Adapters.Default.Adapter,DeviceType.Hardware,
						this, CreateFlags.SoftwareVertexProcessing | CreateFlags.FpuPreserve, presentParams);
				}
				catch { device = new Device(Manager.Adapters.Default.Adapter, DeviceType.Reference,this,
											  CreateFlags.SoftwareVertexProcessing | CreateFlags.FpuPreserve, presentParams); }
				//---
				DeviceLost = 0;
				device.DeviceLost += new System.EventHandler(this.OnDeviceLost);
				device.DeviceReset += new System.EventHandler(this.OnDeviceReset);
				device.DeviceResizing += new System.ComponentModel.CancelEventHandler(this.OnDeviceResizing);
				// Applies the render states once by hand, because they are only reapplied from the
				// DeviceReset event.
				OnDeviceReset(device, null);
				return true;
			}
			catch (DirectXException) { return false; }
		}
		//---------------------------------------------------------------------
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (device == null) return;
			// If recovery fails, DeviceLost stays 1 and the next paint tries again.
			if (DeviceLost == 1) AttemptRecovery();
			device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, System.Drawing.Color.White, 1.0f, 0);
			//------------------------------------------------------
			device.BeginScene();
			if(P1 != null)P1.Draw3D(device, fHoriz, fVert);
			if(P2 != null)P2.Draw3D(device, fHoriz, fVert);
			// Present can throw DeviceLostException, which sets the flag so the next paint
			// attempts recovery.
			device.EndScene();
			//------------------------------------------------------
			try { device.Present(); }
			catch (DeviceLostException) { DeviceLost = 1; }
		}
		//---------------------------------------------------------------------
		protected void OnDeviceReset(object sender, EventArgs e)
		{
			// Triangles that appear counterclockwise on screen are culled, so only clockwise faces
			// are drawn.
			device.RenderState.CullMode = Cull.CounterClockwise;
			device.RenderState.ZBufferEnable = true;
			device.RenderState.Lighting = true;
            device.RenderState.AlphaBlendEnable = true;
            device.RenderState.AlphaTestEnable = true;
            // The result is src*srcAlpha + dst*(1-srcAlpha); for example, an alpha of 0.25 gives
            // 25% of the new colour over 75% of the old.
            device.RenderState.AlphaSourceBlend = Blend.SourceAlpha;
            device.RenderState.AlphaDestinationBlend = Blend.InvSourceAlpha;
            device.RenderState.BlendOperation = BlendOperation.Add;
		}
		//---------------------------------------------------------------------
		protected void OnDeviceLost(object sender, EventArgs e) { DeviceLost = 1; }
		//---------------------------------------------------------------------
		protected void OnDeviceResizing(object sender, CancelEventArgs e)
		{
			// Cancelling the resize keeps the device from being reset to a tiny or zero-sized back
			// buffer, for example while the window is minimized.
			if (this.Width < 10 || this.Height < 10) e.Cancel = true;
		}
		//---------------------------------------------------------------------
		protected void AttemptRecovery()
		{
			// DeviceLost means a reset is not possible yet, so the method waits. DeviceNotReset
			// means it can reset now with the stored parameters.
			try { device.TestCooperativeLevel(); }
			catch (DeviceLostException) { /* Do nothing */ }
			catch (DeviceNotResetException)
			{
				try
				{
					device.Reset(presentParams);
					DeviceLost = 0;
				}
				catch (DeviceLostException) { DeviceLost = 1; }
			}
		}
		//---------------------------------------------------------------------
		public void ComputeMeshBounds(GlyphMetricsFloat[] gmfs, out float w, out float h)
		{
			// Width is the sum of CellIncX. Height is the largest running CellIncY total plus that
			// glyph's BlackBoxY. For example, CellIncX of 0.5 and 0.6 gives w=1.1. BlackBoxY of
			// 0.7 and 0.8 with zero CellIncY gives h=0.8. An empty array gives 0 and 0.
			float fWidth=0.0f;
			float fHeight=0.0f;
			float fYAdvance=0.0f;
			for(int i=0;i<gmfs.Length;i++) 
			{
				fWidth += gmfs[i].CellIncX;
				float tempY = fYAdvance + gmfs[i].BlackBoxY;
				if(fHeight < tempY) fHeight = tempY;
				fYAdvance += gmfs[i].CellIncY;
			}
			w=fWidth;
			h=fHeight;
		}
		//---------------------------------------------------------------------
		public void Color(int A, int R, int G, int B)
		{
			// Uses the same ARGB for diffuse, ambient and specular. It needs a non-null device.
			Material mtrl = new Material();
			mtrl.Diffuse  = System.Drawing.Color.FromArgb(A,R,G,B);
			mtrl.Ambient  = System.Drawing.Color.FromArgb(A,R,G,B);                    
			mtrl.Specular = System.Drawing.Color.FromArgb(A,R,G,B);
			mtrl.SpecularSharpness = 1;
			device.Material = mtrl;
		}
		//---------------------------------------------------------------------
		public void Color(int N)
		{
			// Cycles through nine colours, so N=10 selects case 1. A negative N gives a negative
			// remainder, which falls to default and leaves the material unchanged.
			switch (N%9)
			{
				case 0: { Color(255,255,100,100); break; }
				case 1: { Color(255,255,200,100); break; }
				case 2: { Color(255,200,255,100); break; }
				case 3: { Color(255,100,255,100); break; }
				case 4: { Color(255,100,255,200); break; }
				case 5: { Color(255,100,200,255); break; }
				case 6: { Color(255,100,100,255); break; }
				case 7: { Color(255,200,100,255); break; }
				case 8: { Color(255,255,100,200); break; }
				default:break;
			}
		}
		//---------------------------------------------------------------------
		private void hScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			// Invalidate followed by Update repaints at once instead of waiting for the message
			// queue.
			this.fHoriz = (float)hScrollBar1.Value;
			Invalidate();
			Update();
		}
		//---------------------------------------------------------------------
		private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			this.fVert = (float)vScrollBar1.Value;
			Invalidate();
			Update();
		}
		//---------------------------------------------------------------------
		private void Base3D_Load(object sender, System.EventArgs e)
		{
			// Copies the starting scroll values (1) so the first paint does not use 0.
			this.fHoriz = (float)hScrollBar1.Value;
			this.fVert = (float)vScrollBar1.Value;
		}
	}
}
