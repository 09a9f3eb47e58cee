using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Format of a delimited text FRF file: the delimiter, the channel (FRF 1-6) it is stored in,
	/// the 1-based columns of frequency, real and imaginary part, and the units of the values.
	/// Each choice is a group of its own.
	/// </summary>
	public class DlgImportText : Form
	{
		public RadioButton rbTab, rbComma, rbSpace;
		public RadioButton rb1, rb2, rb3, rb4, rb5, rb6;
		public TextBox tbFreq, tbReal, tbImag;
		public RadioButton rbUnitsEU, rbUnitsMetric, rbUnitsEnglish;

		public DlgImportText()
		{
			GroupBox gbDelimiter = Group("Delimiter", 12, 12, 110);
			rbTab = Choice(gbDelimiter, "Tab", 0);
			rbComma = Choice(gbDelimiter, "Comma", 1);
			rbSpace = Choice(gbDelimiter, "Space", 2);
			rbTab.Checked = true;

			GroupBox gbChannel = Group("Store as", 134, 12, 180);
			rb1 = Choice(gbChannel, "FRF 1", 0);
			rb2 = Choice(gbChannel, "FRF 2", 1);
			rb3 = Choice(gbChannel, "FRF 3", 2);
			rb4 = Choice(gbChannel, "FRF 4", 3);
			rb5 = Choice(gbChannel, "FRF 5", 4);
			rb6 = Choice(gbChannel, "FRF 6", 5);
			rb1.Checked = true;

			GroupBox gbColumns = Group("Columns", 256, 12, 110);
			tbFreq = Column(gbColumns, "Frequency", "1", 0);
			tbReal = Column(gbColumns, "Real", "2", 1);
			tbImag = Column(gbColumns, "Imaginary", "3", 2);

			GroupBox gbUnits = Group("Units", 12, 128, 110);
			rbUnitsEU = Choice(gbUnits, "As in the file", 0);
			rbUnitsMetric = Choice(gbUnits, "m/N", 1);
			rbUnitsEnglish = Choice(gbUnits, "in/lbf", 2);
			rbUnitsEU.Checked = true;

			Button bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.Location = new Point(256, 200);
			bnOK.DialogResult = DialogResult.OK;
			Button bnCancel = new Button();
			bnCancel.Text = "Cancel";
			bnCancel.Location = new Point(256, 230);
			bnCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { gbDelimiter, gbChannel, gbColumns, gbUnits, bnOK, bnCancel });
			AcceptButton = bnOK;
			CancelButton = bnCancel;
			ClientSize = new Size(380, 262);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Import Text File";
		}

		private GroupBox Group(string Text, int X, int Y, int Height)
		{
			GroupBox g = new GroupBox();
			g.Text = Text;
			g.Location = new Point(X, Y);
			g.Size = new Size(110, Height);
			return g;
		}

		private RadioButton Choice(GroupBox g, string Text, int Row)
		{
			RadioButton r = new RadioButton();
			r.Text = Text;
			r.Location = new Point(8, 20 + Row * 25);
			r.Size = new Size(96, 20);
			g.Controls.Add(r);
			return r;
		}

		private TextBox Column(GroupBox g, string Text, string Value, int Row)
		{
			Label l = new Label();
			l.Text = Text;
			l.Location = new Point(8, 22 + Row * 25);
			l.Size = new Size(62, 20);
			TextBox t = new TextBox();
			t.Text = Value;
			t.Location = new Point(72, 20 + Row * 25);
			t.Size = new Size(30, 20);
			g.Controls.Add(l);
			g.Controls.Add(t);
			return t;
		}
	}
}
