/*
 * A WinForms user control for editing the cutting data of a boring or ID-turning operation and
 * previewing it in 3D. Set copies the shared CutParams and ToolParams objects into the text boxes,
 * converting stored metres to inches or millimetres according to each units combo. Get, and
 * GetChipLoad for the feed boxes, parse the text back into those same objects. Each edit handler
 * runs Get and then Set, so the boxes always show the values as stored. DrawBoringGraphics is
 * registered as threeDee1's Draw3D handler, and the timer invalidates that view to trigger
 * redraws.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using IxmeLia;

namespace IxmeLia
{
    /// <summary>
    /// Load must run before the boxes show anything, because it sets the units combos that Set uses
    /// to choose its conversions.
    /// </summary>
    public class DlgBoreCutData : UserControl
    {
        public int                  MetricUnits;                    // 0 = English, 1 = Metric
        public int                  DataCollector;                  // 1 = DIAdem, 0 = No DIAdem
        public ToolDatabase         ToolDB;                         // the tool database (arg passed from parent)
        /// <summary>
        /// The constructor creates this object, but Load hands whatever instance is assigned here
        /// at that moment to ToolUC2.Configure and Set, so a parent that supplies its own must
        /// assign it before Load.
        /// </summary>
        public CutParams            CP;                             // the where to store the results of the dialog
        public ToolParams           TP;                             // the where to store the results of the dialog
        /// <summary>
        /// timer1_Tick adds 0.2 to this on every tick.
        /// </summary>
        public float                ToolRotAngle;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbCuttingParameters;
        private System.Windows.Forms.GroupBox gbToolProperties;
        private System.Windows.Forms.TextBox tbToolFlutes;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbUnitsToolDiameter;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbToolDiameter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbLeadAngle;
        private System.Windows.Forms.ComboBox cbUnitsNoseRadius;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbNoseRadius;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbAxialAngle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbRadialAngle;
        private System.Windows.Forms.ComboBox cbUnitsDepth;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tbSpindleSpeed;
        private System.Windows.Forms.TextBox tbDepth;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbDepth;
        private System.Windows.Forms.Timer timer1;
        private ThreeDee threeDee1;
        private IxmeLiaToolUC2 ToolUC2;
        private System.Windows.Forms.ComboBox cbMode;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbCutType2;
        private System.Windows.Forms.RadioButton rbFeedPerTooth;
        private System.Windows.Forms.RadioButton rbFeedrate;
        private System.Windows.Forms.ComboBox cbUnitsFeedrate;
        private System.Windows.Forms.TextBox tbFeedrate;
        private System.Windows.Forms.ComboBox cbUnitsFeedPerTooth;
        private System.Windows.Forms.TextBox tbFeedPerTooth;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbDirection;
        private System.Windows.Forms.Label label9;

        /// <summary>
        /// CP and TP exist before InitializeComponent runs. The Draw3D handler can only be attached
        /// afterwards, because threeDee1 is created inside InitializeComponent.
        /// </summary>
        public DlgBoreCutData()
        {
            CP = new CutParams();
            TP = new ToolParams();
            InitializeComponent();
            threeDee1.pb.Draw3D += new ThreeDeePB.DrawEventHandler(DrawBoringGraphics);
        }

        /// <summary>
        /// The units combos are set first because Set formats every value by their SelectedIndex.
        /// MetricUnits maps directly to an index: item 0 is inches or ipm, item 1 is mm or mm/min.
        /// </summary>
        private void DlgBoreCutData_Load(object sender, EventArgs e)
        {
            cbUnitsToolDiameter.SelectedIndex = MetricUnits;
            cbUnitsFeedPerTooth.SelectedIndex = MetricUnits;
            cbUnitsFeedrate.SelectedIndex = MetricUnits;
            cbUnitsNoseRadius.SelectedIndex = MetricUnits;
            cbUnitsDepth.SelectedIndex = MetricUnits;
            if (CP.DisplayFeedrate == 1) {
                rbFeedrate.Checked = true;
                rbFeedPerTooth.Checked = false;
            } else {
                rbFeedrate.Checked = false;
                rbFeedPerTooth.Checked = true;
            }
            Initialize();
        }

        /// <summary>
        /// Configures ToolUC2 with TP and the database, then subscribes to ToolUpdate so a tool
        /// change refreshes every box through Set. Each call adds another subscription.
        /// </summary>
        private void Initialize()
        {
            DataCollector = 0;
            ToolUC2.DC = DataCollector;
            ToolUC2.Configure(TP,ToolDB);
            ToolUC2.ToolUpdate += new EventHandler(ToolUC2_ToolUpdate);
            Set();
            if (DataCollector == 1) {
                gbCuttingParameters.Enabled = false;
                gbToolProperties.Enabled = false;
            }
            ToolUC2.Redraw();

        }

        private void ToolUC2_ToolUpdate(object sender, EventArgs e){
            Set();
        }

        /// <summary>
        /// Values are stored in metres. For example, CutDiameter 0.0254 shows as 1.0000 (inches,
        /// ×39.37…) or 25.400 (mm, ×1000).
        /// </summary>
        public void Set()
        {
            tbToolFlutes.Text = TP.Flutes.ToString();

            if (cbUnitsToolDiameter.SelectedIndex == 1) tbToolDiameter.Text = string.Format("{0:F3}",TP.CutDiameter * 1000.0);
            else tbToolDiameter.Text = string.Format("{0:F4}",TP.CutDiameter * 39.37007874015748);
            tbLeadAngle.Text = string.Format("{0:F2}", TP.LeadAngle);
            tbRadialAngle.Text = string.Format("{0:F2}", TP.BackAngle);
            tbAxialAngle.Text = string.Format("{0:F2}", TP.SideAngle);
            if (cbUnitsNoseRadius.SelectedIndex == 1) tbNoseRadius.Text = string.Format("{0:F3}", TP.NoseRadius * 1000.0);
            else tbNoseRadius.Text = string.Format("{0:F4}", TP.NoseRadius * 39.37007874015748);


            tbSpindleSpeed.Text = CP.SpindleSpeed.ToString();
            // cbMode has only two items, so any CutType above 1 is forced to 0 to keep
            // SelectedIndex valid.
            if(CP.CutType > 1) CP.CutType = 0;
            cbMode.SelectedIndex = CP.CutType;
            cbCutType2.Text = CP.CutType2; // this is not redundant (from the snippings tab)
            if (CP.DisplayFeedrate == 1) {
                tbFeedrate.Visible = true;
                cbUnitsFeedrate.Visible = true;
                tbFeedPerTooth.Visible = false;
                cbUnitsFeedPerTooth.Visible = false;
            } else {
                tbFeedrate.Visible = false;
                cbUnitsFeedrate.Visible = false;
                tbFeedPerTooth.Visible = true;
                cbUnitsFeedPerTooth.Visible = true;
            }
            // The feed-per-rev box shows ChipLoad × Flutes. For example, ChipLoad 0.0001 with 4
            // flutes gives 0.400 mm or 0.0157 inches.
            if (cbUnitsFeedPerTooth.SelectedIndex == 1) tbFeedPerTooth.Text = string.Format("{0:F3}", CP.ChipLoad * TP.Flutes * 1000.0);
            else tbFeedPerTooth.Text = string.Format("{0:F4}", CP.ChipLoad * TP.Flutes * 39.37007874015748);
            // The feedrate box shows ChipLoad × rpm × Flutes per minute. For example, 0.0001 ×
            // 1000 × 4 = 0.4 m/min, which displays as 400 mm/min or 15.75 ipm.
            if (cbUnitsFeedrate.SelectedIndex == 1) tbFeedrate.Text = string.Format("{0:F0}", CP.ChipLoad * CP.SpindleSpeed * TP.Flutes * 1000.0);
            else tbFeedrate.Text = string.Format("{0:F2}",CP.ChipLoad * CP.SpindleSpeed * TP.Flutes * 39.37007874015748);
            // The box shows diametral removal, which is twice WidthOfCut. Get reverses this with
            // factors half the usual size: an entry of 1 inch becomes 0.0127 m.
            if (cbUnitsDepth.SelectedIndex == 1) tbDepth.Text = string.Format("{0:F3}",CP.WidthOfCut * 2.0 * 1000.0);
            else tbDepth.Text = string.Format("{0:F4}",CP.WidthOfCut * 2.0 * 39.37007874015748);
            // The cutting edge orientation box is editable only in the rotating-workpiece mode
            // (index 1).
            if (CP.CutType == 0) tbDirection.Enabled = false;
            else tbDirection.Enabled = true;
            tbDirection.Text = string.Format("{0:F1}",CP.CutDirection);

            ToolUC2.Redraw();
        }

        /// <summary>
        /// Reads every box except the two feed boxes back into TP and CP; GetChipLoad handles
        /// those. For the length boxes, the trailing factors pair with the units combo's inch and
        /// mm entries and convert to metres.
        /// </summary>
        public void Get()
        {
            // Reading into a local lets SetFlutes run only when the count actually changes.
            int Flutes = TP.Flutes;
            UserInput.TextBox(ref Flutes, tbToolFlutes, 100, 1);
            if (Flutes != TP.Flutes) TP.SetFlutes(Flutes);
            UserInput.TextBox(ref TP.CutDiameter, tbToolDiameter, 10000.0, 0.001, cbUnitsToolDiameter, 0.0254, 0.001);
            UserInput.TextBox(ref TP.LeadAngle, tbLeadAngle, 360.0, -360.0);
            UserInput.TextBox(ref TP.BackAngle, tbRadialAngle, 360.0, -360.0);
            UserInput.TextBox(ref TP.SideAngle, tbAxialAngle, 360.0, -360.0);
            double NoseRadius = 0.0;
            UserInput.TextBox(ref NoseRadius, tbNoseRadius, 10000.0, 0.0, cbUnitsNoseRadius, 0.0254, 0.001);
            TP.NoseRadius = NoseRadius; // prevents fromdirty call
            // The mode index decides DirectionSweepEnable: 1 for rotating tool, 0 for rotating
            // workpiece.
            CP.CutType = cbMode.SelectedIndex;
            if (CP.CutType == 0) CP.DirectionSweepEnable = 1;
            if (CP.CutType == 1) CP.DirectionSweepEnable = 0;
            CP.CutType2 = cbCutType2.Text;
            UserInput.TextBox(ref CP.SpindleSpeed, tbSpindleSpeed, 100000, 0);
            UserInput.TextBox(ref CP.WidthOfCut, tbDepth, 100000.0, 0.0, cbUnitsDepth, 0.0127, 0.0005);
            UserInput.TextBox(ref CP.CutDirection, tbDirection, 360.0, -360.0);
        }

        /// <summary>
        /// Shared Leave handler for most boxes. Set runs after Get so the text is reformatted from
        /// the stored value.
        /// </summary>
        private void tbLeave(object sender, EventArgs e)
        {
            Get();
            Set();
        }

        /// <summary>
        /// Stored values are in metres whatever the display units are, so changing units only
        /// changes how they are printed.
        /// </summary>
        private void cbUnitsChanged(object sender, EventArgs e)
        {
            // not need to get(); only need to Set()
            Set();                  // in case in the boxes are blank
        }

        /// <summary>
        /// Draws the tool, then a translucent workpiece ring, then a blue rotation arrow, then a
        /// coordinate-system marker. The world matrix is saved in m and restored between sections
        /// so each section starts from the same base.
        /// </summary>
        private void DrawBoringGraphics(Device dev)
        {
            int i;

            Matrix m = new Matrix();
            Microsoft.DirectX.Direct3D.Material mat = new Microsoft.DirectX.Direct3D.Material();
            m = dev.Transform.World;
            // Each new matrix is multiplied on the left, so it acts on vertices before the ones
            // already applied. Here the Z rotation acts first, then the Y rotation, then this
            // translation.
            dev.Transform.World = Matrix.Translation(22.50f , 0.0f, 0.0f) * dev.Transform.World;
            dev.Transform.World = Matrix.RotationY((float)Math.PI / 2.0f) * dev.Transform.World;
            dev.Transform.World = Matrix.RotationZ((float)Math.PI / 2.0f) * dev.Transform.World;
            // CutType, Flutes and the three angles are passed straight from the current objects,
            // so the preview follows edits once Set has run.
            IxmeLiaGraphics.DrawBoringTool(dev, 15.0f, CP.CutType, TP.Flutes, TP.LeadAngle, TP.BackAngle, TP.SideAngle, 0);
            dev.Transform.World = m;

            Microsoft.DirectX.Direct3D.Mesh mesh;

            // i steps 0, 2, …, 40, giving 21 angle pairs, 42 vertices and 40 strip triangles. i =
            // 40 reaches 2π, which closes the loop.
            CustomVertex.PositionNormal[] verts = new CustomVertex.PositionNormal[40 + 2];
            dev.Transform.World = Matrix.Translation(-5.0f, 0.0f, 0.0f) * dev.Transform.World;
            dev.Transform.World = Matrix.RotationY((float)Math.PI / 2.0f) * dev.Transform.World;

            mat.Diffuse = Color.FromArgb(150,Color.Silver);
            mat.Specular = Color.FromArgb(150,Color.Silver);
            mat.Ambient = Color.FromArgb(150,Color.Silver);
            dev.Material = mat;

            // Bore wall of radius 10 from z 0 to 12.5. Its normals are the negated radial
            // direction, so it is lit from inside the bore.
            for(i=0;i<40+2;i+=2){    // OD 10.0 x 12.50 tall
                verts[i].X = (float)(10.0*Math.Sin((double)(i)/40.0*(Math.PI*2.0)));
                verts[i].Y = (float)(-10.0*Math.Cos((double)(i)/40.0*(Math.PI*2.0)));
                verts[i].Z = 0.0f;
                verts[i].Normal = new Microsoft.DirectX.Vector3((float)(-Math.Sin((double)(i)/40.0*(Math.PI*2.0))),(float)(Math.Cos((double)(i)/40.0*(Math.PI*2.0))),0.0f);
                verts[i+1].X = (float)(10.0*Math.Sin((double)(i)/40.0*(Math.PI*2.0)));
                verts[i+1].Y = (float)(-10.0*Math.Cos((double)(i)/40.0*(Math.PI*2.0)));
                verts[i+1].Z = 12.50f;
                verts[i+1].Normal = new Microsoft.DirectX.Vector3((float)(-Math.Sin((double)(i)/40.0*(Math.PI*2.0))),(float)(Math.Cos((double)(i)/40.0*(Math.PI*2.0))),0.0f);
            }
            dev.DrawUserPrimitives(PrimitiveType.TriangleStrip,40,verts);
            // Outer wall of radius 14 from z −12.5 to 12.5, with outward normals.
            for(i=0;i<40+2;i+=2){
                verts[i].X = (float)(14.0*Math.Sin((double)(i)/40.0*(Math.PI*2.0)));
                verts[i].Y = (float)(14.0*Math.Cos((double)(i)/40.0*(Math.PI*2.0)));
                verts[i].Z = -12.50f;
                verts[i].Normal = new Microsoft.DirectX.Vector3((float)(Math.Sin((double)(i)/40.0*(Math.PI*2.0))),(float)(Math.Cos((double)(i)/40.0*(Math.PI*2.0))),0.0f);
                verts[i+1].X = (float)(14.0*Math.Sin((double)(i)/40.0*(Math.PI*2.0)));
                verts[i+1].Y = (float)(14.0*Math.Cos((double)(i)/40.0*(Math.PI*2.0)));
                verts[i+1].Z = 12.50f;
                verts[i+1].Normal = new Microsoft.DirectX.Vector3((float)(Math.Sin((double)(i)/40.0*(Math.PI*2.0))),(float)(Math.Cos((double)(i)/40.0*(Math.PI*2.0))),0.0f);
            }
            dev.DrawUserPrimitives(PrimitiveType.TriangleStrip,40,verts);
            // Flat annular end face at z 12.5, spanning radius 14 to radius 10, facing +Z.
            for(i=0;i<40+2;i+=2){
                verts[i].X = (float)(14.0*Math.Sin((double)(i)/40.0*(Math.PI*2.0)));
                verts[i].Y = (float)(14.0*Math.Cos((double)(i)/40.0*(Math.PI*2.0)));
                verts[i].Z = 12.5f;
                verts[i].Normal = new Microsoft.DirectX.Vector3(0.0f,0.0f,1.0f);
                verts[i+1].X = (float)(10.0*Math.Sin((double)(i)/40.0*(Math.PI*2.0)));
                verts[i+1].Y = (float)(10.0*Math.Cos((double)(i)/40.0*(Math.PI*2.0)));
                verts[i+1].Z = 12.5f;
                verts[i+1].Normal = new Microsoft.DirectX.Vector3(0.0f,0.0f,1.0f);
            }
            dev.DrawUserPrimitives(PrimitiveType.TriangleStrip,40,verts);

            // 4.3982296 is 2π·14/20 and π is 2π·10/20, so each 20-sided polygon's side length
            // equals one twentieth of the radius-14 or radius-10 circumference.
            mesh = Microsoft.DirectX.Direct3D.Mesh.Polygon(dev, 4.3982296f, 20);  // draw the cutterspindle ends
            Microsoft.DirectX.Direct3D.Mesh mesh2 = Microsoft.DirectX.Direct3D.Mesh.Polygon(dev, (float)Math.PI, 20);
            // Moves to z −12.5 and turns 180° about Y so the large cap faces outward at the bottom
            // of the outer wall. The next two lines undo this, so the small disc closes the bore
            // at z 0.
            dev.Transform.World = Matrix.Translation(0.0f,0.0f,-12.50f) * dev.Transform.World;
            dev.Transform.World = Matrix.RotationY((float)Math.PI) * dev.Transform.World;
            mesh.DrawSubset(0);
            dev.Transform.World = Matrix.RotationY(-(float)Math.PI) * dev.Transform.World;
            dev.Transform.World = Matrix.Translation(0.0f,0.0f,12.50f) * dev.Transform.World;
            mesh2.DrawSubset(0);
            // Both meshes are created on every draw, so they are disposed here once drawn.
            mesh.Dispose();
            mesh2.Dispose();

            // Places the arrow just past the end face. Mode 0 flips it 180° about Y; mode 1
            // instead moves it a further 19.5 along Z.
            dev.Transform.World = Matrix.Translation(0.0f, 0.0f, 12.75f) * dev.Transform.World;
            if (CP.CutType == 0) dev.Transform.World = Matrix.RotationY((float)Math.PI) * dev.Transform.World;
            else dev.Transform.World = Matrix.Translation(0.0f, 0.0f, 19.5f) * dev.Transform.World;

            mat.Diffuse = Color.Blue;
            mat.Specular = Color.Blue;
            mat.Ambient = Color.Blue;
            dev.Material = mat;

            // 20 points on radius 5 at 15° steps (i/24 of a turn) span 0° to 285°. They form an
            // open arc of 19 segments starting at (0, 5).
            CustomVertex.PositionOnly[] verts2 = new CustomVertex.PositionOnly[12 + 1 + 6 + 1];
            for(i=0;i<20;i++){
                verts2[i].X = (float)(5.0*Math.Sin((double)(i)/24.0*(Math.PI*2.0)));
                verts2[i].Y = (float)(5.0*Math.Cos((double)(i)/24.0*(Math.PI*2.0)));
                verts2[i].Z = 0.0f;
            }
            dev.DrawUserPrimitives(PrimitiveType.LineStrip,19,verts2);
            // Each of these two lines reuses the first two vertices to draw one barb of the
            // arrowhead at the arc start (0, 5).
            verts2[0].X = 0.0f; verts2[0].Y = 5.0f; verts2[1].X = 2.0f; verts2[1].Y = 5.65f; dev.DrawUserPrimitives(PrimitiveType.LineStrip,1,verts2);
            verts2[0].X = 0.0f; verts2[0].Y = 5.0f; verts2[1].X = 2.0f; verts2[1].Y = 3.65f; dev.DrawUserPrimitives(PrimitiveType.LineStrip,1,verts2);
            dev.RenderState.AlphaBlendEnable = false; // otherwise, the CS will be affected

            dev.Transform.World = m;

            // The axes marker sits at x −28. Its angles come from threeDee1.pb.Horiz and Vert so
            // it tracks the current view.
            m = dev.Transform.World;
            dev.Transform.World = Matrix.Translation(-28.0f, 0.0f, 0.0f) * dev.Transform.World;
            dev.Transform.World = Matrix.RotationZ((float)-Math.PI / 2.0f) * dev.Transform.World;
            dev.Transform.World = Matrix.RotationX((float)-Math.PI / 2.0f) * dev.Transform.World;

            IxmeLiaGraphics.DrawCS(dev, 12.0f, Color.Red, 0, (float)(90.0 - threeDee1.pb.Horiz), 0.0f, 90.0f, (float)threeDee1.pb.Vert);

            dev.Transform.World = m;
        }

        /// <summary>
        /// Fires every 500 ms, as set in InitializeComponent, forcing the preview to redraw.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            ToolRotAngle += 0.2f;
            threeDee1.pb.Invalidate();
        }

        /// <summary>
        /// Get then Set, so DirectionSweepEnable and the enabled state of tbDirection follow the
        /// newly chosen mode.
        /// </summary>
        private void cbMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Get();
            Set();
        }

        /// <summary>
        /// Both radio buttons use this handler. ChipLoad is left unchanged; only which derived feed
        /// box is shown changes.
        /// </summary>
        private void rbFeedrate_Click(object sender, EventArgs e)
        {
            if (rbFeedrate.Checked) CP.DisplayFeedrate = 1;
            else CP.DisplayFeedrate = 0;
            Set();
        }

        /// <summary>
        /// Get runs first so GetChipLoad divides by the spindle speed and flute count now in the
        /// boxes.
        /// </summary>
        private void tbLeaveChipload(object sender, EventArgs e)
        {
            Get();
            GetChipLoad();
            Set();
        }

        /// <summary>
        /// Turns the visible feed box back into per-tooth ChipLoad in metres. For example, 400
        /// mm/min at 1000 rpm with 4 flutes gives 0.4 / 4000 = 0.0001.
        /// </summary>
        private void GetChipLoad()
        {
            if (rbFeedrate.Checked) { // tbFeedrate
                CP.DisplayFeedrate = 1;
                UserInput.TextBox(ref CP.ChipLoad, tbFeedrate, 100.0*100.0, 0.0, cbUnitsFeedrate, 0.0254, 0.001); // CP.ChipLoad is not dependant on diameter ...TP is (only used to update the graphics)
                // If rpm or flutes is zero, ChipLoad becomes 0 instead of dividing by zero.
                if ((CP.SpindleSpeed> 0) && (TP.Flutes > 0)) CP.ChipLoad = CP.ChipLoad / ((double)(CP.SpindleSpeed) * (double)(TP.Flutes));
                else CP.ChipLoad = 0.0;
            } else { // tbFeedPerTooth
                CP.DisplayFeedrate = 0;
                UserInput.TextBox(ref CP.ChipLoad, tbFeedPerTooth, 10000.0, 1e-10, cbUnitsFeedPerTooth, 0.0254, 0.001); // some convention about small values
                // For example, a feed per rev of 0.4 mm gives 0.0004 / 4 flutes = 0.0001.
                CP.ChipLoad = CP.ChipLoad / (double)(TP.Flutes);
            }
        }

        /// <summary>
        /// Releases the designer container, which holds timer1, and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and wiring. The two feed boxes use tbLeaveChipload, the other edit boxes and
        /// cbCutType2 use tbLeave, and all five units combos use cbUnitsChanged. Each units combo
        /// lists inches before mm, which matches the meaning of MetricUnits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gbCuttingParameters = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDirection = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbFeedPerTooth = new System.Windows.Forms.TextBox();
            this.tbFeedrate = new System.Windows.Forms.TextBox();
            this.cbUnitsFeedrate = new System.Windows.Forms.ComboBox();
            this.cbUnitsFeedPerTooth = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbCutType2 = new System.Windows.Forms.ComboBox();
            this.cbMode = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.threeDee1 = new ThreeDee();
            this.cbUnitsDepth = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tbSpindleSpeed = new System.Windows.Forms.TextBox();
            this.tbDepth = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.lbDepth = new System.Windows.Forms.Label();
            this.rbFeedPerTooth = new System.Windows.Forms.RadioButton();
            this.rbFeedrate = new System.Windows.Forms.RadioButton();
            this.gbToolProperties = new System.Windows.Forms.GroupBox();
            this.cbUnitsNoseRadius = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbNoseRadius = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbAxialAngle = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbRadialAngle = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbLeadAngle = new System.Windows.Forms.TextBox();
            this.tbToolFlutes = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbUnitsToolDiameter = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbToolDiameter = new System.Windows.Forms.TextBox();
            this.ToolUC2 = new IxmeLiaToolUC2();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gbCuttingParameters.SuspendLayout();
            this.gbToolProperties.SuspendLayout();
            this.SuspendLayout();
            //
            // gbCuttingParameters
            //
            this.gbCuttingParameters.Controls.Add(this.label1);
            this.gbCuttingParameters.Controls.Add(this.tbDirection);
            this.gbCuttingParameters.Controls.Add(this.label9);
            this.gbCuttingParameters.Controls.Add(this.tbFeedPerTooth);
            this.gbCuttingParameters.Controls.Add(this.tbFeedrate);
            this.gbCuttingParameters.Controls.Add(this.cbUnitsFeedrate);
            this.gbCuttingParameters.Controls.Add(this.cbUnitsFeedPerTooth);
            this.gbCuttingParameters.Controls.Add(this.label17);
            this.gbCuttingParameters.Controls.Add(this.cbCutType2);
            this.gbCuttingParameters.Controls.Add(this.cbMode);
            this.gbCuttingParameters.Controls.Add(this.label22);
            this.gbCuttingParameters.Controls.Add(this.threeDee1);
            this.gbCuttingParameters.Controls.Add(this.cbUnitsDepth);
            this.gbCuttingParameters.Controls.Add(this.label20);
            this.gbCuttingParameters.Controls.Add(this.tbSpindleSpeed);
            this.gbCuttingParameters.Controls.Add(this.tbDepth);
            this.gbCuttingParameters.Controls.Add(this.label19);
            this.gbCuttingParameters.Controls.Add(this.lbDepth);
            this.gbCuttingParameters.Controls.Add(this.rbFeedPerTooth);
            this.gbCuttingParameters.Controls.Add(this.rbFeedrate);
            this.gbCuttingParameters.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCuttingParameters.Location = new System.Drawing.Point(10, 6);
            this.gbCuttingParameters.Name = "gbCuttingParameters";
            this.gbCuttingParameters.Size = new System.Drawing.Size(606, 249);
            this.gbCuttingParameters.TabIndex = 0;
            this.gbCuttingParameters.TabStop = false;
            this.gbCuttingParameters.Text = "Target Cutting Parameters";
            //
            // label1
            //
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(261, 203);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 19);
            this.label1.TabIndex = 61;
            this.label1.Text = "deg.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbDirection
            //
            this.tbDirection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDirection.Location = new System.Drawing.Point(158, 201);
            this.tbDirection.Name = "tbDirection";
            this.tbDirection.Size = new System.Drawing.Size(96, 22);
            this.tbDirection.TabIndex = 62;
            this.tbDirection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDirection.Leave += new System.EventHandler(this.tbLeave);
            //
            // label9
            //
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(-6, 203);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(164, 19);
            this.label9.TabIndex = 60;
            this.label9.Text = "Cutting Edge Orientation";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tbFeedPerTooth
            //
            this.tbFeedPerTooth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFeedPerTooth.Location = new System.Drawing.Point(158, 114);
            this.tbFeedPerTooth.Name = "tbFeedPerTooth";
            this.tbFeedPerTooth.Size = new System.Drawing.Size(96, 22);
            this.tbFeedPerTooth.TabIndex = 56;
            this.tbFeedPerTooth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFeedPerTooth.Leave += new System.EventHandler(this.tbLeaveChipload);
            //
            // tbFeedrate
            //
            this.tbFeedrate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbFeedrate.Location = new System.Drawing.Point(158, 87);
            this.tbFeedrate.Name = "tbFeedrate";
            this.tbFeedrate.Size = new System.Drawing.Size(96, 22);
            this.tbFeedrate.TabIndex = 55;
            this.tbFeedrate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbFeedrate.Leave += new System.EventHandler(this.tbLeaveChipload);
            //
            // cbUnitsFeedrate
            //
            this.cbUnitsFeedrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsFeedrate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsFeedrate.FormattingEnabled = true;
            this.cbUnitsFeedrate.Items.AddRange(new object[] {
            "ipm",
            "mm/min"});
            this.cbUnitsFeedrate.Location = new System.Drawing.Point(257, 86);
            this.cbUnitsFeedrate.Name = "cbUnitsFeedrate";
            this.cbUnitsFeedrate.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsFeedrate.TabIndex = 59;
            this.cbUnitsFeedrate.TabStop = false;
            this.cbUnitsFeedrate.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            //
            // cbUnitsFeedPerTooth
            //
            this.cbUnitsFeedPerTooth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsFeedPerTooth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsFeedPerTooth.FormattingEnabled = true;
            this.cbUnitsFeedPerTooth.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsFeedPerTooth.Location = new System.Drawing.Point(257, 113);
            this.cbUnitsFeedPerTooth.Name = "cbUnitsFeedPerTooth";
            this.cbUnitsFeedPerTooth.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsFeedPerTooth.TabIndex = 54;
            this.cbUnitsFeedPerTooth.TabStop = false;
            this.cbUnitsFeedPerTooth.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            //
            // label17
            //
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(50, 173);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 19);
            this.label17.TabIndex = 53;
            this.label17.Text = "Type of Cut";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbCutType2
            //
            this.cbCutType2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCutType2.Items.AddRange(new object[] {
            "(Other)",
            "Roughing",
            "Finishing"});
            this.cbCutType2.Location = new System.Drawing.Point(158, 171);
            this.cbCutType2.Name = "cbCutType2";
            this.cbCutType2.Size = new System.Drawing.Size(170, 24);
            this.cbCutType2.TabIndex = 52;
            this.cbCutType2.Leave += new System.EventHandler(this.tbLeave);
            //
            // cbMode
            //
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.Items.AddRange(new object[] {
            "Rotating Tool (Boring)",
            "Rotating Workpiece (ID Turning)"});
            this.cbMode.Location = new System.Drawing.Point(159, 55);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(445, 26);
            this.cbMode.TabIndex = 50;
            this.cbMode.SelectionChangeCommitted += new System.EventHandler(this.cbMode_SelectionChangeCommitted);
            //
            // label22
            //
            this.label22.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(65, 56);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(91, 21);
            this.label22.TabIndex = 51;
            this.label22.Text = "Boring Mode";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // threeDee1
            //
            this.threeDee1.BackColor = System.Drawing.SystemColors.Control;
            this.threeDee1.Location = new System.Drawing.Point(334, 86);
            this.threeDee1.Name = "threeDee1";
            this.threeDee1.Size = new System.Drawing.Size(264, 152);
            this.threeDee1.TabIndex = 45;
            //
            // cbUnitsDepth
            //
            this.cbUnitsDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsDepth.FormattingEnabled = true;
            this.cbUnitsDepth.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsDepth.Location = new System.Drawing.Point(257, 141);
            this.cbUnitsDepth.Name = "cbUnitsDepth";
            this.cbUnitsDepth.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsDepth.TabIndex = 40;
            this.cbUnitsDepth.TabStop = false;
            this.cbUnitsDepth.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            //
            // label20
            //
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(260, 29);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 18);
            this.label20.TabIndex = 39;
            this.label20.Text = "rpm";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // tbSpindleSpeed
            //
            this.tbSpindleSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSpindleSpeed.Location = new System.Drawing.Point(159, 27);
            this.tbSpindleSpeed.Name = "tbSpindleSpeed";
            this.tbSpindleSpeed.Size = new System.Drawing.Size(96, 22);
            this.tbSpindleSpeed.TabIndex = 37;
            this.tbSpindleSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpindleSpeed.Leave += new System.EventHandler(this.tbLeave);
            //
            // tbDepth
            //
            this.tbDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDepth.Location = new System.Drawing.Point(158, 142);
            this.tbDepth.Name = "tbDepth";
            this.tbDepth.Size = new System.Drawing.Size(96, 22);
            this.tbDepth.TabIndex = 38;
            this.tbDepth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDepth.Leave += new System.EventHandler(this.tbLeave);
            //
            // label19
            //
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(14, 29);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(130, 18);
            this.label19.TabIndex = 35;
            this.label19.Text = "Spindle Speed";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // lbDepth
            //
            this.lbDepth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbDepth.Location = new System.Drawing.Point(1, 143);
            this.lbDepth.Name = "lbDepth";
            this.lbDepth.Size = new System.Drawing.Size(155, 18);
            this.lbDepth.TabIndex = 36;
            this.lbDepth.Text = "Diametral Stock Removal";
            this.lbDepth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // rbFeedPerTooth
            //
            this.rbFeedPerTooth.AutoSize = true;
            this.rbFeedPerTooth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFeedPerTooth.Location = new System.Drawing.Point(9, 115);
            this.rbFeedPerTooth.Name = "rbFeedPerTooth";
            this.rbFeedPerTooth.Size = new System.Drawing.Size(133, 20);
            this.rbFeedPerTooth.TabIndex = 58;
            this.rbFeedPerTooth.TabStop = true;
            this.rbFeedPerTooth.Text = "Feed per Rev. (Ap)";
            this.rbFeedPerTooth.UseVisualStyleBackColor = true;
            this.rbFeedPerTooth.Click += new System.EventHandler(this.rbFeedrate_Click);
            //
            // rbFeedrate
            //
            this.rbFeedrate.AutoSize = true;
            this.rbFeedrate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFeedrate.Location = new System.Drawing.Point(9, 87);
            this.rbFeedrate.Name = "rbFeedrate";
            this.rbFeedrate.Size = new System.Drawing.Size(110, 20);
            this.rbFeedrate.TabIndex = 57;
            this.rbFeedrate.TabStop = true;
            this.rbFeedrate.Text = "Axial Feedrate";
            this.rbFeedrate.UseVisualStyleBackColor = true;
            this.rbFeedrate.Click += new System.EventHandler(this.rbFeedrate_Click);
            //
            // gbToolProperties
            //
            this.gbToolProperties.Controls.Add(this.cbUnitsNoseRadius);
            this.gbToolProperties.Controls.Add(this.label8);
            this.gbToolProperties.Controls.Add(this.tbNoseRadius);
            this.gbToolProperties.Controls.Add(this.label6);
            this.gbToolProperties.Controls.Add(this.label7);
            this.gbToolProperties.Controls.Add(this.tbAxialAngle);
            this.gbToolProperties.Controls.Add(this.label4);
            this.gbToolProperties.Controls.Add(this.label5);
            this.gbToolProperties.Controls.Add(this.tbRadialAngle);
            this.gbToolProperties.Controls.Add(this.label3);
            this.gbToolProperties.Controls.Add(this.label2);
            this.gbToolProperties.Controls.Add(this.tbLeadAngle);
            this.gbToolProperties.Controls.Add(this.tbToolFlutes);
            this.gbToolProperties.Controls.Add(this.label13);
            this.gbToolProperties.Controls.Add(this.cbUnitsToolDiameter);
            this.gbToolProperties.Controls.Add(this.label14);
            this.gbToolProperties.Controls.Add(this.tbToolDiameter);
            this.gbToolProperties.Controls.Add(this.ToolUC2);
            this.gbToolProperties.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbToolProperties.Location = new System.Drawing.Point(9, 261);
            this.gbToolProperties.Name = "gbToolProperties";
            this.gbToolProperties.Size = new System.Drawing.Size(607, 240);
            this.gbToolProperties.TabIndex = 1;
            this.gbToolProperties.TabStop = false;
            this.gbToolProperties.Text = "Tool Properties";
            //
            // cbUnitsNoseRadius
            //
            this.cbUnitsNoseRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsNoseRadius.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsNoseRadius.FormattingEnabled = true;
            this.cbUnitsNoseRadius.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsNoseRadius.Location = new System.Drawing.Point(268, 199);
            this.cbUnitsNoseRadius.Name = "cbUnitsNoseRadius";
            this.cbUnitsNoseRadius.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsNoseRadius.TabIndex = 56;
            this.cbUnitsNoseRadius.TabStop = false;
            this.cbUnitsNoseRadius.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            //
            // label8
            //
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(56, 202);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 19);
            this.label8.TabIndex = 55;
            this.label8.Text = "Nose Radius";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tbNoseRadius
            //
            this.tbNoseRadius.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNoseRadius.Location = new System.Drawing.Point(164, 200);
            this.tbNoseRadius.Name = "tbNoseRadius";
            this.tbNoseRadius.Size = new System.Drawing.Size(96, 22);
            this.tbNoseRadius.TabIndex = 54;
            this.tbNoseRadius.Text = "tbNoseRadius";
            this.tbNoseRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNoseRadius.Leave += new System.EventHandler(this.tbLeave);
            //
            // label6
            //
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(266, 175);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 19);
            this.label6.TabIndex = 53;
            this.label6.Text = "degrees";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label7
            //
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(16, 174);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(147, 19);
            this.label7.TabIndex = 52;
            this.label7.Text = "Axial Rake Angle";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tbAxialAngle
            //
            this.tbAxialAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbAxialAngle.Location = new System.Drawing.Point(164, 172);
            this.tbAxialAngle.Name = "tbAxialAngle";
            this.tbAxialAngle.Size = new System.Drawing.Size(96, 22);
            this.tbAxialAngle.TabIndex = 51;
            this.tbAxialAngle.Text = "tbAxialAngle";
            this.tbAxialAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAxialAngle.Leave += new System.EventHandler(this.tbLeave);
            //
            // label4
            //
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(266, 147);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 19);
            this.label4.TabIndex = 50;
            this.label4.Text = "degrees";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label5
            //
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(16, 146);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(147, 19);
            this.label5.TabIndex = 49;
            this.label5.Text = "Radial Rake Angle";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tbRadialAngle
            //
            this.tbRadialAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRadialAngle.Location = new System.Drawing.Point(164, 144);
            this.tbRadialAngle.Name = "tbRadialAngle";
            this.tbRadialAngle.Size = new System.Drawing.Size(96, 22);
            this.tbRadialAngle.TabIndex = 48;
            this.tbRadialAngle.Text = "tbRadialAngle";
            this.tbRadialAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRadialAngle.Leave += new System.EventHandler(this.tbLeave);
            //
            // label3
            //
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(266, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 19);
            this.label3.TabIndex = 47;
            this.label3.Text = "degrees";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label2
            //
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(16, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 19);
            this.label2.TabIndex = 46;
            this.label2.Text = "Lead Angle";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tbLeadAngle
            //
            this.tbLeadAngle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLeadAngle.Location = new System.Drawing.Point(164, 116);
            this.tbLeadAngle.Name = "tbLeadAngle";
            this.tbLeadAngle.Size = new System.Drawing.Size(96, 22);
            this.tbLeadAngle.TabIndex = 45;
            this.tbLeadAngle.Text = "tbLeadAngle";
            this.tbLeadAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLeadAngle.Leave += new System.EventHandler(this.tbLeave);
            //
            // tbToolFlutes
            //
            this.tbToolFlutes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolFlutes.Location = new System.Drawing.Point(164, 88);
            this.tbToolFlutes.Name = "tbToolFlutes";
            this.tbToolFlutes.Size = new System.Drawing.Size(96, 22);
            this.tbToolFlutes.TabIndex = 4;
            this.tbToolFlutes.Text = "tbToolFlutes";
            this.tbToolFlutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolFlutes.Leave += new System.EventHandler(this.tbLeave);
            //
            // label13
            //
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(13, 90);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 19);
            this.label13.TabIndex = 34;
            this.label13.Text = "Number of Tool Teeth";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // cbUnitsToolDiameter
            //
            this.cbUnitsToolDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsToolDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsToolDiameter.FormattingEnabled = true;
            this.cbUnitsToolDiameter.Items.AddRange(new object[] {
            "inches",
            "mm"});
            this.cbUnitsToolDiameter.Location = new System.Drawing.Point(268, 58);
            this.cbUnitsToolDiameter.Name = "cbUnitsToolDiameter";
            this.cbUnitsToolDiameter.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsToolDiameter.TabIndex = 33;
            this.cbUnitsToolDiameter.TabStop = false;
            this.cbUnitsToolDiameter.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
            //
            // label14
            //
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(56, 61);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 19);
            this.label14.TabIndex = 31;
            this.label14.Text = "Bore Diameter";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tbToolDiameter
            //
            this.tbToolDiameter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolDiameter.Location = new System.Drawing.Point(164, 59);
            this.tbToolDiameter.Name = "tbToolDiameter";
            this.tbToolDiameter.Size = new System.Drawing.Size(96, 22);
            this.tbToolDiameter.TabIndex = 3;
            this.tbToolDiameter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbToolDiameter.Leave += new System.EventHandler(this.tbLeave);
            //
            // ToolUC2
            //
            this.ToolUC2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolUC2.Location = new System.Drawing.Point(7, 25);
            this.ToolUC2.Margin = new System.Windows.Forms.Padding(4);
            this.ToolUC2.Name = "ToolUC2";
            this.ToolUC2.Size = new System.Drawing.Size(591, 33);
            this.ToolUC2.TabIndex = 1;
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // DlgBoreCutData
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.gbToolProperties);
            this.Controls.Add(this.gbCuttingParameters);
            this.Name = "DlgBoreCutData";
            this.Size = new System.Drawing.Size(625, 525);
            this.Load += new System.EventHandler(this.DlgBoreCutData_Load);
            this.gbCuttingParameters.ResumeLayout(false);
            this.gbCuttingParameters.PerformLayout();
            this.gbToolProperties.ResumeLayout(false);
            this.gbToolProperties.PerformLayout();
            this.ResumeLayout(false);
        }

    } // end of dialogboxbox
}
