/*
 * Read-only dialog for long text: a monospaced box without word wrap, with both scroll bars, over
 * an OK button that closes it with DialogResult.OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxmeLia
{
	/// <summary>
	/// Shows a long text (textBox1) that can be read and copied.
	/// </summary>
	public class DlgTextBox : Form
	{
		public TextBox textBox1;

		public DlgTextBox()
		{
			textBox1 = new TextBox();
			textBox1.Multiline = true;
			textBox1.ReadOnly = true;
			textBox1.ScrollBars = ScrollBars.Both;
			textBox1.WordWrap = false;
			textBox1.Font = new Font(FontFamily.GenericMonospace, 9f);
			textBox1.Dock = DockStyle.Fill;
			Button bnOK = new Button();
			bnOK.Text = "OK";
			bnOK.Dock = DockStyle.Bottom;
			bnOK.DialogResult = DialogResult.OK;
			// Added before the button, the Fill box is docked last, so it takes only the space the
			// bottom-docked button leaves.
			Controls.Add(textBox1);
			Controls.Add(bnOK);
			AcceptButton = bnOK;
			ClientSize = new Size(600, 450);
			StartPosition = FormStartPosition.CenterParent;
			Text = "Text";
		}
	}
}
