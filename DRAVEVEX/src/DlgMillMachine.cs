/*
 * Edits one machine's parameters in MP and draws its spindle torque and power curve. Each box
 * shows an MP value converted into the unit picked in the combo beside it. On Load the unit combos
 * are set from MetricUnits, Initialize builds the two plot series and hooks MachineUC2, and Set
 * fills every control from MP. Leaving an edit box, or the type, interface or rate-unit combo,
 * runs Get, which parses the boxes back into MP and the check box into DravevexP, then Set to
 * redisplay the stored values. A unit change runs only Set. The curve button pads the curve arrays
 * to ten entries, lets a modal dialog edit a copy of MP, trims trailing zero speeds and redraws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
    /// <summary>
    /// Panel that edits MP. MP holds rpm, watts, N·m and m/s, and each text box shows one of these
    /// in the unit picked in the combo beside it. DravevexP only supplies the torque-curve enable flag.
    /// </summary>
    public class DlgMillMachine : UserControl
    {
        /// <summary>
        /// Read only in Initialize, so a change after Load has no effect on whether the panel is
        /// enabled.
        /// </summary>
        public int DataCollector;
        /// <summary>
        /// Sets the starting entry of the power, torque and feed combos on Load. Set also uses it
        /// to choose the units and axis titles of the plot, whatever those combos show later.
        /// </summary>
        public int MetricUnits;
        public DravevexParams DravevexP = new DravevexParams();
        /// <summary>
        /// Set reads it, Get writes it, and bnEditPower_Click replaces its two curve arrays. The
        /// same instance is handed to MachineUC2, whose MachineUpdate event makes this panel
        /// redisplay it.
        /// </summary>
        public MachineParams MP = new MachineParams();
        /// <summary>
        /// Not created here and must be assigned by the host. It is read only when the spindle
        /// combo shows SFM or SMM, for TP.CutDiameter.
        /// </summary>
        public ToolParams TP;
        public MachineDatabase MachineDB;
        private System.ComponentModel.Container components = null;
        private TextBox tbSpindleMin;
        private ComboBox cbInterface;
        private Label label13;
        private Label label15;
        private ComboBox cbUnitsLinFeed;
        private Label label14;
        private TextBox tbLinFeed;
        private TextBox tbSpindleMax;
        private Label label5;
        private Button bnEditPower;
        private CheckBox ckEnablePower;
        private IxmeLiaPlot maxPlotTorque;
        private IxmeLiaMachineUC2 MachineUC2;
        private Label label3;
        private ComboBox cbMachType;
        private ComboBox cbTorqueUnits;
        private TextBox tbTorque;
        private Label label2;
        private TextBox tbPower;
        private ComboBox cbPowerUnits;
        private Label label9;
        private TextBox tbRate;
        private Label label1;
        private ComboBox cbRateUnits;
        private ComboBox cbSpindleUnits;
        
        public DlgMillMachine()
        {
            // Only builds the controls. The host must assign MP, TP, MetricUnits and the other
            // public fields before Load, because Load shows whatever they hold then.
            InitializeComponent();
        }
        
        private void DlgMillMachine_Load(object sender, System.EventArgs e)
        {
            // The unit combos must be set before Initialize, because Set reads their SelectedIndex
            // to format the values. A MetricUnits value of 0 picks the first item and 1 picks the
            // second.
            cbUnitsLinFeed.SelectedIndex = MetricUnits;
            cbPowerUnits.SelectedIndex = MetricUnits;
            cbTorqueUnits.SelectedIndex = MetricUnits;
            // The spindle combo always starts at rpm, whatever MetricUnits is, so TP is not read
            // while the panel loads.
            cbSpindleUnits.SelectedIndex = 0;
            
            Initialize();

            cbInterface.Items.Clear();
            // Replaces the interface list from the designer. This runs after Initialize, so Set
            // has already written cbInterface.Text.
            cbInterface.Items.AddRange(StringConstants.CCMS);
        }
        
        private void Initialize()
        {            
            maxPlotTorque.tabControl1.SuspendLayout();
            maxPlotTorque.tabControl1.TabPages.Add(maxPlotTorque.tabLegend);
            maxPlotTorque.tabControl1.Width = 24;
            maxPlotTorque.tabControl1.ResumeLayout(); maxPlotTorque.ClearAllSeries();
            maxPlotTorque.ActivePane = 0;
            maxPlotTorque.SetGraphCount(1);
            maxPlotTorque.SetSeriesName(0, "Torque");
            // Both series get 12-point arrays. Set writes into S[0] and S[1] XData and YData in
            // place, and every loop there assumes exactly 12 slots.
            maxPlotTorque.SetSeriesData(0, new double[12], new double[12], 0.0, 0.0, 1.0, 1.0);
            maxPlotTorque.SetSeriesLook(0, 0, System.Drawing.Color.Blue, 1, System.Drawing.Color.Black);
            maxPlotTorque.GraphAddSeries(0, 0, true, 0);
            maxPlotTorque.SetSeriesName(1, "Power");
            maxPlotTorque.SetSeriesData(1, new double[12], new double[12], 0.0, 0.0, 1.0, 1.0);
            maxPlotTorque.SetSeriesLook(1, 0, System.Drawing.Color.Red, 1, System.Drawing.Color.Black);
            maxPlotTorque.GraphAddSeries(0, 1, true, 1);
            maxPlotTorque.G[0].Title = "Torque Curve";
            maxPlotTorque.G[0].XTitle = "Speed (rpm)";
            maxPlotTorque.RedrawAll(true);
            // The splitter handler is called directly with a null sender and null arguments to
            // redo its layout, so it must not use them.
            maxPlotTorque.splitter1_SplitterMoved(null, null);

            MachineUC2.Configure(MP, MachineDB);
            // From here on, any change reported by MachineUC2 redraws this panel from MP.
            MachineUC2.MachineUpdate += new EventHandler(MachineUC2_MachineUpdate);
            
            // Set writes into the two 12-point series created above, so it must not run before
            // them.
            Set();
            // A DataCollector value of 1 disables the whole panel for input.
            if (DataCollector == 1)
            {
                this.Enabled = false;
            }
            MachineUC2.Redraw();
        }		
		
        private void MachineUC2_MachineUpdate(object sender, System.EventArgs e)
        {
            Set();
        }
        
        /// <summary>
        /// Overwrites every box, the check box and the plot from MP and DravevexP, without reading
        /// the boxes. Text typed but not yet passed through Get is replaced.
        /// </summary>
        public void Set()
        {
            cbMachType.Text = MP.MachType;

            // SFM and SMM depend on the current tool's diameter, while rpm needs no tool.
            switch (cbSpindleUnits.SelectedIndex)
            {
                case (1): // SFM
                    // CutDiameter is taken in metres: rpm × πD gives m/min, and 3.2808 turns that
                    // into ft/min. For example, 1000 rpm at D = 0.0127 shows as 40 SMM or 131 SFM.
                    tbSpindleMin.Text = string.Format("{0:F0}", MP.MinSpeed * TP.CutDiameter * Math.PI * 3.280839895013124);
                    tbSpindleMax.Text = string.Format("{0:F0}", MP.MaxSpeed * TP.CutDiameter * Math.PI * 3.280839895013124);
                    break;
                case (2): // SMM
                    tbSpindleMin.Text = string.Format("{0:F0}", MP.MinSpeed * TP.CutDiameter * Math.PI);
                    tbSpindleMax.Text = string.Format("{0:F0}", MP.MaxSpeed * TP.CutDiameter * Math.PI);
                    break;
                default: // rpm
                    tbSpindleMin.Text = string.Format("{0:F0}", MP.MinSpeed);
                    tbSpindleMax.Text = string.Format("{0:F0}", MP.MaxSpeed);
                    break;
            }

            // Index 1 is kW and index 0 is hp, in the order of the combo's items.
            if (cbPowerUnits.SelectedIndex == 1)
            {
                // MP.Power is in watts. Multiplying by 0.001 gives kW, and a further 1.34048 gives
                // hp.
                tbPower.Text = string.Format("{0:F3}", MP.Power * 0.001);
            }
            else
            {
                tbPower.Text = string.Format("{0:F3}", MP.Power * 0.001 * 1.34048);
            }

            // Index 1 is N-m, the stored unit, so it is shown unconverted.
            if (cbTorqueUnits.SelectedIndex == 1)
            {
                tbTorque.Text = string.Format("{0:F3}", MP.TorqueMax);
            }
            else
            {
                // MP.TorqueMax is in N·m, and 0.737562 converts it to ft-lbf.
                tbTorque.Text = string.Format("{0:F3}", MP.TorqueMax * 0.737562);
            }
            
            if (cbUnitsLinFeed.SelectedIndex == 1)
            {
                // MP.MaxLinFeed is in m/s. For example, 0.05 m/s shows as 3000 mm/min or 118.1
                // ipm.
                tbLinFeed.Text = string.Format("{0:F0}", MP.MaxLinFeed * 1000.0 * 60.0);
            }
            else
            {
                // 39.37 in per metre times 60 s per minute gives ipm, shown to one decimal.
                tbLinFeed.Text = string.Format("{0:F1}", MP.MaxLinFeed * 39.37007874015748 * 60.0);
            }
            
            cbInterface.Text = MP.Interface;
            // The rate is shown with no unit conversion, and RateUnits is only a label text.
            tbRate.Text = MP.Rate.ToString("F2");
            cbRateUnits.Text = MP.RateUnits;

            // Any value other than 1 unchecks the box.
            if (DravevexP.TorqueEnable == 1)
            {
                ckEnablePower.Checked = true;
            }
            else
            {
                ckEnablePower.Checked = false;
            }
            
            // Clear all 12 slots first so points from an earlier, longer curve do not remain.
            for (int i = 0; i < 12; i++)
            {
                maxPlotTorque.S[0].XData[i] = 0.0;
                maxPlotTorque.S[0].YData[i] = 0.0;
                maxPlotTorque.S[1].XData[i] = 0.0;
                maxPlotTorque.S[1].YData[i] = 0.0;
            }
            if (MP.TorqueSpeed != null)
            {
                // fprev starts at 0, so a negative first speed is skipped, while a first speed of
                // 0 is accepted and plotted at x = 0.
                double fprev = 0.0, xmax = 0.0;
                double fmax = 0.0, ff;
                // TorqueValue must be at least as long as TorqueSpeed, because both are read with
                // the same index here and below.
                for (int ii = 0; ii < MP.TorqueSpeed.Length; ii++)
                {
                    if (MP.TorqueSpeed[ii] > fmax)
                    {
                        fmax = MP.TorqueSpeed[ii];
                    }
                    if (MP.TorqueValue[ii] > xmax)
                    {
                        xmax = MP.TorqueValue[ii];
                    }
                }
                // Only the first 10 curve points are drawn. They fit in the 12-slot series after
                // the origin slot.
                for (int i = 0; i < 10; i++)
                {
                    // An array shorter than 10 ends the curve early, and the slots it leaves keep
                    // the speed of the last accepted point.
                    if (MP.TorqueSpeed.Length > i)
                    {
                        ff = MP.TorqueSpeed[i];
                        // A point slower than the last accepted one is skipped, so the plotted X
                        // values never decrease.
                        if (ff >= fprev)
                        {
                            // Every later slot takes this speed, so unused trailing slots collapse
                            // onto the last accepted point instead of dropping back to x = 0. Slot
                            // 0 stays at the origin and curve point i goes to slot i + 1.
                            for (int j = i + 1; j < 12; j++)
                            {
                                maxPlotTorque.S[0].XData[j] = ff;
                                maxPlotTorque.S[1].XData[j] = ff;
                            }
                            // Only slot i + 1 gets a Y value, and later slots keep Y = 0 from the
                            // clearing loop. The drawn curve therefore ends by dropping to zero at
                            // the last accepted speed. A skipped point also leaves a zero-height
                            // slot: speeds {1000, 3000, 2000, 6000} leave slot 3 at (3000, 0).
                            maxPlotTorque.S[0].YData[i + 1] = MP.TorqueValue[i];
                            // Power in kW from torque in N·m and speed in rpm is P = 2π·T·n/60000.
                            // For example, 100 N·m at 3000 rpm gives 31.4 kW.
                            maxPlotTorque.S[1].YData[i + 1] = 2.0 * Math.PI * MP.TorqueValue[i] * ff / 60000.0;
                            // The plot follows MetricUnits, not the unit combo boxes above.
                            if (MetricUnits == 0)
                            {
                                // The torque is multiplied by the same factor as in the torque
                                // box, and the power in kW by the factor that turns kW into hp.
                                maxPlotTorque.S[0].YData[i + 1] *= 0.737562;
                            }
                            if (MetricUnits == 0)
                            {
                                maxPlotTorque.S[1].YData[i + 1] *= 1.34048;
                            }
                            fprev = ff;
                        }
                    }
                }
            }
            // The titles follow MetricUnits, like the curve values above, so they always match the
            // plotted numbers.
            if (MetricUnits == 0)
            {
                maxPlotTorque.G[0].YTitle = "Torque (ft-lbf)";
            }
            else
            {
                maxPlotTorque.G[0].YTitle = "Torque (N-m)";
            }
            if (MetricUnits == 0)
            {
                maxPlotTorque.G[0].YRTitle = "Power (hp)";
            }
            else
            {
                maxPlotTorque.G[0].YRTitle = "Power (kW)";
            }
            RangeStruct r;
            // GraphComputeRange works out the range. Only the division counts and the two Y maxima
            // are changed before it is applied.
            maxPlotTorque.GraphComputeRange(0, out r);
            r.XDivs = 1;
            r.YDivs = 1;
            // Adds 10 % headroom above the tallest torque and power values so the peaks are not
            // drawn on the frame.
            r.YMax *= 1.1;
            r.YRMax *= 1.1;
            maxPlotTorque.GraphSetRange(0, 0, r);
            maxPlotTorque.RedrawAll(false);

            MachineUC2.Redraw();
        }
        
        /// <summary>
        /// Reads each box in the unit its combo shows at that moment, so the combos must not change
        /// between Set and Get. Get only writes MP and DravevexP, and callers follow it with Set to
        /// refresh the view.
        /// </summary>
        public void Get()
        {
            MP.MachType = cbMachType.Text;

            switch (cbSpindleUnits.SelectedIndex)
            {
                case (1): // SFM
                    try
                    {
                        // This is the inverse of the display conversion in Set, truncated to whole
                        // rpm. Text that does not parse, or a cutting diameter that is not
                        // positive, leaves the old value in place.
                        if (TP.CutDiameter > 0.0) MP.MinSpeed = (int)(Convert.ToDouble(tbSpindleMin.Text) / (TP.CutDiameter * Math.PI * 3.280839895013124));
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (TP.CutDiameter > 0.0) MP.MaxSpeed = (int)(Convert.ToDouble(tbSpindleMax.Text) / (TP.CutDiameter * Math.PI * 3.280839895013124));
                    }
                    catch
                    {
                    }
                    break;
                case (2): // SMM
                    try
                    {
                        // Set shows SMM with no decimals, so a round trip can move the speed. 1000
                        // rpm at D = 0.0127 shows as 40, and 40 / (0.0127·π) = 1002.6 reads back
                        // as 1002.
                        if (TP.CutDiameter > 0.0) MP.MinSpeed = (int)(Convert.ToDouble(tbSpindleMin.Text) / (TP.CutDiameter * Math.PI));
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (TP.CutDiameter > 0.0) MP.MaxSpeed = (int)(Convert.ToDouble(tbSpindleMax.Text) / (TP.CutDiameter * Math.PI));
                    }
                    catch
                    {
                    }
                    break;
                default: // RPM
                    try
                    {
                        // Decimal text is truncated toward zero, so "1500.9" stores 1500. Parsing
                        // uses the current culture's number format.
                        MP.MinSpeed = (int)Convert.ToDouble(tbSpindleMin.Text);
                    }
                    catch
                    {
                    }
                    try
                    {
                        MP.MaxSpeed = (int)Convert.ToDouble(tbSpindleMax.Text);
                    }
                    catch
                    {
                    }
                    break;
            }

            // The trailing factor pairs undo the conversions in Set: hp or kW back to watts, ft-lb
            // or N·m to N·m, and ipm or mm/min to m/s.
            UserInput.TextBox(ref MP.Power, tbPower, 1e+10, 0.0, cbPowerUnits, 746.00143232275, 1000.0);
            UserInput.TextBox(ref MP.TorqueMax, tbTorque, 1e+10, 0.0, cbTorqueUnits, 1.3558182227392408, 1.0);
            // The ipm factor turns the displayed 118.1 back into 118.1 × 0.0254 / 60 = 0.049996
            // m/s. The one-decimal display shifts the stored 0.05 slightly.
            UserInput.TextBox(ref MP.MaxLinFeed, tbLinFeed, 1000.0, 0.0,
                cbUnitsLinFeed, 0.0254 / 60.0, 1.0 / 1000.0 / 60.0);
            
            // The typed text is stored as it stands, without checking it against the combo's list.
            MP.Interface = cbInterface.Text;
            
            // Text that does not parse keeps the previous rate.
            try
            {
                MP.Rate = Convert.ToDouble(tbRate.Text);
            }
            catch
            {
            }
            MP.RateUnits = cbRateUnits.Text;
            
            // The check box has no handler of its own, so the flag reaches DravevexP only when
            // some Get runs. A Set without a Get first, as after a unit change, puts the box back
            // to the stored flag.
            if (ckEnablePower.Checked)
            {
                DravevexP.TorqueEnable = 1;
            }
            else
            {
                DravevexP.TorqueEnable = 0;
            }
        }

        /// <summary>
        /// Also handles Leave for cbMachType.
        /// </summary>
        private void cbInterface_Leave(object sender, EventArgs e)
        {
            // Commits the text to MP, then redisplays it from MP so the box shows the stored
            // value, converted and rounded.
            Get();
            Set();
        }
        
        /// <summary>
        /// Shared by the spindle, power, torque, feed and rate boxes and by cbRateUnits.
        /// </summary>
        private void ValueBox_Leave(object sender, System.EventArgs e)
        {
            Get();
            Set();
        }
        
        /// <summary>
        /// Wired to all four unit combos: spindle, power, torque and linear feed.
        /// </summary>
        private void Units_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Only redisplays MP in the new unit, so the stored values are unchanged.
            Set();
        }
      
        /// <summary>
        /// The dialog is given exactly ten speed and torque entries. On return, trailing zero
        /// speeds are trimmed off before the curve is redrawn.
        /// </summary>
        private void bnEditPower_Click(object sender, System.EventArgs e)
        {
            int i, nt;
            double[] dd = new double[10];
            
            // Both curve arrays are normalized to exactly 10 entries. Extra points are dropped,
            // and missing entries or a null array become zeros.
            for (i = 0; i < 10; i++)
            {
                if (MP.TorqueSpeed != null)
                {
                    if (MP.TorqueSpeed.Length > i)
                    {
                        dd[i] = (double)MP.TorqueSpeed[i];
                    }
                    else
                    {
                        dd[i] = 0.0;
                    }
                }
                else
                {
                    dd[i] = 0.0;
                }
            }
            // MP gets new arrays. Any other holder of the old arrays keeps the old contents.
            MP.TorqueSpeed = new int[10];

            for (i = 0; i < 10; i++)
            {
                MP.TorqueSpeed[i] = (int)dd[i];
            }   
                
            for (i = 0; i < 10; i++)
            {
                if (MP.TorqueValue != null)
                {
                    if (MP.TorqueValue.Length > i)
                    {
                        dd[i] = MP.TorqueValue[i];
                    }
                    else
                    {
                        dd[i] = 0.0;
                    }
                }
                else
                {
                    dd[i] = 0.0;
                }
            }
            MP.TorqueValue = new double[10];

            for (i = 0; i < 10; i++)
            {
                MP.TorqueValue[i] = dd[i];
            }
            
            // Shown modally, so the rest of this handler runs only after the dialog closes.
            IxmeLiaMachines2 dlgMachines = new IxmeLiaMachines2();
            dlgMachines.Machine = new MachineParams();
            // The dialog edits a copy, and MP changes only when it returns OK.
            dlgMachines.Machine.Copy(MP);

            if (dlgMachines.ShowDialog() == DialogResult.OK)
            {
                MP.Copy(dlgMachines.Machine);
            }
            dlgMachines.Dispose();
            
            // Trailing zero speeds are trimmed. Setting i = 0 stops the count at the last nonzero
            // speed, and index 0 is never tested, so at least one point remains. For example,
            // speeds {500, 2000, 6000, 0, …, 0} give nt = 3. Zeros before the last nonzero speed
            // are kept.
            nt = 10;
            // Trimming runs whether the dialog returned OK or not. An all-zero speed array still
            // keeps one entry, because index 0 is never tested.
            for (i = 9; i > 0; i--)
            {
                if (MP.TorqueSpeed[i] == 0)
                {
                    nt--;
                }
                else
                {
                    i = 0;
                }
            }
            // When the last speed is nonzero, nt stays 10 and both arrays are left as the dialog
            // returned them.
            if (nt < 10)
            {
                for (i = 0; i < 10; i++)
                {
                    dd[i] = MP.TorqueSpeed[i];
                }
                MP.TorqueSpeed = new int[nt];
                for (i = 0; i < nt; i++)
                {
                    MP.TorqueSpeed[i] = (int)dd[i];
                } 
                
                // Both arrays must still hold 10 entries after the dialog, since indices 0 through
                // 9 are read.
                for (i = 0; i < 10; i++)
                {
                    dd[i] = MP.TorqueValue[i];
                }
                MP.TorqueValue = new double[nt];
                for (i = 0; i < nt; i++)
                {
                    MP.TorqueValue[i] = dd[i];
                }  
            }
            
            // Redraws the plot and boxes so they show the normalized or edited curve.
            Set();
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            this.bnEditPower = new System.Windows.Forms.Button();
            this.ckEnablePower = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbSpindleMax = new System.Windows.Forms.TextBox();
            this.tbSpindleMin = new System.Windows.Forms.TextBox();
            this.cbInterface = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cbUnitsLinFeed = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbLinFeed = new System.Windows.Forms.TextBox();
            this.maxPlotTorque = new IxmeLia.IxmeLiaPlot();
            this.MachineUC2 = new IxmeLia.IxmeLiaMachineUC2();
            this.label3 = new System.Windows.Forms.Label();
            this.cbMachType = new System.Windows.Forms.ComboBox();
            this.cbTorqueUnits = new System.Windows.Forms.ComboBox();
            this.tbTorque = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPower = new System.Windows.Forms.TextBox();
            this.cbPowerUnits = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbRate = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbRateUnits = new System.Windows.Forms.ComboBox();
            this.cbSpindleUnits = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // bnEditPower
            // 
            this.bnEditPower.Location = new System.Drawing.Point(241, 234);
            this.bnEditPower.Name = "bnEditPower";
            this.bnEditPower.Size = new System.Drawing.Size(204, 27);
            this.bnEditPower.TabIndex = 20;
            this.bnEditPower.TabStop = false;
            this.bnEditPower.Text = "Edit Power/Torque Curve";
            this.bnEditPower.UseVisualStyleBackColor = true;
            this.bnEditPower.Click += new System.EventHandler(this.bnEditPower_Click);
            // 
            // ckEnablePower
            // 
            this.ckEnablePower.AutoSize = true;
            this.ckEnablePower.Location = new System.Drawing.Point(26, 277);
            this.ckEnablePower.Name = "ckEnablePower";
            this.ckEnablePower.Size = new System.Drawing.Size(232, 20);
            this.ckEnablePower.TabIndex = 21;
            this.ckEnablePower.Text = "Enable Spindle Power/Torque Curve";
            this.ckEnablePower.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(365, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 19);
            this.label5.TabIndex = 57;
            this.label5.Text = "to";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbSpindleMax
            // 
            this.tbSpindleMax.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSpindleMax.Location = new System.Drawing.Point(404, 63);
            this.tbSpindleMax.Name = "tbSpindleMax";
            this.tbSpindleMax.Size = new System.Drawing.Size(96, 22);
            this.tbSpindleMax.TabIndex = 12;
            this.tbSpindleMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpindleMax.Leave += new System.EventHandler(this.ValueBox_Leave);
            // 
            // tbSpindleMin
            // 
            this.tbSpindleMin.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSpindleMin.Location = new System.Drawing.Point(254, 64);
            this.tbSpindleMin.Name = "tbSpindleMin";
            this.tbSpindleMin.Size = new System.Drawing.Size(96, 22);
            this.tbSpindleMin.TabIndex = 11;
            this.tbSpindleMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSpindleMin.Leave += new System.EventHandler(this.ValueBox_Leave);
            // 
            // cbInterface
            // 
            this.cbInterface.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInterface.FormattingEnabled = true;
            this.cbInterface.Items.AddRange(new object[] {
            "Capto",
            "CAT30",
            "CAT40",
            "CAT50",
            "CAT50-BigPlus",
            "HSK40",
            "HSK40E",
            "HSK40A",
            "HSK63",
            "HSK63A",
            "HSK63F",
            "HSK80F",
            "HSK100",
            "KM"});
            this.cbInterface.Location = new System.Drawing.Point(254, 146);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(175, 24);
            this.cbInterface.TabIndex = 15;
            this.cbInterface.Leave += new System.EventHandler(this.cbInterface_Leave);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(47, 66);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(206, 19);
            this.label13.TabIndex = 34;
            this.label13.Text = "Spindle Speed Range";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(47, 149);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(206, 19);
            this.label15.TabIndex = 29;
            this.label15.Text = "Spindle Interface";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbUnitsLinFeed
            // 
            this.cbUnitsLinFeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnitsLinFeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUnitsLinFeed.FormattingEnabled = true;
            this.cbUnitsLinFeed.Items.AddRange(new object[] {
            "ipm",
            "mm/min"});
            this.cbUnitsLinFeed.Location = new System.Drawing.Point(358, 174);
            this.cbUnitsLinFeed.Name = "cbUnitsLinFeed";
            this.cbUnitsLinFeed.Size = new System.Drawing.Size(71, 24);
            this.cbUnitsLinFeed.TabIndex = 33;
            this.cbUnitsLinFeed.TabStop = false;
            this.cbUnitsLinFeed.SelectionChangeCommitted += new System.EventHandler(this.Units_SelectionChangeCommitted);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(47, 177);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(206, 19);
            this.label14.TabIndex = 31;
            this.label14.Text = "Maximum Linear Feedrate";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbLinFeed
            // 
            this.tbLinFeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbLinFeed.Location = new System.Drawing.Point(254, 175);
            this.tbLinFeed.Name = "tbLinFeed";
            this.tbLinFeed.Size = new System.Drawing.Size(96, 22);
            this.tbLinFeed.TabIndex = 16;
            this.tbLinFeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbLinFeed.Leave += new System.EventHandler(this.ValueBox_Leave);
            // 
            // maxPlotTorque
            // 
            this.maxPlotTorque.BackColor = System.Drawing.Color.Black;
            this.maxPlotTorque.Location = new System.Drawing.Point(24, 303);
            this.maxPlotTorque.LinkXAxes = 0;
            this.maxPlotTorque.Name = "maxPlotTorque";
            this.maxPlotTorque.Size = new System.Drawing.Size(589, 216);
            this.maxPlotTorque.TabIndex = 63;
            this.maxPlotTorque.TabStop = false;
            // 
            // MachineUC2
            // 
            this.MachineUC2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachineUC2.Location = new System.Drawing.Point(4, 3);
            this.MachineUC2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MachineUC2.Name = "MachineUC2";
            this.MachineUC2.Size = new System.Drawing.Size(595, 26);
            this.MachineUC2.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(47, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(206, 19);
            this.label3.TabIndex = 65;
            this.label3.Text = "Machine Type";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbMachType
            // 
            this.cbMachType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbMachType.FormattingEnabled = true;
            this.cbMachType.Items.AddRange(new object[] {
            "Dial Machine",
            "Machining Center Vertical",
            "Machining Center Horizontal",
            "Machining Center 5-Axis",
            "Milling Machine",
            "Mill Turn"});
            this.cbMachType.Location = new System.Drawing.Point(254, 35);
            this.cbMachType.Name = "cbMachType";
            this.cbMachType.Size = new System.Drawing.Size(175, 24);
            this.cbMachType.TabIndex = 10;
            this.cbMachType.Leave += new System.EventHandler(this.cbInterface_Leave);
            // 
            // cbTorqueUnits
            // 
            this.cbTorqueUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTorqueUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbTorqueUnits.Items.AddRange(new object[] {
            "ft-lb",
            "N-m"});
            this.cbTorqueUnits.Location = new System.Drawing.Point(359, 118);
            this.cbTorqueUnits.Name = "cbTorqueUnits";
            this.cbTorqueUnits.Size = new System.Drawing.Size(70, 24);
            this.cbTorqueUnits.TabIndex = 112;
            this.cbTorqueUnits.TabStop = false;
            this.cbTorqueUnits.SelectionChangeCommitted += new System.EventHandler(this.Units_SelectionChangeCommitted);
            // 
            // tbTorque
            // 
            this.tbTorque.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTorque.Location = new System.Drawing.Point(254, 119);
            this.tbTorque.Name = "tbTorque";
            this.tbTorque.Size = new System.Drawing.Size(96, 22);
            this.tbTorque.TabIndex = 14;
            this.tbTorque.Text = "tbTorque";
            this.tbTorque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTorque.Leave += new System.EventHandler(this.ValueBox_Leave);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(-26, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(272, 24);
            this.label2.TabIndex = 111;
            this.label2.Text = "Maximum Torque";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPower
            // 
            this.tbPower.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPower.Location = new System.Drawing.Point(254, 92);
            this.tbPower.Name = "tbPower";
            this.tbPower.Size = new System.Drawing.Size(96, 22);
            this.tbPower.TabIndex = 13;
            this.tbPower.Text = "tbPower";
            this.tbPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPower.Leave += new System.EventHandler(this.ValueBox_Leave);
            // 
            // cbPowerUnits
            // 
            this.cbPowerUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPowerUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbPowerUnits.Items.AddRange(new object[] {
            "hp",
            "kW"});
            this.cbPowerUnits.Location = new System.Drawing.Point(359, 91);
            this.cbPowerUnits.Name = "cbPowerUnits";
            this.cbPowerUnits.Size = new System.Drawing.Size(70, 24);
            this.cbPowerUnits.TabIndex = 110;
            this.cbPowerUnits.TabStop = false;
            this.cbPowerUnits.SelectionChangeCommitted += new System.EventHandler(this.Units_SelectionChangeCommitted);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(-26, 92);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(272, 24);
            this.label9.TabIndex = 109;
            this.label9.Text = "Maximum Power";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbRate
            // 
            this.tbRate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbRate.Location = new System.Drawing.Point(254, 203);
            this.tbRate.Name = "tbRate";
            this.tbRate.Size = new System.Drawing.Size(96, 22);
            this.tbRate.TabIndex = 17;
            this.tbRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRate.Leave += new System.EventHandler(this.ValueBox_Leave);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(47, 205);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(206, 19);
            this.label1.TabIndex = 114;
            this.label1.Text = "Machine Rate";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbRateUnits
            // 
            this.cbRateUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRateUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRateUnits.FormattingEnabled = true;
            this.cbRateUnits.Items.AddRange(new object[] {
            "Dollars",
            "Euros",
            "Yen"});
            this.cbRateUnits.Location = new System.Drawing.Point(358, 202);
            this.cbRateUnits.Name = "cbRateUnits";
            this.cbRateUnits.Size = new System.Drawing.Size(71, 24);
            this.cbRateUnits.TabIndex = 115;
            this.cbRateUnits.TabStop = false;
            this.cbRateUnits.Leave += new System.EventHandler(this.ValueBox_Leave);
            // 
            // cbSpindleUnits
            // 
            this.cbSpindleUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpindleUnits.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSpindleUnits.Items.AddRange(new object[] {
            "rpm",
            "SFM",
            "SMM"});
            this.cbSpindleUnits.Location = new System.Drawing.Point(506, 62);
            this.cbSpindleUnits.Name = "cbSpindleUnits";
            this.cbSpindleUnits.Size = new System.Drawing.Size(70, 24);
            this.cbSpindleUnits.TabIndex = 116;
            this.cbSpindleUnits.TabStop = false;
            this.cbSpindleUnits.SelectionChangeCommitted += new System.EventHandler(this.Units_SelectionChangeCommitted);
            // 
            // DlgMillMachine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cbSpindleUnits);
            this.Controls.Add(this.tbRate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbRateUnits);
            this.Controls.Add(this.cbTorqueUnits);
            this.Controls.Add(this.tbTorque);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPower);
            this.Controls.Add(this.cbPowerUnits);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbMachType);
            this.Controls.Add(this.MachineUC2);
            this.Controls.Add(this.maxPlotTorque);
            this.Controls.Add(this.bnEditPower);
            this.Controls.Add(this.ckEnablePower);
            this.Controls.Add(this.tbLinFeed);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.cbUnitsLinFeed);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbSpindleMax);
            this.Controls.Add(this.cbInterface);
            this.Controls.Add(this.tbSpindleMin);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DlgMillMachine";
            this.Size = new System.Drawing.Size(625, 525);
            this.Load += new System.EventHandler(this.DlgMillMachine_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
    }
}
