using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Plain editor of a few parameter values: one captioned text box a value, OK and Cancel.
	/// OK closes only when every value reads back (ReadControls); the Harmonizer's cut-tab
	/// editors derive from it.
	/// </summary>
	public class DlgParamsEdit : System.Windows.Forms.Form
	{
		public int MetricUnits;
		public bool FullEdit;
		private int NextY = 10;
		private System.Windows.Forms.Button bnOK;
		private System.Windows.Forms.Button bnCancel;

		public DlgParamsEdit()
		{
			this.bnOK = new System.Windows.Forms.Button();
			this.bnCancel = new System.Windows.Forms.Button();
			this.bnOK.Text = "OK";
			this.bnOK.Size = new System.Drawing.Size(80, 26);
			this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
			this.bnCancel.Text = "Cancel";
			this.bnCancel.Size = new System.Drawing.Size(80, 26);
			this.bnCancel.DialogResult = DialogResult.Cancel;
			this.AcceptButton = this.bnOK;
			this.CancelButton = this.bnCancel;
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.bnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.ClientSize = new System.Drawing.Size(360, 60);
			this.Load += new System.EventHandler(this.DlgParamsEdit_Load);
		}

		/* Adds one captioned value row and returns its text box */
		protected TextBox AddField(string Caption)
		{
			Label l = new Label();
			l.Text = Caption;
			l.Location = new Point(10, NextY + 3);
			l.Size = new Size(160, 18);
			TextBox t = new TextBox();
			t.Location = new Point(176, NextY);
			t.Size = new Size(174, 22);
			this.Controls.Add(l);
			this.Controls.Add(t);
			NextY += 28;
			this.ClientSize = new System.Drawing.Size(360, NextY + 46);
			return t;
		}

		/* Length unit: millimetres (MetricUnits 1) or inches, stored in metres */
		protected string LengthUnit { get { return MetricUnits == 1 ? "mm" : "in"; } }
		protected double LengthFactor { get { return MetricUnits == 1 ? 1000.0 : 1 / 0.0254; } }

		protected virtual void WriteToControls() { }
		protected virtual bool ReadControls() { return true; }

		private void DlgParamsEdit_Load(object sender, System.EventArgs e)
		{
			bnOK.Location = new Point(184, NextY + 10);
			bnCancel.Location = new Point(270, NextY + 10);
			WriteToControls();
		}

		private void bnOK_Click(object sender, System.EventArgs e)
		{
			bool Ok;
			try { Ok = ReadControls(); } catch (FormatException) { Ok = false; } catch (OverflowException) { Ok = false; }
			if (!Ok)
			{
				MessageBox.Show("Please enter valid positive numbers.", this.Text);
				return;
			}
			this.DialogResult = DialogResult.OK;
		}
	}
}
