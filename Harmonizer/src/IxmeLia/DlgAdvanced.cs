/*
 * A modal settings dialog that edits, in place, the ChatterParams object the caller assigns to CP
 * before showing it. On load it translates two labels for Language and fills every box from CP.
 * When focus leaves an editable box, its text is parsed into CP, and then the whole form is
 * redrawn from CP, so anything that can't be parsed snaps back to the stored value. Edits reach CP
 * whichever button closes the form. The two action buttons only record a request in AlignFFTsNow
 * for the caller to read afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace IxmeLia
{
    public class DlgAdvanced : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBoxHighLobe;
        private System.Windows.Forms.TextBox textBoxLobeMin;
        private System.Windows.Forms.Label labelHighLobe;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBoxLobeMax;
        private System.Windows.Forms.Label labelLobeSize;
        private System.Windows.Forms.Label labelPDFactor;
        private System.Windows.Forms.TextBox textBoxPDFactor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button bnAlignFFT;
        private System.Windows.Forms.Button bnReEvaluate;
        /// <summary>
        /// Disabled in the designer, so this box and tbResSOH only display CP's resonance values
        /// and are never parsed back.
        /// </summary>
        public System.Windows.Forms.TextBox tbResRV;
        private System.Windows.Forms.Label label51;
        public System.Windows.Forms.TextBox tbResSOH;
        private System.Windows.Forms.Label label50;
		private System.ComponentModel.Container components=null;
        /// <summary>
        /// Passed to Translate.Text for the two labels translated at load.
        /// </summary>
        public int Language;

		public DlgAdvanced()
		{
			InitializeComponent();
		}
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
        //---------------------------------------------------------------
		private void InitializeComponent()
		{
            this.textBoxHighLobe = new System.Windows.Forms.TextBox();
            this.textBoxLobeMin = new System.Windows.Forms.TextBox();
            this.labelHighLobe = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxLobeMax = new System.Windows.Forms.TextBox();
            this.labelLobeSize = new System.Windows.Forms.Label();
            this.labelPDFactor = new System.Windows.Forms.Label();
            this.textBoxPDFactor = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.bnAlignFFT = new System.Windows.Forms.Button();
            this.bnReEvaluate = new System.Windows.Forms.Button();
            this.tbResRV = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.tbResSOH = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.SuspendLayout();

            this.textBoxHighLobe.Font = new Font("Arial", 11.25F, ((FontStyle.Regular)), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHighLobe.Location = new System.Drawing.Point(280, 68);
            this.textBoxHighLobe.Name = "textBoxHighLobe";
            this.textBoxHighLobe.Size = new System.Drawing.Size(104, 25);
            this.textBoxHighLobe.TabIndex = 3;
            this.textBoxHighLobe.Text = "0123456789";
	        this.textBoxHighLobe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxHighLobe.Leave += new System.EventHandler(this.textBoxHighLobe_Leave);

            this.textBoxLobeMin.Font = new System.Drawing.Font("Arial", 11.25F, ((FontStyle.Regular)), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLobeMin.Location = new System.Drawing.Point(280, 36);
            this.textBoxLobeMin.Name = "textBoxLobeMin";
            this.textBoxLobeMin.Size = new System.Drawing.Size(104, 25);
            this.textBoxLobeMin.TabIndex = 1;
            this.textBoxLobeMin.Text = "0123456789";
	        this.textBoxLobeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLobeMin.Leave += new System.EventHandler(this.textBoxLobeMin_Leave);

            this.labelHighLobe.Font = new System.Drawing.Font("Arial", 11.25F, ((FontStyle.Regular)), GraphicsUnit.Point, ((byte)(0)));
            this.labelHighLobe.Location = new System.Drawing.Point(8, 68);
            this.labelHighLobe.Name = "labelHighLobe";
            this.labelHighLobe.Size = new System.Drawing.Size(272, 24);
            this.labelHighLobe.TabIndex = 555;
            this.labelHighLobe.Text = "Highest Stable Lobe";
            this.labelHighLobe.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.label25.Font = new System.Drawing.Font("Arial", 11.25F, ((FontStyle.Regular)), GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(392, 36);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(8, 24);
            this.label25.TabIndex = 557;
            this.label25.Text = "-";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.textBoxLobeMax.Font = new System.Drawing.Font("Arial", 11.25F, ((FontStyle.Regular)), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLobeMax.Location = new System.Drawing.Point(408, 36);
            this.textBoxLobeMax.Name = "textBoxLobeMax";
            this.textBoxLobeMax.Size = new System.Drawing.Size(104, 25);
            this.textBoxLobeMax.TabIndex = 2;
            this.textBoxLobeMax.Text = "0123456789";
	        this.textBoxLobeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxLobeMax.Leave += new System.EventHandler(this.textBoxLobeMax_Leave);

            this.labelLobeSize.Font = new System.Drawing.Font("Arial", 11.25F, ((FontStyle.Regular)), GraphicsUnit.Point, ((byte)(0)));
            this.labelLobeSize.Location = new System.Drawing.Point(8, 36);
            this.labelLobeSize.Name = "labelLobeSize";
            this.labelLobeSize.Size = new System.Drawing.Size(272, 24);
            this.labelLobeSize.TabIndex = 556;
            this.labelLobeSize.Text = "Gap Size";
            this.labelLobeSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.labelPDFactor.Font = new System.Drawing.Font("Arial", 11.25F, ((FontStyle.Regular)), GraphicsUnit.Point, ((byte)(0)));
            this.labelPDFactor.Location = new System.Drawing.Point(8, 100);
            this.labelPDFactor.Name = "labelPDFactor";
            this.labelPDFactor.Size = new System.Drawing.Size(272, 24);
            this.labelPDFactor.TabIndex = 558;
            this.labelPDFactor.Text = "Process Damping Speed Factor";
            this.labelPDFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.textBoxPDFactor.Font = new System.Drawing.Font("Arial", 11.25F, ((FontStyle.Regular)), GraphicsUnit.Point, ((byte)(0)));
            this.textBoxPDFactor.Location = new System.Drawing.Point(280, 100);
            this.textBoxPDFactor.Name = "textBoxPDFactor";
            this.textBoxPDFactor.Size = new System.Drawing.Size(104, 25);
            this.textBoxPDFactor.TabIndex = 4;
            this.textBoxPDFactor.Text = "0123456789";
	        this.textBoxPDFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxPDFactor.Leave += new System.EventHandler(this.textBoxPDFactor_Leave);

            this.label1.Font = new System.Drawing.Font("Arial", 14.25F, ((FontStyle.Bold)), GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(272, 24);
            this.label1.TabIndex = 583;
            this.label1.Text = "Vibration Detection Settings";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Font = new System.Drawing.Font("Arial", 11.25F, ((FontStyle.Bold)), GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(185, 332);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 24);
            this.button1.TabIndex = 585;
            this.button1.Text = "OK";

            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Font = new System.Drawing.Font("Arial", 11.25F, ((FontStyle.Bold)), GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(313, 332);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(96, 24);
            this.button2.TabIndex = 586;
            this.button2.Text = "Cancel";

            this.bnAlignFFT.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnAlignFFT.Location = new System.Drawing.Point(37, 262);
            this.bnAlignFFT.Name = "bnAlignFFT";
            this.bnAlignFFT.Size = new System.Drawing.Size(252, 32);
            this.bnAlignFFT.TabIndex = 590;
            this.bnAlignFFT.Text = "Align FFTs for All Runs";
            this.bnAlignFFT.UseVisualStyleBackColor = true;
            this.bnAlignFFT.Click += new System.EventHandler(this.bnAlignFFT_Click);

            this.bnReEvaluate.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bnReEvaluate.Location = new System.Drawing.Point(303, 262);
            this.bnReEvaluate.Name = "bnReEvaluate";
            this.bnReEvaluate.Size = new System.Drawing.Size(252, 32);
            this.bnReEvaluate.TabIndex = 591;
            this.bnReEvaluate.Text = "Re-Evaluate Chatter Markers";
            this.bnReEvaluate.UseVisualStyleBackColor = true;
            this.bnReEvaluate.Click += new System.EventHandler(this.bnReEvaluate_Click);

            this.tbResRV.Enabled = false;
            this.tbResRV.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbResRV.Location = new System.Drawing.Point(280, 162);
            this.tbResRV.Name = "tbResRV";
            this.tbResRV.Size = new System.Drawing.Size(104, 25);
            this.tbResRV.TabIndex = 595;
            this.tbResRV.Text = "0123456789";
            this.tbResRV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.label51.Enabled = false;
            this.label51.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(76, 162);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(196, 24);
            this.label51.TabIndex = 594;
            this.label51.Text = "Resonance RV Value";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.tbResSOH.Enabled = false;
            this.tbResSOH.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbResSOH.Location = new System.Drawing.Point(280, 131);
            this.tbResSOH.Name = "tbResSOH";
            this.tbResSOH.Size = new System.Drawing.Size(104, 25);
            this.tbResSOH.TabIndex = 593;
            this.tbResSOH.Text = "0123456789";
            this.tbResSOH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.label50.Enabled = false;
            this.label50.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(54, 131);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(218, 24);
            this.label50.TabIndex = 592;
            this.label50.Text = "Resonance SOH Value";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(594, 368);

            this.Controls.Add(this.tbResRV);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.tbResSOH);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.bnReEvaluate);
            this.Controls.Add(this.bnAlignFFT);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxHighLobe);
            this.Controls.Add(this.textBoxLobeMin);
            this.Controls.Add(this.textBoxLobeMax);
            this.Controls.Add(this.textBoxPDFactor);
            this.Controls.Add(this.labelHighLobe);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.labelLobeSize);
            this.Controls.Add(this.labelPDFactor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgAdvanced";
            this.Text = "Harmonizer Advanced Settings";
            this.Load += new System.EventHandler(this.DlgAdvanced_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        //---------------------------------------------------------------
        public int ShowA;
        public int ShowB;
        public int ShowC;
        /// <summary>
        /// Must be set before the form loads, because WriteToControls reads it with no null check.
        /// </summary>
        public ChatterParams CP;
        //---------------------------------------------------------------
        private void DlgAdvanced_Load(object sender, System.EventArgs e)
        {
            labelHighLobe.Text = Translate.Text("Highest Stable Lobe", Language);
            labelPDFactor.Text = Translate.Text("Process Damping Speed Factor", Language);
            // Runs after translation, replacing the designer's placeholder text in every box with
            // CP's values.
            WriteToControls();
        }
        //---------------------------------------------------------------
        private void WriteToControls()
        {
            // F3 gives three decimals, so 0.5 shows as "0.500".
            textBoxLobeMin.Text = CP.LobeSizeMin.ToString("F3");
            textBoxLobeMax.Text = CP.LobeSizeMax.ToString("F3");
            textBoxHighLobe.Text = CP.MaxLobe.ToString("D");
            textBoxPDFactor.Text = CP.PDSpeedFactor.ToString("F3");

            // Resonance values use two decimals: 12.345 becomes "12.35" (or "12.34", depending on
            // binary rounding).
            tbResSOH.Text = CP.ResonanceSOH.ToString("F2");
            tbResRV.Text = CP.ResonanceValue.ToString("F2");
        }
        //---------------------------------------------------------------
        private void comboCombineTime_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            WriteToControls();
        }
        //---------------------------------------------------------------
        private void textBoxLobeMin_Leave(object sender, System.EventArgs e)
        {
            // Any conversion error, such as "abc" or an overflow, is swallowed and CP keeps its
            // old value. The following WriteToControls then puts the old text back.
            try
            {
                CP.LobeSizeMin = Convert.ToDouble(textBoxLobeMin.Text);
            }
            catch
            {
            }
            WriteToControls();
         }
        //---------------------------------------------------------------
        private void textBoxLobeMax_Leave(object sender, System.EventArgs e)
        {
            try
            {
                CP.LobeSizeMax = Convert.ToDouble(textBoxLobeMax.Text);
            }
            catch
            {
            }
            WriteToControls();
        }
        //---------------------------------------------------------------
        private void textBoxHighLobe_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Convert.ToInt32 rejects "2.5", so a decimal entry reverts to the previous whole
                // number.
                CP.MaxLobe = Convert.ToInt32(textBoxHighLobe.Text);
            }
            catch
            {
            }
            WriteToControls();
        }
        //---------------------------------------------------------------
        private void textBoxPDFactor_Leave(object sender, System.EventArgs e)
        {
            try
            {
                CP.PDSpeedFactor = Convert.ToDouble(textBoxPDFactor.Text);
            }
            catch
            {
            }
            WriteToControls();
        }
        //---------------------------------------------------------------
        public int AlignFFTsNow;
        private void bnAlignFFT_Click(object sender, System.EventArgs e)
        {
            AlignFFTsNow = 1;
        }
        //---------------------------------------------------------------
        private void bnReEvaluate_Click(object sender, System.EventArgs e)
        {
            AlignFFTsNow = 2;
        }
    }
}
