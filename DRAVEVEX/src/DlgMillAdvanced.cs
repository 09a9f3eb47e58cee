/*
 * A user control that edits one measurement channel's acquisition and window settings, plus a few
 * stability parameters, directly in the arrays and objects held in its public fields. The caller
 * fills Channel, DravevexP, SP, MetricUnits and LicenseSBIR before Load. Load sets the unit combos
 * and runs Initialize, which builds the list of enabled channels, picks the active one and calls
 * Set. Each event handler runs Get, then Set: Get saves the controls into Channel[Sel] and SP, and
 * Set redisplays them so that enabled states and number formats refresh. The acquisition text
 * boxes have no handlers, so their edits are saved only by the caller's Get or by the next
 * handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using SharpGL;

namespace IxmeLia
{
	/// <summary>
	/// Edits Channel[Sel] and SP in place: Set copies them into the controls, and Get copies the
	/// controls back.
	/// </summary>
	public class DlgMillAdvanced : UserControl
	{
		private System.ComponentModel.IContainer components;
		private ComboBox cbMeasurement;
		private GroupBox gbConfiguration;
		private GroupBox groupBox2;
		private ComboBox cbStimWindow;
		private Label label1;
		private Label label6;
		private ComboBox cbRespWindow;
		private TextBox tbExpTime;
		private Label label7;
		private Label label9;
		private TextBox tbExpStart;
		private GroupBox groupBox1;
		private Label label4;
		private TextBox tbImpactDur;
		private Label label5;
		private TextBox tbImpactStart;
		private Label label3;
		private TextBox tbUnderVoltage;
		private Label label2;
		private TextBox tbPreTrigger;
		private Label label8;
		private TextBox tbMeasTime;
		private ComboBox cbMethod;
		private Label label15;
		private Label label13;
		private TextBox tbTapSeparation;
		private Label label14;
		private TextBox tbWeakSpring;
		private GroupBox grpRCSA;
		private ComboBox cbUnitsWeakSpring;
		private ComboBox cbUnitsTapSeparation;
		/// <summary>
		/// Index into both unit combos: 0 selects inches and lbf/ft, 1 selects mm and N/m.
		/// </summary>
		public int MetricUnits;
		/// <summary>
		/// When it is 1, Set disables the window start and duration boxes whatever the window type.
		/// </summary>
		public int DataCollector;
		/// <summary>
		/// Number of enabled channels, which is also the number of entries in cbMeasurement.
		/// </summary>
		public int Count;
		/// <summary>
		/// Channel number (0 to 5) that Set and Get read and write.
		/// </summary>
		public int Sel;
		public int[] S;
		public DravevexChannel[] Channel;
		/// <summary>
		/// Only MachineType and ActiveChannel are read here.
		/// </summary>
		public DravevexParams DravevexP;
		public StabilityParams SP;
		public ToolParams TP;
		public HolderParams HP;
		/// <summary>
		/// Must be 1 before Load for the predictive milling group to show; Set and Get still handle
		/// its fields while it is hidden.
		/// </summary>
		public int LicenseSBIR;

		/// <summary>
		/// Creates six default channels and parameter objects so that Set has data to read even if
		/// the caller assigns nothing.
		/// </summary>
		public DlgMillAdvanced()
		{
			DravevexP = new DravevexParams();
			Channel = new DravevexChannel[6];
			SP = new StabilityParams();
			HP = new HolderParams();
			TP = new ToolParams();
			for(int i=0; i<6; i++)
			{
				Channel[i] = new DravevexChannel();
			}
			LicenseSBIR = 0;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void DlgMillAdvanced_Load(object sender, System.EventArgs e)
		{
			// Set reads these indexes to pick display units, so they are set before Initialize.
			// MetricUnits must be 0 or 1.
			cbUnitsTapSeparation.SelectedIndex = MetricUnits;
			cbUnitsWeakSpring.SelectedIndex = MetricUnits;
			Initialize();
			if(LicenseSBIR == 1)
			{
				grpRCSA.Visible = true;
			}
		}

		private void Initialize()
		{
			Count = 0;
			// A new array on each call, so slots at Count and above hold 0.
			S = new int[6];
			// S maps combo index to channel number for enabled channels, in ascending order; with
			// channels 1 and 4 enabled, S starts {1, 4} and Count is 2.
			for(int i=0; i<6; i++)
			{
				if(Channel[i].Enable > 0)
				{
					S[Count] = i;
					Count++;
				}
			}
			cbMeasurement.Items.Clear();
			for(int i=0; i<Count; i++)
			{
				// Each title is built from the machine type and the channel number, so combo item
				// i names channel S[i].
				cbMeasurement.Items.Insert(i, DravevexLabel.PlotTitle(DravevexP.MachineType, S[i], 0));
			}
			// Sel is a channel number, not a combo index. If that channel is disabled, the combo
			// keeps no selection, but the fields still show the channel.
			Sel = DravevexP.ActiveChannel;
			DataCollector = 0;
			Set();
			if(DataCollector == 1)
			{
				gbConfiguration.Enabled = false;
			}
		}

		public void Set()
		{
			// If Sel is not in S, SelectedIndex stays unchanged.
			for(int i=0; i<Count; i++)
			{
				if(S[i] == Sel)
				{
					cbMeasurement.SelectedIndex = i;
				}
			}
			tbMeasTime.Text = Channel[Sel].SignalAcq.ToString("F4");
			tbPreTrigger.Text = Channel[Sel].PreTrigTime.ToString("F4");
			tbUnderVoltage.Text = Channel[Sel].UnderVolt.ToString("F0");
			// Both window combos have two items, so these values must be 0 or 1; any other value
			// throws, because it is not caught as the method index is.
			cbStimWindow.SelectedIndex = Channel[Sel].StimWindow;
			tbImpactStart.Text = Channel[Sel].StimStart.ToString("F5");
			tbImpactDur.Text = Channel[Sel].StimDur.ToString("F5");
			cbRespWindow.SelectedIndex = Channel[Sel].RespWindow;
			tbExpStart.Text = Channel[Sel].RespStart.ToString("F5");
			tbExpTime.Text = Channel[Sel].RespDur.ToString("F5");
			// Window times can only be edited once a window type other than None is chosen.
			if(Channel[Sel].StimWindow == 0 || DataCollector == 1)
			{
				tbImpactStart.Enabled = false;
				tbImpactDur.Enabled = false;
			}
			else
			{
				tbImpactStart.Enabled = true;
				tbImpactDur.Enabled = true;
			}
			if(Channel[Sel].RespWindow == 0 || DataCollector == 1)
			{
				tbExpStart.Enabled = false;
				tbExpTime.Enabled = false;
			}
			else
			{
				tbExpStart.Enabled = true;
				tbExpTime.Enabled = true;
			}
			// stability parameters
			try
			{
				// An out-of-range method index is ignored, and the combo keeps its previous
				// selection.
				cbMethod.SelectedIndex = SP.ReceptanceMethod;
			}
			catch
			{
			}
			// TapSeparation is in metres: 0.0254 shows as 25.400 mm or 1.0000 inches.
			if(cbUnitsTapSeparation.SelectedIndex == 1)
			{
				tbTapSeparation.Text = String.Format("{0:F3}", SP.TapSeparation * 1000.0);
			}
			else
			{
				tbTapSeparation.Text = String.Format("{0:F4}", SP.TapSeparation * 39.37007874015748);
			}
			if(cbUnitsWeakSpring.SelectedIndex == 1)
			{
				tbWeakSpring.Text = String.Format("{0:F6}", SP.WeakSpring);
			}
			else
			{
				// The factor is about 0.06852, the inverse of the 14.594 used in Get, so a stored
				// 14.594 shows as 1.000000.
				tbWeakSpring.Text = String.Format("{0:F6}", SP.WeakSpring * 0.224809 * 0.3048);
			}
		}

		public void Get()
		{
			UserInput.TextBox(ref Channel[Sel].SignalAcq, tbMeasTime, 1000.0, 0.001);
			UserInput.TextBox(ref Channel[Sel].PreTrigTime, tbPreTrigger, 1000.0, 0.0);
			UserInput.TextBox(ref Channel[Sel].UnderVolt, tbUnderVoltage, 4096.0, 1.0);
			// The window type is read before the time boxes. Those boxes are still read when
			// disabled, so they write back what Set last showed.
			Channel[Sel].StimWindow = cbStimWindow.SelectedIndex;
			UserInput.TextBox(ref Channel[Sel].StimStart, tbImpactStart, 1000.0, 0.0);
			UserInput.TextBox(ref Channel[Sel].StimDur, tbImpactDur, 1000.0, 0.0);
			Channel[Sel].RespWindow = cbRespWindow.SelectedIndex;
			UserInput.TextBox(ref Channel[Sel].RespStart, tbExpStart, 1000.0, 0.0);
			UserInput.TextBox(ref Channel[Sel].RespDur, tbExpTime, 1000.0, 0.0);
			// stability parameters
			SP.ReceptanceMethod = cbMethod.SelectedIndex;
			// 0.0254 and 0.001 invert Set's inch and mm factors, in unit combo order.
			UserInput.TextBox(ref SP.TapSeparation, tbTapSeparation, 1e+100, -1e+100, cbUnitsTapSeparation, 0.0254, 0.001);
			// 14.5939 converts lbf/ft to N/m and 1.0 leaves N/m unchanged, in the combo's order
			// (lbf/ft, N/m). An entry of 1 lbf/ft is stored as 14.5939.
			UserInput.TextBox(ref SP.WeakSpring, tbWeakSpring, 1e+100, -1e+100, cbUnitsWeakSpring, 14.593902937206364, 1.0);
		}

		private void cbMeasurement_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Get must run before Sel changes, or the edits are saved to the newly chosen channel.
			Get();
			Sel = S[cbMeasurement.SelectedIndex];
			Set();
		}

		/// <summary>
		/// cbRespWindow is also wired here. Choosing None or a real window type is stored, and Set
		/// then disables or enables the matching time boxes.
		/// </summary>
		private void cbStimWindow_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Get();
			Set();
		}

		/// <summary>
		/// The round trip stores the new method index at once. Set then selects it again.
		/// </summary>
		private void cbMethod_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Get();
			Set();
		}

		/// <summary>
		/// Parses the entry in the current unit, stores it in metres, then rewrites the box in
		/// fixed decimals. An entry of 1 in inches shows again as 1.0000.
		/// </summary>
		private void tbTapSeparation_Leave(object sender, System.EventArgs e)
		{
			Get();
			Set();
		}

		private void tbWeakSpring_Leave(object sender, System.EventArgs e)
		{
			Get();
			Set();
		}

		private void cbUnitsChanged(object sender, System.EventArgs e)
		{
			// There is no Get here, so the stored value is only redisplayed in the new unit and is
			// not reinterpreted.
			Set();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a true disposing argument releases the container's components. The base call
			// always runs.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.cbMeasurement = new System.Windows.Forms.ComboBox();
			this.gbConfiguration = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbRespWindow = new System.Windows.Forms.ComboBox();
			this.tbExpTime = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.tbExpStart = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbStimWindow = new System.Windows.Forms.ComboBox();
			this.tbImpactDur = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tbImpactStart = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tbUnderVoltage = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tbPreTrigger = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tbMeasTime = new System.Windows.Forms.TextBox();
			this.cbMethod = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.tbTapSeparation = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.tbWeakSpring = new System.Windows.Forms.TextBox();
			this.grpRCSA = new System.Windows.Forms.GroupBox();
			this.cbUnitsWeakSpring = new System.Windows.Forms.ComboBox();
			this.cbUnitsTapSeparation = new System.Windows.Forms.ComboBox();
			this.gbConfiguration.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpRCSA.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbMeasurement
			// 
			this.cbMeasurement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMeasurement.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbMeasurement.FormattingEnabled = true;
			this.cbMeasurement.Location = new System.Drawing.Point(114, 8);
			this.cbMeasurement.Name = "cbMeasurement";
			this.cbMeasurement.Size = new System.Drawing.Size(483, 24);
			this.cbMeasurement.TabIndex = 31;
			this.cbMeasurement.SelectionChangeCommitted += new System.EventHandler(this.cbMeasurement_SelectionChangeCommitted);
			// 
			// gbConfiguration
			// 
			this.gbConfiguration.Controls.Add(this.groupBox2);
			this.gbConfiguration.Controls.Add(this.groupBox1);
			this.gbConfiguration.Controls.Add(this.label3);
			this.gbConfiguration.Controls.Add(this.tbUnderVoltage);
			this.gbConfiguration.Controls.Add(this.label2);
			this.gbConfiguration.Controls.Add(this.tbPreTrigger);
			this.gbConfiguration.Controls.Add(this.label8);
			this.gbConfiguration.Controls.Add(this.tbMeasTime);
			this.gbConfiguration.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gbConfiguration.Location = new System.Drawing.Point(11, 12);
			this.gbConfiguration.Name = "gbConfiguration";
			this.gbConfiguration.Size = new System.Drawing.Size(601, 351);
			this.gbConfiguration.TabIndex = 30;
			this.gbConfiguration.TabStop = false;
			this.gbConfiguration.Text = "Data Aquisition";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.cbRespWindow);
			this.groupBox2.Controls.Add(this.tbExpTime);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.tbExpStart);
			this.groupBox2.Location = new System.Drawing.Point(68, 226);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(426, 105);
			this.groupBox2.TabIndex = 34;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Response Window";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(17, 74);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(241, 24);
			this.label6.TabIndex = 33;
			this.label6.Text = "Exponential window time constant, s";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbRespWindow
			// 
			this.cbRespWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRespWindow.FormattingEnabled = true;
			this.cbRespWindow.Items.AddRange(new object[] {
																											"None",
																											"Exponential"});
			this.cbRespWindow.Location = new System.Drawing.Point(262, 16);
			this.cbRespWindow.Name = "cbRespWindow";
			this.cbRespWindow.Size = new System.Drawing.Size(111, 24);
			this.cbRespWindow.TabIndex = 1;
			this.cbRespWindow.SelectionChangeCommitted += new System.EventHandler(this.cbStimWindow_SelectionChangeCommitted);
			// 
			// tbExpTime
			// 
			this.tbExpTime.Location = new System.Drawing.Point(262, 74);
			this.tbExpTime.Name = "tbExpTime";
			this.tbExpTime.Size = new System.Drawing.Size(111, 22);
			this.tbExpTime.TabIndex = 32;
			this.tbExpTime.Text = "tbExpTime";
			this.tbExpTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(38, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(220, 24);
			this.label7.TabIndex = 0;
			this.label7.Text = "Window Type";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(17, 46);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(241, 24);
			this.label9.TabIndex = 31;
			this.label9.Text = "Exponential window start time, s";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbExpStart
			// 
			this.tbExpStart.Location = new System.Drawing.Point(262, 46);
			this.tbExpStart.Name = "tbExpStart";
			this.tbExpStart.Size = new System.Drawing.Size(111, 22);
			this.tbExpStart.TabIndex = 30;
			this.tbExpStart.Text = "tbExpStart";
			this.tbExpStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cbStimWindow);
			this.groupBox1.Controls.Add(this.tbImpactDur);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.tbImpactStart);
			this.groupBox1.Location = new System.Drawing.Point(68, 114);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(426, 105);
			this.groupBox1.TabIndex = 29;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Stimulus (hammer) Window";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(17, 74);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(241, 24);
			this.label4.TabIndex = 33;
			this.label4.Text = "Impact window duration, s";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbStimWindow
			// 
			this.cbStimWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStimWindow.FormattingEnabled = true;
			this.cbStimWindow.Items.AddRange(new object[] {
																											"None",
																											"Impact"});
			this.cbStimWindow.Location = new System.Drawing.Point(262, 16);
			this.cbStimWindow.Name = "cbStimWindow";
			this.cbStimWindow.Size = new System.Drawing.Size(111, 24);
			this.cbStimWindow.TabIndex = 1;
			this.cbStimWindow.SelectionChangeCommitted += new System.EventHandler(this.cbStimWindow_SelectionChangeCommitted);
			// 
			// tbImpactDur
			// 
			this.tbImpactDur.Location = new System.Drawing.Point(262, 74);
			this.tbImpactDur.Name = "tbImpactDur";
			this.tbImpactDur.Size = new System.Drawing.Size(111, 22);
			this.tbImpactDur.TabIndex = 32;
			this.tbImpactDur.Text = "tbImpactDur";
			this.tbImpactDur.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(38, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(220, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "Window Type";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(17, 46);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(241, 24);
			this.label5.TabIndex = 31;
			this.label5.Text = "Impact window start time, s";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbImpactStart
			// 
			this.tbImpactStart.Location = new System.Drawing.Point(262, 46);
			this.tbImpactStart.Name = "tbImpactStart";
			this.tbImpactStart.Size = new System.Drawing.Size(111, 22);
			this.tbImpactStart.TabIndex = 30;
			this.tbImpactStart.Text = "tbImpactStart";
			this.tbImpactStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 85);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(302, 24);
			this.label3.TabIndex = 28;
			this.label3.Text = "Under voltage limit value (ADC level)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbUnderVoltage
			// 
			this.tbUnderVoltage.Location = new System.Drawing.Point(330, 85);
			this.tbUnderVoltage.Name = "tbUnderVoltage";
			this.tbUnderVoltage.Size = new System.Drawing.Size(111, 22);
			this.tbUnderVoltage.TabIndex = 27;
			this.tbUnderVoltage.Text = "tbUnderVoltage";
			this.tbUnderVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 57);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(302, 24);
			this.label2.TabIndex = 26;
			this.label2.Text = "Pretrigger time, s";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbPreTrigger
			// 
			this.tbPreTrigger.Location = new System.Drawing.Point(330, 57);
			this.tbPreTrigger.Name = "tbPreTrigger";
			this.tbPreTrigger.Size = new System.Drawing.Size(111, 22);
			this.tbPreTrigger.TabIndex = 25;
			this.tbPreTrigger.Text = "tbPreTrigger";
			this.tbPreTrigger.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(24, 29);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(302, 24);
			this.label8.TabIndex = 24;
			this.label8.Text = "Measurement time (maximum), s";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbMeasTime
			// 
			this.tbMeasTime.Location = new System.Drawing.Point(330, 29);
			this.tbMeasTime.Name = "tbMeasTime";
			this.tbMeasTime.Size = new System.Drawing.Size(111, 22);
			this.tbMeasTime.TabIndex = 23;
			this.tbMeasTime.Text = "tbMeasTime";
			this.tbMeasTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// cbMethod
			// 
			this.cbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMethod.FormattingEnabled = true;
			this.cbMethod.Items.AddRange(new object[] {
																									"Whole Model Calculations, EB Shape Factors",
																									"Element-by-Element Calculations, EB Shape Factors",
																									"Whole Model Calculations, Cross Measured Shape Factors",
																									"Element-by-Element Calculations, Cross Measured Shape Factors",
																									"Synthesis Approach",
																									"Matlab Approach"});
			this.cbMethod.Location = new System.Drawing.Point(198, 24);
			this.cbMethod.Name = "cbMethod";
			this.cbMethod.Size = new System.Drawing.Size(397, 24);
			this.cbMethod.TabIndex = 34;
			this.cbMethod.SelectionChangeCommitted += new System.EventHandler(this.cbMethod_SelectionChangeCommitted);
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(8, 27);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(190, 18);
			this.label15.TabIndex = 35;
			this.label15.Text = "Predictive Milling Options";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(116, 54);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(192, 24);
			this.label13.TabIndex = 42;
			this.label13.Text = "Tap Separation Distance";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbTapSeparation
			// 
			this.tbTapSeparation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbTapSeparation.Location = new System.Drawing.Point(312, 54);
			this.tbTapSeparation.Name = "tbTapSeparation";
			this.tbTapSeparation.Size = new System.Drawing.Size(111, 22);
			this.tbTapSeparation.TabIndex = 37;
			this.tbTapSeparation.Text = "tbTapSeparation";
			this.tbTapSeparation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbTapSeparation.Leave += new System.EventHandler(this.tbTapSeparation_Leave);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(67, 82);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(241, 24);
			this.label14.TabIndex = 44;
			this.label14.Text = "Weak Spring Stiffness";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbWeakSpring
			// 
			this.tbWeakSpring.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbWeakSpring.Location = new System.Drawing.Point(312, 82);
			this.tbWeakSpring.Name = "tbWeakSpring";
			this.tbWeakSpring.Size = new System.Drawing.Size(111, 22);
			this.tbWeakSpring.TabIndex = 43;
			this.tbWeakSpring.Text = "tbWeakSpring";
			this.tbWeakSpring.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbWeakSpring.Leave += new System.EventHandler(this.tbWeakSpring_Leave);
			// 
			// grpRCSA
			// 
			this.grpRCSA.Controls.Add(this.cbUnitsWeakSpring);
			this.grpRCSA.Controls.Add(this.cbUnitsTapSeparation);
			this.grpRCSA.Controls.Add(this.label13);
			this.grpRCSA.Controls.Add(this.label15);
			this.grpRCSA.Controls.Add(this.label14);
			this.grpRCSA.Controls.Add(this.cbMethod);
			this.grpRCSA.Controls.Add(this.tbWeakSpring);
			this.grpRCSA.Controls.Add(this.tbTapSeparation);
			this.grpRCSA.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grpRCSA.Location = new System.Drawing.Point(11, 367);
			this.grpRCSA.Name = "grpRCSA";
			this.grpRCSA.Size = new System.Drawing.Size(601, 116);
			this.grpRCSA.TabIndex = 45;
			this.grpRCSA.TabStop = false;
			this.grpRCSA.Text = "Predictive Milling";
			this.grpRCSA.Visible = false;
			// 
			// cbUnitsWeakSpring
			// 
			this.cbUnitsWeakSpring.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUnitsWeakSpring.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbUnitsWeakSpring.FormattingEnabled = true;
			this.cbUnitsWeakSpring.Items.AddRange(new object[] {
																													 "lbf/ft",
																													 "N/m"});
			this.cbUnitsWeakSpring.Location = new System.Drawing.Point(429, 82);
			this.cbUnitsWeakSpring.Name = "cbUnitsWeakSpring";
			this.cbUnitsWeakSpring.Size = new System.Drawing.Size(71, 24);
			this.cbUnitsWeakSpring.TabIndex = 46;
			this.cbUnitsWeakSpring.TabStop = false;
			this.cbUnitsWeakSpring.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
			// 
			// cbUnitsTapSeparation
			// 
			this.cbUnitsTapSeparation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUnitsTapSeparation.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbUnitsTapSeparation.FormattingEnabled = true;
			this.cbUnitsTapSeparation.Items.AddRange(new object[] {
																															"inches",
																															"mm"});
			this.cbUnitsTapSeparation.Location = new System.Drawing.Point(429, 54);
			this.cbUnitsTapSeparation.Name = "cbUnitsTapSeparation";
			this.cbUnitsTapSeparation.Size = new System.Drawing.Size(71, 24);
			this.cbUnitsTapSeparation.TabIndex = 45;
			this.cbUnitsTapSeparation.TabStop = false;
			this.cbUnitsTapSeparation.SelectionChangeCommitted += new System.EventHandler(this.cbUnitsChanged);
			// 
			// DlgMillAdvanced
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.grpRCSA);
			this.Controls.Add(this.cbMeasurement);
			this.Controls.Add(this.gbConfiguration);
			this.Name = "DlgMillAdvanced";
			this.Size = new System.Drawing.Size(625, 525);
			this.Load += new System.EventHandler(this.DlgMillAdvanced_Load);
			this.gbConfiguration.ResumeLayout(false);
			this.gbConfiguration.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.grpRCSA.ResumeLayout(false);
			this.grpRCSA.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
