using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Asks which licence tier a file is saved as: radioButton1 to radioButton4 are tiers 0 to 3.
	/// </summary>
	public class DlgLicenseTier : Form
	{
		public RadioButton radioButton1, radioButton2, radioButton3, radioButton4;

		public DlgLicenseTier()
		{
			radioButton1 = Choice("Tier 0: DRAVEVEX", 12);
			radioButton1.Checked = true;
			radioButton2 = Choice("Tier 1", 36);
			radioButton3 = Choice("Tier 2: Data Collector", 60);
			radioButton4 = Choice("Tier 3: Data Collector with ProAcc", 84);
			Button bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.Location = new Point(197, 114);
			bnOK.DialogResult = DialogResult.OK;
			Controls.AddRange(new Control[] { radioButton1, radioButton2, radioButton3, radioButton4, bnOK });
			AcceptButton = bnOK;
			ClientSize = new Size(284, 148);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Save File as Licence Tier";
		}

		private RadioButton Choice(string Text, int Y)
		{
			RadioButton r = new RadioButton();
			r.Text = Text;
			r.Location = new Point(12, Y);
			r.Size = new Size(260, 20);
			return r;
		}
	}
}
