/*
 * About box whose labels the caller fills before showing it. On Load it puts ProductName in the
 * title and appends InstallVersion to lbIxmeLia. The update button builds its message box from
 * InstallVersion and YEAR alone.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// About box: the caller fills the labels; InstallVersion is the program's version and YEAR
	/// the last year of updates the hardware key allows (0: none read). bnCheckUpdates compares
	/// the two; no outside server is asked.
	/// </summary>
	public class DlgUpdateIxmeLia : Form
	{
		/// <summary>
		/// new hides Form.ProductName, so the caller's text goes into the title and the message
		/// instead of the assembly's product name.
		/// </summary>
		public new string ProductName = "";
		public string InstallVersion = "";
		public int YEAR;
		public Label lbAppName, lbIxmeLia, lbCopyright, lbWrittenBy, lbSerNo, lbKeyNo;
		public Button bnCheckUpdates;

		public DlgUpdateIxmeLia()
		{
			lbAppName = Line(12);
			lbAppName.Font = new Font("Arial", 14f, FontStyle.Bold);
			lbAppName.Height = 30;
			lbIxmeLia = Line(48);
			lbCopyright = Line(72);
			lbWrittenBy = Line(96);
			lbSerNo = Line(128);
			lbKeyNo = Line(152);
			bnCheckUpdates = new Button();
			bnCheckUpdates.Location = new Point(12, 186);
			bnCheckUpdates.Size = new Size(300, 25);
			bnCheckUpdates.Click += new EventHandler(bnCheckUpdates_Click);
			Button bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.Location = new Point(357, 186);
			bnOK.DialogResult = DialogResult.OK;
			Controls.AddRange(new Control[] { lbAppName, lbIxmeLia, lbCopyright, lbWrittenBy, lbSerNo, lbKeyNo, bnCheckUpdates, bnOK });
			AcceptButton = bnOK;
			ClientSize = new Size(444, 222);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "About";
			Load += new EventHandler(DlgUpdateIxmeLia_Load);
		}

		private Label Line(int Y)
		{
			Label l = new Label();
			l.Location = new Point(12, Y);
			l.Size = new Size(420, 20);
			return l;
		}

		private void DlgUpdateIxmeLia_Load(object sender, EventArgs e)
		{
			Text = "About " + ProductName;
			// Appends, so whatever the caller put in lbIxmeLia stays in front of the version text.
			lbIxmeLia.Text += "  Version " + InstallVersion;
		}

		private void bnCheckUpdates_Click(object sender, EventArgs e)
		{
			string s = ProductName + " version " + InstallVersion + " is installed.\r\n\r\n";
			// A YEAR of 0 or less takes the no-entitlement message.
			if (YEAR > 0)
				s += "The hardware key allows updates released through " + YEAR.ToString() + ".";
			else
				s += "No update entitlement was read from the hardware key.";
			MessageBox.Show(s, "Check for Updates");
		}
	}
}
