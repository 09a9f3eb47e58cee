using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Size of a graph bitmap export: W x H pixels, F (Harmonizer draws the graphs magnified F
	/// times, DRAVEVEX prints them with F-point text) and B (1: black on white). The values keep
	/// their defaults when the dialog is closed without OK.
	/// </summary>
	public class DlgExportHiRes : Form
	{
		public int W = 1600;
		public int H = 1200;
		public int F = 8;
		public int B = 0;

		private NumericUpDown nuW, nuH, nuF;
		private CheckBox ckBW;
		private Button bnOK;

		public DlgExportHiRes()
		{
			nuW = Box(1600, 100, 20000, 12);
			nuH = Box(1200, 100, 20000, 40);
			nuF = Box(8, 1, 72, 68);
			ckBW = new CheckBox();
			ckBW.Text = "Black and white";
			ckBW.Location = new Point(12, 98);
			ckBW.Size = new Size(200, 20);
			bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.Location = new Point(190, 126);
			bnOK.DialogResult = DialogResult.OK;
			bnOK.Click += new EventHandler(bnOK_Click);
			Controls.AddRange(new Control[] { Caption("Width (pixels)", 12), Caption("Height (pixels)", 40),
				Caption("Magnification / font size", 68), nuW, nuH, nuF, ckBW, bnOK });
			ClientSize = new Size(280, 160);
			AcceptButton = bnOK;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Export Graph as Bitmap";
		}

		private NumericUpDown Box(int Value, int Min, int Max, int Y)
		{
			NumericUpDown n = new NumericUpDown();
			n.Minimum = Min;
			n.Maximum = Max;
			n.Value = Value;
			n.Location = new Point(190, Y);
			n.Size = new Size(75, 20);
			return n;
		}

		private Label Caption(string Text, int Y)
		{
			Label l = new Label();
			l.Text = Text;
			l.Location = new Point(12, Y + 2);
			l.Size = new Size(175, 20);
			return l;
		}

		private void bnOK_Click(object sender, EventArgs e)
		{
			W = (int)nuW.Value;
			H = (int)nuH.Value;
			F = (int)nuF.Value;
			B = ckBW.Checked ? 1 : 0;
		}
	}
}
