/*
 * An editor panel for one set of cutting parameters (CP) and one tool (TP), with a tool-database
 * picker and a spinning 3D preview. Lengths are held in metres and shown in inches or mm, chosen
 * per field by a units combo. Load sets those combos and then calls Initialize, which fills the
 * tool list and calls Set to write CP and TP into the controls. Most edit handlers call Get to
 * read the controls back into CP and TP, then Set to redisplay the normalised values. Separately,
 * a timer advances ToolRotAngle and repaints the view, whose Draw3D event runs
 * DrawMillingGraphics.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace IxmeLia
{
    public partial class DlgHelCutData : System.Windows.Forms.UserControl
    {
        #region Event Handlers

        /// <summary>
        /// Creates the 3D tool
        /// </summary>
        public DlgHelCutData()
        {
            // CP and TP exist before the controls are built, so Set and the handlers always have
            // objects to read and write.
            CP = new CutParams();
            TP = new ToolParams();

            InitializeComponent();
            // Every repaint of the 3D picture box now calls DrawMillingGraphics with the device.
            threeDee1.pb.Draw3D += new ThreeDeePB.DrawEventHandler(DrawMillingGraphics);
        }

        private void DlgHelCutData_Load(object sender, System.EventArgs e)
        {

            // Index 0 is inches and 1 is mm, by item order, so MetricUnits must be 0 or 1 or the
            // assignment throws; these come before Initialize because Set reads the indices to
            // pick the format.
            cbUnitsToolDiameter.SelectedIndex = MetricUnits;
            cbUnitsWidth.SelectedIndex = MetricUnits;
            cbUnitsDepth.SelectedIndex = MetricUnits;
            cbUnitsLimitDepth.SelectedIndex = MetricUnits;

            Initialize();
        }
        #endregion
        #region Core Code


        private void Initialize()
        {
            DataCollector = 0;

            cbToolName.Items.Clear();
            // Items go in at the same index as in ToolDB.DB, so a list index can be used directly
            // as a database index by Set and cbToolName_SelectionChangeCommitted; a missing
            // database leaves the list empty.
            if (ToolDB != null && ToolDB.DB != null){
                for (int i = 0; i < ToolDB.DB.Length; i++)
                    cbToolName.Items.Insert(i, ToolDB.DB[i].Name);
            }

            Set();

            //turn off changing cutting parameters or tool properties if we are running as a data collector
            if (DataCollector == 1) {
                gbCuttingParameters.Enabled = false;
                gbToolProperties.Enabled = false;
            }
        }

        public void Set()
        {
            // Compare returns a code and the index of a matching entry; code 3, which
            // bnToolAdd_Click reports as already in the database, selects that entry and disables
            // Add.
            int tidx = 0;

            //the the index for the tool name
            if (ToolDB.Compare(TP, out tidx) == 3)
            {
                cbToolName.SelectedIndex = tidx;
                bnToolAdd.Enabled = false;
            }
            else
            {
                // With no match, the list is deselected first and the name is then shown as free
                // text; Add is offered only when not running as a data collector.
                cbToolName.SelectedIndex = -1;
                cbToolName.Text = TP.Name;
                if(DataCollector == 0)
                    bnToolAdd.Enabled = true;
                else
                    bnToolAdd.Enabled = false;
            }

            // get the rest of the tool data
            cbToolType.Text = TP.ToolType;
            tbToolFlutes.Text = TP.Flutes.ToString();

            // CutDiameter is in metres: 0.0127 shows as "12.700" in mm or "0.5000" in inches
            // (×1000/25.4).
            if (cbUnitsToolDiameter.SelectedIndex == 1)
                tbToolDiameter.Text = string.Format("{0:F3}", TP.CutDiameter * 1000.0);
            else
                tbToolDiameter.Text = string.Format("{0:F4}", TP.CutDiameter * (1000.0 / 25.4));

            // The angle boxes are display-only; their values come from GetCutAngles below.
            tbStartAngle.Enabled = false;
            tbEndAngle.Enabled = false;

            //get the cutting data		
            tbSpindleSpeed.Text = CP.SpindleSpeed.ToString();

            // DepthOfCut 0.001 m shows as "1.000" mm or "0.0394" inches.
            if (cbUnitsDepth.SelectedIndex == 1)
                tbDepth.Text = string.Format("{0:F3}", CP.DepthOfCut * 1000);
            else
                tbDepth.Text = string.Format("{0:F4}", CP.DepthOfCut * (1000 / 25.4));

            // LimitDepth is displayed doubled, so a stored 0.005 m shows as "10.000" mm.
            if (cbUnitsLimitDepth.SelectedIndex == 1)
                tbLimitDepth.Text = string.Format("{0:F3}", CP.LimitDepth * 2.0 * 1000.0);	//for our helical code, limit depth is the cut diameter
            else
                tbLimitDepth.Text = string.Format("{0:F4}", CP.LimitDepth * 2.0 * (1000.0 / 25.4));

            // The list is rebuilt on every Set, and CutType above 3 falls back to 0 so the index
            // fits the four entries. Assigning SelectedIndex raises
            // cbCutType_SelectedIndexChanged, whose equality check stops it from looping back into
            // Set.
            cbCutType.Items.Clear();   //add direction to the end of the drop down option for cut type
            cbCutType.Items.Add("Orbiting Tool CW");
            cbCutType.Items.Add("Orbiting Tool CCW");
            cbCutType.Items.Add("Rotating Workpiece CW");
            cbCutType.Items.Add("Rotating Workpiece CCW");
            if (CP.CutType > 3) CP.CutType = 0;
            cbCutType.SelectedIndex = CP.CutType;

            // ChipLoad is shown as stored, with no unit conversion.
            tbFeedrate.Text = string.Format("{0:F2}", CP.ChipLoad);

            //get the way we cut it (how we cut it) And the associated parameters
            if (cbUnitsWidth.SelectedIndex == 1)	//metric = 1, otherwise its inches
                tbWidth.Text = string.Format("{0:F3}", CP.WidthOfCut * 1000);
            else
                tbWidth.Text = string.Format("{0:F4}", CP.WidthOfCut * (1000 / 25.4));

            double start_angle, end_angle;

            // The angles depend on the tool diameter and the cut parameters; the width box is
            // written again after this call so it shows WidthOfCut as it stands afterwards.
            CP.GetCutAngles(TP.CutDiameter,out start_angle,out end_angle);

            if (cbUnitsWidth.SelectedIndex == 1)	//metric = 1, otherwise its inches
                tbWidth.Text = string.Format("{0:F3}", CP.WidthOfCut * 1000);
            else
                tbWidth.Text = string.Format("{0:F4}", CP.WidthOfCut * (1000 / 25.4));

            tbStartAngle.Text = string.Format("{0:F1}", start_angle);
            tbEndAngle.Text = string.Format("{0:F1}", end_angle);
        }

        /// <summary>
        /// Get reads the tool and cut boxes back into TP and CP but does not read the width box;
        /// width is taken only in tbWidth_Leave.
        /// </summary>
        public void Get()
        {
            double tStart = 0, tEnd = 0;

            TP.ToolType = cbToolType.Text;
            // Flutes are parsed into a copy with bounds 100 and 1, and SetFlutes runs only when
            // the count really changes.
            int flutes = TP.Flutes;
            UserInput.TextBox(ref flutes, tbToolFlutes, 100, 1);
            if(flutes != TP.Flutes)
                TP.SetFlutes(flutes);

            // Length boxes are parsed together with their units combo and scale factors, so the
            // stored value stays in metres whichever unit is shown.
            UserInput.TextBox(ref TP.CutDiameter, tbToolDiameter, 10000.0, 0.001, cbUnitsToolDiameter, 0.0254, 0.001);

            UserInput.TextBox(ref CP.SpindleSpeed, tbSpindleSpeed, 100000, 0);
            UserInput.TextBox(ref CP.DepthOfCut, tbDepth, 100000.0, 0.0, cbUnitsDepth, 0.0254, 0.001);
            // The factors here are half those of the other lengths, matching the doubled display
            // of LimitDepth in Set.
            UserInput.TextBox(ref CP.LimitDepth, tbLimitDepth, 100000.0, 0.0, cbUnitsLimitDepth, 0.0127, 0.0005);

            // If the text does not parse, ChipLoad keeps its old value and the next Set puts that
            // value back in the box.
            try
            {
                CP.ChipLoad = Convert.ToDouble(tbFeedrate.Text);
            }
            catch{}

            //get the start angle and end angle if cutting from angles
            if (CP.CutType == (int)CutTypesHelical.RotatingWorkpieceCCW)
            {
                UserInput.TextBox(ref tStart, tbStartAngle, 90.0, -90.0);
                UserInput.TextBox(ref tEnd, tbEndAngle, 90.0, -90.0);
            }

        }

        #endregion

        /// <summary>
        /// Width has its own handler: it parses only WidthOfCut, with a lower bound just above
        /// zero, then redisplays everything.
        /// </summary>
        private void tbWidth_Leave(object sender, System.EventArgs e)
        {
            UserInput.TextBox(ref CP.WidthOfCut, tbWidth, 100000.0, 1.0E-10, cbUnitsWidth, 0.0254, 0.001);
            Set();
        }
        /// <summary>
        /// Get must come before Set; reversed, Set would overwrite the user's edit with the old
        /// value before it was read.
        /// </summary>
        private void tbLeave(object sender, System.EventArgs e)
        {
            Get();
            Set();
        }

        /// <summary>
        /// Stored values do not change here; only the display is redone, so 12.700 mm becomes
        /// 0.5000 inches.
        /// </summary>
        private void cbUnitsChanged(object sender, System.EventArgs e)
        {
            Set();
        }

        private void cbCutType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int indx = 0;
            indx = cbCutType.SelectedIndex;

            // Get runs before Set so edits still pending in other boxes are kept when Set rewrites
            // them.
            if (indx != CP.CutType)
            {
                CP.CutType = indx;
                Get();
                Set();
            }
        }

        private void cbToolName_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            int i = cbToolName.SelectedIndex;
            int compare_result;

            // When the current tool has a name but no exact database match, the user may add it
            // instead; on Yes the chosen list entry is not loaded.
            if (i >= 0 && ToolDB.Compare(TP, out compare_result) != 3 && TP.Name.CompareTo("") != 0)
            {
                if (MessageBox.Show("Do you want to ADD <" + TP.Name + "> to the Tool Database?", "The current Tool is not stored in the Tool Database.", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    bnToolAdd_Click(null, null);
                    return;
                }
            }

            // The selected entry is copied into TP only when the index is within the database.
            if (ToolDB.DB != null && i >= 0 && i < ToolDB.DB.Length)
                TP.Copy(ToolDB.DB[i]);

            Set();
        }

        private void cbToolName_Leave(object sender, System.EventArgs e)
        {
            // The typed name becomes the tool's name; Set then runs Compare again, which decides
            // whether Add is enabled.
            TP.Name = cbToolName.Text;
            Set();
        }

        private void bnToolAdd_Click(object sender, System.EventArgs e)
        {
            int result = 0, idx = 0;

            //see whether we can add the current tool
            result = ToolDB.Compare(TP, out idx);

            //ask for a new name if this is the same name
            if (result == 1)
            {
                DlgToolRename dlg = new DlgToolRename();
                dlg.ToolDB = ToolDB;
                dlg.OldName = TP.Name;
                // On OK the call repeats with the new name so Compare is run fresh; the return
                // keeps this call from acting on the stale code. On Cancel the code stays 1 and
                // nothing is added.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    TP.Name = dlg.textBox2.Text;
                    bnToolAdd_Click(null, null);
                    return;   //exit the call as we will make it again
                }
            }

            //ask about replacing the current tool with the same name (if that is what we want to do)
            if (result == 2)
            {
                DlgToolSameName dlg = new DlgToolSameName();
                dlg.NewName = TP.Name;
                dlg.OldName = ToolDB.DB[idx].Name;
                dlg.ShowDialog();
                switch (dlg.Result)
                {
                    // Choosing a new name turns the code into 0, so the add step below stores TP.
                    case 1:	//new name
                        result = 0;
                        break;

                    case 2:	//replace
                        // The database is sorted and saved, then Initialize rebuilds the name list
                        // so list indices match the new order.
                        ToolDB.DB[idx].Copy(TP);
                        ToolDB.Sort();
                        ToolDB.Save(false);
                        Initialize();
                        break;

                    case 3:	//use existing
                        // TP takes the stored tool's data, and the final Set then finds the exact
                        // match.
                        TP.Copy(ToolDB.DB[idx]);
                        break;
                }
            }

            if (result == 3)
                MessageBox.Show("This tool is already in the database.", "Unable to add this tool to the database.", MessageBoxButtons.OK);

            //add the tool
            if (result == 0)
            {
                ToolDB.Add(TP);
                ToolDB.Sort();
                ToolDB.Save(false);
                Initialize();
            }

            Set();
        }
       
        /// <summary>
        /// Same round trip as tbLeave: read every box, then redisplay.
        /// </summary>
        private void rbFeedrate_Click(object sender, System.EventArgs e)
        {
            Get();
            Set();
        }

        /// <summary>
        /// World matrices are pre-multiplied, so each new transform acts in the model's local
        /// frame, and each group of steps is undone in reverse order.
        /// </summary>
        private void DrawMillingGraphics(Device dev)
        {
            int i;
            Matrix Transform = new Matrix();
            Material shaft_mtrl = new Material();
            System.Drawing.Color clr;

            //move the shaft forwards and rotate it
            dev.Transform.World = Matrix.Translation(0,0,-30) * dev.Transform.World;
            dev.Transform.World = Matrix.RotationX((float)Math.PI) * dev.Transform.World;
            // The tool is flipped and spun about Z by ToolRotAngle, then drawn at scale
            // 20/CutDiameter; a 0.01 m cutter gives 2000.
            dev.Transform.World = Matrix.RotationZ(ToolRotAngle) * dev.Transform.World;

            //draw the tool
            IxmeLiaGraphics.DrawTool(dev, TP, (float)(20.0/TP.CutDiameter), 0,0);

            //undo the rotate
            dev.Transform.World = Matrix.RotationZ(-ToolRotAngle) * dev.Transform.World;
            dev.Transform.World = Matrix.RotationX(-(float)Math.PI) * dev.Transform.World;
            dev.Transform.World = Matrix.Translation(0,0,30) * dev.Transform.World;
            // The world matrix with the tool moves removed is kept so later drawing can return to
            // it.
            Transform = dev.Transform.World;

            //since all our parameters are CCW, and we don't distinguish, we only need to display one
            {
                Mesh Cylinder;

                // Forty triangles in a strip need 42 vertices; the loops step i by 2 and fill a
                // pair at each of 21 angles, 18° apart, from 0 to 360°.
                CustomVertex.PositionNormal[] circ_points = new CustomVertex.PositionNormal[(int)(40 + 2)];   //40 segment loop

                dev.Transform.World = Matrix.Translation(-10.0f / 2, 0,0) * dev.Transform.World;

                {
                    Mesh lcircle;

                    //draw the 2d circle

                    clr = System.Drawing.Color.FromArgb(150, System.Drawing.Color.Silver);
                    shaft_mtrl.Diffuse = shaft_mtrl.Specular = clr;
                    shaft_mtrl.Ambient = clr;
                    dev.Material = shaft_mtrl;

                    // Inner wall of radius 10 from z 0 to 12.5, with normals facing the axis.
                    for (i = 0; i < 40 + 2; i += 2)
                    {
                        circ_points[i].X = (float)(10.0 * Math.Sin(i / 40.0 * Math.PI * 2.0));
                        circ_points[i].Y = (float)(-10.0 * Math.Cos(i / 40.0 * Math.PI * 2.0));
                        circ_points[i].Z = 0;
                        circ_points[i].Normal = new Vector3((float)(-Math.Sin(i / 40.0 * Math.PI * 2.0)), (float)(Math.Cos(i / 40.0 * Math.PI * 2.0)), 0);	//backwards as its the reverse side it faces

                        circ_points[i + 1].X = (float)(10.0 * Math.Sin(i / 40.0 * Math.PI * 2.0));
                        circ_points[i + 1].Y = (float)(-10.0 * Math.Cos(i / 40.0 * Math.PI * 2.0));
                        circ_points[i + 1].Z = 12.5f;
                        circ_points[i + 1].Normal = new Vector3((float)(-Math.Sin(i / 40.0 * Math.PI * 2.0)), (float)(Math.Cos(i / 40.0 * Math.PI * 2.0)), 0);
                    }
                    dev.DrawUserPrimitives(PrimitiveType.TriangleStrip, 40, circ_points);

                    //move to bottom plate
                    for (i = 0; i < 40 + 2; i += 2)
                    {
                        // Outer wall of radius 14 from z −12.5 to 12.5, with outward normals.
                        circ_points[i].X = (float)(14.0 * Math.Sin(i / 40.0 * Math.PI * 2.0));
                        circ_points[i].Y = (float)(14.0 * Math.Cos(i / 40.0 * Math.PI * 2.0));
                        circ_points[i].Z = -12.5f;
                        circ_points[i].Normal = new Vector3((float)(Math.Sin(i / 40.0 * Math.PI * 2.0)), (float)(Math.Cos(i / 40.0 * Math.PI * 2.0)), 0);

                        circ_points[i + 1].X = (float)(14.0 * Math.Sin(i / 40.0 * Math.PI * 2.0));
                        circ_points[i + 1].Y = (float)(14.0 * Math.Cos(i / 40.0 * Math.PI * 2.0));
                        circ_points[i + 1].Z = 12.5f;
                        circ_points[i + 1].Normal = new Vector3((float)(Math.Sin(i / 40.0 * Math.PI * 2.0)), (float)(Math.Cos(i / 40.0 * Math.PI * 2.0)), 0);
                    }
                    dev.DrawUserPrimitives(PrimitiveType.TriangleStrip, 40, circ_points);

                    for (i = 0; i < 40 + 2; i += 2)
                    {
                        // Top ring at z 12.5 between radius 14 and 10, facing +Z.
                        circ_points[i].X = (float)(14.0 * Math.Sin(i / 40.0 * Math.PI * 2.0));
                        circ_points[i].Y = (float)(14.0 * Math.Cos(i / 40.0 * Math.PI * 2.0));
                        circ_points[i].Z = 12.5f;
                        circ_points[i].Normal = new Vector3(0, 0, 1);

                        circ_points[i + 1].X = (float)(10.0 * Math.Sin(i / 40.0 * Math.PI * 2.0));
                        circ_points[i + 1].Y = (float)(10.0 * Math.Cos(i / 40.0 * Math.PI * 2.0));
                        circ_points[i + 1].Z = 12.5f;
                        circ_points[i + 1].Normal = new Vector3(0, 0, 1);
                    }
                    dev.DrawUserPrimitives(PrimitiveType.TriangleStrip, 40, circ_points);


                    //draw the box's sides
                    lcircle = Mesh.Polygon(dev, (float)(1.4 * Math.PI), 20);
                    // Mesh.Polygon takes an edge length: a 20-gon with edge 1.4π has circumradius
                    // 1.4π/(2·sin 9°) ≈ 14, and edge π gives ≈ 10, matching the wall radii.
                    Mesh xcircle = Mesh.Polygon(dev, (float)Math.PI, 20);

                    {
                        // The larger plate is drawn at z −12.5, turned to face down; the smaller
                        // one at z 0, the foot of the inner wall.
                        dev.Transform.World = Matrix.Translation(0, 0, -12.5f) * dev.Transform.World;
                        dev.Transform.World = Matrix.RotationY((float)Math.PI) * dev.Transform.World;
                        lcircle.DrawSubset(0);
                        dev.Transform.World = Matrix.RotationY((float)-Math.PI) * dev.Transform.World;
                        dev.Transform.World = Matrix.Translation(0, 0, 12.5f) * dev.Transform.World;
                        xcircle.DrawSubset(0);
                    }

                    lcircle.Dispose();
                    xcircle.Dispose();

                    //undo translation
                    dev.Transform.World = Transform;
                    Transform = dev.Transform.World;
                    // Back in the saved frame, axes are drawn 40 units to the left, using the
                    // view's horizontal and vertical angles.
                    dev.Transform.World = Matrix.Translation(-40,0,0)*dev.Transform.World;

                    IxmeLiaGraphics.DrawCS(dev, 12,System.Drawing.Color.Red, 0,0,(float)threeDee1.pb.Horiz,0,(float)threeDee1.pb.Vert);

                    //rotate by cut angle
                    dev.Transform.World = Matrix.RotationZ((float)(CP.CutDirection * Math.PI / 180.0)) * dev.Transform.World;


                    //draw the black arrow
                    clr = System.Drawing.Color.Black;
                    shaft_mtrl.Diffuse = shaft_mtrl.Specular = clr;
                    shaft_mtrl.Ambient = clr;
                    dev.Material = shaft_mtrl;

                    //first the cylinder
                    Cylinder = Mesh.Cylinder(dev, 1.0f, 1.0f, 10.0f, 5, 1);	//size m

                    //then the cone
                    Mesh Cone = Mesh.Cylinder(dev, 2.0f, 0, 2.0f, 10, 1);	//size m
                    // The centred cylinder of length 10 is moved 5 along its axis to span 0 to 10,
                    // and RotationY turns that axis onto +X. The cone is moved 5 more to span 9 to
                    // 11, so the arrow points along the cut direction (90° is π/2 radians).
                    dev.Transform.World = Matrix.RotationY((float)Math.PI / 2) * dev.Transform.World;
                    dev.Transform.World = Matrix.Translation(0, 0, 5.0f) * dev.Transform.World;
                    Cylinder.DrawSubset(0);
                    dev.Transform.World = Matrix.Translation(0, 0, 5.0f) * dev.Transform.World;
                    Cone.DrawSubset(0);

                    // The meshes are made and disposed on every draw, so no device resources stay
                    // held between frames.
                    Cylinder.Dispose();
                    Cone.Dispose();

                    dev.Transform.World = Transform;
                }

            }

        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // With the 1000 ms interval, the tool turns 0.1 rad per second; Invalidate raises the
            // repaint that redraws at the new angle.
            ToolRotAngle += (float)0.1;
            threeDee1.pb.Invalidate();
        }
    }
}
