/*
 * Builds an import dialog entirely in code. Six radio buttons in one group choose the FRF slot,
 * and two drop-down lists pick the response and stimulus units. Empty labels beside the lists are
 * left for the caller to fill. The caller sets label1, lbResp and lbStim before showing the
 * dialog, and reads the checked button and each SelectedIndex after OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Where an FRF read from a UFF-58 file is stored (rb1-rb6: FRF 1-6) and the units of its
	/// response (cbResp: m/s², G) and stimulus (cbStim: N, lbf); lbResp and lbStim show the units
	/// the file names.
	/// </summary>
	public class DlgSelectFrf : Form
	{
		public Label label1, lbResp, lbStim;
		public ComboBox cbResp, cbStim;
		public RadioButton rb1, rb2, rb3, rb4, rb5, rb6;

		public DlgSelectFrf()
		{
			label1 = new Label();
			label1.Location = new Point(12, 9);
			label1.Size = new Size(360, 20);
			GroupBox gbSite = new GroupBox();
			gbSite.Text = "Store as";
			gbSite.Location = new Point(12, 34);
			gbSite.Size = new Size(110, 180);
			rb1 = Choice(gbSite, 0);
			rb2 = Choice(gbSite, 1);
			rb3 = Choice(gbSite, 2);
			rb4 = Choice(gbSite, 3);
			rb5 = Choice(gbSite, 4);
			rb6 = Choice(gbSite, 5);
			// Radio buttons that share gbSite are mutually exclusive, and FRF 1 is checked by
			// default.
			rb1.Checked = true;
			cbResp = Units(new string[] { "m/s²", "G" }, 60);
			cbStim = Units(new string[] { "N", "lbf" }, 130);
			lbResp = Caption(40);
			lbStim = Caption(110);
			Button bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.Location = new Point(297, 190);
			// Because DialogResult is set, clicking OK closes the modal dialog with OK.
			// AcceptButton also maps the Enter key to this button.
			bnOK.DialogResult = DialogResult.OK;
			Controls.AddRange(new Control[] { label1, gbSite, Caption(40, "Response:"), lbResp, cbResp,
				Caption(110, "Stimulus:"), lbStim, cbStim, bnOK });
			AcceptButton = bnOK;
			ClientSize = new Size(384, 224);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Import UFF-58 File";
		}

		private RadioButton Choice(GroupBox g, int Row)
		{
			RadioButton r = new RadioButton();
			r.Text = "FRF " + (Row + 1).ToString();
			// Rows are 25 pixels apart: row 0 sits at y 20 and row 5 at y 145, inside the
			// 180-pixel-high group.
			r.Location = new Point(8, 20 + Row * 25);
			r.Size = new Size(96, 20);
			g.Controls.Add(r);
			return r;
		}

		private ComboBox Units(string[] Items, int Y)
		{
			ComboBox c = new ComboBox();
			c.DropDownStyle = ComboBoxStyle.DropDownList;
			c.Items.AddRange(Items);
			// Selecting index 0 makes each list start on its first unit, m/s² or N.
			c.SelectedIndex = 0;
			c.Location = new Point(140, Y);
			c.Size = new Size(100, 21);
			return c;
		}

		private Label Caption(int Y, string Text = "")
		{
			Label l = new Label();
			l.Text = Text;
			// Here Text is the parameter, not the form's caption. A captioned label sits at x 140
			// and is 70 wide, and an empty one sits at x 210 and is 160 wide. So "Response:" at
			// (140, 40) is followed by lbResp at (210, 40), with cbResp below at (140, 60).
			l.Location = new Point(Text.Length > 0 ? 140 : 210, Y);
			l.Size = new Size(Text.Length > 0 ? 70 : 160, 20);
			return l;
		}
	}
}
