namespace IxmeLia
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Microsoft.DirectX;
	using Microsoft.DirectX.Direct3D;

	public class ThreeDeePB : System.Windows.Forms.Panel
	{
        public delegate void DrawEventHandler(Device dev);
        public double Horiz;
        public double Vert;

        public event DrawEventHandler Draw3D;
        public Device device = null;

        public int Number;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        PresentParameters presentParams = new PresentParameters();
        public ThreeDeePB()
		{
            this.Horiz = 0;
            this.Vert = 0;
            // Together with the empty OnPaintBackground, this keeps Windows from erasing over the
            // Direct3D output, which would flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            InitializeComponent();
			InitializeGraphics();		
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
                if (device != null)
                    {   device.Dispose(); }
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "ThreeDeePB";
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }
		#endregion

		protected override void OnPaintBackground(PaintEventArgs prevent)
		{
			// Ignore OnPaintBackground, because we paint all our background always anyway
		}

        public bool InitializeGraphics()
        {
            try
            {
                // This method can run again, so the old device is released before a new one is
                // made.
                if (device != null)
                {
                    device.Dispose();
                }
                // Setup our D3D device
                AdapterInformation adapter = Manager.Adapters.Default;

                // The back buffer takes the whole display mode's size rather than the panel's
                // size.
                presentParams.BackBufferFormat = adapter.CurrentDisplayMode.Format;
                presentParams.BackBufferHeight = adapter.CurrentDisplayMode.Height;
                presentParams.BackBufferWidth = adapter.CurrentDisplayMode.Width;
                presentParams.Windowed = true;
                presentParams.BackBufferCount = 1;
                presentParams.SwapEffect = SwapEffect.Flip;
                presentParams.EnableAutoDepthStencil = true;
                presentParams.PresentationInterval = PresentInterval.Default;
                presentParams.AutoDepthStencilFormat = DepthFormat.D16;
                
                try
                {
                    // try to create a hardware accelerated device, with software vertex processing
                    device = new Device(Manager.Adapters.Default.Adapter, DeviceType.Hardware,
                    this, CreateFlags.SoftwareVertexProcessing | CreateFlags.FpuPreserve, presentParams);
                }
                catch
                { 
                    // fall back to the reference rasterizer
                    device = new Device(Manager.Adapters.Default.Adapter, DeviceType.Reference,
                    this, CreateFlags.SoftwareVertexProcessing | CreateFlags.FpuPreserve, presentParams);
                }
                // Hook the device reset event.
                device.DeviceReset += new System.EventHandler(this.UC_3DReset);
                device.DeviceResizing += new System.ComponentModel.CancelEventHandler(this.UC_3DResize);
                // DeviceReset is not raised when the device is created, so the render states are
                // applied here once.
                UC_3DReset(device, null);
                return true;
            }
            catch (DirectXException) // failed no d3d support
            {
                // On false the control keeps painting nothing while device is null.
                return false;
            }
        }

        /// <summary>
        /// Cancels device resizing while the control has no usable area.
        /// </summary>
        public void UC_3DResize(object sender, CancelEventArgs e)
        {
            // A zero width or height, for example when minimized, would need an empty back buffer,
            // so the resize is cancelled.
            if (this.Width < 1)
            {
                e.Cancel = true;
            }
            if (this.Height < 1)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// This event will be called when the device is reset.
        /// </summary>
        public void UC_3DReset(object sender, EventArgs e)
        {
            // Now that the device is created, setup some render states we need
            // This function is called when the device is reset.
            if (sender == null)
            { return; }

            int result;
            Device dev = (Device)sender;
            // Test the cooperative mode to see if it's okay to render
            dev.CheckCooperativeLevel(out result);
            // Something's very wrong, exit
            if (result != (int)ResultCode.Success)
            {
                return;
            }

            dev.RenderState.CullMode = Cull.CounterClockwise;

            // turn off D3D lighting, since we are providing our own vertex colors
            dev.RenderState.ZBufferEnable = true;
            dev.RenderState.Lighting = false;
            dev.RenderState.AlphaBlendEnable = true;
            dev.RenderState.AlphaTestEnable = true;
            dev.RenderState.AlphaSourceBlend = Blend.SourceAlpha;
            dev.RenderState.AlphaDestinationBlend = Blend.InvSourceAlpha;
            dev.RenderState.BlendOperation = BlendOperation.Add;
        }
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
            // If we have no device, don't paint
            if (device == null)
            {return;}

            // If DirectX says we have problems rendering right now, don't even try
            if (!device.CheckCooperativeLevel())
            {
                try
                {
                    // A lost device must be reset with the same present parameters before it can
                    // draw again.
                    device.Reset(presentParams); //we had a rendering issue, probably because the computer was asleep
                }
                catch
                {
                    return;
                }      
            }

            try
            { 
                device.Clear(ClearFlags.Target | ClearFlags.ZBuffer, Color.LightSkyBlue, 1.0f, 0);
                device.BeginScene();
                device.RenderState.Ambient = Color.FromArgb(0x00000000);
                // The reset handler turns lighting off, so it is turned back on for every frame.
                device.RenderState.Lighting = true;
                device.VertexFormat = VertexFormats.Position | VertexFormats.Normal | VertexFormats.Diffuse;

                device.Transform.View = Matrix.LookAtLH(new Vector3(0f, 0f, -100f), new Vector3(0f, 0f, 0f), new Vector3(0f, 1f, 0f));
                // This gives a fixed 100 by 50 unit view whatever the panel size. With the eye at
                // z -100, near 1 and far 200 keep world z from -99 to 100.
                device.Transform.Projection = Matrix.OrthoLH(100f, 50f, 1f, 200f);
                
                // Angles are in degrees; the factor is pi/180, so Vert 90 gives a -pi/2 tilt. The
                // sign is negated so positive angles turn the scene the opposite way.
                device.Transform.World = Matrix.RotationX((float)(-this.Vert * 0.017453292519943295));
                // With Direct3D row vectors, RotY * RotX turns by Horiz first and then tilts by
                // Vert. Swapping the factors changes the view.
                device.Transform.World = Matrix.RotationY((float)(-this.Horiz * 0.017453292519943295)) * device.Transform.World;
                
                // This replaces the counter-clockwise culling set on reset, so both faces of every
                // triangle are drawn.
                device.RenderState.CullMode = Cull.None;
                device.SetTexture(0, null);

                device.Lights[0].Ambient = Color.Gray;
                device.Lights[0].Specular = Color.Black;
                device.Lights[0].Diffuse = Color.Gray;
                
                device.Lights[0].InnerConeAngle = 0;
                device.Lights[0].OuterConeAngle = .0001f;

                device.Lights[0].Direction = new Vector3(0f, 0f,1f);
                device.Lights[0].Position = new Vector3(0, 0, 200f);

                device.Lights[0].Enabled = true;
                // The handler draws inside the open scene, using the transforms and light set
                // above. Any exception it throws is swallowed by the catch below.
                if (Draw3D != null)
                {Draw3D(this.device);}
                device.EndScene();
                device.Present();
                }
            catch{ try { device.EndScene(); } catch {} }//the device was probably reset, before trying to render the painted scene (this happens when this tab is processing a background event while hidden, where painting is scheduled, i.e. timedraw
        }
	}
}
