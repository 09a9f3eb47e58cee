/*
 * Edits a cut's speed, chip load, depth and width beside a browser the caller fills. The caller
 * may replace CTool, CMP and CMaterial before showing it. Load writes CMP into the boxes scaled to
 * mm. Only parsed, positive input is written back to CMP.
 */
using System;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Cutting-data lookup: the web page the Harmonizer opens for the current cut, beside work
	/// copies of the tool, cut and material. "Use These Values" sets ClickedOK to 2, which makes
	/// the caller copy them back; Cancel leaves 0.
	/// </summary>
	public class DlgCutData : System.Windows.Forms.Form
	{
		public ToolParams CTool;
		public MillingParams CMP;
		public MaterialParams CMaterial;
		public int ClickedOK;
		public System.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.Panel panelValues;
		private System.Windows.Forms.TextBox tbSpeed;
		private System.Windows.Forms.TextBox tbChipLoad;
		private System.Windows.Forms.TextBox tbDepth;
		private System.Windows.Forms.TextBox tbWidth;
		private System.Windows.Forms.Button bnUse;
		private System.Windows.Forms.Button bnCancel;

		public DlgCutData()
		{
			CTool = new ToolParams();
			CMP = new MillingParams();
			CMaterial = new MaterialParams();
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.panelValues = new System.Windows.Forms.Panel();
			this.tbSpeed = new System.Windows.Forms.TextBox();
			this.tbChipLoad = new System.Windows.Forms.TextBox();
			this.tbDepth = new System.Windows.Forms.TextBox();
			this.tbWidth = new System.Windows.Forms.TextBox();
			this.bnUse = new System.Windows.Forms.Button();
			this.bnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.webBrowser1.Dock = DockStyle.Fill;
			this.webBrowser1.ScriptErrorsSuppressed = true;
			this.panelValues.Dock = DockStyle.Bottom;
			this.panelValues.Height = 70;
			int x = 8;
			foreach (object[] f in new object[][] { new object[] { "Speed (rpm)", this.tbSpeed }, new object[] { "Chip Load (mm)", this.tbChipLoad },
				new object[] { "Depth (mm)", this.tbDepth }, new object[] { "Width (mm)", this.tbWidth } })
			{
				Label l = new Label();
				l.Text = (string)f[0];
				l.Location = new System.Drawing.Point(x, 8);
				l.Size = new System.Drawing.Size(110, 18);
				TextBox t = (TextBox)f[1];
				t.Location = new System.Drawing.Point(x, 28);
				t.Size = new System.Drawing.Size(110, 22);
				this.panelValues.Controls.Add(l);
				this.panelValues.Controls.Add(t);
				x += 118;
			}
			this.bnUse.Location = new System.Drawing.Point(x + 10, 26);
			this.bnUse.Size = new System.Drawing.Size(120, 26);
			this.bnUse.Text = "Use These Values";
			this.bnUse.Click += new System.EventHandler(this.bnUse_Click);
			this.bnCancel.Location = new System.Drawing.Point(x + 136, 26);
			this.bnCancel.Size = new System.Drawing.Size(80, 26);
			this.bnCancel.Text = "Cancel";
			this.bnCancel.DialogResult = DialogResult.Cancel;
			this.panelValues.Controls.Add(this.bnUse);
			this.panelValues.Controls.Add(this.bnCancel);
			this.CancelButton = this.bnCancel;
			this.ClientSize = new System.Drawing.Size(840, 600);
			this.Controls.Add(this.webBrowser1);
			this.Controls.Add(this.panelValues);
			this.ShowInTaskbar = false;
			this.Text = "Cutting Data";
			this.Load += new System.EventHandler(this.DlgCutData_Load);
			this.ResumeLayout(false);
		}

		private void DlgCutData_Load(object sender, System.EventArgs e)
		{
			ClickedOK = 0;
			tbSpeed.Text = CMP.SpindleSpeed.ToString();
			// Stored values are multiplied by 1000 for display, so a ChipLoad of 0.00005 shows as
			// 0.0500. bnUse_Click multiplies by 0.001 to go back.
			tbChipLoad.Text = (CMP.ChipLoad * 1000).ToString("F4");
			tbDepth.Text = (CMP.DepthOfCut * 1000).ToString("F3");
			tbWidth.Text = (CMP.WidthOfCut * 1000).ToString("F3");
		}

		private void bnUse_Click(object sender, System.EventArgs e)
		{
			int Speed;
			double ChipLoad, Depth, Width;
			try
			{
				Speed = Convert.ToInt32(tbSpeed.Text);
				ChipLoad = Convert.ToDouble(tbChipLoad.Text) * 0.001;
				Depth = Convert.ToDouble(tbDepth.Text) * 0.001;
				Width = Convert.ToDouble(tbWidth.Text) * 0.001;
			}
			catch (FormatException)
			{
				MessageBox.Show("Please enter numbers for the cutting data.", "Cutting Data");
				return;
			}
			// A zero or negative entry keeps the dialog open and leaves CMP unchanged, because
			// nothing is written before this check.
			if (Speed <= 0 || ChipLoad <= 0 || Depth <= 0 || Width <= 0)
			{
				MessageBox.Show("The cutting data must be positive.", "Cutting Data");
				return;
			}
			CMP.SpindleSpeed = Speed;
			CMP.TunedSpeed = Speed;
			CMP.ChipLoad = ChipLoad;
			CMP.DepthOfCut = Depth;
			CMP.WidthOfCut = Width;
			// Setting DialogResult closes the form, and ClickedOK 2 is what tells the caller to
			// copy CMP back.
			ClickedOK = 2;
			this.DialogResult = DialogResult.OK;
		}
	}
}
