/*
 * A user control for viewing and editing turning cut data: tool geometry in TP and cutting
 * parameters in CP, each shown in a text box, with inch/mm selectors for the lengths, plus a 3D
 * preview. Set writes TP and CP into the boxes, and Get parses the boxes back into them. Stored
 * lengths are in metres, since the display multiplies them by 1000 for mm and by 39.37 for inches.
 * Leaving any box runs Get then Set, so the text is always re-formatted from the stored value. A
 * 500 ms timer advances ToolRotAngle and repaints the view, whose Draw3D handler draws the tool,
 * the rotating part and an axis marker. MetricUnits, ToolDB, CP and TP must be set before Load,
 * because Load uses them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace IxmeLia
{
    public partial class DlgTurnCutData : UserControl
    {
        /// <summary>
        /// Used as the SelectedIndex of all four unit combos at load: 0 selects "inches" and 1
        /// selects "mm".
        /// </summary>
        public int MetricUnits;
        /// <summary>
        /// Initialize sets this to 0 before using it, so any value assigned beforehand is
        /// overwritten.
        /// </summary>
        public int DataCollector;
        public ToolDatabase ToolDB;
        public CutParams CP;
        public ToolParams TP;
        /// <summary>
        /// Rotation of the part about its axis in radians, passed to RotationZ. It grows by 0.2
        /// each 500 ms tick, which is about 0.4 rad per second, and is never wrapped.
        /// </summary>
        public float ToolRotAngle;

        public DlgTurnCutData()
        {
            // CP and TP are created before InitializeComponent, so they exist by the time Load
            // calls Set.
            CP = new CutParams();
            TP = new ToolParams();
            InitializeComponent();
            threeDee1.pb.Draw3D += new ThreeDeePB.DrawEventHandler(DrawTurningGraphics);
        }

        private void DlgTurnCutData_Load(object sender, System.EventArgs e)
        {
            // The unit indexes must be set before Initialize, because Set chooses between mm and
            // inch formatting from each SelectedIndex.
            cbUnitsToolDiameter.SelectedIndex = MetricUnits;
            cbUnitsFeedPerTooth.SelectedIndex = MetricUnits;
            cbUnitsNoseRadius.SelectedIndex = MetricUnits;
            cbUnitsDepth.SelectedIndex = MetricUnits;
            Initialize();
        }
        
        private void Initialize()
        {
            DataCollector = 0;

            // DC is assigned before Configure. Each Load subscribes the ToolUpdate handler again,
            // so a control loaded twice runs Set twice per update.
            ToolUC2.DC = DataCollector;
            ToolUC2.Configure(TP, ToolDB);
            ToolUC2.ToolUpdate += new EventHandler(ToolUC2_ToolUpdate);
            Set();

            if (DataCollector == 1)         // cutting data collector debug mode
            {
                gbCuttingParameters.Enabled = false; // disable the cutting parameters group
                gbToolProperties.Enabled = false;            // turn off tool properties group
            }
        }

        private void ToolUC2_ToolUpdate(object sender, EventArgs e)
        {
            Set();
        }

        public void Set()
        {
            // Example: CutDiameter 0.0254 shows as "25.400" in mm or "1.0000" in inches, using
            // three decimals for mm and four for inches.
            if (cbUnitsToolDiameter.SelectedIndex == 1) // mm
            {
                tbToolDiameter.Text = String.Format("{0:F3}", TP.CutDiameter * 1000.0);
            }
            else    // in
            {
                tbToolDiameter.Text = String.Format("{0:F4}", TP.CutDiameter * 39.37007874015748);
            }

            // Angles are shown as stored, with two decimals and no unit conversion.
            tbLeadAngle.Text = String.Format("{0:F2}", TP.LeadAngle);
            tbBackAngle.Text = String.Format("{0:F2}", TP.BackAngle);
            tbSideAngle.Text = String.Format("{0:F2}", TP.SideAngle);

            if (cbUnitsNoseRadius.SelectedIndex == 1) // mm
            {
                tbNoseRadius.Text = String.Format("{0:F3}", TP.NoseRadius * 1000.0);
            }
            else    // in
            {
                tbNoseRadius.Text = String.Format("{0:F4}", TP.NoseRadius * 39.37007874015748);
            }

            // Spindle speed is shown without unit conversion or fixed formatting.
            tbSpindleSpeed.Text = CP.SpindleSpeed.ToString();

            if (cbUnitsDepth.SelectedIndex == 1) // mm
            {
                tbDepth.Text = String.Format("{0:F3}", CP.DepthOfCut * 1000.0);
            }
            else    // in
            {
                tbDepth.Text = String.Format("{0:F4}", CP.DepthOfCut * 39.37007874015748);
            }

            if (cbUnitsFeedPerTooth.SelectedIndex == 1) // mm
            {
                tbFeedPerTooth.Text = string.Format("{0:F3}", (CP.ChipLoad * 1000.0));
            }
            else    // in
            {
                tbFeedPerTooth.Text = string.Format("{0:F4}", (CP.ChipLoad * 39.37007874015748));
            }
         }

        public void Get()
        {
            // Each call passes an upper and a lower limit. Length fields also pass their unit
            // combo and the metres-per-inch (0.0254) and metres-per-millimetre (0.001) factors, so
            // the typed value is converted back to metres.
            UserInput.TextBox(ref TP.CutDiameter, tbToolDiameter, 10000.0, 0.001, cbUnitsToolDiameter, 0.0254, 0.001);
            UserInput.TextBox(ref TP.LeadAngle, tbLeadAngle, 360, -360);
            UserInput.TextBox(ref TP.BackAngle, tbBackAngle, 360, -360);
            UserInput.TextBox(ref TP.SideAngle, tbSideAngle, 360, -360);
            // The nose radius is read into a local and copied, unlike the other fields, which are
            // passed by ref directly.
            double tempR = 0.0;
            UserInput.TextBox(ref tempR, tbNoseRadius, 10000.0, 0.0004, cbUnitsNoseRadius, 0.0254, 0.001);
            TP.NoseRadius = tempR;

            // Spindle speed is read with limits only and no unit factors, matching Set, which
            // shows it unconverted.
            UserInput.TextBox(ref CP.SpindleSpeed, tbSpindleSpeed, 100000, 0);
            UserInput.TextBox(ref CP.DepthOfCut, tbDepth, 100000.0, 0.0, cbUnitsDepth, 0.0254, 0.001);
            // The clamp applies to the stored value, after the unit conversion in the call above.
            if (CP.DepthOfCut > 100.0) 
                CP.DepthOfCut = 100.0;    // limit surface smoothing false contour lines
            UserInput.TextBox(ref CP.ChipLoad, tbFeedPerTooth, 10000.0, 0.0000000001, cbUnitsFeedPerTooth, 0.0254, 0.001);
        }

        /// <summary>
        /// Round trip example: typing "1" in an inch depth box stores 0.0254 and redisplays
        /// "1.0000".
        /// </summary>
        private void tbLeave(object sender, EventArgs e)
        {
            Get();
            Set();
        }

        /// <summary>
        /// Only re-displays the stored values. Nothing is re-read here, so the same quantity
        /// appears in the newly chosen unit.
        /// </summary>
        private void cbUnitsChanged(object sender, System.EventArgs e)
        {
            Set();
        }

        /// <summary>
        /// Each of the three blocks saves the world matrix, prepends its own translation and
        /// rotations, draws, then restores the matrix. This keeps each block positioned relative to
        /// the caller's world matrix rather than to the previous block.
        /// </summary>
        private void DrawTurningGraphics(Microsoft.DirectX.Direct3D.Device dev)
        {
            int j;
            Microsoft.DirectX.Matrix Xform_T0 = new Microsoft.DirectX.Matrix();
            Microsoft.DirectX.Direct3D.Material matTool = new Microsoft.DirectX.Direct3D.Material();
            matTool.Diffuse = matTool.Specular = matTool.Ambient = Color.FromArgb(150, Color.Silver);

            Xform_T0 = dev.Transform.World;                                              // save the world coordinate Transform Matrix
            dev.Transform.World = Microsoft.DirectX.Matrix.Translation(22.5f, -7.5f, 0f) * dev.Transform.World;
            dev.Transform.World = Microsoft.DirectX.Matrix.RotationX((float)Math.PI / 2f) * dev.Transform.World;
            // The tool is drawn from CP.CutType and the three TP angles, at size 10.
            IxmeLiaGraphics.DrawTurningTool(dev, 10f, CP.CutType, TP.LeadAngle, TP.BackAngle, TP.SideAngle, 0);
            dev.Transform.World = Xform_T0; // restore original matrix

            Xform_T0 = dev.Transform.World;                       // save
            dev.Transform.World = Microsoft.DirectX.Matrix.Translation(-5f, 0f, 0f) * dev.Transform.World;
            dev.Transform.World = Microsoft.DirectX.Matrix.RotationY((float)Math.PI / 2f) * dev.Transform.World;
            dev.Transform.World = Microsoft.DirectX.Matrix.RotationZ((float)(ToolRotAngle)) * dev.Transform.World;

            dev.Material = matTool;
            Microsoft.DirectX.Direct3D.Mesh shape, shape1;
            // For CutType 2 or below, two overlapping cylinders of radius 8 and 7 are drawn.
            // Otherwise a long cylinder of radius 7 is drawn with a short stub of radius 3 at its
            // end.
            if (CP.CutType <= 2) //cutters, mills, drills
            {
                shape = Microsoft.DirectX.Direct3D.Mesh.Cylinder(dev, 8f, 8f, 12.5f, 20, 1);
                shape1 = Microsoft.DirectX.Direct3D.Mesh.Cylinder(dev, 7f, 7f, 12.5f, 20, 1);
                dev.Transform.World = Microsoft.DirectX.Matrix.Translation(0f, 0f, -6.25f) * dev.Transform.World;
            }
            else
            {
                shape = Microsoft.DirectX.Direct3D.Mesh.Cylinder(dev, 7f, 7f, 23f, 20, 1);
                shape1 = Microsoft.DirectX.Direct3D.Mesh.Cylinder(dev, 3f, 3f, 2f, 20, 1);
                dev.Transform.World = Microsoft.DirectX.Matrix.Translation(0f, 0f, -1f) * dev.Transform.World;
            }
            shape.DrawSubset(0);
            // The second mesh is drawn 12.5 units further along the local Z axis than the first.
            dev.Transform.World = Microsoft.DirectX.Matrix.Translation(0f, 0f, 12.5f) * dev.Transform.World;
            shape1.DrawSubset(0);
            // Both meshes are built and disposed on every draw, so nothing is cached between
            // frames.
            shape.Dispose();
            shape1.Dispose();

            // turn teeth
            if (CP.CutType <= 2)
            {
                dev.Transform.World = Microsoft.DirectX.Matrix.Translation(0f, 0f, 6.5f) * dev.Transform.World;
            }
            else
            {
                dev.Transform.World = Microsoft.DirectX.Matrix.Translation(0f, 0f, 1.25f) * dev.Transform.World;
            }

            matTool.Diffuse = matTool.Specular = matTool.Ambient = Color.Blue;
            dev.Material = matTool;
            Microsoft.DirectX.Direct3D.CustomVertex.PositionOnly[] customVertex = new Microsoft.DirectX.Direct3D.CustomVertex.PositionOnly[20];
            // Twenty points lie on a circle of radius 5 at steps of 2π/24 (15°). Drawn as 19 line
            // segments, they form a 285° arc.
            for (j = 0; j < 20; j++)
            {
                customVertex[j].X = (float)(5.0 * Math.Sin((double)j / 24.0 * Math.PI * 2.0));
                customVertex[j].Y = (float)(5.0 * Math.Cos((double)j / 24.0 * Math.PI * 2.0));
                customVertex[j].Z = 0f;
            }
            dev.DrawUserPrimitives(Microsoft.DirectX.Direct3D.PrimitiveType.LineStrip, 19, customVertex);
            // Two single-segment strips from (0,5) to (2,5.65) and to (2,3.65) reuse the first two
            // vertices to put an arrowhead at the start of the arc.
            customVertex[0].X = 0f;
            customVertex[0].Y = 5.0f;
            customVertex[1].X = 2f;
            customVertex[1].Y = 5.65f;
            dev.DrawUserPrimitives(Microsoft.DirectX.Direct3D.PrimitiveType.LineStrip, 1, customVertex);
            customVertex[0].X = 0f;
            customVertex[0].Y = 5.0f;
            customVertex[1].X = 2f;
            customVertex[1].Y = 3.65f;
            dev.DrawUserPrimitives(Microsoft.DirectX.Direct3D.PrimitiveType.LineStrip, 1, customVertex);

            dev.RenderState.AlphaBlendEnable = false;

            dev.Transform.World = Xform_T0;                                                         // restore original matrix

            // coordinate system
            Xform_T0 = dev.Transform.World;                                                      // save
            dev.Transform.World = Microsoft.DirectX.Matrix.Translation(-28f, 0f, 0f) * dev.Transform.World; // coordinate
            dev.Transform.World = Microsoft.DirectX.Matrix.RotationY((float)Math.PI) * dev.Transform.World;
            dev.Transform.World = Microsoft.DirectX.Matrix.RotationX((float)Math.PI / 2f) * dev.Transform.World;
            // The view's Horiz and Vert angles are passed so the axis marker follows the current
            // viewpoint.
            IxmeLiaGraphics.DrawCS(dev, 12f, Color.Red, 1, -90f, (float)(180.0 + threeDee1.pb.Horiz), 0f, (float)(threeDee1.pb.Vert));
            dev.Transform.World = Xform_T0;                                                      // restore
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            ToolRotAngle = ToolRotAngle + 0.2f;
            // Invalidating the view causes a repaint, which runs DrawTurningGraphics with the new
            // angle.
            threeDee1.pb.Invalidate();
        }
    }
}
