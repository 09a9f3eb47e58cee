/*
 * Lets the user view and edit two parallel sets of modal-fit settings held in a
 * DravevexPreferenceParams: the Lobe* fields shown in groupBox1 and the Rcsa* fields shown in
 * gbRCSA. Prefs is shared state that the caller assigns before showing the form, and the Shown
 * event copies it into the controls through Set. Every text box Leave and every check box Click
 * runs Get then Set, so edits land in Prefs at once and the text is reformatted. Fractions are
 * shown as percentages, multiplied by 100 on display and by 0.01 on read. The preset buttons
 * overwrite Prefs directly and then call Set.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Dialog that edits a DravevexPreferenceParams in place: Set copies Prefs into the controls and Get
	/// copies the controls back, so Prefs always holds the edited values once the dialog closes.
	/// </summary>
	public class DlgPreferences2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Controls ending in 2 sit in gbRCSA and map to the Rcsa* fields, while those ending in 1
		/// sit in groupBox1 and map to the Lobe* fields.
		/// </summary>
		private System.Windows.Forms.TextBox tbError2;
        private System.Windows.Forms.TextBox tbMaxModes2;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbMinModes2;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox ckResiduals2;
        private System.Windows.Forms.CheckBox ckCoherence2;
		private System.Windows.Forms.CheckBox ckCoherence1;
		private System.Windows.Forms.CheckBox ckResiduals1;
		private System.Windows.Forms.TextBox tbMinModes1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tbMaxModes1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox tbError1;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button bnLo;
		private System.Windows.Forms.Button bnMed;
		private System.Windows.Forms.Button bnHi;
		private System.Windows.Forms.Button bnOK;
		private System.Windows.Forms.TextBox tbMaxStiffness1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox tbMaxDamping1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox tbMinDamping1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox tbMinDamping2;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox tbMaxDamping2;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox tbMaxStiffness2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tbSetRange2;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbSetRange1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox gbRCSA;
        private System.Windows.Forms.GroupBox groupBox1;
	 	 
		/// <summary>
		/// Edited in place rather than replaced; it must be non-null before the form is shown,
		/// since Set dereferences it on Shown.
		/// </summary>
		public DravevexPreferenceParams Prefs;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DlgPreferences2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Runs Set only once the form is displayed, so Prefs may be assigned after construction
		/// but before the dialog is shown.
		/// </summary>
		private void DlgPreferences2_Shown(object sender, System.EventArgs e)
		{
			Set();
		}

		/// <summary>
		/// Formats Prefs into the controls, reading Prefs without writing to it: fractions appear
		/// as percentages with two decimals (0.0025 damping shows as "0.25"), stiffness with no
		/// decimals, and mode counts as integers.
		/// </summary>
		public void Set()
		{
			tbError1.Text = (Prefs.LobeFitErrorLimit*100d).ToString("F2");
			// Only the value 1 checks the box; 0 or any other value leaves it clear.
			if (Prefs.LobeFitUseResiduals == 1)
			{
				ckResiduals1.Checked = true;
			}
			else
			{
				ckResiduals1.Checked = false;
			}
			if (Prefs.LobeFitUseCoherence == 1)
			{
				ckCoherence1.Checked = true;
			}
			else
			{
				ckCoherence1.Checked = false;
			}
			tbMaxModes1.Text = Prefs.LobeFitMaxModes.ToString();
			tbMinModes1.Text = Prefs.LobeFitMinModes.ToString();
            // F0 rounds for display only: 1234.6 shows as "1235", and Prefs keeps 1234.6 until the
            // next Get reads the rounded text back.
            tbMaxStiffness1.Text = Prefs.LobeFitMaxStiffness.ToString("F0");
            tbSetRange1.Text = (Prefs.LobeFitSetRange * 100d).ToString("F2");
            tbMaxDamping1.Text = (Prefs.LobeFitMaxDamping * 100d).ToString("F2");
            tbMinDamping1.Text = (Prefs.LobeFitMinDamping * 100d).ToString("F2");

			tbError2.Text = (Prefs.RcsaFitErrorLimit*100d).ToString("F2");
			if (Prefs.RcsaFitUseResiduals == 1)
			{
				ckResiduals2.Checked = true;
			}
			else
			{
				ckResiduals2.Checked = false;
			}
			if (Prefs.RcsaFitUseCoherence == 1)
			{
				ckCoherence2.Checked = true;
			}
			else
			{
				ckCoherence2.Checked = false;
			}
			tbMaxModes2.Text = Prefs.RcsaFitMaxModes.ToString();
			tbMinModes2.Text = Prefs.RcsaFitMinModes.ToString();
            tbMaxStiffness2.Text = Prefs.RcsaFitMaxStiffness.ToString("F0");
            tbSetRange2.Text = (Prefs.RcsaFitSetRange * 100d).ToString("F2");
            tbMaxDamping2.Text = (Prefs.RcsaFitMaxDamping * 100d).ToString("F2");
            tbMinDamping2.Text = (Prefs.RcsaFitMinDamping * 100d).ToString("F2");

            // Runs on every Set, so the Rcsa controls stay disabled whatever Prefs holds; their
            // values are still shown and still read back by Get.
            gbRCSA.Enabled = false;
		}

		public void Get()
		{
			try 
			{
				// Percent to fraction, so "1.5" becomes 0.015; parsing follows the current
				// culture's decimal separator.
				Prefs.LobeFitErrorLimit = Convert.ToDouble(tbError1.Text)*.01;
			}
			catch
			{
			}
			try 
			{
				// Parsed as a double and then truncated toward zero, so "7.9" stores 7 and "-0.5"
				// stores 0.
				Prefs.LobeFitMaxModes = (int)Convert.ToDouble(tbMaxModes1.Text);
			}
			catch
			{
			}
			try 
			{
				Prefs.LobeFitMinModes = (int)Convert.ToDouble(tbMinModes1.Text);
			}
			catch
			{
			}
			// Check boxes cannot fail to read, so these flags are always rewritten as 0 or 1.
			if (ckResiduals1.Checked)
			{
				Prefs.LobeFitUseResiduals = 1;
			}
			else
			{
				Prefs.LobeFitUseResiduals = 0;
			}
			if (ckCoherence1.Checked)
			{
				Prefs.LobeFitUseCoherence = 1;
			}
			else
			{
				Prefs.LobeFitUseCoherence = 0;
			}
            try
            {
                // Stored without scaling, unlike the percentage fields.
                Prefs.LobeFitMaxStiffness = Convert.ToDouble(tbMaxStiffness1.Text);
            }
            catch
            {
            }
            try
            {
                Prefs.LobeFitSetRange = 0.01 * Convert.ToDouble(tbSetRange1.Text);
            }
            catch
            {
            }
            try
            {
                Prefs.LobeFitMaxDamping = 0.01 * Convert.ToDouble(tbMaxDamping1.Text);
            }
            catch
            {
            }
            try
            {
                Prefs.LobeFitMinDamping = .01 * Convert.ToDouble(tbMinDamping1.Text);
            }
            catch
            {
            }
			try 
			{
				Prefs.RcsaFitErrorLimit = Convert.ToDouble(tbError2.Text)*.01;
			}
			catch
			{
			}
			try 
			{
				Prefs.RcsaFitMaxModes = (int)Convert.ToDouble(tbMaxModes2.Text);
			}
			catch
			{
			}
			try 
			{
				Prefs.RcsaFitMinModes = (int)Convert.ToDouble(tbMinModes2.Text);
			}
			catch
			{
			}
			if (ckResiduals2.Checked)
			{
				Prefs.RcsaFitUseResiduals = 1;
			}
			else
			{
				Prefs.RcsaFitUseResiduals = 0;
			}
			if (ckCoherence2.Checked)
			{
				Prefs.RcsaFitUseCoherence = 1;
			}
			else
			{
				Prefs.RcsaFitUseCoherence = 0;
			}
            try
            {
                Prefs.RcsaFitMaxStiffness = Convert.ToDouble(tbMaxStiffness2.Text);
            }
            catch
            {
            }
            try
            {
                Prefs.RcsaFitSetRange = 0.01 * Convert.ToDouble(tbSetRange2.Text);
            }
            catch
            {
            }
            try
            {
                Prefs.RcsaFitMaxDamping = 0.01 * Convert.ToDouble(tbMaxDamping2.Text);
            }
            catch
            {
            }
            try
            {
                Prefs.RcsaFitMinDamping = .01 * Convert.ToDouble(tbMinDamping2.Text);
            }
            catch
            {
            }
            
		}

        

		/// <summary>
		/// Shared by every text box's Leave event: Get stores whatever parses, then Set rewrites
		/// every control from Prefs, normalizing formats and reverting rejected entries.
		/// </summary>
		private void tbError1_Leave(object sender, System.EventArgs e)
		{
			Get();
			Set();
		}

		/// <summary>
		/// Shared by all four check boxes and uses the same Get then Set round trip, so pending
		/// text in the other boxes is saved as well.
		/// </summary>
		private void ckResiduals1_Click(object sender, System.EventArgs e)
		{
			Get();
			Set();
		}

		/// <summary>
		/// Preset that writes fixed values straight into Prefs, discarding unsaved edits in the
		/// controls, then calls Set to show them. Damping values are fractions, so .005 displays as
		/// 0.50.
		/// </summary>
		private void bnLo_Click(object sender, System.EventArgs e)
		{
			Prefs.LobeFitMaxModes = 20;
			Prefs.LobeFitMinModes = 5;
            Prefs.LobeFitUseResiduals = 0;
            Prefs.LobeFitUseCoherence = 0;
			Prefs.LobeFitErrorLimit = .02;
            Prefs.LobeFitMaxStiffness = 100;
            Prefs.LobeFitMaxDamping = .2;
            Prefs.LobeFitMinDamping = .005;

			Prefs.RcsaFitMaxModes = 15;
			Prefs.RcsaFitMinModes = 3;
            Prefs.RcsaFitUseResiduals = 0;
            Prefs.RcsaFitUseCoherence = 0;
            Prefs.RcsaFitSetRange = 0.95;
			Prefs.RcsaFitErrorLimit = .02;
            Prefs.RcsaFitMaxStiffness = 100;
            Prefs.RcsaFitMaxDamping = .2;
            Prefs.RcsaFitMinDamping = .005;

            Set();
		}

		/// <summary>
		/// Second preset. Unlike bnLo, it turns on residuals and coherence for the Rcsa fit and
		/// tightens that fit's error limit to .01, which is shown as 1.00.
		/// </summary>
		private void bnMed_Click(object sender, System.EventArgs e)
		{
			Prefs.LobeFitMaxModes = 20;
			Prefs.LobeFitMinModes = 5;
			Prefs.LobeFitUseResiduals = 0;
			Prefs.LobeFitUseCoherence = 0;
			Prefs.LobeFitErrorLimit = .02;
			Prefs.LobeFitMaxStiffness = 1000;
			Prefs.LobeFitMaxDamping = .3;
			Prefs.LobeFitMinDamping = .0025;

			Prefs.RcsaFitMaxModes = 20;
			Prefs.RcsaFitMinModes = 5;
			Prefs.RcsaFitUseResiduals = 1;
			Prefs.RcsaFitUseCoherence = 1;
			Prefs.RcsaFitSetRange = 0.95;
			Prefs.RcsaFitErrorLimit = .01;
			Prefs.RcsaFitMaxStiffness = 1000;
			Prefs.RcsaFitMaxDamping = .3;
			Prefs.RcsaFitMinDamping = .0025;

			Set();
		}

		/// <summary>
		/// Preset wired to the Reset to Default Settings button; it sets both set ranges, and 0.6
		/// shows as 60.00 while 0.8 shows as 80.00.
		/// </summary>
		private void bnHi_Click(object sender, System.EventArgs e)
		{
            Prefs.LobeFitMaxModes = 10;
            Prefs.LobeFitMinModes = 1;
            Prefs.LobeFitUseResiduals = 0;
            Prefs.LobeFitUseCoherence = 1;
            Prefs.LobeFitSetRange = 0.6;
            
            Prefs.LobeFitErrorLimit = .01;
            Prefs.LobeFitMaxStiffness = 2000;
            Prefs.LobeFitMaxDamping = .1;
            Prefs.LobeFitMinDamping = .0025;
            
            
			Prefs.RcsaFitMaxModes = 25;
			Prefs.RcsaFitMinModes = 10;
			Prefs.RcsaFitUseResiduals = 0;
			Prefs.RcsaFitUseCoherence = 1;
            Prefs.RcsaFitSetRange = 0.8;
            
            Prefs.RcsaFitErrorLimit = .005;
			Prefs.RcsaFitMaxStiffness = 1000;
			Prefs.RcsaFitMaxDamping = .2;
			Prefs.RcsaFitMinDamping = .001;

			Set();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer components only on an explicit dispose, not from a finalizer,
			// then lets the base Form release its own resources.
			if( disposing )
			{
				if(components != null)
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbError2 = new System.Windows.Forms.TextBox();
            this.tbMaxModes2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbMinModes2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ckResiduals2 = new System.Windows.Forms.CheckBox();
            this.ckCoherence2 = new System.Windows.Forms.CheckBox();
            this.ckCoherence1 = new System.Windows.Forms.CheckBox();
            this.ckResiduals1 = new System.Windows.Forms.CheckBox();
            this.tbMinModes1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbMaxModes1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbError1 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.bnLo = new System.Windows.Forms.Button();
            this.bnMed = new System.Windows.Forms.Button();
            this.bnHi = new System.Windows.Forms.Button();
            this.bnOK = new System.Windows.Forms.Button();
            this.tbMaxStiffness1 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbMaxDamping1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbMinDamping1 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbMinDamping2 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbMaxDamping2 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbMaxStiffness2 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbSetRange2 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbSetRange1 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.gbRCSA = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbRCSA.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(57, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(231, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Modal Fit Error Limit (%)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbError2
            // 
            this.tbError2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbError2.Location = new System.Drawing.Point(291, 30);
            this.tbError2.Name = "tbError2";
            this.tbError2.Size = new System.Drawing.Size(59, 22);
            this.tbError2.TabIndex = 10;
            this.tbError2.Text = "1.0";
            this.tbError2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbError2.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // tbMaxModes2
            // 
            this.tbMaxModes2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMaxModes2.Location = new System.Drawing.Point(291, 134);
            this.tbMaxModes2.Name = "tbMaxModes2";
            this.tbMaxModes2.Size = new System.Drawing.Size(59, 22);
            this.tbMaxModes2.TabIndex = 14;
            this.tbMaxModes2.Text = "20";
            this.tbMaxModes2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMaxModes2.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(22, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(266, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "Maximum Number of SDOF Modes to Fit";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMinModes2
            // 
            this.tbMinModes2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMinModes2.Location = new System.Drawing.Point(291, 162);
            this.tbMinModes2.Name = "tbMinModes2";
            this.tbMinModes2.Size = new System.Drawing.Size(59, 22);
            this.tbMinModes2.TabIndex = 15;
            this.tbMinModes2.Text = "5";
            this.tbMinModes2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMinModes2.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(22, 164);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(266, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "Minimum Number of SDOF Modes to Fit";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckResiduals2
            // 
            this.ckResiduals2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckResiduals2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckResiduals2.Location = new System.Drawing.Point(60, 57);
            this.ckResiduals2.Name = "ckResiduals2";
            this.ckResiduals2.Size = new System.Drawing.Size(246, 24);
            this.ckResiduals2.TabIndex = 11;
            this.ckResiduals2.Text = "Use Residuals to Improve Fit";
            this.ckResiduals2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckResiduals2.UseVisualStyleBackColor = true;
            this.ckResiduals2.Click += new System.EventHandler(this.ckResiduals1_Click);
            // 
            // ckCoherence2
            // 
            this.ckCoherence2.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckCoherence2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCoherence2.Location = new System.Drawing.Point(60, 84);
            this.ckCoherence2.Name = "ckCoherence2";
            this.ckCoherence2.Size = new System.Drawing.Size(246, 20);
            this.ckCoherence2.TabIndex = 12;
            this.ckCoherence2.Text = "Use Coherence to Qualify Modes";
            this.ckCoherence2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckCoherence2.UseVisualStyleBackColor = true;
            this.ckCoherence2.Click += new System.EventHandler(this.ckResiduals1_Click);
            // 
            // ckCoherence1
            // 
            this.ckCoherence1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckCoherence1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckCoherence1.Location = new System.Drawing.Point(71, 84);
            this.ckCoherence1.Name = "ckCoherence1";
            this.ckCoherence1.Size = new System.Drawing.Size(246, 20);
            this.ckCoherence1.TabIndex = 3;
            this.ckCoherence1.Text = "Use Coherence to Qualify Modes";
            this.ckCoherence1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckCoherence1.UseVisualStyleBackColor = true;
            this.ckCoherence1.Click += new System.EventHandler(this.ckResiduals1_Click);
            // 
            // ckResiduals1
            // 
            this.ckResiduals1.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckResiduals1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckResiduals1.Location = new System.Drawing.Point(71, 57);
            this.ckResiduals1.Name = "ckResiduals1";
            this.ckResiduals1.Size = new System.Drawing.Size(246, 24);
            this.ckResiduals1.TabIndex = 2;
            this.ckResiduals1.Text = "Use Residuals to Improve Fit";
            this.ckResiduals1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckResiduals1.UseVisualStyleBackColor = true;
            this.ckResiduals1.Click += new System.EventHandler(this.ckResiduals1_Click);
            // 
            // tbMinModes1
            // 
            this.tbMinModes1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMinModes1.Location = new System.Drawing.Point(302, 162);
            this.tbMinModes1.Name = "tbMinModes1";
            this.tbMinModes1.Size = new System.Drawing.Size(59, 22);
            this.tbMinModes1.TabIndex = 6;
            this.tbMinModes1.Text = "5";
            this.tbMinModes1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMinModes1.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(33, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(266, 18);
            this.label6.TabIndex = 13;
            this.label6.Text = "Minimum Number of SDOF Modes to Fit";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMaxModes1
            // 
            this.tbMaxModes1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMaxModes1.Location = new System.Drawing.Point(302, 134);
            this.tbMaxModes1.Name = "tbMaxModes1";
            this.tbMaxModes1.Size = new System.Drawing.Size(59, 22);
            this.tbMaxModes1.TabIndex = 5;
            this.tbMaxModes1.Text = "20";
            this.tbMaxModes1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMaxModes1.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(33, 136);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(266, 18);
            this.label7.TabIndex = 11;
            this.label7.Text = "Maximum Number of SDOF Modes to Fit";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbError1
            // 
            this.tbError1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbError1.Location = new System.Drawing.Point(302, 30);
            this.tbError1.Name = "tbError1";
            this.tbError1.Size = new System.Drawing.Size(59, 22);
            this.tbError1.TabIndex = 1;
            this.tbError1.Text = "1.0";
            this.tbError1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbError1.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(68, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(231, 18);
            this.label8.TabIndex = 9;
            this.label8.Text = "Modal Fit Error Limit (%)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bnLo
            // 
            this.bnLo.Location = new System.Drawing.Point(202, 321);
            this.bnLo.Name = "bnLo";
            this.bnLo.Size = new System.Drawing.Size(138, 57);
            this.bnLo.TabIndex = 20;
            this.bnLo.Text = "Use\r\nSimple\r\nSettings";
            this.bnLo.UseVisualStyleBackColor = true;
            this.bnLo.Visible = false;
            this.bnLo.Click += new System.EventHandler(this.bnLo_Click);
            // 
            // bnMed
            // 
            this.bnMed.Location = new System.Drawing.Point(352, 321);
            this.bnMed.Name = "bnMed";
            this.bnMed.Size = new System.Drawing.Size(132, 57);
            this.bnMed.TabIndex = 21;
            this.bnMed.Text = "Use\r\nAverage\r\nSettings\r\n";
            this.bnMed.UseVisualStyleBackColor = true;
            this.bnMed.Visible = false;
            this.bnMed.Click += new System.EventHandler(this.bnMed_Click);
            // 
            // bnHi
            // 
            this.bnHi.Location = new System.Drawing.Point(202, 298);
            this.bnHi.Name = "bnHi";
            this.bnHi.Size = new System.Drawing.Size(432, 57);
            this.bnHi.TabIndex = 22;
            this.bnHi.Text = "Reset to Default Settings\r\n";
            this.bnHi.UseVisualStyleBackColor = true;
            this.bnHi.Click += new System.EventHandler(this.bnHi_Click);
            // 
            // bnOK
            // 
            this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bnOK.Location = new System.Drawing.Point(362, 361);
            this.bnOK.Name = "bnOK";
            this.bnOK.Size = new System.Drawing.Size(108, 32);
            this.bnOK.TabIndex = 30;
            this.bnOK.Text = "OK";
            this.bnOK.UseVisualStyleBackColor = true;
            // 
            // tbMaxStiffness1
            // 
            this.tbMaxStiffness1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMaxStiffness1.Location = new System.Drawing.Point(302, 190);
            this.tbMaxStiffness1.Name = "tbMaxStiffness1";
            this.tbMaxStiffness1.Size = new System.Drawing.Size(59, 22);
            this.tbMaxStiffness1.TabIndex = 7;
            this.tbMaxStiffness1.Text = "5";
            this.tbMaxStiffness1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMaxStiffness1.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(33, 192);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(266, 18);
            this.label9.TabIndex = 32;
            this.label9.Text = "Maximum Modal Stiffness Ratio";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMaxDamping1
            // 
            this.tbMaxDamping1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMaxDamping1.Location = new System.Drawing.Point(302, 218);
            this.tbMaxDamping1.Name = "tbMaxDamping1";
            this.tbMaxDamping1.Size = new System.Drawing.Size(59, 22);
            this.tbMaxDamping1.TabIndex = 8;
            this.tbMaxDamping1.Text = "5";
            this.tbMaxDamping1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMaxDamping1.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(33, 220);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(266, 18);
            this.label10.TabIndex = 34;
            this.label10.Text = "Maximum Modal Damping (%)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMinDamping1
            // 
            this.tbMinDamping1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMinDamping1.Location = new System.Drawing.Point(302, 246);
            this.tbMinDamping1.Name = "tbMinDamping1";
            this.tbMinDamping1.Size = new System.Drawing.Size(59, 22);
            this.tbMinDamping1.TabIndex = 9;
            this.tbMinDamping1.Text = "5";
            this.tbMinDamping1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMinDamping1.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(33, 248);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(266, 18);
            this.label11.TabIndex = 36;
            this.label11.Text = "Minimum Modal Damping (%)";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMinDamping2
            // 
            this.tbMinDamping2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMinDamping2.Location = new System.Drawing.Point(291, 246);
            this.tbMinDamping2.Name = "tbMinDamping2";
            this.tbMinDamping2.Size = new System.Drawing.Size(59, 22);
            this.tbMinDamping2.TabIndex = 18;
            this.tbMinDamping2.Text = "5";
            this.tbMinDamping2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMinDamping2.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(22, 248);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(266, 18);
            this.label12.TabIndex = 42;
            this.label12.Text = "Minimum Modal Damping (%)";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMaxDamping2
            // 
            this.tbMaxDamping2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMaxDamping2.Location = new System.Drawing.Point(291, 218);
            this.tbMaxDamping2.Name = "tbMaxDamping2";
            this.tbMaxDamping2.Size = new System.Drawing.Size(59, 22);
            this.tbMaxDamping2.TabIndex = 17;
            this.tbMaxDamping2.Text = "5";
            this.tbMaxDamping2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMaxDamping2.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(22, 220);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(266, 18);
            this.label13.TabIndex = 40;
            this.label13.Text = "Maximum Modal Damping (%)";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbMaxStiffness2
            // 
            this.tbMaxStiffness2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbMaxStiffness2.Location = new System.Drawing.Point(291, 190);
            this.tbMaxStiffness2.Name = "tbMaxStiffness2";
            this.tbMaxStiffness2.Size = new System.Drawing.Size(59, 22);
            this.tbMaxStiffness2.TabIndex = 16;
            this.tbMaxStiffness2.Text = "5";
            this.tbMaxStiffness2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbMaxStiffness2.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(22, 192);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(266, 18);
            this.label14.TabIndex = 38;
            this.label14.Text = "Maximum Modal Stiffness Ratio";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSetRange2
            // 
            this.tbSetRange2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSetRange2.Location = new System.Drawing.Point(291, 106);
            this.tbSetRange2.Name = "tbSetRange2";
            this.tbSetRange2.Size = new System.Drawing.Size(59, 22);
            this.tbSetRange2.TabIndex = 13;
            this.tbSetRange2.Text = "95";
            this.tbSetRange2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSetRange2.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(22, 108);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(266, 18);
            this.label15.TabIndex = 43;
            this.label15.Text = "Use Coherence to Set Frequency Range (%)";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSetRange1
            // 
            this.tbSetRange1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSetRange1.Location = new System.Drawing.Point(302, 106);
            this.tbSetRange1.Name = "tbSetRange1";
            this.tbSetRange1.Size = new System.Drawing.Size(59, 22);
            this.tbSetRange1.TabIndex = 4;
            this.tbSetRange1.Text = "95";
            this.tbSetRange1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbSetRange1.Leave += new System.EventHandler(this.tbError1_Leave);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(33, 108);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(266, 18);
            this.label16.TabIndex = 45;
            this.label16.Text = "Use Coherence to Set Frequency Range (%)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbRCSA
            // 
            this.gbRCSA.Controls.Add(this.label1);
            this.gbRCSA.Controls.Add(this.tbError2);
            this.gbRCSA.Controls.Add(this.label2);
            this.gbRCSA.Controls.Add(this.tbSetRange2);
            this.gbRCSA.Controls.Add(this.tbMaxModes2);
            this.gbRCSA.Controls.Add(this.label15);
            this.gbRCSA.Controls.Add(this.label3);
            this.gbRCSA.Controls.Add(this.tbMinDamping2);
            this.gbRCSA.Controls.Add(this.tbMinModes2);
            this.gbRCSA.Controls.Add(this.label12);
            this.gbRCSA.Controls.Add(this.ckResiduals2);
            this.gbRCSA.Controls.Add(this.tbMaxDamping2);
            this.gbRCSA.Controls.Add(this.ckCoherence2);
            this.gbRCSA.Controls.Add(this.label13);
            this.gbRCSA.Controls.Add(this.label14);
            this.gbRCSA.Controls.Add(this.tbMaxStiffness2);
            this.gbRCSA.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbRCSA.Location = new System.Drawing.Point(434, 10);
            this.gbRCSA.Name = "gbRCSA";
            this.gbRCSA.Size = new System.Drawing.Size(382, 282);
            this.gbRCSA.TabIndex = 46;
            this.gbRCSA.TabStop = false;
            this.gbRCSA.Text = "Artifact Modal Fitting (for Predictive Milling)";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.tbError1);
            this.groupBox1.Controls.Add(this.tbSetRange1);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.tbMaxModes1);
            this.groupBox1.Controls.Add(this.tbMinDamping1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.tbMinModes1);
            this.groupBox1.Controls.Add(this.tbMaxDamping1);
            this.groupBox1.Controls.Add(this.ckResiduals1);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.ckCoherence1);
            this.groupBox1.Controls.Add(this.tbMaxStiffness1);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 282);
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Relative FRF Modal Fitting (for Stability Lobes)";
            // 
            // DlgPreferences2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(828, 405);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbRCSA);
            this.Controls.Add(this.bnOK);
            this.Controls.Add(this.bnHi);
            this.Controls.Add(this.bnMed);
            this.Controls.Add(this.bnLo);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "DlgPreferences2";
            this.Text = "Modal Fitting Preferences";
            this.Shown += new System.EventHandler(this.DlgPreferences2_Shown);
            this.gbRCSA.ResumeLayout(false);
            this.gbRCSA.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

	}

}
