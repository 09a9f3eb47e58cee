/*
 * Edits a preferences object in place through a fixed dialog of text boxes, check boxes, combos
 * and picker buttons. Load fills the plot-series list and calls WriteToControls, which copies
 * every stored value into the controls. Each control's handler writes its value straight into Pp,
 * and most then call WriteToControls so the display always reflects what Pp actually holds.
 * Folder, file and colour pickers write their results into Pp the same way. The reset buttons
 * either replace Pp with a freshly read object or copy a default setup file over the current one.
 * OK marks missing paths in pink, asks whether to go on, and only then sets the dialog result.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Preferences dialog.
	/// </summary>
	public class DlgPreferences : System.Windows.Forms.Form
	{
		/// <summary>
		/// Pp must be set before the dialog loads, because Load reads Pp.PlotSeries. Every handler
		/// writes straight into this object, so edits are already in it when Cancel closes the
		/// dialog. Callers that need Cancel to discard edits have to hand in a copy.
		/// </summary>
		public DravevexPreferenceParams Pp;
		public IxmeLiaPlot Plot;
		/// <summary>
		/// Used for the window caption and for the titles of the file dialogs opened by
		/// bnSetupFile_Click.
		/// </summary>
		public string ProgramName;

		/// <summary>
		/// Metric choice; it shares groupBox1 with radioButton2, so checking one clears the other
		/// and both CheckedChanged handlers fire.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button bnOK;
		private System.Windows.Forms.TextBox tbData;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbMaterial;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button bnData;
		private System.Windows.Forms.Button bnMaterial;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox tbSensor;
		private System.Windows.Forms.Button bnSensor;
		private System.Windows.Forms.TextBox tbMachine;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bnMachine;
		private System.Windows.Forms.TextBox tbTool;
		private System.Windows.Forms.Button bnTool;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// A drop-down list, so the user can only pick a listed item; its position maps to a stored
		/// DaqType code through the two tables below.
		/// </summary>
		private System.Windows.Forms.ComboBox cbDaq;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Starts hidden together with lbSite, but WriteToControls still fills it from FtpSite.
		/// </summary>
		private System.Windows.Forms.TextBox tbFtpSite;
		public System.Windows.Forms.Label lbSite;
		private System.Windows.Forms.TextBox tbFtpFolder;
		public System.Windows.Forms.Label lbFolder;
		public System.Windows.Forms.CheckBox cbAutoName;
		private System.Windows.Forms.TextBox tbSetupFile;
		private System.Windows.Forms.Button bnSetupFile;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tbHolder;
		private System.Windows.Forms.Button bnHolder;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tbDaqNumber;
		public System.Windows.Forms.Label label9;
		public System.Windows.Forms.CheckBox cbBalloons;
		/// <summary>
		/// Steps by 10 between 50 and 700 inclusive; any value assigned from code has to fall
		/// inside that range.
		/// </summary>
		private System.Windows.Forms.NumericUpDown udRHP;
		public System.Windows.Forms.Label label10;
		public System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button bnDefaultDB;
		private System.Windows.Forms.Button bnAllDBs;
		/// <summary>
		/// Its SelectedIndex is used directly as the index into Pp.PlotSeries by every line-style
		/// handler.
		/// </summary>
		private System.Windows.Forms.ComboBox cbPlotSeries;
		public System.Windows.Forms.Label label16;
		public System.Windows.Forms.Label label17;
		public System.Windows.Forms.Label label18;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox cbLineType;
		/// <summary>
		/// Minimum is 1 and Maximum is left at the TrackBar default, which is 10.
		/// </summary>
		private System.Windows.Forms.TrackBar tbThickness;
		private System.Windows.Forms.Button bnFillColor;
		private System.Windows.Forms.Button bnLineColor;
		public System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox tbMtgpPass;
		private System.Windows.Forms.TextBox tbMtgpUser;
		public System.Windows.Forms.Label label13;
		private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.CheckBox ckHover;
		public System.Windows.Forms.CheckBox ckCheckMeasure;
		private System.Windows.Forms.Button bnResetAllPrefs;
		private System.Windows.Forms.Button bnRestoreDefaultSetup;
		public System.Windows.Forms.CheckBox ckLineThickness;
		public System.Windows.Forms.CheckBox ckNetworkDongle;
		private System.Windows.Forms.Button bnModalFitting;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton rbNameArtifact;
		private System.Windows.Forms.RadioButton rbNameStackup;
		private System.Windows.Forms.RadioButton rbNameNone;
		private System.Windows.Forms.TextBox tbArtifact;
		private System.Windows.Forms.Button bnArtifact;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.CheckBox ckMonochrome;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls; no preference values appear until Load runs WriteToControls.
		/// </summary>
		public DlgPreferences()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose; the base class is told in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.button2 = new System.Windows.Forms.Button();
			this.bnOK = new System.Windows.Forms.Button();
			this.tbData = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tbMaterial = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.bnData = new System.Windows.Forms.Button();
			this.bnMaterial = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbSensor = new System.Windows.Forms.TextBox();
			this.bnSensor = new System.Windows.Forms.Button();
			this.tbMachine = new System.Windows.Forms.TextBox();
			this.bnMachine = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.tbTool = new System.Windows.Forms.TextBox();
			this.bnTool = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tbDaqNumber = new System.Windows.Forms.TextBox();
			this.cbDaq = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tbFtpSite = new System.Windows.Forms.TextBox();
			this.lbSite = new System.Windows.Forms.Label();
			this.tbFtpFolder = new System.Windows.Forms.TextBox();
			this.lbFolder = new System.Windows.Forms.Label();
			this.cbAutoName = new System.Windows.Forms.CheckBox();
			this.tbSetupFile = new System.Windows.Forms.TextBox();
			this.bnSetupFile = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.tbHolder = new System.Windows.Forms.TextBox();
			this.bnHolder = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.cbBalloons = new System.Windows.Forms.CheckBox();
			this.udRHP = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.bnDefaultDB = new System.Windows.Forms.Button();
			this.bnAllDBs = new System.Windows.Forms.Button();
			this.cbPlotSeries = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.ckLineThickness = new System.Windows.Forms.CheckBox();
			this.ckHover = new System.Windows.Forms.CheckBox();
			this.bnFillColor = new System.Windows.Forms.Button();
			this.bnLineColor = new System.Windows.Forms.Button();
			this.tbThickness = new System.Windows.Forms.TrackBar();
			this.cbLineType = new System.Windows.Forms.ComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.tbMtgpPass = new System.Windows.Forms.TextBox();
			this.tbMtgpUser = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ckMonochrome = new System.Windows.Forms.CheckBox();
			this.rbNameArtifact = new System.Windows.Forms.RadioButton();
			this.rbNameStackup = new System.Windows.Forms.RadioButton();
			this.rbNameNone = new System.Windows.Forms.RadioButton();
			this.ckNetworkDongle = new System.Windows.Forms.CheckBox();
			this.ckCheckMeasure = new System.Windows.Forms.CheckBox();
			this.bnResetAllPrefs = new System.Windows.Forms.Button();
			this.bnRestoreDefaultSetup = new System.Windows.Forms.Button();
			this.bnModalFitting = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.tbArtifact = new System.Windows.Forms.TextBox();
			this.bnArtifact = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udRHP)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbThickness)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButton1
			// 
			this.radioButton1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButton1.Location = new System.Drawing.Point(54, 15);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(72, 24);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Text = "Metric";
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButton2.Location = new System.Drawing.Point(54, 35);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(72, 24);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = "English";
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button2.Location = new System.Drawing.Point(413, 596);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(88, 24);
			this.button2.TabIndex = 42;
			this.button2.Text = "Cancel";
			// 
			// bnOK
			// 
			this.bnOK.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnOK.Location = new System.Drawing.Point(309, 596);
			this.bnOK.Name = "bnOK";
			this.bnOK.Size = new System.Drawing.Size(80, 24);
			this.bnOK.TabIndex = 41;
			this.bnOK.Text = "OK";
			this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// tbData
			// 
			this.tbData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbData.Location = new System.Drawing.Point(141, 35);
			this.tbData.Name = "tbData";
			this.tbData.Size = new System.Drawing.Size(570, 22);
			this.tbData.TabIndex = 2;
			this.tbData.Text = "tbData";
			this.tbData.Leave += new System.EventHandler(this.textBox4_Leave);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(-2, 35);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(142, 24);
			this.label4.TabIndex = 38;
			this.label4.Text = "Data Directory";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbMaterial
			// 
			this.tbMaterial.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbMaterial.Location = new System.Drawing.Point(141, 208);
			this.tbMaterial.Name = "tbMaterial";
			this.tbMaterial.Size = new System.Drawing.Size(570, 22);
			this.tbMaterial.TabIndex = 7;
			this.tbMaterial.Text = "tbMaterial";
			this.tbMaterial.Leave += new System.EventHandler(this.textBox5_Leave);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(-2, 208);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(142, 24);
			this.label5.TabIndex = 40;
			this.label5.Text = "Material Directory";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bnData
			// 
			this.bnData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnData.Location = new System.Drawing.Point(717, 33);
			this.bnData.Name = "bnData";
			this.bnData.Size = new System.Drawing.Size(64, 24);
			this.bnData.TabIndex = 2;
            this.bnData.TabStop = false;
			this.bnData.Text = "Browse";
			this.bnData.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// bnMaterial
			// 
			this.bnMaterial.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnMaterial.Location = new System.Drawing.Point(717, 206);
			this.bnMaterial.Name = "bnMaterial";
			this.bnMaterial.Size = new System.Drawing.Size(64, 24);
			this.bnMaterial.TabIndex = 4;
            this.bnMaterial.TabStop = false;
			this.bnMaterial.Text = "Browse";
			this.bnMaterial.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.Location = new System.Drawing.Point(275, 360);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(259, 61);
			this.groupBox1.TabIndex = 20;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Units (CUB)";
			// 
			// tbSensor
			// 
			this.tbSensor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSensor.Location = new System.Drawing.Point(141, 240);
			this.tbSensor.Name = "tbSensor";
			this.tbSensor.Size = new System.Drawing.Size(570, 22);
			this.tbSensor.TabIndex = 8;
			this.tbSensor.Text = "tbSensor";
			this.tbSensor.Leave += new System.EventHandler(this.textBox6_Leave);
			// 
			// bnSensor
			// 
			this.bnSensor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnSensor.Location = new System.Drawing.Point(717, 238);
			this.bnSensor.Name = "bnSensor";
			this.bnSensor.Size = new System.Drawing.Size(64, 24);
			this.bnSensor.TabIndex = 43;
            this.bnSensor.TabStop = false;
			this.bnSensor.Text = "Browse";
			this.bnSensor.Click += new System.EventHandler(this.bnSetupFile_Click);
			// 
			// tbMachine
			// 
			this.tbMachine.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbMachine.Location = new System.Drawing.Point(141, 111);
			this.tbMachine.Name = "tbMachine";
			this.tbMachine.Size = new System.Drawing.Size(570, 22);
			this.tbMachine.TabIndex = 4;
			this.tbMachine.Text = "tbMachine";
			this.tbMachine.Leave += new System.EventHandler(this.tbMachineDir_Leave);
			// 
			// bnMachine
			// 
			this.bnMachine.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnMachine.Location = new System.Drawing.Point(717, 109);
			this.bnMachine.Name = "bnMachine";
			this.bnMachine.Size = new System.Drawing.Size(64, 24);
			this.bnMachine.TabIndex = 46;
            this.bnMachine.TabStop = false;
			this.bnMachine.Text = "Browse";
			this.bnMachine.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(-2, 111);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(142, 24);
			this.label2.TabIndex = 47;
			this.label2.Text = "Machine Directory";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbTool
			// 
			this.tbTool.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbTool.Location = new System.Drawing.Point(141, 175);
			this.tbTool.Name = "tbTool";
			this.tbTool.Size = new System.Drawing.Size(570, 22);
			this.tbTool.TabIndex = 6;
			this.tbTool.Text = "tbTool";
			this.tbTool.Leave += new System.EventHandler(this.tbTool_Leave);
			// 
			// bnTool
			// 
			this.bnTool.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnTool.Location = new System.Drawing.Point(717, 173);
			this.bnTool.Name = "bnTool";
			this.bnTool.Size = new System.Drawing.Size(64, 24);
			this.bnTool.TabIndex = 49;
            this.bnTool.TabStop = false;
			this.bnTool.Text = "Browse";
			this.bnTool.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(-2, 175);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(142, 24);
			this.label3.TabIndex = 50;
			this.label3.Text = "Tool Directory";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.tbDaqNumber);
			this.groupBox2.Controls.Add(this.cbDaq);
			this.groupBox2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox2.Location = new System.Drawing.Point(275, 426);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(259, 88);
			this.groupBox2.TabIndex = 30;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Data Acquisition Hardware";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(33, 23);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(37, 24);
			this.label9.TabIndex = 64;
			this.label9.Text = "Type";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(34, 56);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(68, 24);
			this.label8.TabIndex = 63;
			this.label8.Text = "Number";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbDaqNumber
			// 
			this.tbDaqNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbDaqNumber.Location = new System.Drawing.Point(105, 57);
			this.tbDaqNumber.Name = "tbDaqNumber";
			this.tbDaqNumber.Size = new System.Drawing.Size(110, 22);
			this.tbDaqNumber.TabIndex = 63;
			this.tbDaqNumber.Text = "tbDaqNumber";
			this.tbDaqNumber.Leave += new System.EventHandler(this.tbDaqNumber_Leave);
			// 
			// cbDaq
			// 
			this.cbDaq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDaq.FormattingEnabled = true;
			this.cbDaq.Items.AddRange(new object[] {
														"Work Offline",
														"SIM5 (MS 485B39)",
														"SIM4 (DT9837b)",
														"SIM3 (Photon+)",
														"SIM2 (NI6062E)",
														"Data Physics Quattro",
														"Kistler 5165A4",
														"Nat. Inst. NI9234",
														"Nat. Inst. NI9233",
														"Nat. Inst. NI4431",
														"Automated Artifact"});
			this.cbDaq.Location = new System.Drawing.Point(76, 23);
			this.cbDaq.Name = "cbDaq";
			this.cbDaq.Size = new System.Drawing.Size(139, 24);
			this.cbDaq.TabIndex = 53;
			this.cbDaq.SelectionChangeCommitted += new System.EventHandler(this.cbDaq_SelectionChangeCommitted);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(-2, 240);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(142, 24);
			this.label1.TabIndex = 44;
			this.label1.Text = "Sensor Filename";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbFtpSite
			// 
			this.tbFtpSite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbFtpSite.Location = new System.Drawing.Point(513, 327);
			this.tbFtpSite.Name = "tbFtpSite";
			this.tbFtpSite.Size = new System.Drawing.Size(271, 22);
			this.tbFtpSite.TabIndex = 8;
			this.tbFtpSite.Text = "tbFtpSite";
			this.tbFtpSite.Visible = false;
			this.tbFtpSite.Leave += new System.EventHandler(this.tbFtpSite_Leave);
			// 
			// lbSite
			// 
			this.lbSite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbSite.Location = new System.Drawing.Point(360, 326);
			this.lbSite.Name = "lbSite";
			this.lbSite.Size = new System.Drawing.Size(147, 24);
			this.lbSite.TabIndex = 53;
			this.lbSite.Text = "GARVIREL Site";
			this.lbSite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbSite.Visible = false;
			// 
			// tbFtpFolder
			// 
			this.tbFtpFolder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbFtpFolder.Location = new System.Drawing.Point(513, 299);
			this.tbFtpFolder.Name = "tbFtpFolder";
			this.tbFtpFolder.Size = new System.Drawing.Size(271, 22);
			this.tbFtpFolder.TabIndex = 9;
			this.tbFtpFolder.Text = "tbFtpFolder";
			this.tbFtpFolder.Leave += new System.EventHandler(this.tbFtpFolder_Leave);
			// 
			// lbFolder
			// 
			this.lbFolder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbFolder.Location = new System.Drawing.Point(357, 298);
			this.lbFolder.Name = "lbFolder";
			this.lbFolder.Size = new System.Drawing.Size(150, 24);
			this.lbFolder.TabIndex = 55;
			this.lbFolder.Text = "GARVIREL Folder";
			this.lbFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbAutoName
			// 
			this.cbAutoName.AutoSize = true;
			this.cbAutoName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbAutoName.Location = new System.Drawing.Point(44, 62);
			this.cbAutoName.Name = "cbAutoName";
			this.cbAutoName.Size = new System.Drawing.Size(138, 20);
			this.cbAutoName.TabIndex = 4;
			this.cbAutoName.Text = "with Date and Time";
			this.cbAutoName.UseVisualStyleBackColor = true;
			this.cbAutoName.CheckedChanged += new System.EventHandler(this.cbAutoName_CheckedChanged);
			// 
			// tbSetupFile
			// 
			this.tbSetupFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbSetupFile.Location = new System.Drawing.Point(141, 7);
			this.tbSetupFile.Name = "tbSetupFile";
			this.tbSetupFile.Size = new System.Drawing.Size(570, 22);
			this.tbSetupFile.TabIndex = 1;
			this.tbSetupFile.Text = "tbSetupFile";
			this.tbSetupFile.Leave += new System.EventHandler(this.tbSetupFile_Leave);
			// 
			// bnSetupFile
			// 
			this.bnSetupFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnSetupFile.Location = new System.Drawing.Point(717, 5);
			this.bnSetupFile.Name = "bnSetupFile";
			this.bnSetupFile.Size = new System.Drawing.Size(64, 24);
			this.bnSetupFile.TabIndex = 58;
            this.bnSetupFile.TabStop = false;
			this.bnSetupFile.Text = "Browse";
			this.bnSetupFile.Click += new System.EventHandler(this.bnSetupFile_Click);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(-2, 7);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(142, 24);
			this.label6.TabIndex = 59;
			this.label6.Text = "Setup File";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbHolder
			// 
			this.tbHolder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbHolder.Location = new System.Drawing.Point(141, 143);
			this.tbHolder.Name = "tbHolder";
			this.tbHolder.Size = new System.Drawing.Size(570, 22);
			this.tbHolder.TabIndex = 5;
			this.tbHolder.Text = "tbHolder";
			this.tbHolder.Leave += new System.EventHandler(this.tbHolder_Leave);
			// 
			// bnHolder
			// 
			this.bnHolder.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnHolder.Location = new System.Drawing.Point(717, 141);
			this.bnHolder.Name = "bnHolder";
			this.bnHolder.Size = new System.Drawing.Size(64, 24);
			this.bnHolder.TabIndex = 61;
            this.bnHolder.TabStop = false;
			this.bnHolder.Text = "Browse";
			this.bnHolder.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(-2, 143);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(142, 24);
			this.label7.TabIndex = 62;
			this.label7.Text = "Holder Directory";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbBalloons
			// 
			this.cbBalloons.AutoSize = true;
			this.cbBalloons.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbBalloons.Location = new System.Drawing.Point(12, 120);
			this.cbBalloons.Name = "cbBalloons";
			this.cbBalloons.Size = new System.Drawing.Size(139, 20);
			this.cbBalloons.TabIndex = 12;
			this.cbBalloons.Text = "Show help balloons";
			this.cbBalloons.UseVisualStyleBackColor = true;
			this.cbBalloons.CheckedChanged += new System.EventHandler(this.cbBalloons_CheckedChanged);
			// 
			// udRHP
			// 
			this.udRHP.Increment = new System.Decimal(new int[] {
																	10,
																	0,
																	0,
																	0});
			this.udRHP.Location = new System.Drawing.Point(150, 131);
			this.udRHP.Maximum = new System.Decimal(new int[] {
																  700,
																  0,
																  0,
																  0});
			this.udRHP.Minimum = new System.Decimal(new int[] {
																  50,
																  0,
																  0,
																  0});
			this.udRHP.Name = "udRHP";
			this.udRHP.Size = new System.Drawing.Size(57, 22);
			this.udRHP.TabIndex = 63;
			this.udRHP.Value = new System.Decimal(new int[] {
																50,
																0,
																0,
																0});
			this.udRHP.ValueChanged += new System.EventHandler(this.udRHP_ValueChanged);
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(17, 129);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(128, 24);
			this.label10.TabIndex = 64;
			this.label10.Text = "Right Panel Width";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(331, 88);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(128, 24);
			this.label11.TabIndex = 65;
			this.label11.Text = "Database Locations";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// bnDefaultDB
			// 
			this.bnDefaultDB.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnDefaultDB.Location = new System.Drawing.Point(141, 265);
			this.bnDefaultDB.Name = "bnDefaultDB";
			this.bnDefaultDB.Size = new System.Drawing.Size(280, 24);
			this.bnDefaultDB.TabIndex = 66;
            this.bnDefaultDB.TabStop = false;
			this.bnDefaultDB.Text = "Reset All Database Locations to Defaults";
			this.bnDefaultDB.Click += new System.EventHandler(this.bnDefaultDB_Click);
			// 
			// bnAllDBs
			// 
			this.bnAllDBs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnAllDBs.Location = new System.Drawing.Point(426, 265);
			this.bnAllDBs.Name = "bnAllDBs";
			this.bnAllDBs.Size = new System.Drawing.Size(280, 24);
			this.bnAllDBs.TabIndex = 67;
            this.bnAllDBs.TabStop = false;
			this.bnAllDBs.Text = "Reset All Database Locations with Browser";
			this.bnAllDBs.Click += new System.EventHandler(this.bnAllDBs_Click);
			// 
			// cbPlotSeries
			// 
			this.cbPlotSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPlotSeries.FormattingEnabled = true;
			this.cbPlotSeries.Location = new System.Drawing.Point(6, 18);
			this.cbPlotSeries.Name = "cbPlotSeries";
			this.cbPlotSeries.Size = new System.Drawing.Size(203, 24);
			this.cbPlotSeries.TabIndex = 65;
			this.cbPlotSeries.SelectionChangeCommitted += new System.EventHandler(this.cbPlotSeries_SelectionChangeCommitted);
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(2, 46);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(70, 24);
			this.label16.TabIndex = 65;
			this.label16.Text = "Line Type";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(4, 72);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(100, 24);
			this.label17.TabIndex = 71;
			this.label17.Text = "Line Thickness";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(3, 99);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(100, 24);
			this.label18.TabIndex = 72;
			this.label18.Text = "Line/Fill Colors";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.ckLineThickness);
			this.groupBox4.Controls.Add(this.ckHover);
			this.groupBox4.Controls.Add(this.bnFillColor);
			this.groupBox4.Controls.Add(this.bnLineColor);
			this.groupBox4.Controls.Add(this.tbThickness);
			this.groupBox4.Controls.Add(this.cbLineType);
			this.groupBox4.Controls.Add(this.label16);
			this.groupBox4.Controls.Add(this.cbPlotSeries);
			this.groupBox4.Controls.Add(this.label18);
			this.groupBox4.Controls.Add(this.label17);
			this.groupBox4.Controls.Add(this.udRHP);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox4.Location = new System.Drawing.Point(545, 361);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(236, 202);
			this.groupBox4.TabIndex = 21;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Plots, Lines, and Displays";
			// 
			// ckLineThickness
			// 
			this.ckLineThickness.AutoSize = true;
			this.ckLineThickness.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ckLineThickness.Location = new System.Drawing.Point(12, 179);
			this.ckLineThickness.Name = "ckLineThickness";
			this.ckLineThickness.Size = new System.Drawing.Size(158, 20);
			this.ckLineThickness.TabIndex = 77;
			this.ckLineThickness.Text = "Default Line Thickness";
			this.ckLineThickness.UseVisualStyleBackColor = true;
			this.ckLineThickness.CheckedChanged += new System.EventHandler(this.ckLineThickness_CheckedChanged);
			// 
			// ckHover
			// 
			this.ckHover.AutoSize = true;
			this.ckHover.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ckHover.Location = new System.Drawing.Point(12, 156);
			this.ckHover.Name = "ckHover";
			this.ckHover.Size = new System.Drawing.Size(142, 20);
			this.ckHover.TabIndex = 66;
			this.ckHover.Text = "Hover to Select Plot";
			this.ckHover.UseVisualStyleBackColor = true;
			this.ckHover.CheckedChanged += new System.EventHandler(this.ckHover_CheckedChanged);
			// 
			// bnFillColor
			// 
			this.bnFillColor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnFillColor.Location = new System.Drawing.Point(167, 101);
			this.bnFillColor.Name = "bnFillColor";
			this.bnFillColor.Size = new System.Drawing.Size(40, 24);
			this.bnFillColor.TabIndex = 76;
            this.bnFillColor.TabStop = false;
			this.bnFillColor.Click += new System.EventHandler(this.bnLineColor_Click);
			// 
			// bnLineColor
			// 
			this.bnLineColor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnLineColor.Location = new System.Drawing.Point(111, 101);
			this.bnLineColor.Name = "bnLineColor";
			this.bnLineColor.Size = new System.Drawing.Size(40, 24);
			this.bnLineColor.TabIndex = 68;
            this.bnLineColor.TabStop = false;
			this.bnLineColor.Click += new System.EventHandler(this.bnLineColor_Click);
			// 
			// tbThickness
			// 
			this.tbThickness.AutoSize = false;
			this.tbThickness.Location = new System.Drawing.Point(105, 72);
			this.tbThickness.Minimum = 1;
			this.tbThickness.Name = "tbThickness";
			this.tbThickness.Size = new System.Drawing.Size(108, 25);
			this.tbThickness.TabIndex = 75;
			this.tbThickness.Value = 1;
			this.tbThickness.ValueChanged += new System.EventHandler(this.tbThickness_ValueChanged);
			// 
			// cbLineType
			// 
			this.cbLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLineType.FormattingEnabled = true;
			this.cbLineType.Items.AddRange(new object[] {
															"Line",
															"Fill Above",
															"Fill Below",
															"Dots",
															"Data Marker",
															"Line and Uncertainty",
															"Fill Above and Uncertainty",
															"Fill Below and Uncertainty"});
			this.cbLineType.Location = new System.Drawing.Point(72, 46);
			this.cbLineType.Name = "cbLineType";
			this.cbLineType.Size = new System.Drawing.Size(137, 24);
			this.cbLineType.TabIndex = 74;
			this.cbLineType.SelectionChangeCommitted += new System.EventHandler(this.cbLineType_SelectionChangeCommitted);
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(15, 326);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(113, 24);
			this.label12.TabIndex = 71;
			this.label12.Text = "MTGP Password";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbMtgpPass
			// 
			this.tbMtgpPass.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbMtgpPass.Location = new System.Drawing.Point(136, 328);
			this.tbMtgpPass.Name = "tbMtgpPass";
			this.tbMtgpPass.Size = new System.Drawing.Size(218, 22);
			this.tbMtgpPass.TabIndex = 69;
			this.tbMtgpPass.Text = "tbMtgpPass";
			this.tbMtgpPass.Leave += new System.EventHandler(this.tbMtgpUser_Leave);
			// 
			// tbMtgpUser
			// 
			this.tbMtgpUser.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbMtgpUser.Location = new System.Drawing.Point(136, 300);
			this.tbMtgpUser.Name = "tbMtgpUser";
			this.tbMtgpUser.Size = new System.Drawing.Size(218, 22);
			this.tbMtgpUser.TabIndex = 68;
			this.tbMtgpUser.Text = "tbMtgpUser";
			this.tbMtgpUser.Leave += new System.EventHandler(this.tbMtgpUser_Leave);
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(0, 299);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(128, 24);
			this.label13.TabIndex = 70;
			this.label13.Text = "MTGP User";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.ckMonochrome);
			this.groupBox3.Controls.Add(this.rbNameArtifact);
			this.groupBox3.Controls.Add(this.rbNameStackup);
			this.groupBox3.Controls.Add(this.rbNameNone);
			this.groupBox3.Controls.Add(this.ckNetworkDongle);
			this.groupBox3.Controls.Add(this.ckCheckMeasure);
			this.groupBox3.Controls.Add(this.cbAutoName);
			this.groupBox3.Controls.Add(this.cbBalloons);
			this.groupBox3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox3.Location = new System.Drawing.Point(18, 360);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(246, 222);
			this.groupBox3.TabIndex = 21;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "User Settings";
			// 
			// ckMonochrome
			// 
			this.ckMonochrome.AutoSize = true;
			this.ckMonochrome.Location = new System.Drawing.Point(12, 171);
			this.ckMonochrome.Name = "ckMonochrome";
			this.ckMonochrome.Size = new System.Drawing.Size(130, 20);
			this.ckMonochrome.TabIndex = 14;
			this.ckMonochrome.Text = "Monochrome Text";
			this.ckMonochrome.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ckMonochrome.UseVisualStyleBackColor = true;
			this.ckMonochrome.CheckedChanged += new System.EventHandler(this.ckMonochrome_CheckedChanged);
			// 
			// rbNameArtifact
			// 
			this.rbNameArtifact.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNameArtifact.Location = new System.Drawing.Point(12, 80);
			this.rbNameArtifact.Name = "rbNameArtifact";
			this.rbNameArtifact.Size = new System.Drawing.Size(228, 24);
			this.rbNameArtifact.TabIndex = 5;
			this.rbNameArtifact.Text = "Automatic Artifact File Naming";
			this.rbNameArtifact.Click += new System.EventHandler(this.rbNameArtifact_Click);
			// 
			// rbNameStackup
			// 
			this.rbNameStackup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNameStackup.Location = new System.Drawing.Point(12, 40);
			this.rbNameStackup.Name = "rbNameStackup";
			this.rbNameStackup.Size = new System.Drawing.Size(228, 24);
			this.rbNameStackup.TabIndex = 3;
			this.rbNameStackup.Text = "Automatic Stackup File Naming";
			this.rbNameStackup.Click += new System.EventHandler(this.rbNameArtifact_Click);
			// 
			// rbNameNone
			// 
			this.rbNameNone.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbNameNone.Location = new System.Drawing.Point(12, 18);
			this.rbNameNone.Name = "rbNameNone";
			this.rbNameNone.Size = new System.Drawing.Size(179, 24);
			this.rbNameNone.TabIndex = 2;
			this.rbNameNone.Text = "User File Naming";
			this.rbNameNone.Click += new System.EventHandler(this.rbNameArtifact_Click);
			// 
			// ckNetworkDongle
			// 
			this.ckNetworkDongle.AutoSize = true;
			this.ckNetworkDongle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ckNetworkDongle.Location = new System.Drawing.Point(12, 146);
			this.ckNetworkDongle.Name = "ckNetworkDongle";
			this.ckNetworkDongle.Size = new System.Drawing.Size(172, 20);
			this.ckNetworkDongle.TabIndex = 13;
			this.ckNetworkDongle.Text = "Network Software Dongle";
			this.ckNetworkDongle.UseVisualStyleBackColor = true;
			this.ckNetworkDongle.CheckedChanged += new System.EventHandler(this.ckNetworkDongle_CheckedChanged);
			// 
			// ckCheckMeasure
			// 
			this.ckCheckMeasure.AutoSize = true;
			this.ckCheckMeasure.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ckCheckMeasure.Location = new System.Drawing.Point(12, 196);
			this.ckCheckMeasure.Name = "ckCheckMeasure";
			this.ckCheckMeasure.Size = new System.Drawing.Size(186, 20);
			this.ckCheckMeasure.TabIndex = 15;
			this.ckCheckMeasure.Text = "Check settings on Measure";
			this.ckCheckMeasure.UseVisualStyleBackColor = true;
			this.ckCheckMeasure.CheckedChanged += new System.EventHandler(this.ckCheckMeasure_CheckedChanged);
			// 
			// bnResetAllPrefs
			// 
			this.bnResetAllPrefs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnResetAllPrefs.Location = new System.Drawing.Point(545, 568);
			this.bnResetAllPrefs.Name = "bnResetAllPrefs";
			this.bnResetAllPrefs.Size = new System.Drawing.Size(239, 24);
			this.bnResetAllPrefs.TabIndex = 72;
            this.bnResetAllPrefs.TabStop = false;
			this.bnResetAllPrefs.Text = "Restore All Preferences";
			this.bnResetAllPrefs.Click += new System.EventHandler(this.bnResetAllPrefs_Click);
			// 
			// bnRestoreDefaultSetup
			// 
			this.bnRestoreDefaultSetup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnRestoreDefaultSetup.Location = new System.Drawing.Point(545, 596);
			this.bnRestoreDefaultSetup.Name = "bnRestoreDefaultSetup";
			this.bnRestoreDefaultSetup.Size = new System.Drawing.Size(239, 24);
			this.bnRestoreDefaultSetup.TabIndex = 73;
            this.bnRestoreDefaultSetup.TabStop = false;
			this.bnRestoreDefaultSetup.Text = "Restore Default Setup File";
			this.bnRestoreDefaultSetup.Click += new System.EventHandler(this.bnRestoreDefaultSetup_Click);
			// 
			// bnModalFitting
			// 
			this.bnModalFitting.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnModalFitting.Location = new System.Drawing.Point(34, 21);
			this.bnModalFitting.Name = "bnModalFitting";
			this.bnModalFitting.Size = new System.Drawing.Size(192, 24);
			this.bnModalFitting.TabIndex = 74;
            this.bnModalFitting.TabStop = false;
			this.bnModalFitting.Text = "Modal Parameter Fitting";
			this.bnModalFitting.Click += new System.EventHandler(this.bnModalFitting_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.bnModalFitting);
			this.groupBox5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox5.Location = new System.Drawing.Point(275, 526);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(259, 56);
			this.groupBox5.TabIndex = 21;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Modal Fitting";
			// 
			// tbArtifact
			// 
			this.tbArtifact.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbArtifact.Location = new System.Drawing.Point(141, 63);
			this.tbArtifact.Name = "tbArtifact";
			this.tbArtifact.Size = new System.Drawing.Size(570, 22);
			this.tbArtifact.TabIndex = 3;
			this.tbArtifact.Text = "tbArtifact";
			this.tbArtifact.Leave += new System.EventHandler(this.tbArtifact_Leave);
			// 
			// bnArtifact
			// 
			this.bnArtifact.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bnArtifact.Location = new System.Drawing.Point(717, 61);
			this.bnArtifact.Name = "bnArtifact";
			this.bnArtifact.Size = new System.Drawing.Size(64, 24);
			this.bnArtifact.TabIndex = 75;
            this.bnArtifact.TabStop = false;
			this.bnArtifact.Text = "Browse";
			this.bnArtifact.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(-2, 63);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(142, 24);
			this.label14.TabIndex = 76;
			this.label14.Text = "Artifact Data Directory";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DlgPreferences
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(793, 627);
			this.ControlBox = false;
			this.Controls.Add(this.tbArtifact);
			this.Controls.Add(this.bnArtifact);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.bnRestoreDefaultSetup);
			this.Controls.Add(this.bnResetAllPrefs);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.tbMtgpPass);
			this.Controls.Add(this.tbMtgpUser);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.bnAllDBs);
			this.Controls.Add(this.bnDefaultDB);
			this.Controls.Add(this.tbHolder);
			this.Controls.Add(this.bnHolder);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.tbSetupFile);
			this.Controls.Add(this.bnSetupFile);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.lbFolder);
			this.Controls.Add(this.tbFtpFolder);
			this.Controls.Add(this.tbFtpSite);
			this.Controls.Add(this.lbSite);
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.tbTool);
			this.Controls.Add(this.bnTool);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbMachine);
			this.Controls.Add(this.bnMachine);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.tbSensor);
			this.Controls.Add(this.tbMaterial);
			this.Controls.Add(this.tbData);
			this.Controls.Add(this.bnSensor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.bnMaterial);
			this.Controls.Add(this.bnData);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.label11);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "DlgPreferences";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MillMax Preferences";
			this.Load += new System.EventHandler(this.DlgPreferences_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.udRHP)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbThickness)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		//----------------------------------------------------------
		private void WriteToControls()
		{
			// Units
			if (Pp.MetricUnits == 1)
			{
				// Any MetricUnits other than 1 shows English.
				radioButton1.Checked = true;
				radioButton2.Checked = false;
			}
			else
			{
				// When this changes a button's state, the radio handlers write back 0, so a stored
				// value such as 2 becomes 0 as soon as the dialog shows it.
				radioButton1.Checked = false;
				radioButton2.Checked = true;
			}
			// These three buttons share groupBox3, so checking one clears the others.
			if (Pp.StackupNaming == 0) rbNameNone.Checked = true;
			if (Pp.StackupNaming == 1) rbNameStackup.Checked = true;
			if (Pp.StackupNaming == 2) rbNameArtifact.Checked = true;

			// DAQ Type
			if (Pp.DaqType == 0)  cbDaq.SelectedIndex = 0;
			// Stored DaqType codes don't follow the list order. For example, code 9 selects item 1
			// and code 10 selects item 8. This table must stay the exact inverse of the one in
			// cbDaq_SelectionChangeCommitted. A code not listed here leaves the previous selection
			// showing.
			if (Pp.DaqType == 9)  cbDaq.SelectedIndex = 1;
			if (Pp.DaqType == 5)  cbDaq.SelectedIndex = 2;
			if (Pp.DaqType == 3)  cbDaq.SelectedIndex = 3;
			if (Pp.DaqType == 1)  cbDaq.SelectedIndex = 4;
			if (Pp.DaqType == 7)  cbDaq.SelectedIndex = 5;
			if (Pp.DaqType == 8)  cbDaq.SelectedIndex = 6;
			if (Pp.DaqType == 2)  cbDaq.SelectedIndex = 7;
			if (Pp.DaqType == 10) cbDaq.SelectedIndex = 8;
			if (Pp.DaqType == 4)  cbDaq.SelectedIndex = 9;
			if (Pp.DaqType == 6)  cbDaq.SelectedIndex = 10;
			// DaqName is shown in the box labelled Number.
			tbDaqNumber.Text = Pp.DaqName;

			// Directories and Files
			tbData.Text = Pp.DataDirectory;
			// Setting Text from code doesn't raise Leave, so these assignments never loop back
			// into the Pp setters.
			tbArtifact.Text = Pp.ArtifactDirectory;
			tbSetupFile.Text = Pp.SetupFilename;
			tbMachine.Text  = Pp.MachineFilename;
			tbHolder.Text   = Pp.HolderFilename;
			tbTool.Text     = Pp.ToolFilename;
			tbMaterial.Text = Pp.MaterialFilename;
			tbSensor.Text   = Pp.SensorFilename;
			tbFtpSite.Text   = Pp.FtpSite;
			tbFtpFolder.Text = Pp.FtpFolder;
			tbMtgpUser.Text = Pp.MtgpUser;
			tbMtgpPass.Text = Pp.MtgpPass;

			// Settings and Preferences
			if (Pp.AutoNaming == 0) cbAutoName.Checked = false;
			else                    cbAutoName.Checked = true;
			// Setting Checked raises the box's CheckedChanged, whose handler stores exactly 1 or
			// 0. A stored 2, for example, becomes 1 the first time its box changes state.
			if (Pp.Balloons == 0) cbBalloons.Checked = false;
			else                  cbBalloons.Checked = true;
			if (Pp.NetworkDongle == 0) ckNetworkDongle.Checked = false;
			else                       ckNetworkDongle.Checked = true;
			// ckHover's handler calls WriteToControls again from inside this pass. The nested pass
			// sets the same values, so it fires no further changes and returns, and the outer pass
			// then continues.
			if (Pp.HoverOverGraphs == 0) ckHover.Checked = false;
			else                         ckHover.Checked = true;
			if (Pp.PlotLineWidth == 0) ckLineThickness.Checked = false;
			else					   ckLineThickness.Checked = true;
			// DashMonochrome shows checked only for exactly 1. The flags above show checked for
			// any non-zero value.
			if (Pp.DashMonochrome == 1) ckMonochrome.Checked = true;
			else						ckMonochrome.Checked = false;

			// Right panel width
			ckCheckMeasure.Enabled = true;
			if (Pp.BlueCheckMeasure == 0) ckCheckMeasure.Checked = false;
			else						  ckCheckMeasure.Checked = true;
			// RHPWidth must lie within the 50 to 700 range set on udRHP, or the assignment throws.
			// When the value changes, udRHP_ValueChanged runs and calls this method again. The
			// second pass sets the same values, so no further events fire.
			udRHP.Value = (decimal)Pp.RHPWidth;

			// Plot series
			int i = cbPlotSeries.SelectedIndex;
			// SelectedIndex is -1 when nothing is selected, and the series fields are then left
			// untouched.
			if (i >= 0 && i < Pp.PlotSeries.Length)
			{
				// Setting Value raises tbThickness_ValueChanged, which writes the same value back
				// to the series at the same index. LineThickness must lie within the bar's range,
				// from 1 to its Maximum, or the assignment throws.
				tbThickness.Value = Pp.PlotSeries[i].LineThickness;
				// Stored codes 7 and 100 to 102 map to list positions 4 to 7. Codes 4, 5 and 6
				// have no list entry, so the combo keeps whatever it showed for the previous
				// series.
				switch(Pp.PlotSeries[i].LineType)
				{	case 0:
						cbLineType.SelectedIndex = 0;
						break;
					case 1:
						cbLineType.SelectedIndex = 1;
						break;
					case 2:
						cbLineType.SelectedIndex = 2;
						break;
					case 3:
						cbLineType.SelectedIndex = 3;
						break;
					case 7:
						cbLineType.SelectedIndex = 4;
						break;
					case 100:
						cbLineType.SelectedIndex = 5;
						break;
					case 101:
						cbLineType.SelectedIndex = 6;
						break;
					case 102:
						cbLineType.SelectedIndex = 7;
						break;
					case 4:
						break;
					case 5:
						break;
					case 6:
						break;
				}
				// The colour buttons have no text, so their background is the only preview of the
				// series' colours.
				bnLineColor.BackColor = Pp.PlotSeries[i].LineColor;
				bnFillColor.BackColor = Pp.PlotSeries[i].FillColor;
			}
		}

		//----------------------------------------------------
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			// MetricUnits is 1 for metric and 0 for English. radioButton2_CheckedChanged writes
			// the matching value from the other side, so the two handlers agree whichever fires
			// last.
			if (radioButton1.Checked)
			{
				Pp.MetricUnits = 1;
			}
			else
			{
				Pp.MetricUnits = 0;
			}
		}
		//----------------------------------------------------
		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			// A single click fires both radio handlers, one for the button being checked and one
			// for the button being cleared, and both store the same value.
			if (radioButton2.Checked)
			{
				Pp.MetricUnits = 0;
			}
			else
			{
				Pp.MetricUnits = 1;
			}
		}
		//----------------------------------------------------
		// Name Mill Max Files with Date and Time
		private void cbAutoName_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unlike ckHover and the other plot checkboxes, these flag handlers don't call
			// WriteToControls.
			if (cbAutoName.Checked)
			{
				Pp.AutoNaming = 1;
			}
			else
			{
				Pp.AutoNaming = 0;
			}
		}
		//----------------------------------------------------
		// Show Help Balloons
		private void cbBalloons_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbBalloons.Checked)
			{
				Pp.Balloons = 1;
			}
			else
			{
				Pp.Balloons = 0;
			}
		}
		//----------------------------------------------------
		private void ckNetworkDongle_CheckedChanged(object sender, System.EventArgs e)
		{
			// Stores 1 or 0 only; WriteToControls shows any non-zero value as checked.
			if (ckNetworkDongle.Checked)
			{
				Pp.NetworkDongle = 1;
			}
			else
			{
				Pp.NetworkDongle = 0;
			}
		}
		//----------------------------------------------------
		// Monochrome Textual Output
		private void ckMonochrome_CheckedChanged(object sender, System.EventArgs e)
		{
			// Stored as exactly 1 or 0, which matches the stricter test WriteToControls applies to
			// this flag.
			if (ckMonochrome.Checked)
			{
				Pp.DashMonochrome = 1;
			}
			else
			{
				Pp.DashMonochrome = 0;
			}
		}


		//----------------------------------------------------
		private void textBox4_Leave(object sender, System.EventArgs e)
		{
			// If the setter rejects the text, Pp keeps its old value. WriteToControls then puts
			// that value back into the box.
			try
			{
				Pp.DataDirectory = tbData.Text;
			}
			catch {}
			WriteToControls();
		}
		//----------------------------------------------------
		private void tbArtifact_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Same pattern as the data directory: a rejected value is undone on screen by the
				// refresh that follows.
				Pp.ArtifactDirectory = tbArtifact.Text;
			}
			catch {}
			WriteToControls();
		}
		//----------------------------------------------------
		private void tbSetupFile_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// This is the one path that OK checks as a file rather than as a folder.
				Pp.SetupFilename = tbSetupFile.Text;
			}
			catch {}
			WriteToControls();
		}
		//----------------------------------------------------
		private void textBox5_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// The material entry stores whatever text is typed. The Browse button next to it
				// stores a folder instead.
				Pp.MaterialFilename = tbMaterial.Text;
			}
			catch {}
			WriteToControls();
		}

		//----------------------------------------------------
		private void tbMachineDir_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Typed text goes in unchanged; bnMachine's Browse button fills the same field
				// with a folder.
				Pp.MachineFilename = tbMachine.Text;
			}
			catch {}
			WriteToControls();
		}
		//----------------------------------------------------
		private void tbHolder_Leave(object sender, System.EventArgs e)
		{
			try
			{
				Pp.HolderFilename = tbHolder.Text;
			}
			catch {}
			WriteToControls();
		}
		//----------------------------------------------------
		private void tbTool_Leave(object sender, System.EventArgs e)
		{
			try
			{
				Pp.ToolFilename = tbTool.Text;
			}
			catch {}
			WriteToControls();
		}
		//----------------------------------------------------
		private void textBox6_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// The sensor entry is a file, picked through bnSetupFile_Click; unlike the
				// database folders, OK doesn't check it.
				Pp.SensorFilename = tbSensor.Text;
			}
			catch {}
			WriteToControls();
		}
		//----------------------------------------------------
		private void tbFtpSite_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// The box is hidden, yet a Leave on it still stores its text into FtpSite.
				Pp.FtpSite = tbFtpSite.Text;
			}
			catch {}
			WriteToControls();
		}
		//----------------------------------------------------
		private void tbFtpFolder_Leave(object sender, System.EventArgs e)
		{
			try
			{
				Pp.FtpFolder = tbFtpFolder.Text;
			}
			catch {}
			WriteToControls();
		}
		//----------------------------------------------------
		private void cbDaq_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// This is the inverse of the DaqType table in WriteToControls. Index 1 stores 9 and
			// index 8 stores 10, so reordering the combo items means changing both tables.
			if (cbDaq.SelectedIndex ==  0) Pp.DaqType = 0;
			if (cbDaq.SelectedIndex ==  1) Pp.DaqType = 9;
			if (cbDaq.SelectedIndex ==  2) Pp.DaqType = 5;
			if (cbDaq.SelectedIndex ==  3) Pp.DaqType = 3;
			if (cbDaq.SelectedIndex ==  4) Pp.DaqType = 1;
			if (cbDaq.SelectedIndex ==  5) Pp.DaqType = 7;
			if (cbDaq.SelectedIndex ==  6) Pp.DaqType = 8;
			if (cbDaq.SelectedIndex ==  7) Pp.DaqType = 2;
			if (cbDaq.SelectedIndex ==  8) Pp.DaqType = 10;
			if (cbDaq.SelectedIndex ==  9) Pp.DaqType = 4;
			if (cbDaq.SelectedIndex == 10) Pp.DaqType = 6;
			// Shows the stored code mapped back through the inverse table, so the combo ends up
			// matching what Pp now holds.
			WriteToControls();
		}

		//----------------------------------------------------
		private void BrowseButton_Click(object sender, System.EventArgs e)
		{
			// Six Browse buttons share this handler. The sender decides which Pp field seeds the
			// starting folder and which field receives the result.
			FolderBrowserDialog FileDialog = new FolderBrowserDialog();
			FileDialog.Description = "Choose a Folder";
			FileDialog.ShowNewFolderButton = true;
			// Rooting at My Computer lets the user pick a folder on any drive.
			FileDialog.RootFolder = Environment.SpecialFolder.MyComputer;

			// The machine, holder, tool and material settings hold folder paths here despite their
			// names. bnOK_Click checks them with Directory.Exists.
			if (sender == bnData)     FileDialog.SelectedPath = Pp.DataDirectory;
			if (sender == bnArtifact)     FileDialog.SelectedPath = Pp.ArtifactDirectory;
			if (sender == bnMachine)  FileDialog.SelectedPath = Pp.MachineFilename;
			if (sender == bnHolder)   FileDialog.SelectedPath = Pp.HolderFilename;
			if (sender == bnTool)     FileDialog.SelectedPath = Pp.ToolFilename;
			if (sender == bnMaterial) FileDialog.SelectedPath = Pp.MaterialFilename;
			// On Cancel, Pp is left unchanged, but the controls are still refreshed below.
			if (FileDialog.ShowDialog() == DialogResult.OK)
			{
				if (sender == bnData)     Pp.DataDirectory = FileDialog.SelectedPath;
				if (sender == bnArtifact)     Pp.ArtifactDirectory = FileDialog.SelectedPath;
				if (sender == bnMachine)  Pp.MachineFilename = FileDialog.SelectedPath;
				if (sender == bnHolder)   Pp.HolderFilename = FileDialog.SelectedPath;
				if (sender == bnTool)     Pp.ToolFilename = FileDialog.SelectedPath;
				if (sender == bnMaterial) Pp.MaterialFilename = FileDialog.SelectedPath;
			}
			WriteToControls();
		}

		//--------------------------------------------------
		private void DlgPreferences_Load(object sender, System.EventArgs e)
		{
			// Any ProgramName the caller assigned is replaced here, before the dialog titles that
			// use it are built.
			ProgramName = "MillMax";
			this.Text = ProgramName + " Preferences";

			// Plot series labels
			cbPlotSeries.Items.Clear();
			// Each entry is the series index followed by its label, so list positions line up one
			// to one with PlotSeries indices.
			for (int i=0; i<Pp.PlotSeries.Length; i++)
			{
				cbPlotSeries.Items.Insert(i, i.ToString()+" "+DravevexLabel.DataSeries(0, i));
			}
			// This requires at least one plot series. On an empty array, SelectedIndex 0 throws.
			cbPlotSeries.SelectedIndex = 0;
			// Setting SelectedIndex from code doesn't raise SelectionChangeCommitted, so the
			// controls are filled explicitly.
			WriteToControls();
		}

		//--------------------------------------------------
		private void bnSetupFile_Click(object sender, System.EventArgs e)
		{
			// A sender that matches none of the branches below opens the dialog with its default
			// directory, title and filter.
			OpenFileDialog FileDialog = new OpenFileDialog();

			// Setup File and Sensor File
			if (sender == bnSetupFile)
			{
				// bnSensor is wired to this handler as well. The sender picks which setting is
				// read and written.
				FileDialog.InitialDirectory = ShellFunctions.GetSpecialFolderPath((int)ShellFunctions.ShellType.CSIDL_COMMON_DOCUMENTS) // shared documents
					+ "\\IxmeLia\\DRAVEVEX";
				try
				{
					// The directory of the current setting overrides the shared-documents default.
					// If that path can't be parsed, the catch keeps the default.
					FileDialog.InitialDirectory = Path.GetDirectoryName(Pp.SetupFilename);
				}
				catch {}
				// Uses the ProgramName set in Load, so the title always starts with that value.
				FileDialog.Title = ProgramName + " - Select Setup File";
				FileDialog.Filter = "DRAVEVEX Setup Files (*.dravevex)|*.dravevex|All files (*.*)|*.*";
			}

			// Machine and Tooling Databases
			if (sender == bnMachine)
			{
				FileDialog.InitialDirectory = ShellFunctions.GetSpecialFolderPath((int)ShellFunctions.ShellType.CSIDL_COMMON_DOCUMENTS) // shared documents
					+ "\\IxmeLia\\Shared\\Databases";
				try
				{
					FileDialog.InitialDirectory = Path.GetDirectoryName(Pp.MachineFilename);
				}
				catch {}
				FileDialog.Title = ProgramName + " - Select Machine Database";
				FileDialog.Filter = "DRAVEVEX Database Files (*.xml)|*.xml|All files (*.*)|*.*";
			}
			if (sender == bnSensor)
			{
				FileDialog.InitialDirectory = ShellFunctions.GetSpecialFolderPath((int)ShellFunctions.ShellType.CSIDL_COMMON_DOCUMENTS) // shared documents
					+ "\\IxmeLia\\Shared\\Databases";
				try
				{
					FileDialog.InitialDirectory = Path.GetDirectoryName(Pp.SensorFilename);
				}
				catch {}
				FileDialog.Title = ProgramName + " - Select Sensor Database";
				FileDialog.Filter = "DRAVEVEX Database Files (*.xml)|*.xml|All files (*.*)|*.*";
			}

			// Handle files
			FileDialog.RestoreDirectory = true;
			// Cancel returns before touching Pp and before refreshing the controls.
			if (FileDialog.ShowDialog() != DialogResult.OK) return;

			// Stores the full path of the chosen file, not only its folder.
			if (sender == bnSetupFile) Pp.SetupFilename = FileDialog.FileName;
			if (sender == bnMachine)   Pp.MachineFilename = FileDialog.FileName;
			if (sender == bnSensor)    Pp.SensorFilename = FileDialog.FileName;
			WriteToControls();
		}

		//-----------------------------------------------
		private void tbDaqNumber_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Any text is accepted here; a setter that throws leaves the old name, which the
				// refresh then shows again.
				Pp.DaqName = tbDaqNumber.Text;
			}
			catch {}
			WriteToControls();
		}

		//-----------------------------------------------
		private void udRHP_ValueChanged(object sender, System.EventArgs e)
		{
			// The cast drops any fraction; with a step of 10 from 50, a typical value is 60 or 70.
			Pp.RHPWidth = (int)udRHP.Value;
			WriteToControls();
		}

		//----------------------------------------------
		// Reset ALL Database locations to Defaults
		private void bnDefaultDB_Click(object sender, System.EventArgs e)
		{
			// The common documents folder is queried once per field; all four folder entries end
			// up with the same Databases path.
			Pp.MachineFilename = ShellFunctions.GetSpecialFolderPath((int)ShellFunctions.ShellType.CSIDL_COMMON_DOCUMENTS) // shared documents
				+ "\\IxmeLia\\Shared\\Databases";
			Pp.ToolFilename = ShellFunctions.GetSpecialFolderPath((int)ShellFunctions.ShellType.CSIDL_COMMON_DOCUMENTS) // shared documents
				+ "\\IxmeLia\\Shared\\Databases";
			Pp.HolderFilename = ShellFunctions.GetSpecialFolderPath((int)ShellFunctions.ShellType.CSIDL_COMMON_DOCUMENTS) // shared documents
				+ "\\IxmeLia\\Shared\\Databases";
			Pp.MaterialFilename = ShellFunctions.GetSpecialFolderPath((int)ShellFunctions.ShellType.CSIDL_COMMON_DOCUMENTS) // shared documents
				+ "\\IxmeLia\\Shared\\Databases";
			// As in bnAllDBs_Click, the sensor entry gets the database file name appended, while
			// the others keep the folder path.
			Pp.SensorFilename = ShellFunctions.GetSpecialFolderPath((int)ShellFunctions.ShellType.CSIDL_COMMON_DOCUMENTS) // shared documents
				+ "\\IxmeLia\\Shared\\Databases"
				+ "\\IxmeLiaSensorDB.xml";
			WriteToControls();
		}
		//----------------------------------------------
		// Reset ALL Database locations at once
		private void bnAllDBs_Click(object sender, System.EventArgs e)
		{
			// Opens at the data directory, not at any current database folder.
			FolderBrowserDialog FileDialog = new FolderBrowserDialog();
			FileDialog.Description = "Choose a Folder for All Databases";
			FileDialog.ShowNewFolderButton = true;
			FileDialog.SelectedPath = Pp.DataDirectory;
			if (FileDialog.ShowDialog() == DialogResult.OK)
			{
				// All four folder-style entries receive the same path.
				Pp.MachineFilename  = FileDialog.SelectedPath;
				Pp.ToolFilename     = FileDialog.SelectedPath;
				Pp.HolderFilename   = FileDialog.SelectedPath;
				Pp.MaterialFilename = FileDialog.SelectedPath;
				// Only the sensor entry names a file; the other four hold the folder itself.
				// Choosing "D:\DB" gives "D:\DB\IxmeLiaSensorDB.xml" for the sensor.
				Pp.SensorFilename   = FileDialog.SelectedPath + "\\IxmeLiaSensorDB.xml";
			}
			// The controls are refreshed even when the browser is cancelled.
			WriteToControls();
		}

		//----------------------------------------------
		private void cbPlotSeries_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// SelectedIndex has already moved to the new series by now, so when WriteToControls
			// sets tbThickness, the write-back lands on that new series with its own value and
			// never on the previous one.
			WriteToControls();
		}

		//----------------------------------------------
		private void cbLineType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Lt stays 0 when no item is selected. Positions 4 to 7 store 7, 100, 101 and 102,
			// which is the inverse of the switch in WriteToControls.
			int Lt = 0;
			if (cbLineType.SelectedIndex == 0) Lt = 0;
			if (cbLineType.SelectedIndex == 1) Lt = 1;
			if (cbLineType.SelectedIndex == 2) Lt = 2;
			if (cbLineType.SelectedIndex == 3) Lt = 3;
			if (cbLineType.SelectedIndex == 4) Lt = 7;
			if (cbLineType.SelectedIndex == 5) Lt = 100;
			if (cbLineType.SelectedIndex == 6) Lt = 101;
			if (cbLineType.SelectedIndex == 7) Lt = 102;

			// The line type goes to whichever series is currently selected in cbPlotSeries.
			int i = cbPlotSeries.SelectedIndex;
			if (i >= 0 && i < Pp.PlotSeries.Length)
			{
				// There is no refresh here, so the combo keeps showing the user's pick as it is.
				Pp.PlotSeries[i].LineType = Lt;
			}
		}

		//----------------------------------------------
		private void tbThickness_ValueChanged(object sender, System.EventArgs e)
		{
			// Each step of a drag is stored at once in the selected series; with no series
			// selected, the value is dropped.
			int i = cbPlotSeries.SelectedIndex;
			if (i >= 0 && i < Pp.PlotSeries.Length)
			{
				Pp.PlotSeries[i].LineThickness = tbThickness.Value;
			}
		}
		//----------------------------------------------
		private void bnLineColor_Click(object sender, System.EventArgs e)
		{
			// The dialog opens only when a series is selected; otherwise the handler just
			// refreshes the controls.
			ColorDialog MyDialog = new ColorDialog();
			int i = cbPlotSeries.SelectedIndex;
			if (i >= 0 && i < Pp.PlotSeries.Length)
			{
				// Both colour buttons share this handler. The sender picks line or fill colour,
				// and WriteToControls repaints both buttons with the stored colours.
				if (sender == bnLineColor) MyDialog.Color = Pp.PlotSeries[i].LineColor;
				else                       MyDialog.Color = Pp.PlotSeries[i].FillColor;

				// On Cancel, both stored colours stay as they were.
				if (MyDialog.ShowDialog() == DialogResult.OK)
				{
					if (sender == bnLineColor) Pp.PlotSeries[i].LineColor = MyDialog.Color;
					else                       Pp.PlotSeries[i].FillColor = MyDialog.Color;
				}
			}
			// Repaints the button with the stored colour, which is the chosen colour after OK.
			WriteToControls();
		}
		//--------------------------------------------------
		private void tbMtgpUser_Leave(object sender, System.EventArgs e)
		{
			// Both MTGP boxes share this handler, so leaving either one saves both fields.
			Pp.MtgpUser = tbMtgpUser.Text;
			// Both values are plain strings written directly, without the try/catch the path boxes
			// use.
			Pp.MtgpPass = tbMtgpPass.Text;
			WriteToControls();
		}
		//--------------------------------------------------
		private void ckHover_CheckedChanged(object sender, System.EventArgs e)
		{
			// The refresh that follows keeps the checkbox in step with HoverOverGraphs.
			if (ckHover.Checked)
			{
				Pp.HoverOverGraphs = 1;
			}
			else
			{
				Pp.HoverOverGraphs = 0;
			}
			WriteToControls();
		}
		//--------------------------------------------------
		private void ckLineThickness_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ckLineThickness.Checked)
			{
				// This flag is separate from the per-series width that tbThickness sets.
				Pp.PlotLineWidth = 1;
			}
			else
			{
				Pp.PlotLineWidth = 0;
			}
			WriteToControls();
		}
		//--------------------------------------------------
		private void ckCheckMeasure_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ckCheckMeasure.Checked)
			{
				// The checkbox is enabled again on every WriteToControls pass.
				Pp.BlueCheckMeasure = 1;
			}
			else
			{
				Pp.BlueCheckMeasure = 0;
			}
			WriteToControls();
		}

		//--------------------------------------------------
		// Reset Preferences except Last File List
		private void bnResetAllPrefs_Click(object sender, System.EventArgs e)
		{
			// Save Last Files
			DravevexPreferenceParams GoodPrefs = Pp;

			// Pp now refers to a new object. A caller holding the old reference must read the Pp
			// field back after the dialog closes to see the reset values.
			Pp = new DravevexPreferenceParams();

			// Restore Last Files
			Pp.FileRead(1, Path.GetDirectoryName(Application.ExecutablePath)+"\\MillMaxPrefs.xml");
			// The bound is the new array's length. GoodPrefs.RecentFile must be at least that long
			// or the copy throws.
			for (int i=0; i<Pp.RecentFile.Length; i++)
			{
				// GoodPrefs still refers to the old object, which has not been touched since Pp
				// was repointed, so its recent-file entries are still the user's.
				Pp.RecentFile[i] = GoodPrefs.RecentFile[i];
			}
			// cbPlotSeries still lists the series that were counted at Load. WriteToControls
			// checks the index against the new array, so if that array is shorter, the line
			// controls keep their previous values.
			WriteToControls();
		}

		//--------------------------------------------------
		// Restore the Default Setup File
		private void bnRestoreDefaultSetup_Click(object sender, System.EventArgs e)
		{
			// Starts as the executable's folder and is turned into the path of the default file
			// below.
			string SourceFile = Path.GetDirectoryName(Application.ExecutablePath);
			// The destination is the current setup file path, whatever the user has set it to.
			string LocalFile = Pp.SetupFilename;

			// Select Default Setup File, depending on which program is running
			if (SourceFile != null &&
				(SourceFile.EndsWith("\\Dravevex") || SourceFile.EndsWith("\\MillMax")))
			{
				// Both suffix checks run in turn. For example, "X\MillMax\Dravevex" loses 9 characters
				// to "X\MillMax", then 8 more to "X". The default file is then read from
				// "X\InitialSettings\DefaultSetup.dravevex".
				if (SourceFile.EndsWith("\\Dravevex")) SourceFile =
					SourceFile.Substring(0, SourceFile.Length - 9);

				// Runs after the first trim, so a trailing "\MillMax" is removed whether or not
				// "\Dravevex" followed it.
				if (SourceFile.EndsWith("\\MillMax")) SourceFile =
					SourceFile.Substring(0, SourceFile.Length - 8);

				// Appended to the trimmed parent folder, so the default setup is looked for beside
				// the program folder, not inside it.
				SourceFile += "\\InitialSettings\\DefaultSetup.dravevex";

				// Overwrite is true, so the user's current setup file is replaced by the default
				// without a prompt.
				CopyFile(SourceFile, LocalFile, true);
			}
			else
			{
				// Reached when the executable folder name ends in neither suffix, or when the
				// folder can't be determined.
				MessageBox.Show("Unable to Copy DefaultSetup.dravevex",
					"Dravevex File Error");
			}
		}

		//---------------------------------------------------------
		public void CopyFile(string Original, string New, bool Overwrite)
		{
			try
			{
				// A missing source stops the copy with a message and creates nothing at the
				// target.
				if (!File.Exists(Original))
				{
					MessageBox.Show(Original, "Could not find this file to copy:");
					return;
				}

				// If New has no directory part, the CreateDirectory call below throws, and the
				// outer catch reports it.
				string NewDir = Path.GetDirectoryName(New);
				// CreateDirectory returns a DirectoryInfo whose Exists is read here. A failing
				// create throws instead, which the outer catch reports.
				if (!Directory.Exists(NewDir) &&
					!Directory.CreateDirectory(NewDir).Exists)
				{
					MessageBox.Show(NewDir, "Unable to create directory:");
					return;
				}

				// With Overwrite false, an existing target is left as it is and still passes the
				// existence check below.
				if (Overwrite) File.Copy(Original, New, true);
				// With Overwrite false, an existing file is kept, and the success message still
				// appears.
				if (!Overwrite && !File.Exists(New)) File.Copy(Original, New, false);

				if (!File.Exists(New))
				{
					MessageBox.Show(New, "Error copying to this file:");
					return;
				}
				// Reached on both copy paths once the target file exists.
				MessageBox.Show(New, "Dravevex Default File Restored");
			}
			catch (Exception e)
			{
				// Exceptions from the existence checks, from directory creation or from File.Copy
				// all end up here as a single message.
				MessageBox.Show(e.Message, "Warning: A file could not be copied:");
			}
		}

		//-------------------------------------------------
		private void bnModalFitting_Click(object sender, System.EventArgs e)
		{
			// A new child dialog is made on every click.
			DlgPreferences2 MyDialog = new DlgPreferences2();
			MyDialog.Prefs = Pp;

			// The result is ignored, and this dialog's controls are not refreshed afterwards.
			MyDialog.ShowDialog();
			// A form shown with ShowDialog isn't disposed when it closes, so it is released here.
			// DlgPreferences2 gets the same Pp object, so its edits apply directly.
			MyDialog.Dispose();
		}

		private void rbNameArtifact_Click(object sender, System.EventArgs e)
		{
			// The three naming radio buttons share this Click handler. Click isn't raised when
			// WriteToControls sets Checked, so loading the controls never writes back. A
			// StackupNaming outside 0 to 2 checks none of them on load.
			if (rbNameNone.Checked) Pp.StackupNaming = 0;
			// Each test reads the current state, so after any click exactly the checked button's
			// code is stored.
			if (rbNameStackup.Checked) Pp.StackupNaming = 1;
			if (rbNameArtifact.Checked) Pp.StackupNaming = 2;
		}

		//--------------------------------------------------
		private void bnOK_Click(object sender, System.EventArgs e)
		{
			// Set by any missing path; when it stays false, the dialog closes without asking.
			bool Warn = false;
			// Missing paths are marked pink rather than refused. The setup entry is checked as a
			// file, and the database entries as folders.
			if (!Directory.Exists(Pp.DataDirectory))
			{
				tbData.BackColor = Color.Pink; Warn = true;
			}
			else tbData.BackColor = SystemColors.Window;

			if (!File.Exists(Pp.SetupFilename))
			{
				tbSetupFile.BackColor = Color.Pink; Warn = true;
			}
			else tbSetupFile.BackColor = SystemColors.Window;

			if (!Directory.Exists(Pp.MachineFilename))
			{
				tbMachine.BackColor = Color.Pink; Warn = true;
			}
			else
				tbMachine.BackColor = SystemColors.Window;

			if (!Directory.Exists(Pp.HolderFilename))
			{
				tbHolder.BackColor = Color.Pink; Warn = true;
			}
			else tbHolder.BackColor = SystemColors.Window;

			if (!Directory.Exists(Pp.ToolFilename))
			{
				tbTool.BackColor = Color.Pink; Warn = true;
			}
			else tbTool.BackColor = SystemColors.Window;

			if (!Directory.Exists(Pp.MaterialFilename))
			{
				tbMaterial.BackColor = Color.Pink; Warn = true;
			}
			else tbMaterial.BackColor = SystemColors.Window;

			// Warning before exiting
			if (Warn &&
				MessageBox.Show("Warning: " +
				"One or more of the selected directories does not exist.",
				"Do you want to continue?", MessageBoxButtons.YesNo)
				== DialogResult.No) return;

			// bnOK has no DialogResult of its own, so the dialog closes only here. Answering No
			// above leaves it open with the marks showing.
			DialogResult = (DialogResult.OK);
			// Close ends the modal loop, and callers see the OK result set just above.
			Close();
		}
	}
}
