/*
 * Computes and draws spectra of recorded time data in one of three modes chosen by GraphType: an
 * averaged spectrum (0), a 2D short-time spectrogram (1) or a 3D waterfall (2). UpdateControls is
 * the central step. It turns ChatterMin/ChatterMax into a clamped bin range and cuts TimeDataA
 * into FFTLength-sample segments StepOver apart. It runs GetNextFFT on each segment to fill Data,
 * sums Average, autoscales and fills the 3D vertex buffer. The paint handlers then draw from the
 * shared fields Data, Average, Max/Min, AverageMax/AverageMin and StartTime/EndTime. Each settings
 * control writes its field and, once Started is set, reruns UpdateControls(0); printing reuses the
 * same drawing routines on a page.
 */
using System;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.Management;
using dt = Microsoft.DirectX.Direct3D;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;



namespace IxmeLia
{
	public class Waterfall : System.Windows.Forms.Form
	{
		/// <summary>
		/// UpdateControls also handles 2, which hides pictureBox1 and the scale boxes and shows the
		/// 3D control instead.
		/// </summary>
		public int GraphType;					// 0=2D display, 1 = waterfall display 
		/// <summary>
		/// Set from the comboBox1 list (2048 to 262144); only the first Half = FFTLength/2 bins of
		/// each transform are displayed.
		/// </summary>
		public int FFTLength;					// number of data points
		/// <summary>
		/// Samples between the starts of consecutive segments; the combo handlers keep it no larger
		/// than FFTLength, so segments overlap or abut.
		/// </summary>
		public int StepOver;
		/// <summary>
		/// Channel A samples; their length decides how many segments fit. TimeDataB is read only
		/// when ChannelCombineTime is not 0.
		/// </summary>
		public short[] TimeDataA;
		public short[] TimeDataB;
		/// <summary>
		/// Work buffers for GetNextFFT, reallocated whenever their length differs from FFTLength;
		/// the combine code treats the first half as squared magnitudes and the second half as
		/// phases.
		/// </summary>
		public double[] FFTA;
		public double[] FFTB;
		public double[] FFTC;
		public int Valid;						// zero = TimeData Invalid!
		public int TraceCount;
		/// <summary>
		/// FFTLength/2, recomputed in UpdateControls; Data and Average have this length.
		/// </summary>
		public int Half;
		/// <summary>
		/// Scale for the colours and heights of GraphType 1 and 2, while AverageMax/AverageMin
		/// scale the averaged curve of GraphType 0.
		/// </summary>
		public double Max;
		public double Min;
		public double AverageMax;
		public double AverageMin;
		/// <summary>
		/// Time window in seconds shown on the time axis and used to place each trace.
		/// </summary>
		public double StartTime;
		public double EndTime;
		/// <summary>
		/// Spectrum of the most recent segment, zero outside the selected bin range; each
		/// GetNextFFT call overwrites it.
		/// </summary>
		public double[] Data;
		/// <summary>
		/// Per-bin mean of Data over all traces, filled only between Low and High.
		/// </summary>
		public double[] Average;
		/// <summary>
		/// Nonzero selects logarithmic magnitude scaling; checkBox1 also raises Min to 0.001 so
		/// Log10 stays finite.
		/// </summary>
		public int Log;
		public Harmonizer HarmParent;
		/// <summary>
		/// Zero until Load has run; handlers skip UpdateControls while it is zero, because
		/// WriteToControls sets combo indices and so raises their change events early.
		/// </summary>
		public int Started;
		public PrintDocument PrintDoc;

		public double SoundFreq;
		public double ChatterMin;
		public double ChatterMax;
		public int SigProcWindow;
		public int PSDFilter;
		public int ChannelCombineTime;			// 0 = A only, 1 = B only, 2 = Sum, 3 = Difference
		public int ChannelIntegrateA;			// 0 = none, 1 = single, 2 = double    Integrate over time with respect to increasing frequency
		public int ChannelIntegrateB;
		/// <summary>
		/// Divided by SoundScalingA in GetNextFFT to give the factor applied to every sample of
		/// channel A; the B pair works the same way.
		/// </summary>
		public double ChannelScalingA;
		public double ChannelScalingB;
		public double SoundScalingA;
		public double SoundScalingB;
		/// <summary>
		/// Passed to msp.DelayFD with the channel B spectrum before integration.
		/// </summary>
		public double ChannelBDelay;

		public double InitChatterMax = -1;		// Set to the max and min chatter to use after a reset
		public double InitChatterMin = -1;


		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.ComboBox comboBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Waterfall3D waterfall3D1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureColors;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelMag3;
		private System.Windows.Forms.TextBox textBoxMag2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.TextBox textBoxMag1;
		private System.Windows.Forms.TextBox textBoxFreq1;
		private System.Windows.Forms.TextBox textBoxFreq2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.PictureBox pictureVertScale;
		private System.Windows.Forms.PictureBox pictureHorzScale;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox textBoxTime1;
		private System.Windows.Forms.TextBox textBoxTime2;
		private System.Windows.Forms.Button buttonReset;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button buttonPrint;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Defaults give 16384-sample segments with no overlap and a 0 to 1 s window; the 3D
		/// control stays hidden until UpdateControls chooses the mode.
		/// </summary>
		public Waterfall()
		{
			FFTLength = 16384;
			StepOver = 16384;
			StartTime = 0;
			EndTime = 1;
			InitializeComponent();
			waterfall3D1.Visible = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Waterfall));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.waterfall3D1 = new IxmeLia.Waterfall3D();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureColors = new System.Windows.Forms.PictureBox();
            this.labelMag3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonPrint = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.buttonReset = new System.Windows.Forms.Button();
            this.textBoxTime1 = new System.Windows.Forms.TextBox();
            this.textBoxTime2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxMag1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxFreq1 = new System.Windows.Forms.TextBox();
            this.textBoxFreq2 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBoxMag2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureVertScale = new System.Windows.Forms.PictureBox();
            this.pictureHorzScale = new System.Windows.Forms.PictureBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureColors)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVertScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHorzScale)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 9;
            this.label1.Text = "FFT Length";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 72);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 8;
            this.label2.Text = "Stepover Amount";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "2048",
            "4096",
            "8192",
            "16384",
            "32768",
            "65536",
            "131072",
            "262144"});
            this.comboBox1.Location = new System.Drawing.Point(8, 40);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(96, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] {
            "256",
            "512",
            "1024",
            "2048",
            "4096",
            "8192",
            "16384",
            "32768",
            "65536",
            "131072",
            "262144"});
            this.comboBox2.Location = new System.Drawing.Point(8, 88);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(96, 21);
            this.comboBox2.TabIndex = 1;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Sample Length";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(96, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "---";
            // 
            // waterfall3D1
            // 
            this.waterfall3D1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.waterfall3D1.BackColor = System.Drawing.Color.Black;
            this.waterfall3D1.Location = new System.Drawing.Point(216, 16);
            this.waterfall3D1.Name = "waterfall3D1";
            this.waterfall3D1.Size = new System.Drawing.Size(448, 432);
            this.waterfall3D1.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 144);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 16);
            this.label7.TabIndex = 14;
            this.label7.Text = "FFT Count";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(96, 144);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(72, 16);
            this.label8.TabIndex = 15;
            this.label8.Text = "---";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right));
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(264, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(400, 360);
            this.pictureBox1.TabIndex = 16;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // pictureColors
            // 
            this.pictureColors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
            this.pictureColors.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureColors.Location = new System.Drawing.Point(192, 16);
            this.pictureColors.Name = "pictureColors";
            this.pictureColors.Size = new System.Drawing.Size(16, 360);
            this.pictureColors.TabIndex = 17;
            this.pictureColors.TabStop = false;
            this.pictureColors.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureColors_Paint);
            // 
            // labelMag3
            // 
            this.labelMag3.Location = new System.Drawing.Point(8, 216);
            this.labelMag3.Name = "labelMag3";
            this.labelMag3.Size = new System.Drawing.Size(88, 16);
            this.labelMag3.TabIndex = 21;
            this.labelMag3.Text = "Magnitude Max:";
            this.labelMag3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonPrint);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.buttonReset);
            this.groupBox1.Controls.Add(this.textBoxTime1);
            this.groupBox1.Controls.Add(this.textBoxTime2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textBoxMag1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBoxFreq1);
            this.groupBox1.Controls.Add(this.textBoxFreq2);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxMag2);
            this.groupBox1.Controls.Add(this.labelMag3);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(176, 448);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Settings";
            // 
            // buttonPrint
            // 
            this.buttonPrint.Location = new System.Drawing.Point(88, 384);
            this.buttonPrint.Name = "buttonPrint";
            this.buttonPrint.Size = new System.Drawing.Size(80, 32);
            this.buttonPrint.TabIndex = 34;
            this.buttonPrint.Text = "Print   Display";
            this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(96, 168);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 16);
            this.label12.TabIndex = 33;
            this.label12.Text = "---";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 168);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(88, 16);
            this.label13.TabIndex = 32;
            this.label13.Text = "FFT Resolution";
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(8, 384);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(72, 32);
            this.buttonReset.TabIndex = 31;
            this.buttonReset.Text = "Reset Display";
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // textBoxTime1
            // 
            this.textBoxTime1.Location = new System.Drawing.Point(88, 352);
            this.textBoxTime1.Name = "textBoxTime1";
            this.textBoxTime1.Size = new System.Drawing.Size(72, 20);
            this.textBoxTime1.TabIndex = 28;
            this.textBoxTime1.Text = "textBoxTime1";
            this.textBoxTime1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxTime1.Leave += new System.EventHandler(this.textBoxTime2_Leave);
            // 
            // textBoxTime2
            // 
            this.textBoxTime2.Location = new System.Drawing.Point(88, 328);
            this.textBoxTime2.Name = "textBoxTime2";
            this.textBoxTime2.Size = new System.Drawing.Size(72, 20);
            this.textBoxTime2.TabIndex = 27;
            this.textBoxTime2.Text = "textBoxTime2";
            this.textBoxTime2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxTime2.Leave += new System.EventHandler(this.textBoxTime2_Leave);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(32, 352);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 30;
            this.label5.Text = "Time Min:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(32, 328);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(64, 16);
            this.label11.TabIndex = 29;
            this.label11.Text = "Time Max:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxMag1
            // 
            this.textBoxMag1.Location = new System.Drawing.Point(88, 240);
            this.textBoxMag1.Name = "textBoxMag1";
            this.textBoxMag1.Size = new System.Drawing.Size(72, 20);
            this.textBoxMag1.TabIndex = 4;
            this.textBoxMag1.Text = "0";
            this.textBoxMag1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMag1.Leave += new System.EventHandler(this.textBoxMag2_Leave);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 240);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 16);
            this.label9.TabIndex = 25;
            this.label9.Text = "Magnitude Min:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFreq1
            // 
            this.textBoxFreq1.Location = new System.Drawing.Point(88, 296);
            this.textBoxFreq1.Name = "textBoxFreq1";
            this.textBoxFreq1.Size = new System.Drawing.Size(72, 20);
            this.textBoxFreq1.TabIndex = 6;
            this.textBoxFreq1.Text = "textBoxFreq1";
            this.textBoxFreq1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFreq1.Leave += new System.EventHandler(this.textBoxFreq2_Leave);
            // 
            // textBoxFreq2
            // 
            this.textBoxFreq2.Location = new System.Drawing.Point(88, 272);
            this.textBoxFreq2.Name = "textBoxFreq2";
            this.textBoxFreq2.Size = new System.Drawing.Size(72, 20);
            this.textBoxFreq2.TabIndex = 5;
            this.textBoxFreq2.Text = "textBoxFreq2";
            this.textBoxFreq2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxFreq2.Leave += new System.EventHandler(this.textBoxFreq2_Leave);
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(88, 192);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 24);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "Log Scale";
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // textBoxMag2
            // 
            this.textBoxMag2.Location = new System.Drawing.Point(88, 216);
            this.textBoxMag2.Name = "textBoxMag2";
            this.textBoxMag2.Size = new System.Drawing.Size(72, 20);
            this.textBoxMag2.TabIndex = 3;
            this.textBoxMag2.Text = "0";
            this.textBoxMag2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxMag2.Leave += new System.EventHandler(this.textBoxMag2_Leave);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(32, 296);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 16);
            this.label10.TabIndex = 26;
            this.label10.Text = "Freq. Min:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(32, 272);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 16);
            this.label6.TabIndex = 24;
            this.label6.Text = "Freq. Max:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureVertScale
            // 
            this.pictureVertScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
            this.pictureVertScale.BackColor = System.Drawing.Color.White;
            this.pictureVertScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureVertScale.Location = new System.Drawing.Point(216, 16);
            this.pictureVertScale.Name = "pictureVertScale";
            this.pictureVertScale.Size = new System.Drawing.Size(48, 360);
            this.pictureVertScale.TabIndex = 26;
            this.pictureVertScale.TabStop = false;
            this.pictureVertScale.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureVertScale_Paint);
            // 
            // pictureHorzScale
            // 
            this.pictureHorzScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.pictureHorzScale.BackColor = System.Drawing.Color.White;
            this.pictureHorzScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureHorzScale.Location = new System.Drawing.Point(264, 376);
            this.pictureHorzScale.Name = "pictureHorzScale";
            this.pictureHorzScale.Size = new System.Drawing.Size(400, 72);
            this.pictureHorzScale.TabIndex = 27;
            this.pictureHorzScale.TabStop = false;
            this.pictureHorzScale.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureHorzScale_Paint);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(16, 432);
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(160, 16);
            this.progressBar1.TabIndex = 28;
            // 
            // Waterfall
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(680, 462);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.pictureHorzScale);
            this.Controls.Add(this.pictureVertScale);
            this.Controls.Add(this.waterfall3D1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureColors);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "Waterfall";
            this.Text = "Waterfall";
            this.Load += new System.EventHandler(this.Waterfall_Load);
            this.Resize += new System.EventHandler(this.Waterfall_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureColors)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureVertScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureHorzScale)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// Recomputes everything shown. AutoScale 1 also resets Max/Min, AverageMax/AverageMin and
		/// the time window from the data. It returns early, with the displays untouched, when
		/// TimeDataA is missing or shorter than FFTLength.
		/// </summary>
		public void UpdateControls(int AutoScale)
		{
			int i;
			int j;
			int k;
			int m;
			int n;
			int Trace;
			float x;
			int p=0;
			int Low;
			int High;
			int FullCount;
			double Freq1;
			double Freq2;
			double d;
			double MaxVal;
			double MinVal;
			string Num1;
			string Num2;
			double Time1;
			double Time2;
			Microsoft.DirectX.Direct3D.CustomVertex.PositionNormalColored[] verts;

			// Both at -1 only before the first call, so the band in force at that time becomes the
			// target of buttonReset.
			if(InitChatterMax==-1 && InitChatterMin==-1)
			{
				InitChatterMax = ChatterMax;
				InitChatterMin = ChatterMin;
			}

			textBoxFreq1.Text = ChatterMin.ToString();
			textBoxFreq2.Text = ChatterMax.ToString();

			// Each mode turns on its own surfaces; the time boxes are disabled in mode 0 because
			// the averaged spectrum has no time axis.
			if(GraphType==0)
			{
				waterfall3D1.Visible = false;
				pictureBox1.Visible = true;
				pictureColors.Visible = false;
				textBoxTime1.Enabled = false;
				textBoxTime2.Enabled = false;
				pictureHorzScale.Visible = true;
				pictureVertScale.Visible = true;
			}
			if(GraphType==1)
			{
				waterfall3D1.Visible = false;
				pictureBox1.Visible = true;
				pictureColors.Visible = true;
				textBoxTime1.Enabled = true;
				textBoxTime2.Enabled = true;
				pictureHorzScale.Visible = true;
				pictureVertScale.Visible = true;
			}
			if(GraphType==2)
			{
				waterfall3D1.Visible = true;
				pictureBox1.Visible = false;
				pictureColors.Visible = true;
				textBoxTime1.Enabled = true;
				textBoxTime2.Enabled = true;
				pictureHorzScale.Visible = false;
				pictureVertScale.Visible = false;
			}

			Half = (int)(FFTLength*0.5);

			// Converts Hz to bin index. Example: ChatterMin 100, SoundFreq 44100, FFTLength 16384
			// gives (int)(100*0.3715) = 37; both ends are then forced into [0, Half-1] with High
			// >= Low.
			Low = (int)(ChatterMin*(FFTLength/SoundFreq));
			High = (int)(ChatterMax*(FFTLength/SoundFreq));
			if(Low<0)
				Low = 0;
			if(Low>=Half)
				Low = Half-1;
			if(High<Low)
				High = Low;
			if(High>=Half)
				High = Half-1;
			// Bin span used to spread the 3D points evenly over the band.
			m = High-Low;

			Valid = 0;

			if(TimeDataA!=null)
			{
			 if(TimeDataA.Length >= FFTLength && StepOver<=FFTLength)
			 {
				Valid = 1;
				Data = new double[Half];
				Average = new double[Half];
			 }
			}
			// Only the too-short case gets a message; with no data, or StepOver above FFTLength,
			// the method returns silently.
			if(Valid==0)
			{
				if(TimeDataA!=null && TimeDataA.Length<FFTLength)
				{
					MessageBox.Show("The FFT Length must be less than the number of data points in the recording.  Please decrease the FFT Length.","FFT Length Warning");
				}
				return;
			}

			// Number of whole segments that fit. Example: 441000 samples, FFTLength 16384,
			// StepOver 4096 gives 1 + 424616/4096 = 1 + 103 = 104.
			if(TimeDataA.Length==FFTLength)
				FullCount = 1;
			else
				FullCount = 1+(TimeDataA.Length-FFTLength)/StepOver;

			TraceCount = Math.Min(1000,FullCount);			// Notice constant.  Do not change it!  Will cause instability.

			// 100 points per trace and two vertices per point, so the buffer holds p*TraceCount*2
			// vertices.
			p = 100;

			waterfall3D1.Machine3DInitGraphics(p*TraceCount*2);
			// The locked array is written directly below and unlocked only in mode 2.
			verts = (CustomVertex.PositionNormalColored[])waterfall3D1.VB.Lock(0,0);

			// A tiny floor keeps later divisions by Max finite when every bin is zero.
			if(AutoScale==1)
				Max = 0.0000000001;
			for(i=0;i<Half;i++)
			{
				Average[i] = 0;
			}
			// Parks the first Resolution vertices at y = -100 before the traces overwrite them.
			if(GraphType==2)
				for(i=0;i<waterfall3D1.Resolution;i++)
				{
					verts[i].Position = new Vector3(0,-100,0);
					verts[i].Normal = new Vector3(0,1,0);
				}
			


			// ****   Main loop through the time dependent data.  Calculate the Fourier Transform and find information about each data segment

			if( GraphType!=1 || AutoScale==1)
			{
			  // Skipped for GraphType 1 without autoscale, because that paint handler recomputes
			  // every FFT itself; Average then stays all zero.
			  for(Trace=0;Trace<TraceCount;Trace++)
			  {
				// Invalidate plus Update repaints the progress bar and the parent's message label
				// at once, since this loop runs on the UI thread.
				progressBar1.Value = (int)(1000.0*(Trace+1)/TraceCount);
				progressBar1.Invalidate();
				progressBar1.Update();
				HarmParent.ErrorMessage(string.Format("Calculating Display {0:F0}%",(int)(100.0*(Trace+1)/TraceCount)));
				HarmParent.labelMessage.Invalidate();
				HarmParent.labelMessage.Update();
				GetNextFFT(Trace,Low,High,FullCount);

				// Only the band [Low, High) is summed, and Max grows only while autoscaling.
				for(i=Low;i<High;i++)
				{
					Average[i] = Average[i] + Data[i];
					if(Data[i]>Max  && AutoScale==1)
						Max = Data[i];
				}
				if(GraphType==2)
				{
				 for(i=0;i<p;i++)					// Data Storage for 3D waterfall
				 {
					// Each 3D point takes the largest bin in a slice of the band. Example: Low 37,
					// m 98, p 100: i = 5 gives j = 37+4 = 41 and k = 37+5 = 42, so the point shows
					// max(Data[41], Data[42]).
					j = (int)(Low+(double)((i-1)*m)/(double)(p-2));
					k = (int)(Low+(double)(i*m)/(double)(p-2));
					if(j<0)
						j = 0;
					if(j>=Half)
						j = Half-1;
					if(k>=Half)
						k = Half-1;
					if(k<j)
						k = j;
					
					Freq1 = 0;
					for(n=j;n<=k;n++)
						Freq1 = Math.Max(Freq1,Data[n]);

					Freq2 = 0;
					// Normalises to 0..1 by Max, or in log mode by where Log10 falls between
					// Log10(Min) and Log10(Max), then clamps.
					if(Log==0)
						Freq2 = Freq1/Max;
					else
						Freq2 = (Math.Log10(Freq1)-Math.Log10(Min))/(Math.Log10(Max)-Math.Log10(Min));

					if(Freq2<0)
						Freq2 = 0;
					if(Freq2>1)
						Freq2 = 1;
					// The normalised value scaled to a height from 0 to 10 in scene units.
					Freq1 = Freq2*10;

					// Packs red = v*255 into the third byte and green = 255 - v*255 into the
					// second. Example: v = 0.5 gives 127*65536 + 127*256.
					Freq2 = (int)Math.Min(Freq2*255,255)*256*256 + (int)(Math.Max(0,Math.Min(255-(Freq2*255),255)))*256;	// Blue

					// The first and last two points of each trace are pinned to height 0 with
					// colour 255.
					if(i>=p-2 || i==0)
					{
						Freq1 =  0;
						Freq2 = 255;
					}
					// Maps the trace's start time onto -10..10. Example: trace 10, StepOver 4096,
					// SoundFreq 44100 starts at 0.929 s, which in a 0 to 10 s window gives x =
					// -8.14.
					x = (float)((Trace*StepOver/SoundFreq-StartTime)/(EndTime-StartTime)*20-10);
					// Traces that start before StartTime are flattened onto the left edge.
					if(Trace*StepOver/SoundFreq<StartTime)
					{
						x = (float)(0/(EndTime-StartTime)*20-10);
						Freq1 = 0;
						Freq2 = 255;
					}

					// Vertex pairs join a point on one trace to the same point on the next: this
					// trace writes the first vertex of its own pair and the second of the previous
					// pair. The last trace fills its own second vertex, so its pair is a single
					// point.
					verts[i*2+Trace*p*2].Position = new Vector3(x,(float)Freq1,(float)(-10+i*20.0/p));
					verts[i*2+Trace*p*2].Color = (int)Freq2;			// Blue
					if(Trace==TraceCount-1)
					{
						verts[1+i*2+Trace*p*2].Position = new Vector3(x,(float)Freq1,(float)(-10+i*20.0/p));
						verts[1+i*2+Trace*p*2].Color = (int)Freq2;			// Blue
					}
					if(Trace>0)
					{
						verts[1+i*2+(Trace-1)*p*2].Position = new Vector3(x,(float)Freq1,(float)(-10+i*20.0/p));
						verts[1+i*2+(Trace-1)*p*2].Color = (int)Freq2;			// Blue
					}
				 }
				}
			  }
			}
			// Turns the sums into means; TraceCount is at least 1 here, since Valid requires at
			// least one full segment.
			for(i=Low;i<High;i++)
			{
				Average[i] = Average[i]/TraceCount;
			}
			if(GraphType==2)
				waterfall3D1.VB.Unlock();
			// Autoscale floors: the linear scale starts at 0, the log scale at 0.001 so Log10 is
			// defined, and the window becomes the whole recording.
			if(AutoScale==1)
			{
				AverageMax = 0.0000000001;
				for(i=Low;i<High;i++)
				{
					AverageMax = Math.Max(AverageMax,Average[i]);
				}
				if(Log==0)
				{
					Min = 0;
					AverageMin = 0;
				}
				else
				{
					Min = 0.001;
					AverageMin = 0.001;
				}
				StartTime = 0;
				EndTime = TimeDataA.Length/SoundFreq;
			}


			// Write the actual amplitude on the 2D graph display

			if(GraphType==0)
			{
				// The averaged spectrum is scaled by its own limits, the time modes by Max/Min.
				MinVal = AverageMin;
				MaxVal = AverageMax;
			}
			else
			{
				MinVal = Min;
				MaxVal = Max;
			}
			// Scientific notation when the span is under 0.1 or over a million; otherwise the
			// largest magnitude picks the format. Example: Min 0, Max 250 gives "250.00"; Max 5000
			// gives "5000".
			d = Math.Abs(MaxVal-MinVal);
			if(d<0.1 || d>1000000)
			{
				Num1 = MinVal.ToString("E2");
				Num2 = MaxVal.ToString("E2");
			}
			else
			{
				d = Math.Max(d,Math.Abs(MaxVal));
				d = Math.Max(d,Math.Abs(MinVal));
				if(d<1000)
				{
					Num1 = MinVal.ToString("F2");
					Num2 = MaxVal.ToString("F2");
				}
				else if(d<1000000)
				{
					Num1 = MinVal.ToString("F0");
					Num2 = MaxVal.ToString("F0");
				}
				else
				{
					Num1 = MinVal.ToString("E2");
					Num2 = MaxVal.ToString("E2");
				}
			}
			textBoxMag1.Text = Num1;
			textBoxMag2.Text = Num2;

			Time1 = StartTime;
			Time2 = EndTime;
			textBoxTime1.Text = Time1.ToString("F3");
			textBoxTime2.Text = Time2.ToString("F3");


			// Redraw all images

			pictureBox1.Invalidate();
			waterfall3D1.Time1 = Time1;
			waterfall3D1.Time2 = Time2;
			// Edges of the first and last bins in Hz. Example: bin 37 at 44100/16384 Hz per bin
			// gives 37.5*2.6917 = 100.94 Hz.
			Freq1 = (Low+0.5)*SoundFreq/FFTLength;
			Freq2 = (High+0.5)*SoundFreq/FFTLength;
			waterfall3D1.Freq1 = Freq1;
			waterfall3D1.Freq2 = Freq2;
			waterfall3D1.Invalidate();
			pictureVertScale.Invalidate();
			pictureHorzScale.Invalidate();
			// The 3D vertices are rebuilt once the final Max, Min and time range are known.
			if(AutoScale==1 && GraphType==2)
				UpdateControls(0);
		}

		/// <summary>
		/// Fills the controls before Started is set, so the combo events raised there do not
		/// trigger a recompute; the first UpdateControls call then runs once.
		/// </summary>
		private void Waterfall_Load(object sender, System.EventArgs e)
		{
			WriteToControls();
			Started = 1;
			UpdateControls(0);
		}

		/// <summary>
		/// Shows sample count, trace count and bin width, and selects the combo entries matching
		/// FFTLength and StepOver.
		/// </summary>
		private void WriteToControls()
		{
			int i;
			double d;

			if(TimeDataA==null)
			{
				label4.Text = "Invalid!";
				label8.Text = "Invalid!";
				label12.Text = "Invalid!";
			}
			else
			{
				if(TimeDataA.Length==FFTLength)
					TraceCount = 1;
				else
					TraceCount = 1+Math.Min(999,(TimeDataA.Length-FFTLength)/StepOver);
				label4.Text = TimeDataA.Length.ToString();
				label8.Text = TraceCount.ToString();
				if(TraceCount==1000)
					label8.ForeColor = System.Drawing.Color.Red;
				else
					label8.ForeColor = System.Drawing.Color.Black;

				// Bin width in Hz. Example: 44100/16384 = 2.69 Hz.
				d = SoundFreq/FFTLength;
				label12.Text = d.ToString("F2")+" Hz";
			}
			i = 0;
			// A length not in the list leaves index 0 selected.
			switch(FFTLength)
			{
				case 2048:
					i = 0;
					break;
				case 4096:
					i = 1;
					break;
				case 8192:
					i = 2;
					break;
				case 16384:
					i = 3;
					break;
				case 32768:
					i = 4;
					break;
				case 65536:
					i = 5;
					break;
				case 131072:
					i = 6;
					break;
				case 262144:
					i = 7;
					break;
			}
			// Changing SelectedIndex raises comboBox1_SelectedIndexChanged, which calls this
			// method again; the second pass sets the same index and raises nothing more.
			comboBox1.SelectedIndex = i;
			i = 0;
			switch(StepOver)
			{
				case 256:
					i = 0;
					break;
				case 512:
					i = 1;
					break;
				case 1024:
					i = 2;
					break;
				case 2048:
					i = 3;
					break;
				case 4096:
					i = 4;
					break;
				case 8192:
					i = 5;
					break;
				case 16384:
					i = 6;
					break;
				case 32768:
					i = 7;
					break;
				case 65536:
					i = 8;
					break;
				case 131072:
					i = 9;
					break;
				case 262144:
					i = 10;
					break;
			}
			// Any larger StepOver selects the last entry.
			if(StepOver>262144)
				i = 10;
			comboBox2.SelectedIndex = i;
		}

		/// <summary>
		/// The switch order must match the comboBox1 item list, since the index alone decides the
		/// length.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(comboBox1.SelectedIndex)
			{
				case 0:
					FFTLength = 2048;
					break;
				case 1:
					FFTLength = 4096;
					break;
				case 2:
					FFTLength = 8192;
					break;
				case 3:
					FFTLength = 16384;
					break;
				case 4:
					FFTLength = 32768;
					break;
				case 5:
					FFTLength = 65536;
					break;
				case 6:
					FFTLength = 131072;
					break;
				case 7:
					FFTLength = 262144;
					break;
			}
			// Reducing FFTLength drags StepOver down with it, so segments never leave gaps.
			if(StepOver>FFTLength)
				StepOver = FFTLength;
			WriteToControls();
			if(Started>0)
				UpdateControls(0);
		}

		/// <summary>
		/// Indices follow the comboBox2 list from 256 to 262144.
		/// </summary>
		private void comboBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch(comboBox2.SelectedIndex)
			{
				case 0:
					StepOver = 256;
					break;
				case 1:
					StepOver = 512;
					break;
				case 2:
					StepOver = 1024;
					break;
				case 3:
					StepOver = 2048;
					break;
				case 4:
					StepOver = 4096;
					break;
				case 5:
					StepOver = 8192;
					break;
				case 6:
					StepOver = 16384;
					break;
				case 7:
					StepOver = 32768;
					break;
				case 8:
					StepOver = 65536;
					break;
				case 9:
					StepOver = 131072;
					break;
				case 10:
					StepOver = 262144;
					break;
			}
			if(StepOver>FFTLength)
				StepOver = FFTLength;

			WriteToControls();
			if(Started>0)
				UpdateControls(0);
		}

		private void pictureVertScale_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Rectangle Rect;

			Rect = new Rectangle(0,0,pictureVertScale.Width,pictureVertScale.Height);
			DrawVertScale(e.Graphics,Rect,8);
		}

		/// <summary>
		/// Draws 11 frequency labels from the bottom to the top of FullRect plus a rotated axis
		/// title; the same code serves the screen and the printed page.
		/// </summary>
		private void DrawVertScale(Graphics G, Rectangle FullRect, float FontSize)
		{
			int i;
			Font font;
			RectangleF Rect;
			StringFormat SFormat;
			string Txt;
			double f1;
			double f2;
			int Low;
			int High;
			int Half;

			font = new Font("Times New Roman",FontSize);
			Rect = new RectangleF(0,0,0,0);
			SFormat = new StringFormat();
			Rect.X = FullRect.X;
			Rect.Width = FullRect.Width-2;
			Rect.Height = FullRect.Height*0.1f;
			SFormat.Alignment = StringAlignment.Far;
			SFormat.LineAlignment = StringAlignment.Center;

			// Repeats UpdateControls' bin clamping, so the labels mark the same band edges as the
			// plot.
			Half = (int)(FFTLength*0.5);
			Low = (int)(ChatterMin*(FFTLength/SoundFreq));
			High = (int)(ChatterMax*(FFTLength/SoundFreq));
			if(Low<0)
				Low = 0;
			if(Low>=Half)
				Low = Half-1;
			if(High<Low)
				High = Low;
			if(High>=Half)
				High = Half-1;
			f1 = (Low+0.5)*SoundFreq/FFTLength;
			f2 = (High+0.5)*SoundFreq/FFTLength;

			for(i=0;i<=10;i++)
			{
				// Label i sits at 95% of the height minus i tenths; the end labels are nudged
				// inward by one font size so they stay inside the box.
				Rect.Y = FullRect.Y+FullRect.Height*0.95f-(int)(i*FullRect.Height*0.1);
				if(i==0)
					Rect.Y = Rect.Y - FontSize;
				if(i==10)
					Rect.Y = Rect.Y + FontSize;

				// Rounds to whole Hz by adding 0.5 before truncating.
				Txt = string.Format("{0:D}",(int)(0.5+f1+(f2-f1)*(i/10.0)));
				G.DrawString(Txt,font,Brushes.Black,Rect,SFormat);
			}

			// Rotates the drawing to write vertically along the left edge, then undoes both
			// transforms in reverse order so later drawing on G is not shifted.
			G.TranslateTransform(FullRect.X+FontSize*0.5f,FullRect.Y+FullRect.Height);
			G.RotateTransform(-90);
			Rect.X = 0;
			Rect.Y = 0;
			Rect.Width = FullRect.Height;
			Rect.Height = FontSize*1.5f;
			SFormat.Alignment = StringAlignment.Center;
			SFormat.LineAlignment = StringAlignment.Center;
			G.DrawString("Frequency (Hz)",font,Brushes.Black,Rect,SFormat);
			G.RotateTransform(90);
			G.TranslateTransform(-FullRect.X-FontSize*0.5f,-FullRect.Y-FullRect.Height);
			font.Dispose();
		}

		private void pictureHorzScale_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Rectangle Rect;

			Rect = new Rectangle(0,0,pictureHorzScale.Width,pictureHorzScale.Height);
			DrawHorzScale(e.Graphics,Rect,8);
		}

		/// <summary>
		/// Draws the amplitude axis for mode 0 or the time axis for mode 1; the surface is
		/// translated to FullRect and each label is drawn rotated.
		/// </summary>
		private void DrawHorzScale(Graphics G, Rectangle FullRect, float FontSize)
		{
			int i;
			int j;
			Font font;
			RectangleF Rect;
			StringFormat SFormat;
			string Txt;
			string Buf;
			double d;
			double p;
			int l10,h10,m10;

			font = new Font("Times New Roman",FontSize);
			Rect = new RectangleF(0,0,0,0);
			SFormat = new StringFormat();
			Rect.X = 0;
			Rect.Y = 0;
			Rect.Width = FullRect.Height*0.75f;
			Rect.Height = FontSize*2;
			SFormat.Alignment = StringAlignment.Far;
			SFormat.LineAlignment = StringAlignment.Center;

			G.TranslateTransform(FullRect.X,FullRect.Y);
			Buf = "Error";
			if(GraphType==0)
			{
				Buf = "Amplitude";
				if(Log==0)
				{
					for(i=0;i<=10;i++)
					{
						d = AverageMin+(i*(AverageMax-AverageMin)/10.0);
						// Amplitude grows from right to left: i = 0 (AverageMin) is at the right
						// edge and i = 10 at the left, matching Draw2DGraph's horizontal
						// placement.
						j = FullRect.Width-(int)(i*FullRect.Width/10.0)-(int)FontSize;
						if(i==0)
							j = j - (int)FontSize;
						if(i==10)
							j = j + (int)FontSize;

						// Same format rule as the magnitude boxes in UpdateControls.
						p = Math.Abs(AverageMax-AverageMin);
						if(p<0.1 || p>1000000)
						{
							Txt = d.ToString("E2");
						}
						else
						{
							p = Math.Max(p,Math.Abs(AverageMax));
							p = Math.Max(p,Math.Abs(AverageMin));
							if(p<1000)
								Txt = d.ToString("F2");
							else if(p<1000000)
								Txt = d.ToString("F0");
							else
								Txt = d.ToString("E2");
						}
						G.TranslateTransform((float)j,FullRect.Height*0.75f);
						G.RotateTransform(-90);
						G.DrawString(Txt,font,Brushes.Black,Rect,SFormat);
						G.RotateTransform(90);
						G.TranslateTransform((float)-j,-FullRect.Height*0.75f);
					}
				}
				else
				{
					try
					{
						// Labels each power of ten between the truncated Log10 of the limits.
						// Example: 0.001 to 250 gives exponents -3 through 2, drawn as 1.0E-003 up
						// to 1.0E+002.
						l10 = (int)Math.Log10(AverageMin);
						h10 = (int)Math.Log10(AverageMax);
						for(i=l10;i<=h10;i++)
						{
							d = Math.Pow(10.0,i);
							j = -5+FullRect.Width-(int)(FullRect.Width*(Math.Log10(d)-Math.Log10(AverageMin))/(Math.Log10(AverageMax)-Math.Log10(AverageMin)));
							Txt = string.Format("{0:E1}",d);
							// Decade labels sit at a fixed 65 pixels down rather than at a
							// fraction of the height.
							G.TranslateTransform((float)j,65);
							G.RotateTransform(-90);
							G.DrawString(Txt,font,Brushes.Black,Rect,SFormat);
							G.RotateTransform(90);
							G.TranslateTransform((float)-j,-65);
							// Minor ticks at 1 to 10 times each decade, placed on the same log
							// mapping; ticks outside the box fall outside the clip.
							for(m10=1;m10<=10;m10++)
							{
								d = Math.Pow(10.0,i)*m10;
								j = FullRect.Width-(int)(FullRect.Width*(Math.Log10(d)-Math.Log10(AverageMin))/(Math.Log10(AverageMax)-Math.Log10(AverageMin)));
								G.DrawLine(Pens.Black,j,0,j,4);
							}
						}
					}
					catch
					{}
				}
			}
			if(GraphType==1)
			{
				Buf = "Time (Seconds)";
				for(i=0;i<=10;i++)
				{
					// Time runs left to right from StartTime to EndTime in tenths.
					j = (int)(i*FullRect.Width/10.0)-(int)FontSize;
					if(i==0)
						j = j + (int)FontSize;
					if(i==10)
						j = j - (int)FontSize;
					Txt = string.Format("{0:F2}",StartTime+(i*((EndTime-StartTime)/10.0)));
					G.TranslateTransform((float)j,FullRect.Height*0.75f);
					G.RotateTransform(-90);
					G.DrawString(Txt,font,Brushes.Black,Rect,SFormat);
					G.RotateTransform(90);
					G.TranslateTransform((float)-j,-FullRect.Height*0.75f);
				}
			}
			// The axis title is centred along the bottom; "Error" remains for mode 2, which has no
			// horizontal scale.
			Rect.X = 0;
			Rect.Y = FullRect.Height-FontSize*2;
			Rect.Width = FullRect.Width;
			Rect.Height = FontSize*2;
			SFormat.Alignment = StringAlignment.Center;
			SFormat.LineAlignment = StringAlignment.Center;
			G.DrawString(Buf,font,Brushes.Black,Rect,SFormat);

			font.Dispose();
		}

		private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Rectangle Rect;

			Rect = new Rectangle(0,0,pictureBox1.Width,pictureBox1.Height);
			Draw2DGraph(e.Graphics,Rect,Pens.LightSkyBlue);
		}

		/// <summary>
		/// Draws the averaged curve (mode 0) or the spectrogram (mode 1) into FullRect. The
		/// spectrogram recomputes every segment's FFT on every call, so each repaint or printed
		/// page repeats the full calculation.
		/// </summary>
		private void Draw2DGraph(Graphics G, Rectangle FullRect, Pen LinePen)
		{
			int i;
			int j;
			int Half;
			int FullCount;
			int k;
			int l;
			Pen[] Pen;
			int a;
			int b;
			int c;
			int d;
			int f;
			int Freq;
			int p;
			int q;
			int r;
			int s;
			int u;

			Half = (int)(FFTLength*0.5);

			// Same bin clamping as UpdateControls, with Freq and u as the band ends and f as their
			// span.
			Freq = (int)(ChatterMin*(FFTLength/SoundFreq));
			u = (int)(ChatterMax*(FFTLength/SoundFreq));
			if(Freq<0)
				Freq = 0;
			if(Freq>=Half)
				Freq = Half-1;
			if(u<Freq)
				u = Freq;
			if(u>=Half)
				u = Half-1;
			f = u-Freq;

			k = 0;
			// Data is reallocated here because GetNextFFT writes into it during the spectrogram
			// loop.
			if(TimeDataA!=null)
			{
			 if(TimeDataA.Length >= FFTLength && StepOver<=FFTLength)
			 {
				k = 1;
				Data = new double[Half];
			 }
			}
			if(k==0)
			{
				return;
			}

			if(TimeDataA.Length==FFTLength)
				FullCount = 1;
			else
				FullCount = 1+(TimeDataA.Length-FFTLength)/StepOver;

			TraceCount = Math.Min(1000,FullCount);			// Notice constant.  Do not change it!  Will cause instability.

			// 256-step palette: 0 to 84 runs black to blue, 85 to 170 blue to green, 171 to 255
			// green to red (170 + 85*3 reaches 255).
			Pen = new Pen[256];
			for(i=0;i<256;i++)
			{
				a = 0;
				b = 0;
				c = 0;
				if(i<85)
					c = i*3;
				if(i>=85 && i<=170)
				{
					c = 255-(i-85)*3;
					b = (i-85)*3;
				}
				if(i>170)
				{
					b = 255-(i-170)*3;
					a = (i-170)*3;
				}
				Pen[i] = new Pen(Color.FromArgb(a,b,c));
			}



			if(GraphType==0 && k==1 && FullRect.Width>5 && FullRect.Height>5)
			{

				// Frequency runs up the box and amplitude runs leftwards, matching DrawVertScale
				// and DrawHorzScale.
				p = FullRect.Height;
				q = FullRect.Width;
				for(i=Freq;i<u;i++)
				{
					// Example: height 362 and span 98 put bin Freq+49 at row 360 - 180 = 180.
					j = (FullRect.Height-2) - (int)((double)(FullRect.Height-2)*(double)(i-Freq)/(double)f);		// the height of this data point
					if(Log==0)
						l = FullRect.Width - (int)((double)FullRect.Width*((Average[i]-AverageMin)/(AverageMax-AverageMin)));		// The lateral displacement of the data point
					else
					{
						try
						{
							l = FullRect.Width - (int)((double)FullRect.Width*(Math.Log10(Average[i])-Math.Log10(AverageMin))/(Math.Log10(AverageMax)-Math.Log10(AverageMin)));		// The lateral displacement of the data point
						}
						catch
						{
							// A log mapping that throws places the point at the right edge, the
							// zero end of the axis.
							l = FullRect.Width;
						}
					}
					if(l<0)
						l = 0;
					if(l>FullRect.Width)
						l = FullRect.Width;
					// The first bin draws nothing; from then on p and q hold the previous point,
					// so the points are joined as a polyline.
					if(i>Freq)
						G.DrawLine(LinePen,l+FullRect.X,j+FullRect.Y,p+FullRect.X,q+FullRect.Y);
					p = l;
					q = j;
				}
			}

			// One column band per trace: each pixel row takes the largest scaled value of its bins
			// as a palette index.
			if(GraphType==1 && k==1 && FullRect.Width>5 && FullRect.Height>5)
			{
				for(p=0;p<TraceCount;p++)
				{
					progressBar1.Value = (int)(1000.0*(p+1)/TraceCount);
					progressBar1.Invalidate();
					progressBar1.Update();
					HarmParent.ErrorMessage(string.Format("Calculating Display {0:F0}%",(int)(100.0*(p+1)/TraceCount)));
					HarmParent.labelMessage.Invalidate();
					HarmParent.labelMessage.Update();
					GetNextFFT(p,Freq,u,FullCount);

					for(j=0;j<FullRect.Height;j++)
					{
						// Rows map linearly onto bins. Example: height 360 and span 98: rows 0 to
						// 3 all give r = s = Freq, so several rows repeat one bin.
						r = Freq+((j)*f/FullRect.Height);
						s = Freq+((j+1)*f/FullRect.Height);
						if(r<0)
							r = 0;
						if(r>Half-1)
							r = Half-1;
						if(s<0)
							s = 0;
						if(s>Half-1)
							s = Half-1;

						d = 0;
						if(Log==0)
						{
							for(i=r;i<=s;i++)
							{
								// Scales to 0..256 against Max/Min; the clamp below turns 256 into
								// 255.
								d = Math.Max(d,(int)(((Data[i]-Min)/(Max-Min))*256));
							}
						}
						else
						{
							for(i=r;i<=s;i++)
							{
								d = Math.Max(d,(int)(((Math.Log10(Data[i])-Math.Log10(Min))/(Math.Log10(Max)-Math.Log10(Min)))*256.0));
							}
						}
						if(d<0)
							d = 0;
						if(d>255)
							d = 255;
						// The band runs from this trace's start time to the next trace's start
						// time, mapped onto the window's width.
						c = (int)((p*StepOver/SoundFreq-StartTime)/(EndTime-StartTime)*FullRect.Width);
						q = (int)((((p+1)*StepOver/SoundFreq)-StartTime)/(EndTime-StartTime)*FullRect.Width);

						// Row j is drawn from the bottom up, so low frequencies sit at the bottom.
						G.DrawLine(Pen[d],c+FullRect.X,FullRect.Y+FullRect.Height-j-1,q+FullRect.X,FullRect.Y+FullRect.Height-j-1);
					}
				}
			}

		}

		/// <summary>
		/// Colour legend beside the plot; mode 1 uses the spectrogram palette and mode 2 the
		/// red/green ramp of the 3D vertex colours.
		/// </summary>
		private void pictureColors_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int i;
			int a;
			int b;
			int c;
			int top;
			int bottom;
			Brush[] Brush;

			Brush = new System.Drawing.SolidBrush[256];
			for(i=0;i<256;i++)
			{
				a = 0;
				b = 0;
				c = 0;
				if(GraphType==1)
				{
					if(i<85)
						c = i*3;
					if(i>=85 && i<=170)
					{
						c = 255-(i-85)*3;
						b = (i-85)*3;
					}
					if(i>170)
					{
						b = 255-(i-170)*3;
						a = (i-170)*3;
					}
				}
				if(GraphType==2)
				{
					a = i;
					b = 255-i;
					c = 0;
				}
				Brush[i] = new System.Drawing.SolidBrush(Color.FromArgb(a,b,c));
			}
			
			for(i=0;i<256;i++)		// 0 represents the bottom, 256 represents the top
			{
				// Step i fills the i-th 256th of the height counted from the bottom.
				top = pictureColors.Height-(int)(pictureColors.Height*(i/256.0));
				bottom = pictureColors.Height-(int)(pictureColors.Height*((i+1)/256.0));
				e.Graphics.FillRectangle(Brush[i],0,bottom,pictureColors.Width,top-bottom);
			}
		}

		/// <summary>
		/// Builds the spectrum of segment Trace into Data, using only bins IndexLow up to IndexHi.
		/// Returns 0, or -1 after a message box if any step throws.
		/// </summary>
		public int GetNextFFT(int Trace, int IndexLow, int IndexHi, int FullTraceCount)
		{
			int i;
			int Half;
			int n;
			double re;
			double im;
			double Freq;

			Half = (int)(FFTLength*0.5);
			n = TimeDataA.Length;

			if(FFTA==null || FFTA.Length!=FFTLength)
				FFTA = new double[FFTLength];	// Putting an array that is too small
			if(FFTB==null || FFTB.Length!=FFTLength)
				FFTB = new double[FFTLength];	// in the DLL causes a memory failure.
			if(FFTC==null || FFTC.Length!=FFTLength)
				FFTC = new double[FFTLength];

			Freq = SoundFreq/FFTLength;
			// Per-channel gain applied to every sample before the transform.
			double ScaleA = ChannelScalingA/SoundScalingA;
			double ScaleB = ChannelScalingB/SoundScalingB;
			try
			{
				if(ChannelCombineTime!=1)
				{
					// Segments are aligned to the end of the recording. Example: n 441000,
					// FFTLength 16384, StepOver 4096, FullTraceCount 104: trace 0 starts at 441000
					// - 16384 - 103*4096 = 2728, so the first 2728 samples are never used.
					for(i=0;i<FFTLength;i++)
						FFTA[i] = TimeDataA[n-FFTLength+i-(FullTraceCount-Trace-1)*StepOver] * ScaleA;
					msp.FFT(FFTA,SigProcWindow,PSDFilter);
					// Clears the zero-frequency bin before integration.
					FFTA[0] = 0;
					msp.IntegrateFD(FFTA,(int)(FFTLength*0.5),Freq,ChannelIntegrateA);
				}
				// Channel B also gets msp.DelayFD, shifted by ChannelBDelay, before its
				// integration.
				if(TimeDataB!=null && ChannelCombineTime!=0)
				{
					for(i=0;i<FFTLength;i++)
						FFTB[i] = TimeDataB[n-FFTLength+i-(FullTraceCount-Trace-1)*StepOver] * ScaleB;
					msp.FFT(FFTB,SigProcWindow,PSDFilter);
					FFTB[0] = 0;
					msp.DelayFD(FFTB, FFTLength, Freq, ChannelBDelay);
					msp.IntegrateFD(FFTB,(int)(FFTLength*0.5),Freq,ChannelIntegrateB);
				}


				// Modes 2 and 3 rebuild complex values from the square root of each stored value
				// and its phase, add or subtract them, and store the squared magnitude and the new
				// phase. Example: A = 4 at phase 0 and B = 1 at phase pi give 1 for the sum and 9
				// for the difference.
				switch(ChannelCombineTime)
				{
					case 0:	// Use A Channel Only
						for(i=0;i<FFTLength;i++)
							FFTC[i] = FFTA[i];
						break;
					case 1: // Use B Channel Only
						for(i=0;i<FFTLength;i++)
							FFTC[i] = FFTB[i];
						break;
					case 2: // Use A+B on magnitudes
						for(i=0;i<(int)(FFTLength*0.5);i++)
						{
							re = Math.Sqrt(FFTA[i])*Math.Cos(FFTA[i+Half]);
							im = Math.Sqrt(FFTA[i])*Math.Sin(FFTA[i+Half]);
							re = re + Math.Sqrt(FFTB[i])*Math.Cos(FFTB[i+Half]);
							im = im + Math.Sqrt(FFTB[i])*Math.Sin(FFTB[i+Half]);
							FFTC[i] = re*re+im*im;
							FFTC[i+Half] = Math.Atan2(im,re);
						}
						break;
					case 3: // Use A-B on magnitudes
						for(i=0;i<(int)(FFTLength*0.5);i++)
						{
							re = Math.Sqrt(FFTA[i])*Math.Cos(FFTA[i+Half]);
							im = Math.Sqrt(FFTA[i])*Math.Sin(FFTA[i+Half]);
							re = re - Math.Sqrt(FFTB[i])*Math.Cos(FFTB[i+Half]);
							im = im - Math.Sqrt(FFTB[i])*Math.Sin(FFTB[i+Half]);
							FFTC[i] = re*re+im*im;
							FFTC[i+Half] = Math.Atan2(im,re);
						}
						break;
				}

				// Bins outside the band are zeroed, so the max searches in the callers see nothing
				// outside it.
				for(i=0;i<IndexLow;i++)
					Data[i] = 0;
				for(i=IndexLow;i<IndexHi;i++)
					Data[i] = FFTC[i];
				for(i=IndexHi;i<Half;i++)
					Data[i] = 0;

			}
			catch
			{
				MessageBox.Show("Error calculating FFT for pop-up displays.");
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Shared by both magnitude boxes: the sender decides which limit is read. Text that does
		/// not parse stays -1 and, like any value of zero or less, is ignored.
		/// </summary>
		private void textBoxMag2_Leave(object sender, System.EventArgs e)
		{
			double a;
			double b;

			a = -1;
			b = -1;
			if(sender==textBoxMag1)
			{
				try
				{
					b = Convert.ToDouble(textBoxMag1.Text);
				}
				catch
				{}
			}
			if(sender==textBoxMag2)
			{
				try
				{
					a = Convert.ToDouble(textBoxMag2.Text);
				}
				catch
				{}
			}

			// Mode 0 edits the average scale, the other modes Max/Min. A conflicting entry moves
			// the other limit. Example: Max 5 and a typed Min of 10 give Min 10 and Max 11.
			if(GraphType==0)
			{
				if(a>0)
				{
					AverageMax = a;
					if(AverageMin>=AverageMax)
						AverageMin = 0;
				}
				if(b>0)
				{
					AverageMin = b;
					if(AverageMax<=AverageMin)
						AverageMax = AverageMin + 1;
				}
			}
			if(GraphType==1 || GraphType==2)
			{
				if(a>0)
				{
					Max = a;
					if(Min>=Max)
						Min = 0;
				}
				if(b>0)
				{
					Min = b;
					if(Max<=Min)
						Max = Min + 1;
				}
			}

			if(Started>0)
				UpdateControls(0);
		}

		/// <summary>
		/// Shared by both frequency boxes; UpdateControls then writes the accepted values back into
		/// them.
		/// </summary>
		private void textBoxFreq2_Leave(object sender, System.EventArgs e)
		{
			double a;
			double b;

			a = -1;
			b = -1;
			if(sender==textBoxFreq1)
			{
				try
				{
					b = Convert.ToDouble(textBoxFreq1.Text);
				}
				catch
				{}
			}
			if(sender==textBoxFreq2)
			{
				try
				{
					a = Convert.ToDouble(textBoxFreq2.Text);
				}
				catch
				{}
			}

			// Values are truncated to whole Hz; the maximum must be above 0, while the minimum may
			// be 0.
			if(a>0)
			{
				ChatterMax = (int)a;
				if(ChatterMin>=ChatterMax)
					ChatterMin = 0;
			}
			if(b>=0)
			{
				ChatterMin = (int)b;
				if(ChatterMax<=ChatterMin)
					ChatterMax = ChatterMin + 1;
			}

			if(Started>0)
				UpdateControls(0);
		}

		/// <summary>
		/// textBoxTime1 holds the start time and textBoxTime2 the end time; the conflict rule
		/// matches the magnitude handler.
		/// </summary>
		private void textBoxTime2_Leave(object sender, System.EventArgs e)
		{
			double a;
			double b;

			a = -1;
			b = -1;
			if(sender==textBoxTime1)
			{
				try
				{
					b = Convert.ToDouble(textBoxTime1.Text);
				}
				catch
				{}
			}
			if(sender==textBoxTime2)
			{
				try
				{
					a = Convert.ToDouble(textBoxTime2.Text);
				}
				catch
				{}
			}

			if(a>0)
			{
				EndTime = a;
				if(StartTime>=EndTime)
					StartTime = 0;
			}
			if(b>=0)
			{
				StartTime = b;
				if(EndTime<=StartTime)
					EndTime = StartTime + 1;
			}

			if(Started>0)
				UpdateControls(0);
		}

		/// <summary>
		/// Switching scale also resets the lower limits so the log mapping never takes Log10 of 0.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBox1.Checked)
			{
				Min = 0.001;
				AverageMin = 0.001;
				Log = 1;
			}
			else
			{
				Min = 0;
				AverageMin = 0;
				Log = 0;
			}
			if(Started>0)
				UpdateControls(0);
		}

		/// <summary>
		/// Mode 2 is rebuilt through UpdateControls, while the picture boxes only need repainting
		/// at their new size.
		/// </summary>
		private void Waterfall_Resize(object sender, System.EventArgs e)
		{
			if(GraphType==2)
				UpdateControls(0);
			else
			{
				pictureBox1.Invalidate();
				pictureVertScale.Invalidate();
				pictureHorzScale.Invalidate();
				pictureColors.Invalidate();
			}
		}

		/// <summary>
		/// Restores the band captured on the first UpdateControls call, then reruns with autoscale.
		/// </summary>
		private void buttonReset_Click(object sender, System.EventArgs e)
		{
			ChatterMax = InitChatterMax;
			ChatterMin = InitChatterMin;
			UpdateControls(1);
			if(GraphType==2)
				UpdateControls(1);
			// Returns the 3D control's scroll bars to fixed positions.
			waterfall3D1.vScrollBar1.Value = 999;
			waterfall3D1.hScrollBar1.Value = 500;
		}

		/// <summary>
		/// Shows a print preview; the dialog and document are disposed in finally whether or not
		/// previewing throws.
		/// </summary>
		private void buttonPrint_Click(object sender, System.EventArgs e)
		{
			if(GraphType==2)
			{
				MessageBox.Show("Harmonizer can not print the 3D Waterfall Display.","Harmonizer Print Warning");
				return;
			}
			PrintDoc = new PrintDocument();
			PrintDoc.BeginPrint += new PrintEventHandler(PrintDoc_BeginPrint);
			PrintDoc.PrintPage += new PrintPageEventHandler(PrintDoc_PrintPage);
			PrintDoc.DocumentName = "Harmonizer Printout";
			System.Windows.Forms.PrintPreviewDialog ppd = new System.Windows.Forms.PrintPreviewDialog();
			ppd.Document = PrintDoc;
			try
			{
				ppd.ShowDialog();
			}
			catch
			{
				MessageBox.Show("An error occurred during printing.","Unable to Print",MessageBoxButtons.OK);
			}
			finally
			{
				ppd.Dispose();
				PrintDoc.Dispose();
			}
		}
		
		protected void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
		{

		}

		/// <summary>
		/// Lays out one page in fractions of MarginBounds: title image at the top, a job header in
		/// two columns, the graph and its scales from 32.5% to 94% of the height, and date and
		/// footer lines at the bottom.
		/// </summary>
		protected void PrintDoc_PrintPage(object sender, PrintPageEventArgs ev)
		{

			System.Drawing.Rectangle Rect;
			Rect = new System.Drawing.Rectangle();
			RectangleF Rect2;
			Rect2 = new RectangleF();

			// Title image across the middle 80% of the width and the top 10% of the height, read
			// from an embedded resource.
			Rect.X = (int)(ev.MarginBounds.X+ev.MarginBounds.Width*0.1);
			Rect.Width = (int)(ev.MarginBounds.Width*0.8);
			Rect.Y = ev.MarginBounds.Y;
			Rect.Height = (int)(ev.MarginBounds.Height*0.1f);
			Stream Stream1 = Assembly.GetExecutingAssembly().GetManifestResourceStream("Harmonizer.Title2013.gif");
			ev.Graphics.DrawImage(Image.FromStream(Stream1),Rect);
			Stream1.Close();
			Stream1 = null;

			Font font = new Font("Times New Roman",ev.MarginBounds.Height*0.015f);
			StringFormat SF = new StringFormat();
			SF.Alignment = StringAlignment.Near;
			SF.LineAlignment = StringAlignment.Center;

			Rect2.X = ev.MarginBounds.X;
			Rect2.Width = ev.MarginBounds.Width*0.3f;
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.1f;
			Rect2.Height = ev.MarginBounds.Height*0.025f;
			ev.Graphics.DrawString("FileName:",font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.125f;
			ev.Graphics.DrawString("Description:",font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.15f;
			ev.Graphics.DrawString("Machine:",font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.175f;
			ev.Graphics.DrawString("Tool Name:",font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.2f;
			ev.Graphics.DrawString("Tool Cutting Edges:",font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.225f;
			ev.Graphics.DrawString("Tool Diameter:",font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.25f;
			ev.Graphics.DrawString("Workpiece Material",font,Brushes.Black,Rect2,SF);

			Rect2.X = ev.MarginBounds.X+ev.MarginBounds.Width*0.3f;
			Rect2.Width = ev.MarginBounds.Width*0.7f;
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.1f;
			Rect2.Height = ev.MarginBounds.Height*0.025f;
			// Values column at 30% of the width, on the same rows as the captions.
			ev.Graphics.DrawString(Path.GetFileName(HarmParent.FileName),font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.125f;
			ev.Graphics.DrawString(HarmParent.HP.Description,font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.15f;
			ev.Graphics.DrawString(HarmParent.Machine[0].Model,font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.175f;
			ev.Graphics.DrawString(HarmParent.Tool[0].Name,font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.2f;
			ev.Graphics.DrawString(HarmParent.Tool[HarmParent.Num].Flutes.ToString(),font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.225f;
			// The diameter is printed as the stored value times 1000 in mm, or times 100/2.54 in
			// inches.
			if(HarmParent.PP.MetricUnits==1)
				ev.Graphics.DrawString(string.Format("{0:F3}mm",HarmParent.Tool[HarmParent.Num].CutDiameter*1000),font,Brushes.Black,Rect2,SF);
			else
				ev.Graphics.DrawString(string.Format("{0:F3}in",HarmParent.Tool[HarmParent.Num].CutDiameter*(100/2.54)),font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.25f;
			ev.Graphics.DrawString(HarmParent.Material[HarmParent.Num].Name,font,Brushes.Black,Rect2,SF);

			Rect2.X = ev.MarginBounds.X;
			Rect2.Width = ev.MarginBounds.Width;
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.95f;
			Rect2.Height = ev.MarginBounds.Height*0.025f;
			ev.Graphics.DrawString(DateTime.Now.ToString(),font,Brushes.Black,Rect2,SF);
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.975f;
			ev.Graphics.DrawString("Copyright 1990-2018, Example Vendor Ltd.",font,Brushes.Black,Rect2,SF);

			Rect2.X = ev.MarginBounds.X;
			Rect2.Width = ev.MarginBounds.Width;
			Rect2.Y = ev.MarginBounds.Y+ev.MarginBounds.Height*0.29f;
			Rect2.Height = ev.MarginBounds.Height*0.025f;
			SF.Alignment = StringAlignment.Center;
			if(GraphType==0)
				ev.Graphics.DrawString("Averaged FFT Display",font,Brushes.Black,Rect2,SF);
			if(GraphType==1)
				ev.Graphics.DrawString("Short-Time FFT Display",font,Brushes.Black,Rect2,SF);
			font.Dispose();
			SF.Dispose();

			// Graph box: right 85% of the width, 32.5% to 82.5% of the height.
			Rect.X = (int)(ev.MarginBounds.X+ev.MarginBounds.Width*0.15);
			Rect.Width = (int)(ev.MarginBounds.Width*0.85);
			Rect.Y = (int)(ev.MarginBounds.Y+ev.MarginBounds.Height*0.325);
			Rect.Height = (int)(ev.MarginBounds.Height*0.5);

			// Each region gets its own clip, so labels and lines drawn past a box's edge are cut
			// off.
			ev.Graphics.Clip = new Region(Rect);
			Draw2DGraph(ev.Graphics,Rect,Pens.Blue);
			ev.Graphics.DrawRectangle(Pens.Black,Rect);

			Rect.X = ev.MarginBounds.X;
			Rect.Width = (int)(ev.MarginBounds.Width*0.15);
			Rect.Y = (int)(ev.MarginBounds.Y+ev.MarginBounds.Height*0.325);
			Rect.Height = (int)(ev.MarginBounds.Height*0.5);
			ev.Graphics.Clip = new Region(Rect);
			DrawVertScale(ev.Graphics,Rect,(float)(ev.MarginBounds.Height*0.0125));
			ev.Graphics.DrawRectangle(Pens.Black,Rect);

			Rect.X = (int)(ev.MarginBounds.X+ev.MarginBounds.Width*0.15);
			Rect.Width = (int)(ev.MarginBounds.Width*0.85);
			Rect.Y = (int)(ev.MarginBounds.Y+ev.MarginBounds.Height*0.825);
			Rect.Height = (int)(ev.MarginBounds.Height*0.115);
			ev.Graphics.Clip = new Region(Rect);
			ev.Graphics.DrawRectangle(Pens.Black,Rect);
			DrawHorzScale(ev.Graphics,Rect,(float)(ev.MarginBounds.Height*0.0125));

			ev.HasMorePages = false;
		}	
	}
}
