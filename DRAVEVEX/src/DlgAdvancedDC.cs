using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Data Collector options: what the plots show. Each button closes the dialog and names the
	/// tool the caller opens next in ButtonPressed (1 preferences, 2 hardware test, 3 database
	/// manager, 4 batch file, 5 save as default file); OK leaves it 0.
	/// </summary>
	public class DlgAdvancedDC : Form
	{
		public CheckBox ckShowRange, ckShowCompare, ckShowAltTool, ckShowDynamics, ckShowCC, ckShowModal, ckCross;
		public int ButtonPressed;

		public DlgAdvancedDC()
		{
			ckShowRange = Check("Show range", 0);
			ckShowCompare = Check("Show compare", 1);
			ckShowAltTool = Check("Show alternate tool", 2);
			ckShowDynamics = Check("Show dynamics", 3);
			ckShowCC = Check("Show cutting conditions", 4);
			ckShowModal = Check("Show modal fit", 5);
			ckCross = Check("Measure cross FRFs", 6);
			string[] Names = { "Preferences...", "Hardware Test...", "Database Manager...", "Batch File...", "Save as Default File" };
			for (int i = 0; i < Names.Length; i++)
			{
				Button b = new Button();
				b.Text = Names[i];
				b.Tag = i + 1;
				b.Location = new Point(220, 12 + i * 30);
				b.Size = new Size(150, 25);
				b.Click += new EventHandler(Button_Click);
				Controls.Add(b);
			}
			Button bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.Location = new Point(295, 190);
			bnOK.DialogResult = DialogResult.OK;
			Controls.Add(bnOK);
			AcceptButton = bnOK;
			ClientSize = new Size(384, 224);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Advanced";
		}

		private CheckBox Check(string Text, int Row)
		{
			CheckBox c = new CheckBox();
			c.Text = Text;
			c.Location = new Point(12, 12 + Row * 25);
			c.Size = new Size(200, 20);
			Controls.Add(c);
			return c;
		}

		private void Button_Click(object sender, EventArgs e)
		{
			ButtonPressed = (int)((Button)sender).Tag;
			DialogResult = DialogResult.OK;
		}
	}
}
